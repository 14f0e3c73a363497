using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace NorriDor.Components.Layout
{
    /// <summary>
    /// The layout of the login and register pages: the page alone, with no navigation.
    /// </summary>
    public class EmptyLayout : LayoutComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddContent(0, Body);
        }
    }
}
