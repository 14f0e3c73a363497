/*
 * Draws a small progress bar for a percentage passed in by the parent, with the number printed
 * below it. The outer grey bar is 50px wide. The inner bar's width is Percentage percent of it,
 * and its colour comes from GetGaugeColor, moving from red at 0 to green at 100. The inline
 * transition animates both width and colour whenever the parent passes a new Percentage.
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
using Microsoft.AspNetCore.Components;
namespace NorriDor.Components
{
    public class SimpleGuage : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "style", "width: 50px; height: 10px; background-color: #ddd; border-radius: 5px; position: relative;");
            __builder.OpenElement(2, "div");
            // The style string is rebuilt on every render. When Percentage changes, only this
            // style value differs, and the CSS transition animates the change.
            __builder.AddAttribute(3, "style", "\r\n        height: 100%;\r\n        border-radius: 5px;\r\n        width: " + (
Percentage
             + "%;\r\n        background: " + (
GetGaugeColor()
             + ";\r\n        transition: width 0.3s ease-out, background 0.3s ease-out;")));
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(4, "\r\n\r\n\r\n");
            __builder.OpenElement(5, "div");
            __builder.AddAttribute(6, "style", "margin-top: 0.5rem; font-weight: bold; text-align: center;");
            __builder.OpenElement(7, "h5");
            __builder.AddAttribute(8, "style", "margin: 0");
            __builder.AddContent(9, Percentage);
            __builder.AddContent(10, "%");
            __builder.CloseElement();
            __builder.CloseElement();
        }
        #pragma warning restore 1998

    /// <summary>
    /// Set by the parent component. InspectionHome passes a rounded pass rate from 0 to 100.
    /// </summary>
    [Parameter]
    public int Percentage { get; set; }
    private string GetGaugeColor()
    {
        // Maps the percentage linearly onto the hue. For example, 67 gives 80.4, which the int
        // cast truncates to 80, a yellow-green. Saturation and lightness are fixed, so only the
        // hue changes.
        int hue = (int)(120.0 * Percentage / 100.0); // Red (0) to Green (120)
        return $"hsl({hue}, 100%, 50%)";
    }
    /// <summary>
    /// The thresholds are exclusive at the upper end: 39 is Bad, 40 through 69 is Average, and 70
    /// or more is Good.
    /// </summary>
    private string GetStatusText()
    {
        if (Percentage < 40)
        {
            return "Bad";
        }
        else if (Percentage < 70)
        {
            return "Average";
        }
        else
        {
            return "Good";
        }
    }

        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IPDFService _pdf { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.JSInterop.IJSRuntime _js { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] NorriDor.Services.Internal.IRAuthentication _rauth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] AuthService _auth { get; set; } = null!;
        [global::Microsoft.AspNetCore.Components.Inject] global::Microsoft.AspNetCore.Components.NavigationManager _nav { get; set; } = null!;
    }
}
#pragma warning restore 1591
