/*
 * Login page built as a hand-written Blazor render tree. Two inputs copy their text into Username
 * and Password on every keystroke, and the Login button passes them to AuthService.LoginAsync. A
 * red message appears only after a failed attempt. On success the app reloads into the inspection
 * home page, while the Register button moves to the registration page without a reload.
 */
using NorriDor.Components.Layout;
using NorriDor.Services.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace NorriDor.Pages;

[Layout(typeof(EmptyLayout))]
[Route("/login")]
public class Login : ComponentBase  // Defines the Login page
{
    [Inject]
    IPDFService _pdf {get ; set;}   // Define the PDF service
    
    [Inject]
    IJSRuntime _js {get; set;}  

    [Inject]
    IRAuthentication _rauth {get; set;}
    
    [Inject]
    AuthService _auth { get; set; }
    
    [Inject]
    NavigationManager _nav { get; set; }
    
    
    private string Username { get; set; }   // Variable to store the username
    private string Password { get; set; }   // Variable to store the password

    private string ErrorMessage { get; set; }   // Track error message

    /// <summary>
    /// The sequence numbers identify each builder call for Blazor's diffing, so they must stay
    /// fixed per call site and rise through the method; a new element needs new numbers rather than
    /// ones computed at run time.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<div class=\"page-top-gradient top\"><h1 class=\"text-white\"><strong>PELDAVIK Obdator</strong></h1>\r\n    <h1 class=\"text-white\">Inspection</h1></div>\r\n");

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "flex-fullpage login center");

        // Username field
        builder.OpenElement(3, "div");
        builder.AddMarkupContent(4, "<label for=\"username\">Username</label>\r\n        ");
        builder.OpenElement(5, "input");
        // Fires on each keystroke; a cleared field gives an empty string, while a null event value
        // leaves Username null.
        builder.AddAttribute(6, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Username = e.Value?.ToString()));
        builder.AddAttribute(7, "id", "username");
        builder.AddAttribute(8, "type", "text");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(9, "\r\n    ");

        // Password field
        builder.OpenElement(10, "div");
        builder.AddMarkupContent(11, "<label for=\"password\">Password</label>\r\n        ");
        builder.OpenElement(12, "input");
        builder.AddAttribute(13, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Password = e.Value?.ToString()));
        builder.AddAttribute(14, "id", "password");
        builder.AddAttribute(15, "type", "password");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(16, "\r\n    ");

        builder.OpenElement(17, "button");
        builder.AddAttribute(18, "class", "btn btn-primary mt-5");
        // An EventCallback created with this as its receiver re-renders the page after HandleLogin
        // finishes, which is how ErrorMessage becomes visible.
        builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleLogin));
        builder.AddContent(20, "Login");
        builder.CloseElement();
        builder.AddMarkupContent(21, "\r\n    ");

        builder.OpenElement(22, "button");
        builder.AddAttribute(23, "class", "btn btn-secondary mt-2");
        builder.AddAttribute(24, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Register));
        builder.AddContent(25, "Register");
        builder.CloseElement();

        // Hidden until HandleLogin sets a message; nothing on this page clears it afterwards, so
        // it stays visible while the user retypes.
        if (!string.IsNullOrEmpty(ErrorMessage))
        {
            builder.OpenElement(26, "p");
            builder.AddAttribute(27, "style", "color: red");
            builder.AddContent(28, ErrorMessage);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.AddMarkupContent(29, "\r\n\r\n");
        builder.AddMarkupContent(30, "<div class=\"page-top-gradient bottom\"><img src=\"/Logo.png\">\r\n    <p class=\"version\">v 1.1.7</p></div>");
    }

    // This function can be called when the 'Login' button is clicked
    private async Task HandleLogin()
    {
        if(await _auth.LoginAsync(Username,Password)){
            // forceLoad true reloads the whole page instead of switching routes in place.
            _nav.NavigateTo("/Inspection/Home", true );
        }else {
            ErrorMessage = "Invalid username or password.";
        }
    }
    public async Task Register()
    {
        // The relative address resolves against the app base to the /Register route, with no
        // reload and the current history entry kept.
        _nav.NavigateTo("Register", false, false);
    }
}
