/*
 * Sends the user from the app root to another page once the first render finishes. It asks the
 * injected authentication service for the last user. If that user logged in within the last 30
 * days, it navigates to the inspection home; otherwise it navigates to the login page. The render
 * tree is empty, so the page acts only as a redirect.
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
using System.Threading.Tasks;
namespace NorriDor.Components.Pages
{
    [global::Microsoft.AspNetCore.Components.RouteAttribute("/")]
    public class Home : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
        }
        #pragma warning restore 1998
protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // The redirect happens only on the first render, so later re-renders of this component
        // never navigate again.
        if(firstRender)
        {
            var user = await _rauth.GetLastUser();

            // The check uses fractional days and includes the limit. A login 29.9 days ago goes to
            // the inspection home, while one 30.5 days ago goes to login. A null user also goes to
            // login.
            if (user != null && (DateTimeOffset.Now - user.LastLogin).TotalDays <= 30d)
            {
                _nav.NavigateTo("/Inspection/Home");
            }

            else
            {
                _nav.NavigateTo("/login");
            }
        }
    }

        /// <summary>
        /// The component framework sets these injected properties before lifecycle methods run. The
        /// null! initializer only silences nullable warnings. This page uses only _rauth and _nav.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IPDFService _pdf { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.JSInterop.IJSRuntime _js { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IRAuthentication _rauth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] AuthService _auth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.AspNetCore.Components.NavigationManager _nav { get; set; } = null!;
    }
}
#pragma warning restore 1591
