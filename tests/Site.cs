// Drives the page that `./run test` serves (SITE_URL) from a copy of example/ (SITE_DIR), as a
// browser does: GET, then postbacks carrying the page's hidden fields and the clicked button.
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class Page
{
    public string Url, Html;

    public bool Shows(string text) => Html.Contains(text);

    // Every <input> tag's attributes, decoded.
    IEnumerable<Dictionary<string, string>> Inputs() =>
        Regex.Matches(Html, "<input [^>]*>").Select(tag => Regex.Matches(tag.Value, "([\\w-]+)=\"([^\"]*)\"")
            .ToDictionary(a => a.Groups[1].Value, a => WebUtility.HtmlDecode(a.Groups[2].Value)));

    public string Hidden(string nameEnd) => Inputs().Single(i => i["type"] == "hidden" && i.GetValueOrDefault("name", "").EndsWith(nameEnd))["value"];

    // Posts the form back as a click on the button whose name ends with `button`, with the answers
    // whose label text is given chosen, and `fields` set over the page's own.
    public Page Click(string button, string[] answers = null, Dictionary<string, string> fields = null)
    {
        var form = Inputs().Where(i => i["type"] == "hidden" && i.ContainsKey("name")).ToDictionary(i => i["name"], i => i.GetValueOrDefault("value", ""));
        var submit = Inputs().Single(i => i["type"] == "submit" && i["name"].EndsWith(button));
        form[submit["name"]] = submit["value"];
        foreach (var answer in answers ?? [])
        {
            var id = Regex.Match(Html, "<label for=\"([^\"]+)\"[^>]*><table[^>]*><tr><td[^>]*>[^<]*</td><td[^>]*>" + Regex.Escape(answer) + "</td>").Groups[1].Value;
            var radio = Inputs().Single(i => i["type"] == "radio" && i["id"] == id);
            form[radio["name"]] = radio["value"];
        }
        foreach (var field in fields ?? [])
        {
            form[form.Keys.Single(k => k.EndsWith(field.Key))] = field.Value;
        }
        var response = Site.Http.PostAsync(Url, new FormUrlEncodedContent(form)).Result;
        return new Page { Url = Url, Html = Site.Read(response) };
    }
}

public static class Site
{
    public static readonly HttpClient Http = new();
    static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL");
    static readonly string Dir = Environment.GetEnvironmentVariable("SITE_DIR");
    static readonly string DataFile = Path.Combine(Dir, "App_Data", "site.xml");
    static readonly string Example = File.ReadAllText(DataFile);

    public static string Read(HttpResponseMessage response)
    {
        response.EnsureSuccessStatusCode();
        return response.Content.ReadAsStringAsync().Result;
    }

    // Writes the example's data file, changed by `change`, as the data the next requests see.
    public static void Data(Action<XElement> change = null)
    {
        var data = XDocument.Parse(Example);
        change?.Invoke(data.Root);
        data.Save(DataFile);
    }

    // The <List> of the data file with that Title, as it is now, or in `root` when given.
    public static XElement List(string title, XElement root = null) =>
        (root ?? XDocument.Load(DataFile).Root).Elements("List").Single(l => (string)l.Attribute("Title") == title);

    // Opens `query` on Default.aspx, whose exam type setting is "آزمون", or on a copy of it with another type.
    public static Page Open(string query = "", string type = "آزمون")
    {
        var page = "Default.aspx";
        if (type != "آزمون")
        {
            page = "Typed.aspx";
            File.WriteAllText(Path.Combine(Dir, page), File.ReadAllText(Path.Combine(Dir, "Default.aspx")).Replace("_typeazmmon=\"آزمون\"", "_typeazmmon=\"" + type + "\""));
        }
        var url = Url + page + query;
        return new Page { Url = url, Html = Read(Http.GetAsync(url).Result) };
    }
}
