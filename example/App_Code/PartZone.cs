// Stands in for SharePoint's web part zone: renders the controls of the parts it holds, as the zone's
// chrome would, without the part's own tag (Mono's WebPart.Direction throws when that tag renders).
using System.Web.UI;

namespace Example
{
    public class PartZone : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (Control part in Controls)
            {
                foreach (Control child in part.Controls)
                {
                    child.RenderControl(writer);
                }
            }
        }
    }
}
