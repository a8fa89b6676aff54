// Stand-in for the few SharePoint control types that ObnoRia.LANTAVOForm names: the mobile Label and
// TextBox are the plain ASP.NET controls; WebControls and Utilities are only imported, so one empty
// type in each lets those usings resolve.
namespace Microsoft.SharePoint.Mobile.Controls
{
    public class Label : System.Web.UI.WebControls.Label
    {
    }

    public class TextBox : System.Web.UI.WebControls.TextBox
    {
    }
}

namespace Microsoft.SharePoint.WebControls
{
    public class SPControl
    {
    }
}

namespace Microsoft.SharePoint.Utilities
{
    public class SPUtility
    {
    }
}
