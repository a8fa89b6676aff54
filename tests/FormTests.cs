/*
 * Xunit tests that drive the exam form page as a browser would, through Site, and check both the
 * rendered HTML and the rows the page writes to the data file. Each test first calls Site.Data,
 * which restores the example data file with a change applied. It then calls Site.Open (a GET) and
 * Page.Click (a postback), and reads the saved lists with Rows. Every Site.Data call starts again
 * from the unchanged example, so changes made within one test do not add up. The tests share that
 * one file, which is why Site.cs turns off parallel runs.
 */
using System.Xml.Linq;
using Xunit;

public class FormTests
{
    /// <summary>
    /// Start and Send are the name endings Page.Click looks for among submit inputs; TakenBefore is
    /// the message a user gets once a result row of his exists for the exam.
    /// </summary>
    const string Start = "btnAzoom", Send = "btnSnd", TakenBefore = "شما قبلا در مسابقه شرکت نموده اید.";

    /// <summary>
    /// Reads from the root being edited, so it can be used inside a Site.Data change before the
    /// file is saved.
    /// </summary>
    static XElement Exam(XElement root) => Site.List("Exams", root).Element("Item");

    /// <summary>
    /// Reads the file as saved now, so it sees the rows the page itself wrote.
    /// </summary>
    static List<XElement> Rows(string list) => Site.List(list).Elements("Item").ToList();

    [Fact]
    public void Intro_finds_the_exam_by_its_settings_by_ItemCode_and_by_ItemID()
    {
        // With no query the page shows exam 1, whose title attribute is "1"; ItemCode=2002 and
        // ItemID=2 must both select the added exam 2 instead.
        Site.Data(root => Site.List("Exams", root).Add(XElement.Parse("<Item ID='2' Title='آزمون دوم' CodeQuestion='2002' PermissionAllPeople='true' />")));
        var page = Site.Open();
        Assert.True(page.Shows("title=\"1\">آزمون نمونه<") && page.Shows("آزمونی کوتاه با دو پرسش.") && page.Shows("5 دقیقه") && page.Shows(Start));
        Assert.True(Site.Open("?ItemCode=2002").Shows("title=\"2\">آزمون دوم<"));
        Assert.True(Site.Open("?ItemID=2").Shows("title=\"2\">آزمون دوم<"));
    }

    [Fact]
    public void Permission_needs_a_row_for_the_user_and_exam_unless_the_exam_is_open_to_all()
    {
        // The lookup value "2;#…" points the user's only permission row at exam 2, so exam 1 has
        // no row for him.
        Site.Data(root => Site.List("Permissions", root).Element("Item").SetAttributeValue("ExamLkp", "2;#آزمون دیگر"));
        var page = Site.Open();
        Assert.True(page.Shows("شما مجوز شرکت در این آزمون را ندارید.") && !page.Shows(Start));
        // Removing the whole list makes the list lookup throw, and the page shows its load-error
        // text instead of the Start button.
        Site.Data(root => Site.List("Permissions", root).Remove());
        page = Site.Open();
        Assert.True(page.Shows("در بارگذاری اطلاعات خطایی رخ داد.") && !page.Shows(Start));
        Site.Data(root =>
        {
            Site.List("Permissions", root).RemoveNodes();
            Exam(root).SetAttributeValue("PermissionAllPeople", "true");
        });
        Assert.True(Site.Open().Shows(Start));
    }

    [Fact]
    public void A_user_with_a_result_row_for_the_exam_code_or_ID_is_told_he_took_it()
    {
        // Each Site.Data resets the file, so each pass sees only one result row: one matches by
        // CodeQuestion 1001, the other by IDQuestion 1.
        foreach (var row in new[] { "<Item ID='1' CodeMeli='0012345678' CodeQuestion='1001' />", "<Item ID='1' CodeMeli='0012345678' IDQuestion='1' />" })
        {
            Site.Data(root => Site.List("Results", root).Add(XElement.Parse(row)));
            var page = Site.Open();
            Assert.True(page.Shows(TakenBefore) && !page.Shows(Start));
        }
        // A row with another CodeMeli does not block the signed-in user, whose CodeMeli is
        // 0012345678.
        Site.Data(root => Site.List("Results", root).Add(XElement.Parse("<Item ID='1' CodeMeli='0099999999' CodeQuestion='1001' IDQuestion='1' />")));
        Assert.True(Site.Open().Shows(Start));
    }

