/*
 * Shows the inspection dashboard: a count of stored inspections, the days left on the app token,
 * and a list of past inspections. OnInitializedAsync loads every inspection with its items, the
 * last user and the stored token. If no token is stored, it creates a 14-day one for the user's
 * email, stores it and reads it back. Otherwise it either redirects to Settings when no days
 * remain or raises a trial notice. Each inspection card shows a pass-rate gauge, and clicking a
 * card builds a PDF for that inspection through the PDF service and shares it.
 */
#pragma warning disable CA1050 // Declare types in namespaces
#pragma warning disable RZ10012 // Found markup element with unexpected name
#pragma warning disable BL0005 // Component parameter should not be set outside of its component.
#pragma warning disable 168 // variable declared but not used
#pragma warning disable 219 // variable assigned but not used
#pragma warning disable 414 // private field assigned but not used
#pragma warning disable 612, 618 // obsolete warning
#nullable restore
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorriDor.Data.Internal;
namespace NorriDor.Components.Pages.Inspection
{
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/Inspection/Home")]
    public class InspectionHome : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "page-top-gradient");
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "row");
            __builder.AddMarkupContent(4, "<div class=\"col-12\"><h1 class=\"text-white\"><strong>PELDAVIK Obdator</strong></h1>\r\n            <h1 class=\"text-white\">Inspection</h1></div>\r\n        ");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "class", "col-6");
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "stat");
            __builder.AddMarkupContent(9, "<h4>Inspections</h4>\r\n                ");
            __builder.OpenElement(10, "h1");
            // The figure is the size of the whole list loaded in OnInitializedAsync. Until that
            // load finishes, it shows 0 from the empty initial list.
            __builder.AddContent(11, 
inspections.Count()
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(12, "\r\n                ");
            __builder.AddMarkupContent(13, "<h4>Completed</h4>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(14, "\r\n        ");
            __builder.OpenElement(15, "div");
            __builder.AddAttribute(16, "class", "col-6");
            __builder.OpenElement(17, "div");
            __builder.AddAttribute(18, "class", "stat");
            __builder.AddMarkupContent(19, "<h4>Subscription</h4>\r\n                ");
            __builder.OpenElement(20, "h1");
            // Holds 0 until OnInitializedAsync works out the days from the token, after which the
            // explicit re-render updates it.
            __builder.AddContent(21, 
daysRemaining
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(22, "\r\n                ");
            __builder.AddMarkupContent(23, "<h4>Days Remaining</h4>");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(24, "\r\n");
            __builder.OpenElement(25, "div");
            __builder.AddAttribute(26, "class", "mt-4 history-items");
            __builder.OpenElement(27, "div");
            __builder.AddAttribute(28, "class", "row");
            __builder.AddAttribute(29, "style", "margin: 0;");
            __builder.AddMarkupContent(30, "<div class=\"col-12\"><h6>Recent Inspections</h6></div>");
// The list is sorted newest first. Inspections with a null date sort as lower than any date, so
// they fall to the end.
foreach(var item in inspections.OrderByDescending(a => a.InspectionDate).ToList())
{
 // The score is the share of items whose Passed is true, as a whole percentage. The decimal cast
 // prevents integer division, and a null Passed counts as failed. For example, 2 of 3 passed gives
 // 66.67, which rounds to 67. Decimal rounding defaults to banker's rounding, so 1 of 8 gives
 // 12.5, which rounds to 12. An inspection with no items scores 0 rather than dividing by zero.
 var score = item.InspectionItems.Count() == 0 ? 0 : (int)Math.Round((decimal)item.InspectionItems.Where(x => x.Passed.GetValueOrDefault()).Count() / item.InspectionItems.Count() * 100, 0);
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "inspection-done-card");
            __builder.AddAttribute(33, "style", "display: flex;");
            // The foreach variable is fresh on each pass, so each card's click handler generates
            // the PDF for its own inspection.
            __builder.AddAttribute(34, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => Generate(item)
            ));
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "class", "inspection-done-card-score");
            // The rounded score goes to the gauge as its Percentage parameter, which sets both the
            // bar width and the colour.
            __builder.OpenComponent<global::NorriDor.Components.SimpleGuage>(37);
            __builder.AddComponentParameter(38, "Percentage", (
score
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(39, "\r\n                ");
            __builder.OpenElement(40, "div");
            __builder.AddAttribute(41, "class", "inspection-done-name");
            __builder.OpenElement(42, "h4");
            __builder.AddAttribute(43, "style", "text-align: center; color: #2caba3; margin-bottom: 3px;");
            // Uses a 12-hour clock with an AM/PM marker. A null date yields null content, so the
            // heading renders empty.
            __builder.AddContent(44, 
item.InspectionDate?.ToString("dd/MM/yyyy hh:mm tt")
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(45, "\r\n                    ");
            __builder.OpenElement(46, "div");
            __builder.AddAttribute(47, "class", "card-info");
            __builder.AddMarkupContent(48, "<h4 style=\"max-width: fit-content;\">Company:</h4> ");
            __builder.OpenElement(49, "h4");
            __builder.AddAttribute(50, "style", "max-width: fit-content;");
            __builder.OpenElement(51, "strong");
            __builder.AddContent(52, 
item.CompanyName
            );
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(53, "\r\n                    ");
            __builder.OpenElement(54, "div");
            __builder.AddAttribute(55, "class", "card-info");
            __builder.AddMarkupContent(56, "<h4 style=\"max-width: fit-content;\">Type:</h4> ");
            __builder.OpenElement(57, "h4");
            __builder.AddAttribute(58, "style", "max-width: fit-content;");
            __builder.OpenElement(59, "strong");
            __builder.AddContent(60, 
item.Type
            );
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(61, "\r\n                    ");
            __builder.OpenElement(62, "div");
            __builder.AddAttribute(63, "class", "card-info");
            __builder.AddMarkupContent(64, "<h4 style=\"max-width: fit-content;\">Registration/Fleet:</h4> ");
            __builder.OpenElement(65, "h4");
            __builder.AddAttribute(66, "style", "max-width: fit-content;");
            __builder.OpenElement(67, "strong");
            __builder.AddContent(68, 
item.EmpIdNo
            );
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
}
// Shows the placeholder only when the loaded list is empty, including before initialization
// completes.
if(inspections.Count() < 1)
{
            __builder.AddMarkupContent(69, "<p class=\"mt-2\" style=\"font-weight: 300;\">No recent inspections</p>");
}
            __builder.CloseElement();
            __builder.CloseElement();
// The modal appears while isTrial is true. The Got it button sets it false, and the event callback
// re-renders the page, which removes the modal.
if (isTrial)
    {
            __builder.OpenElement(70, "div");
            __builder.AddAttribute(71, "class", "custom-modal");
            __builder.OpenElement(72, "div");
            __builder.AddAttribute(73, "class", "custom-modal-content");
            __builder.OpenElement(74, "h2");
            __builder.AddAttribute(75, "class", "text-center");
            __builder.AddContent(76, "You are currently running a trial version. You have ");
            __builder.AddContent(77, 
daysRemaining
            );
            __builder.AddContent(78, " days to activate a new token.");
            __builder.CloseElement();
            __builder.AddMarkupContent(79, "\r\n            ");
            __builder.OpenElement(80, "button");
            __builder.AddAttribute(81, "class", "btn mt-5 w-100 text-center;");
            __builder.AddAttribute(82, "style", "background: transparent; color: #fff; border: 1px solid #fff; margin: 0 auto; display: block;");
            __builder.AddAttribute(83, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => isTrial=false
            ));
            __builder.AddContent(84, "Got it");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
    }
        }
        #pragma warning restore 1998
/// <summary>
/// The steps run in order because later ones depend on earlier ones: the token check needs the
/// user's email, and the day count needs the token.
/// </summary>
protected override async Task OnInitializedAsync()
    {
        inspections = await _rauth.FetchAllInspectionsAndItems();
        var user = await _rauth.GetLastUser();
        // Replaces the placeholder AppToken. A null result means no token has been stored yet.
        appToken = await _rauth.FetchToken();
        if (appToken == null)
        {
            // Builds a token that expires 14 days from now for the last user's email. It is stored
            // and then fetched again, so appToken holds the stored record rather than the raw
            // string.
            var tok = await Core.CreateToken(DateTimeOffset.Now.AddDays(14), user.Email);
            // This passes true, whereas Settings passes false when storing a token the user typed
            // in.
            await _rauth.StoreToken(tok, true);
            appToken = await _rauth.FetchToken();
            int days = await Core.ExtractDays(appToken.Token);
            daysRemaining = days;
            // The explicit re-render shows the newly computed days without waiting for
            // initialization to finish.
            await InvokeAsync(StateHasChanged);
        }

        else
        {
            daysRemaining = await Core.ExtractDays(appToken.Token);
            // With fewer than one day left, the page navigates to Settings with newToken=yes.
            // Settings reads that value to open the token entry modal with no Cancel button.
            if (daysRemaining < 1)
            {
                _nav.NavigateTo("/Settings?newToken=yes");
            }

            else if(appToken.IsTrial)
            {
                // Only a still-valid trial token raises the trial notice. A newly created token
                // takes the first branch, so the notice does not appear on that visit.
                isTrial = true;
                await InvokeAsync(StateHasChanged);
            }
        }
    }

/// <summary>
/// A new GUID file name is used on each click, so repeated clicks produce separate files. The
/// token's trial flag is passed to the PDF service. The value the service returns is then handed to
/// the share call.
/// </summary>
public async Task Generate(global::NorriDor.Data.Internal.Inspection inspection)
    {
        var pdf = await _pdf.GenerateAndSavePDFAsync(inspection,Guid.NewGuid().ToString() + ".pdf", appToken.IsTrial);
        await _pdf.SharePdfAsync(pdf);
    }

        private bool displayNav;
        private bool isTrial;
        private int daysRemaining;
        /// <summary>
        /// Starting with an empty list lets the first render run before the data arrives, showing 0
        /// and the no-inspections message.
        /// </summary>
        private List<global::NorriDor.Data.Internal.Inspection> inspections = new List<global::NorriDor.Data.Internal.Inspection>();
        private AppToken appToken = new AppToken();
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IPDFService _pdf { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.JSInterop.IJSRuntime _js { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IRAuthentication _rauth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] AuthService _auth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.AspNetCore.Components.NavigationManager _nav { get; set; } = null!;
    }
}
#pragma warning restore 1591
