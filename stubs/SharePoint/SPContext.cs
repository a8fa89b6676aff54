// Stand-in for SharePoint's SPContext, SPSite, SPWeb, SPUser and SPSecurity: the site's lists and the
// signed-in user's login name come from one XML file that the host's appSettings key
// "SharePointData" names, read once per request.
using System;
using System.Configuration;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPContext
    {
        public SPWeb Web { get; private set; }

        public static SPContext Current
        {
            get
            {
                var items = HttpContext.Current.Items;
                var context = items[typeof(SPContext)] as SPContext;
                if (context == null)
                {
                    string path = HostingEnvironment.MapPath(ConfigurationManager.AppSettings["SharePointData"]);
                    context = new SPContext { Web = new SPWeb(path, XDocument.Load(path)) };
                    items[typeof(SPContext)] = context;
                }
                return context;
            }
        }
    }

    public class SPSite : IDisposable
    {
        public SPSite(Guid id)
        {
            ID = id;
        }

        public Guid ID { get; private set; }

        public SPWeb OpenWeb(Guid id)
        {
            return SPContext.Current.Web;
        }

        // The stand-in's site and web hold no connection, only the request's parsed data file.
        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        internal readonly string Path;
        internal readonly XDocument Data;

        internal SPWeb(string path, XDocument data)
        {
            Path = path;
            Data = data;
            ID = new Guid((string)data.Root.Attribute("ID"));
            Site = new SPSite(new Guid((string)data.Root.Attribute("SiteID")));
            Lists = new SPListCollection(this);
            CurrentUser = new SPUser { LoginName = (string)data.Root.Attribute("CurrentUser") };
        }

        public Guid ID { get; private set; }
        public SPSite Site { get; private set; }
        public SPListCollection Lists { get; private set; }
        public SPUser CurrentUser { get; private set; }
        public bool AllowUnsafeUpdates { get; set; }

        public void Dispose()
        {
        }
    }

    public class SPUser
    {
        public string LoginName { get; internal set; }
    }

    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        public static void RunWithElevatedPrivileges(CodeToRunElevated code)
        {
            code();
        }
    }
}