    [Fact]
    public void Start_shows_the_questions_and_countdown_and_saves_the_result_row()
    {
        Site.Data();
        var page = Site.Open().Click(Start);
        Assert.True(page.Shows("Repeater3_") && page.Shows("پایتخت ایران کدام شهر است؟") && page.Shows("حاصل ۲ + ۲ چند است؟"));
        Assert.True(page.Shows("id=\"set-time\" value=\"5\""));
        Assert.Contains("set-time", Site.Read(Site.Http.GetAsync(new Uri(new Uri(page.Url), "/_layouts/15/images/ObnoRia/timeremind.js")).Result));
        var row = Rows("Results").Single();
        Assert.Equal(("0012345678", "1", "1001", "آزمون"), ((string)row.Attribute("CodeMeli"), (string)row.Attribute("IDQuestion"), (string)row.Attribute("CodeQuestion"), (string)row.Attribute("TypeQuestion")));
        // Send finds the start row through this hidden field.
        Assert.Equal((string)row.Attribute("ID"), page.Hidden("Hitemid"));
    }

    [Fact]
    public void Start_saves_no_row_when_Mtimes_is_false_or_the_exam_has_no_time()
    {
        Site.Data(root => Exam(root).SetAttributeValue("Mtimes", "false"));
        Assert.True(Site.Open().Click(Start).Shows("id=\"set-time\""));
        Assert.Empty(Rows("Results"));
        // Setting null removes the Time attribute, leaving the exam with no time.
        Site.Data(root => Exam(root).SetAttributeValue("Time", null));
        var page = Site.Open().Click(Start);
        Assert.True(page.Shows("Repeater3_") && !page.Shows("id=\"countdown\""));
        Assert.Empty(Rows("Results"));
    }

    [Fact]
    public void Send_writes_the_answers_and_their_sums_on_the_start_row()
    {
        // A "مسابقه" exam lists its questions in Repeater1 and an "آزمون" exam in Repeater3; the
        // other repeater must not render.
        foreach (var (type, shown, hidden) in new[] { ("مسابقه", "Repeater1_", "Repeater3_"), ("آزمون", "Repeater3_", "Repeater1_") })
        {
            Site.Data(root =>
            {
                Exam(root).SetAttributeValue("TypeQuestion", type);
                // The raw markup must not appear on the page; Click finds the answer by its
                // encoded label text, while the saved Answer must be the decoded text.
                Site.List("Questions", root).Elements("Item").Last().SetAttributeValue("TextAnswer2", "<b>۴</b>");
            });
            var page = Site.Open(type: type).Click(Start);
            Assert.True(page.Shows(shown) && !page.Shows(hidden) && !page.Shows("<b>۴</b>"));
            page = page.Click(Send, ["تهران", "&lt;b&gt;۴&lt;/b&gt;"]);
            Assert.True(page.Shows("اطلاعات شما با موفقیت ارسال گردید."));
            var result = Rows("Results").Single();
            var answers = Rows("Answers");
            Assert.Equal(["تهران", "<b>۴</b>"], answers.Select(a => (string)a.Attribute("Answer")));
            Assert.All(answers, a => Assert.Equal(("1", "10"), ((string)a.Attribute("Value"), (string)a.Attribute("Score"))));
            Assert.All(answers, a => Assert.Equal(((string)result.Attribute("ID"), "1001"), ((string)a.Attribute("MasterID"), (string)a.Attribute("CodeQuestion"))));
            Assert.Equal(answers.Sum(a => (int)a.Attribute("Value")), (int)result.Attribute("SumValues"));
            Assert.Equal(answers.Sum(a => (int)a.Attribute("Score")), (int)result.Attribute("SumScores"));
            Assert.True(Site.Open(type: type).Shows(TakenBefore));
        }
    }

    [Fact]
    public void Send_makes_a_new_result_row_when_the_start_row_is_another_users()
    {
        Site.Data(root => Site.List("Results", root).Add(XElement.Parse("<Item ID='1' CodeMeli='0099999999' CodeQuestion='1001' />")));
        // Row 1 belongs to another user and Start adds row 2; forcing Hitemid to "1" makes Send
        // add row 3 with the sums and leave row 1 untouched.
        Site.Open().Click(Start).Click(Send, ["تهران"], new() { ["Hitemid"] = "1" });
        var rows = Rows("Results");
        Assert.Equal(3, rows.Count);
        Assert.Null(rows[0].Attribute("SumValues"));
        Assert.True((string)rows[2].Attribute("CodeMeli") == "0012345678" && rows[2].Attribute("SumValues") != null);
    }

    [Fact]
    public void An_exam_code_or_ID_that_matches_nothing_shows_nothing()
    {
        Site.Data();
        foreach (var query in new[] { "?ItemCode=9999", "?ItemID=99" })
        {
            var page = Site.Open(query);
            Assert.False(page.Shows(Start) || page.Shows("آزمون نمونه"));
        }
    }
}
