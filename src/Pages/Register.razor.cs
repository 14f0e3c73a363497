/*
 * Registration page built as a hand-written Blazor render tree. Three inputs store the email,
 * password and confirmation on every keystroke, and a mismatch notice shows while the confirmation
 * differs. The button calls AuthService.RegisterAsync with the email as the username. That
 * overload registers and then logs in, so on success a stored user already exists when the app
 * reloads into the inspection home page, and a failure in either step shows one general error.
 */
using NorriDor.Components.Layout;
using NorriDor.Services.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace NorriDor.Pages;

[Layout(typeof(EmptyLayout))]
[Route("/Register")]
public class Register : ComponentBase  // Defines the Register page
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
    private string ConfirmPassword { get; set; }   // Variable to store the password confirmation

    private string ErrorMessage { get; set; }   // Track error message

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<div class=\"page-top-gradient top\"><h1 class=\"text-white\"><strong>PELDAVIK Obdator</strong></h1>\r\n    <h1 class=\"text-white\">Inspection</h1></div>\r\n");

        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "flex-fullpage login center");
        builder.AddMarkupContent(3, "<img src>\r\n    ");

        // Email field
        builder.OpenElement(4, "div");
        builder.AddMarkupContent(5, "<label for=\"username\">Email Address</label>\r\n        ");
        builder.OpenElement(6, "input");
        // The email field's text becomes Username, which suits AuthService because it uses the
        // login name as the email for the profile lookup.
        builder.AddAttribute(7, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Username = e.Value?.ToString()));
        builder.AddAttribute(8, "id", "username");
        builder.AddAttribute(9, "type", "email");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(10, "\r\n    ");

        // Password field
        builder.OpenElement(11, "div");
        builder.AddMarkupContent(12, "<label for=\"password\">Password</label>\r\n        ");
        builder.OpenElement(13, "input");
        builder.AddAttribute(14, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => Password = e.Value?.ToString()));
        builder.AddAttribute(15, "id", "password");
        builder.AddAttribute(16, "type", "password");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(17, "\r\n    ");

        // Confirm password field
        builder.OpenElement(18, "div");
        builder.AddMarkupContent(19, "<label for=\"password\">Confirm Password</label>\r\n        ");
        builder.OpenElement(20, "input");
        // Each keystroke re-renders the page, so the mismatch notice below updates as the user
        // types.
        builder.AddAttribute(21, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => ConfirmPassword = e.Value?.ToString()));
        builder.AddAttribute(22, "id", "password");
        builder.AddAttribute(23, "type", "password");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(24, "\r\n    ");

        builder.OpenElement(25, "button");
        builder.AddAttribute(26, "class", "btn btn-primary mt-5");
        builder.AddAttribute(27, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, HandleRegistration));
        builder.AddContent(28, "Register");
        builder.CloseElement();

        // Shown only once something is typed in the confirmation field. For example, password abc
        // with confirmation ab shows the notice, and typing c hides it again.
        if (!string.IsNullOrEmpty(ConfirmPassword) && Password != ConfirmPassword)
        {
            builder.AddMarkupContent(29, "<p style=\"color: red\">Passwords do not match</p>");
        }

        if (!string.IsNullOrEmpty(ErrorMessage))
        {
            builder.OpenElement(30, "p");
            builder.AddAttribute(31, "style", "color: red");
            builder.AddContent(32, ErrorMessage);
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.AddMarkupContent(33, "\r\n\r\n");
        builder.AddMarkupContent(34, "<div class=\"page-top-gradient bottom\"><img src=\"/Logo.png\">\r\n    <p class=\"version\">v 1.0.0</p></div>");
    }

    // This function can be called when the 'Register' button is clicked
    private async Task HandleRegistration()
    {
        // Stops on a mismatch without setting a new message, since the notice above already shows
        // it; two untouched fields are both null, count as equal and pass.
        if(Password != ConfirmPassword)
            return;
        // Calls the two-argument overload, which also performs the login; the three-argument
        // overload would only register.
        if(await _auth.RegisterAsync(Username,Password)){
            // forceLoad reloads the whole page into the home route.
            _nav.NavigateTo("/Inspection/Home", true );
        }else {
            // Covers both a rejected registration and a failed follow-up login, because
            // RegisterAsync returns one bool for both.
            ErrorMessage = "An error has occurred, please try again later.";
        }
    }
}
