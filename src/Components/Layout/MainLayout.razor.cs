using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace NorriDor.Components.Layout
{
    /// <summary>
    /// The default layout: the page, and the mobile-nav bar to the inspection home, a new inspection
    /// of each type and the settings.
    /// </summary>
    public class MainLayout : LayoutComponentBase
    {
        /// <summary>
        /// The inspection types that InspectionPage knows, as its query string names them.
        /// </summary>
        private static readonly string[] InspectionTypes =
        {
            "Mining Equipment", "Roller Compactor", "Trailer", "Mobile Crane", "Public Vehicle", "Drill Rig",
            "Skid Steer", "Generator", "Lightning Plant", "Mobile Crusher and Screening Plant", "Water Pump",
            "Cherry Picker - Sky Jack"
        };

        private static readonly string Nav =
            "<nav class=\"mobile-nav\"><a href=\"/Inspection/Home\">Home</a>" +
            "<details class=\"mobile-nav-new\"><summary>New Inspection</summary><div class=\"mobile-nav-types\">" +
            string.Concat(InspectionTypes.Select(type => $"<a href=\"/Inspection?type={Uri.EscapeDataString(type)}\">{type}</a>")) +
            "</div></details><a href=\"/Settings\">Settings</a></nav>";

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "main");
            builder.AddContent(1, Body);
            builder.CloseElement();
            builder.AddMarkupContent(2, Nav);
        }
    }
}
