/*
 * Shows the last user's name and the days left on the stored token, and lets the user enter a new
 * token in a modal. After the first render, OnAfterRenderAsync loads the user and token and works
 * out the days. If the URL has newToken=yes, it opens the modal in forced mode. ActivateToken
 * accepts a token only when it has days left and its username matches the current user, ignoring
 * case. It then stores the token and closes the modal. Otherwise it shows an error. In forced mode
 * the Cancel button is hidden and CloseModal does nothing.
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
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.WebUtilities;
using NorriDor.Data.Internal;
namespace NorriDor.Components.Pages
{
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/Settings")]
    public class Settings : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "inspection-main");
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "page-top-gradient");
            __builder.AddAttribute(4, "style", "position: relative !important; height: 90vh");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "class", "back-icon");
            // Goes to the root route, which Home then redirects based on the last login.
            __builder.AddAttribute(7, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => _nav.NavigateTo("/")
            ));
            __builder.AddMarkupContent(8, "&#xe138;");
            __builder.CloseElement();
            __builder.AddMarkupContent(9, "\r\n        ");
            __builder.OpenElement(10, "div");
            __builder.AddAttribute(11, "class", "row");
            __builder.OpenElement(12, "div");
            __builder.AddAttribute(13, "class", "col-12 mt-2");
            __builder.AddMarkupContent(14, "<h1 style=\"font-weight: 200; margin: 0;\">Hi,</h1>\r\n                ");
            __builder.OpenElement(15, "h3");
            __builder.AddAttribute(16, "style", "font-weight: 200; margin-top: 10px; text-align: center; color: #fff");
            __builder.OpenElement(17, "strong");
            // Shows the empty LocalUser's username until OnAfterRenderAsync loads the real user.
            __builder.AddContent(18, 
User.Username
            );
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(19, "\r\n                ");
            __builder.OpenElement(20, "h3");
            __builder.AddAttribute(21, "style", "font-weight: 200; margin-top: 30px; text-align: center; color: #fff");
            __builder.AddContent(22, "You have ");
            __builder.OpenElement(23, "strong");
            __builder.AddContent(24, 
daysRemaining
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(25, " days remaining <br> on your ");
            // Reads the trial flag of the fetched token. Before that fetch, the default AppToken
            // decides the wording.
            __builder.AddContent(26, 
LatestToken.IsTrial ? "free trial" : "subscription"
            );
            __builder.CloseElement();
            __builder.AddMarkupContent(27, "\r\n                ");
            __builder.OpenElement(28, "button");
            __builder.AddAttribute(29, "class", "btn mt-5");
            __builder.AddAttribute(30, "style", "background: transparent; color: #fff; border: 1px solid #fff; margin: 0 auto; display: block;");
            // This button only opens the modal; the token itself is checked in ActivateToken.
            __builder.AddAttribute(31, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => cancellingSubscription=true
            ));
            __builder.AddContent(32, "Activate New Token");
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
if(cancellingSubscription)
{
            __builder.OpenElement(33, "div");
            __builder.AddAttribute(34, "class", "custom-modal");
            __builder.OpenElement(35, "div");
            __builder.AddAttribute(36, "class", "custom-modal-content");
            __builder.AddMarkupContent(37, "<h2 class=\"text-center\">Enter your new Token</h2>");
// tokenError is set by ActivateToken when the input is empty, has no days left or belongs to
// another username.
if(tokenError)
{
            __builder.AddMarkupContent(38, "<h2 class=\"text-center text-danger mt-3\">This is an invalid token</h2>");
}
            __builder.OpenElement(39, "input");
            __builder.AddAttribute(40, "type", "text");
            __builder.AddAttribute(41, "class", "mt-3");
            __builder.AddAttribute(42, "value", global::Microsoft.AspNetCore.Components.BindConverter.FormatValue(
newToken
            ));
            // Two-way binding: the value attribute is filled from newToken, and the change event
            // writes the text back. The change event fires when the input commits its value, such
            // as on blur, so newToken is updated before the Activate click is handled.
            __builder.AddAttribute(43, "onchange", global::Microsoft.AspNetCore.Components.EventCallback.Factory.CreateBinder(this, 
__value => newToken = __value
            , 
newToken
            ));
            // Tells the renderer that the browser updates the value attribute itself, so a later
            // diff does not overwrite what the user typed.
            __builder.SetUpdatesAttributeName("value");
            __builder.CloseElement();
            __builder.AddMarkupContent(44, "\r\n            ");
            __builder.OpenElement(45, "button");
            __builder.AddAttribute(46, "class", "btn mt-5 w-100 text-center;");
            __builder.AddAttribute(47, "style", "background: transparent; color: #fff; border: 1px solid #fff; margin: 0 auto; display: block;");
            __builder.AddAttribute(48, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => ActivateToken()
            ));
            __builder.AddContent(49, "Activate");
            __builder.CloseElement();
// The Cancel button is left out in forced mode, so a user sent here with an expired token must
// activate one to leave the modal.
if(!forceToken){
            __builder.OpenElement(50, "button");
            __builder.AddAttribute(51, "class", "btn mt-3 w-100 text-center;");
            __builder.AddAttribute(52, "style", "background: transparent; color: #fff; border: none; margin: 0 auto; display: block;");
            __builder.AddAttribute(53, "onclick", global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, 
() => CloseModal()
            ));
            __builder.AddContent(54, "Cancel");
            __builder.CloseElement();
}
            __builder.CloseElement();
            __builder.CloseElement();
}
        }
        #pragma warning restore 1998
protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if(firstRender)
        {
            // The user is loaded and rendered first. ActivateToken later compares the token's
            // username against this user.
            User = await _rauth.GetLastUser();
            await InvokeAsync(StateHasChanged);
            LatestToken = await _rauth.FetchToken();
            until = LatestToken.ExpiryDate;
            // The cast truncates toward zero: 2.9 days left shows 2, an expiry half a day ago
            // shows 0, and one 1.5 days ago shows -1.
            daysRemaining = (int)(until - DateTime.Now).TotalDays;
            await InvokeAsync(StateHasChanged);
            // Reads newToken from the current absolute URL's query string. The comparison matches
            // only a single value equal to yes.
            if (QueryHelpers.ParseQuery(_nav.ToAbsoluteUri(_nav.Uri).Query).TryGetValue("newToken", out var p) && p == "yes")
            {
                forceToken = true;
                cancellingSubscription = true;
                await InvokeAsync(StateHasChanged);
            }
        }
    }

/// <summary>
/// An empty input is rejected at once. Otherwise the day count and username are both taken from the
/// token text. Acceptance needs more than 0 days and a username equal to the current user's after
/// lowercasing both, so a token for Alice accepted by alice passes. On success the shown days
/// update, the token is stored with false and the modal closes.
/// </summary>
public async Task ActivateToken()
    {
        if (newToken != "")
        {
            var days = await Core.ExtractDays(newToken);
            string Username = await Core.ExtractUsername(newToken);
            if (days > 0 && Username.ToLower() == User.Username.ToLower())
            {
                daysRemaining = days;
                await _rauth.StoreToken(newToken, false);
                cancellingSubscription = false;
                await InvokeAsync(StateHasChanged);
            }
            else
            {
                tokenError = true;
                await InvokeAsync(StateHasChanged);
            }
        }
        else
        {
            tokenError = true;
            await InvokeAsync(StateHasChanged);
        }
    }

/// <summary>
/// In forced mode this returns without changing anything, so the modal stays open.
/// </summary>
public async Task CloseModal()
    {
        if (!forceToken)
        {
            cancellingSubscription = false;
        }
    }

        private int daysRemaining;
        private bool cancellingSubscription;
        private bool tokenError;
        private bool forceToken;
        private bool trial;
        private LocalUser User = new LocalUser();
        private List<global::NorriDor.Data.External.PaymentDto> Payments = new List<global::NorriDor.Data.External.PaymentDto>();
        private AppToken LatestToken = new AppToken();
        private string newToken = "";
        /// <summary>
        /// Starts at the current time and is replaced by the fetched token's expiry date in
        /// OnAfterRenderAsync.
        /// </summary>
        private DateTimeOffset until = DateTime.Now;
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IPDFService _pdf { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.JSInterop.IJSRuntime _js { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IRAuthentication _rauth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] AuthService _auth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.AspNetCore.Components.NavigationManager _nav { get; set; } = null!;
    }
}
#pragma warning restore 1591
