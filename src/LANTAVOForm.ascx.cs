/*
 * Runs a timed or untimed quiz for the signed-in user as a SharePoint web part, with all list
 * access going through an elevated copy of the current web. On first load, Page_Load finds the
 * exam item by the ItemID or ItemCode request value, or by the configured type and code, and fills
 * the intro panel and timer. Unless the exam allows everyone, it also checks the permission list.
 * On every load it looks in the master list for an earlier submission by this user and shows a
 * message panel instead of the exam. btnAzoom_Click loads the questions into one of two repeater
 * pairs, and btnSnd_Click saves one master row plus one detail row per checked option, then writes
 * the totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Versioning;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
namespace ObnoRia.LANTAVOForm
{
    [ToolboxItemAttribute(false)]
    public partial class LANTAVOForm : WebPart
    {
        /// <summary>
        /// Returns the base editor parts plus one Code.WPEdit part. Its ID is built from this
        /// part's ID so that two copies of the web part on one page do not clash.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            List<EditorPart> editors = new List<EditorPart>();
            Code.WPEdit editor = new Code.WPEdit();
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editors.Add(editor);
            return new EditorPartCollection(base.CreateEditorParts(), editors);
        }
        /// <summary>
        /// The list settings are GUID strings parsed with new Guid on use. An empty or malformed
        /// value throws FormatException: Page_Load catches it and shows its error message, while
        /// the click handlers let it propagate.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _masterlist { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _Detaillsit { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _AzmonList { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _AzmonDetail { get; set; }
        /// <summary>
        /// Holds the exam code used by the lookup and duplicate queries. Page_Load and both save
        /// paths overwrite it from the request or the exam item, so the configured value only
        /// matters when neither is present.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _codeazmoon { get; set; }
        /// <summary>
        /// Holds the exam type. Besides going into queries and messages, it is compared with one
        /// fixed text value to choose between the Repeater1/Repeater2 pair and the
        /// Repeater3/Repeater4 pair.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _typeazmmon { get; set; }
        /// <summary>
        /// Holds the permission list GUID. When empty, the per-user permission check in Page_Load
        /// is skipped entirely.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _PerGuid { get; set; }
        /// <summary>
        /// InitializeControl builds the control tree and hooks Page_Load to Load. It must run
        /// during Init so the controls exist before view state and postback data are applied to
        /// them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
 
            base.OnInit(e);
            InitializeControl();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Lists are read through the elevated web, while the user's identity still comes
                // from SPContext, so queries filter by the real caller.
                var elevatedWeb = GetElevatedWeb(SPContext.Current.Web);
                // The Request indexer searches the query string, form, cookies and server
                // variables. A missing key becomes "" so the IsNullOrEmpty tests below pick the
                // branch.
                var itemAzmonID= this.Page.Request["ItemID"] ?? "";
                var itemAzmoncod = this.Page.Request["ItemCode"] ?? "";
                var AzmonListobj = elevatedWeb.Lists[new Guid(this._AzmonList)];
                var masterlistobj = elevatedWeb.Lists[new Guid(this._masterlist)];
               
                var currentWeb = SPContext.Current.Web;
                SPQuery QAzmon;
              
                SPListItemCollection itemsAzmon;
                // The exam details and the permission check run only on the first GET. On
                // postbacks the labels, tooltip and hidden fields keep their values through view
                // state.
                if (!Page.IsPostBack)
                {
                  
                    QAzmon = new SPQuery();
                    bool PermissionPeople = false;
                    /// set info azmon
                    if (string.IsNullOrEmpty(itemAzmonID))
                    {

                        // With neither ItemID nor ItemCode, the exam is located by the configured
                        // type and code together.
                        if (string.IsNullOrEmpty(itemAzmoncod))
                        {
                                
                                    QAzmon.Query = "<Where><And><Eq><FieldRef Name='TypeQuestion' /><Value Type='Text'>" + _typeazmmon + "</Value></Eq><Eq><FieldRef Name='CodeQuestion' /><Value Type='Text'>" + _codeazmoon + "</Value></Eq></And></Where>";
                               
                        }
                        else if (!string.IsNullOrEmpty(itemAzmoncod))
                        {
                            // Only the request-supplied code is passed through
                            // SecurityElement.Escape before being put into the CAML text.
                            QAzmon.Query = "<Where><Eq><FieldRef Name='CodeQuestion' /><Value Type='Text'>" + SecurityElement.Escape(itemAzmoncod) + "</Value></Eq></Where>";
                        }
                        itemsAzmon = AzmonListobj.GetItems(QAzmon);
                        
                        // Only the first match is used. With no match the intro panel stays hidden
                        // and itemAzmonID stays "", so the permission and duplicate queries below
                        // compare against an empty ID.
                        if (itemsAzmon.Count != 0)
                        {
                            Ldestxt.Text = itemsAzmon[0]["Description"] != null ? itemsAzmon[0]["Description"].ToString() : "";
                            // Mtimes becomes "true" or "false"; a non-boolean text throws and
                            // lands in the catch. This field is set only in this branch, and an
                            // empty value still counts as "not false" in btnAzoom_Click, so
                            // saveitem runs there for timed exams.
                            HiHasitem.Value = itemsAzmon[0]["Mtimes"] != null ? Convert.ToBoolean(itemsAzmon[0]["Mtimes"].ToString()).ToString().ToLower() : "false";
                            LDescriptn.Text = itemsAzmon[0].Title;
                            txtAzmon.Text = _typeazmmon + " " + itemsAzmon[0].Title;
                            Ltime.Text = itemsAzmon[0]["Time"] != null ? "<div>مدت شرکت در این آزمون " + itemsAzmon[0]["Time"].ToString() + " دقیقه می باشد</div>" : "";
                            HFTimer.Value = itemsAzmon[0]["Time"] != null ? itemsAzmon[0]["Time"].ToString() : "";
                            // The exam item ID travels in the label's ToolTip. btnAzoom_Click uses
                            // it as the question lookup key, and the save paths write it to
                            // IDQuestion.
                            LDescriptn.ToolTip = itemsAzmon[0].ID.ToString();
                            PermissionPeople = itemsAzmon[0]["PermissionAllPeople"] != null ? Convert.ToBoolean(itemsAzmon[0]["PermissionAllPeople"].ToString()) : false;
                            SAdescription.Visible = true;
                            // Replaces the request value with the resolved ID so the permission
                            // and duplicate queries later in this request match by ID.
                            itemAzmonID = itemsAzmon[0].ID.ToString();
                              
                        }
                    }
                    else
                    {
                        // GetItemById throws for a non-numeric or unknown ID; the catch turns that
                        // into the load-error message.
                        SPListItem itemsAzmone = AzmonListobj.GetItemById(Convert.ToInt32(itemAzmonID));
                      
                        // Taking the code from the exam item lets the duplicate check below match
                        // on CodeQuestion even when only ItemID was supplied.
                        _codeazmoon = itemsAzmone["CodeQuestion"] != null ? itemsAzmone["CodeQuestion"].ToString() : "";
                        Ldestxt.Text = itemsAzmone["Description"] != null ? itemsAzmone["Description"].ToString() : "";
                        Ltime.Text = itemsAzmone["Time"] != null ? "<div>مدت شرکت در این مسابقه " + itemsAzmone["Time"].ToString() + " دقیقه می باشد</div>" : "";
                        PermissionPeople = itemsAzmone["PermissionAllPeople"] != null ? Convert.ToBoolean(itemsAzmone["PermissionAllPeople"].ToString()) : false;
                        LDescriptn.Text = txtAzmon.Text = itemsAzmone.Title;
                        LDescriptn.ToolTip = itemsAzmone.ID.ToString();
                        itemAzmonID = itemsAzmone.ID.ToString();
                        HFTimer.Value = itemsAzmone["Time"] != null ? itemsAzmone["Time"].ToString() : "";
                        SAdescription.Visible = true;
                    }

                    // cheak is one people
                    QAzmon = new SPQuery();
                    // A user may take a restricted exam only if the permission list holds a row
                    // whose Title equals their login without the domain and whose ExamLkp lookup
                    // ID equals the exam ID.
                    if (!PermissionPeople && !string.IsNullOrEmpty(this._PerGuid))
                    {
                        
                        var ListPermissinObj = elevatedWeb.Lists[new Guid(this._PerGuid)];
                        string StripUsername = StripDomain(currentWeb.CurrentUser.LoginName);
                        QAzmon.Query = "<Where><And><Eq><FieldRef Name='Title' /><Value Type='Text'>" + StripUsername + "</Value></Eq><Eq><FieldRef Name='ExamLkp' LookupId='TRUE' /><Value Type='Lookup'>" + itemAzmonID 
                     
                                 
                            + "</Value></Eq></And></Where>";
                        SPListItemCollection itemsPermissin = ListPermissinObj.GetItems(QAzmon);
                        if(itemsPermissin.Count==0)
                        {
                            txtmssage.Text = "شما مجوز شرکت در این " + _typeazmmon + " را ندارید.";
                            SAdescription.Visible = false;
                            showsoalatNazar.Visible = false;
                            massageshow.Visible = true;
                        }
                    }
                
                }
                // This section runs on every request, including postbacks. ItemCode from the
                // request overrides the stored code before the duplicate check.
                if (!string.IsNullOrEmpty(itemAzmoncod))
                {
                    _codeazmoon = itemAzmoncod;
                }
                QAzmon = new SPQuery();
                QAzmon.Query = "<Where><And><Eq><FieldRef Name='CodeMeli' /><Value Type='Text'>"+StripDomain(SPContext.Current.Web.CurrentUser.LoginName)+"</Value></Eq><Or><Eq><FieldRef Name='CodeQuestion' /><Value Type='Text'>" + SecurityElement.Escape(_codeazmoon) + "</Value></Eq>"+
                               " <Eq><FieldRef Name='IDQuestion' /><Value Type='Text'>" + SecurityElement.Escape(itemAzmonID)+ "</Value></Eq>" 
                                 + "</Or></And></Where>";
                itemsAzmon = masterlistobj.GetItems(QAzmon);
                // Any hit replaces the exam with the message panel. btnAzoom_Click tests
                // massageshow.Visible, so the start button then does nothing.
                if (itemsAzmon.Count != 0)
                {
                    txtmssage.Text = "شما قبلا در مسابقه شرکت نموده اید.";
                    SAdescription.Visible = false;
                    showsoalatNazar.Visible = false;
                    massageshow.Visible = true;
                }

            }
            catch
            {
                // Any exception from lookup, parsing or querying ends here with a generic error
                // message and hides both exam panels.
                txtmssage.Text = "در بارگذاری اطلاعات خطایی رخ داد.";
                SAdescription.Visible = false;
                showsoalatNazar.Visible = false;
                massageshow.Visible = true;
            }
        }
        protected void btnSnd_Click(object sender, EventArgs e)
        {
            // Resolves the exam code in this order: ItemCode from the request, then the
            // CodeQuestion of the item named by ItemID, otherwise the stored value is kept.
            string azmonCode=this.Page.Request["ItemCode"] ?? "";
            string itemAzmonID = this.Page.Request["ItemID"] ?? "";

            var elevatedWeb = GetElevatedWeb(SPContext.Current.Web);
            if (azmonCode != "")
            {
                _codeazmoon = azmonCode;
            }
            else if (!string.IsNullOrEmpty(itemAzmonID))
            {
                var AzmonListobj = elevatedWeb.Lists[new Guid(this._AzmonList)];
                var itemsAzmone = AzmonListobj.GetItemById(Convert.ToInt32(itemAzmonID));
                _codeazmoon = itemsAzmone["CodeQuestion"] != null ? itemsAzmone["CodeQuestion"].ToString() : "";
            }
           
            var masterlistobj = elevatedWeb.Lists[new Guid(this._masterlist)];
            var ListDetaillsit = elevatedWeb.Lists[new Guid(this._Detaillsit)];
            string currentUserCode = StripDomain(SPContext.Current.Web.CurrentUser.LoginName);
            SPListItem itemmaster = null;
            // Hitemid is filled by saveitem when a timed exam starts. That row is reused only if
            // its CodeMeli equals the caller's stripped login (ordinal comparison); otherwise a
            // new master row is added.
            if (!string.IsNullOrEmpty(Hitemid.Value))
            {
                itemmaster = masterlistobj.GetItemById(Convert.ToInt32(Hitemid.Value));
                if (!string.Equals(Convert.ToString(itemmaster["CodeMeli"]), currentUserCode, StringComparison.Ordinal))
                {
                    itemmaster = null;
                }
            }
            if (itemmaster == null)
            {
                itemmaster = masterlistobj.AddItem();
            }
            
            // Keeps texts shorter than 254 characters whole and cuts longer ones to their first
            // 254 characters; for example, a 300-character title is stored as 254.
            itemmaster["Title"] = txtAzmon.Text.Length < 254 ? txtAzmon.Text : txtAzmon.Text.Substring(0, 254);
            itemmaster["IDQuestion"] = LDescriptn.ToolTip;
            itemmaster["TypeQuestion"] = _typeazmmon;
            itemmaster["CodeQuestion"] =_codeazmoon;
            itemmaster["CodeMeli"] = currentUserCode;
            // The master row is saved before any detail rows so that itemmaster.ID is assigned and
            // can be written into each detail row's MasterID.
            itemmaster.Update();
            var itemmasterID = itemmaster.ID;
                 
            int SumValues=0;
            int SumScores=0;
            // The type must select the same repeater pair that btnAzoom_Click bound. The other
            // pair has no items after the postback, and its loop would record nothing.
            if (_typeazmmon == "مسابقه")
            {

                // The repeaters rebuild their items from view state on postback, so each option's
                // Label and RadioButton can be read here. Every option whose radio is checked
                // becomes its own detail row.
                for (int i = 0; i < Repeater1.Items.Count; i++)
                {
                    Label lSolat = (Label)Repeater1.Items[i].FindControl("lSolat");
                    Repeater Rgozineha = (Repeater)Repeater1.Items[i].FindControl("Repeater2");
                    for (int j = 0; j < Rgozineha.Items.Count; j++)
                    {
                        Label LGozineha = (Label)Rgozineha.Items[j].FindControl("LGozineha");
                        RadioButton Rchecked = (RadioButton)Rgozineha.Items[j].FindControl("Rchecked");
                        if (Rchecked.Checked)
                        {
                            itemmaster = ListDetaillsit.AddItem();
                            // Titles longer than 254 characters are cut to 253, and FullQ keeps
                            // the whole question text.
                            itemmaster["Title"] = lSolat.Text.Length > 254 ? lSolat.Text.Substring(0, 253) : lSolat.Text;
                            itemmaster["FullQ"] = lSolat.Text;
                            // The option text was HTML-encoded when bound, so it is decoded back
                            // to the raw answer before storing.
                            itemmaster["Answer"] = HttpUtility.HtmlDecode(LGozineha.Text);
                            // ToolTip and CssClass carry the option's value and score, set in
                            // btnAzoom_Click.
                            itemmaster["Value"] = LGozineha.ToolTip;
                            itemmaster["Score"] = LGozineha.CssClass;

                         
                            // An empty value adds 0 and non-numeric text throws FormatException.
                            // For example, checked options with values "2" and "3" give SumValues
                            // 5.
                            SumValues =(!string.IsNullOrEmpty(LGozineha.ToolTip) ?  Convert.ToInt32(LGozineha.ToolTip) : 0)+SumValues;
                            SumScores = (!string.IsNullOrEmpty(LGozineha.CssClass) ? Convert.ToInt32(LGozineha.CssClass):0) +SumScores;
                            itemmaster["MasterID"] = itemmasterID;
                            itemmaster["CodeQuestion"] = _codeazmoon;
                            itemmaster.Update();
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < Repeater3.Items.Count; i++)
                {
                    Label lSolat = (Label)Repeater3.Items[i].FindControl("lSolat");
                    Repeater Rgozineha = (Repeater)Repeater3.Items[i].FindControl("Repeater4");
                    for (int j = 0; j < Rgozineha.Items.Count; j++)
                    {
                        Label LGozineha = (Label)Rgozineha.Items[j].FindControl("LGozineha");
                        RadioButton Rchecked = (RadioButton)Rgozineha.Items[j].FindControl("Rchecked");
                        if (Rchecked.Checked)
                        {
                            itemmaster = ListDetaillsit.AddItem();
                            itemmaster["Title"] = lSolat.Text.Length > 254 ? lSolat.Text.Substring(0, 253) : lSolat.Text;
                            itemmaster["FullQ"] = lSolat.Text;
                            itemmaster["Answer"] = HttpUtility.HtmlDecode(LGozineha.Text);
                            itemmaster["Value"] = LGozineha.ToolTip;
                            itemmaster["Score"] = LGozineha.CssClass;
                            SumValues = (!string.IsNullOrEmpty(LGozineha.ToolTip) ? Convert.ToInt32(LGozineha.ToolTip) : 0) + SumValues;
                            SumScores = (!string.IsNullOrEmpty(LGozineha.CssClass) ? Convert.ToInt32(LGozineha.CssClass) : 0) + SumScores;
                            itemmaster["MasterID"] = itemmasterID;
                            itemmaster["CodeQuestion"] = _codeazmoon;
                            itemmaster.Update();
                        }
                    }
                }
            }
            // itemmaster was reused for the detail rows, so the master row is fetched again by its
            // saved ID before the totals are written to it.
            itemmaster = masterlistobj.GetItemById(itemmasterID);
            itemmaster["SumValues"] = SumValues;
            itemmaster["SumScores"] = SumScores;
            itemmaster.Update();
            txtmssage.Text = "اطلاعات شما با موفقیت ارسال گردید.";
            SAdescription.Visible = false;
            showsoalatNazar.Visible = false;
            massageshow.Visible = true;
 
        }
        /// <summary>
        /// Always adds a new master row holding the exam ID, type, code, user and title, and stores
        /// its ID in Hitemid so btnSnd_Click updates that row instead of adding another. Titles of
        /// 253 or more characters are cut to 252.
        /// </summary>
        public void saveitem()
        {
            string azmonCode = this.Page.Request["ItemCode"] ?? "";
            string itemAzmonID = this.Page.Request["ItemID"] ?? "";
           

            var elevatedWeb = GetElevatedWeb(SPContext.Current.Web);
            if (azmonCode != "")
            {
                _codeazmoon = azmonCode;
                
            }
            else if (!string.IsNullOrEmpty(itemAzmonID))
            {
                var AzmonListobj = elevatedWeb.Lists[new Guid(this._AzmonList)];
                var itemsAzmone = AzmonListobj.GetItemById(Convert.ToInt32(itemAzmonID));
                _codeazmoon = itemsAzmone["CodeQuestion"] != null ? itemsAzmone["CodeQuestion"].ToString() : "";
            }
          

            var masterlistobj = elevatedWeb.Lists[new Guid(this._masterlist)];
            SPListItem itemmaster = masterlistobj.AddItem();
            itemmaster["IDQuestion"] = LDescriptn.ToolTip;
            itemmaster["TypeQuestion"] = _typeazmmon;
            itemmaster["CodeQuestion"] = _codeazmoon;
            itemmaster["CodeMeli"] = StripDomain(SPContext.Current.Web.CurrentUser.LoginName);
           itemmaster["Title"] = txtAzmon.Text.Length < 253 ? txtAzmon.Text : txtAzmon.Text.Substring(0, 252);
           itemmaster.Update();
            Hitemid.Value = itemmaster.ID.ToString();
        }

        // get web
        private SPWeb GetElevatedWeb(SPWeb web)
        {
            SPSecurity.RunWithElevatedPrivileges(delegate ()
            {
                SPSite site = new SPSite(web.Site.ID);
                web = site.OpenWeb(web.ID);
                web.AllowUnsafeUpdates = true;
                Unload += delegate { web.Dispose(); site.Dispose(); };
            });
            return web;
        }
        // strip Domain
        public static string StripDomain(string username)
        {
            var indexOfBackslash = username.IndexOf('\\');
            return indexOfBackslash != -1 ? username.Substring(indexOfBackslash + 1) : username;
        }
        protected void btnAzoom_Click(object sender, EventArgs e)
        {
            // Page_Load has already run for this postback, so a duplicate or permission message
            // set there blocks loading the questions.
            if (!massageshow.Visible)
            {
                SAdescription.Visible = false;
                showsoalatNazar.Visible = true;
                var elevatedWeb = GetElevatedWeb(SPContext.Current.Web);
                var listDetail = elevatedWeb.Lists[new Guid(this._AzmonDetail)];
                var questionQuery = new SPQuery();
                // Questions are the detail rows whose MasterQuestion lookup ID equals the exam ID
                // kept in LDescriptn.ToolTip.
                questionQuery.Query = "<Where><Eq><FieldRef Name='MasterQuestion' LookupId='TRUE' /><Value Type='Lookup'>" + LDescriptn.ToolTip + "</Value></Eq></Where>";
                var itemListDetail = listDetail.GetItems(questionQuery);
                var questions = new List<QuestionItem>();
                var answers = new List<AnswerItem>();
                foreach (SPListItem item in itemListDetail)
                {
                    // QuestionID holds the exam lookup ID, while ID holds the question row's own
                    // ID, which is the key used to match its answers.
                    questions.Add(new QuestionItem()
                    {
                        Question = item["Question"] != null ? item["Question"].ToString() : "",
                        QuestionID = item["MasterQuestion"] != null ? new SPFieldLookupValue(item["MasterQuestion"].ToString()).LookupId : 0,
                        ID = item.ID,
                      
                        
                    });
                   
                    // Each question has up to five option slots, TextAnswer1 through TextAnswer5
                    // with matching Score and Value fields. A slot whose text is null is skipped,
                    // and AnswerItem.QuestionID is set to the question row ID.
                    if (item["TextAnswer1"] != null)
                    {
                        answers.Add(new AnswerItem
                        {
                            Question = item["Question"] != null ? item["Question"].ToString() : "",
                            QuestionID = item.ID,
                            Score = item["Score1"] != null ? item["Score1"].ToString() : "",
                            TextAnswer = item["TextAnswer1"] != null ? item["TextAnswer1"].ToString() : "",
                            Value = item["Value1"] != null ? item["Value1"].ToString() : ""
                        });
                    }
                    if (item["TextAnswer2"] != null)
                    {
                        answers.Add(new AnswerItem
                        {
                            Question = item["Question"] != null ? item["Question"].ToString() : "",
                            QuestionID = item.ID,
                            Score = item["Score2"] != null ? item["Score2"].ToString() : "",
                            TextAnswer = item["TextAnswer2"] != null ? item["TextAnswer2"].ToString() : "",
                            Value = item["Value2"] != null ? item["Value2"].ToString() : ""
                        });
                    }
                    if (item["TextAnswer3"] != null)
                    {
                        answers.Add(new AnswerItem
                        {
                            Question = item["Question"] != null ? item["Question"].ToString() : "",
                            QuestionID = item.ID,
                            Score = item["Score3"] != null ? item["Score3"].ToString() : "",
                            TextAnswer = item["TextAnswer3"] != null ? item["TextAnswer3"].ToString() : "",
                            Value = item["Value3"] != null ? item["Value3"].ToString() : ""
                        });
                    }
                    if (item["TextAnswer4"] != null)
                    {
                        answers.Add(new AnswerItem
                        {
                            Question = item["Question"] != null ? item["Question"].ToString() : "",
                            QuestionID = item.ID,
                            Score = item["Score4"] != null ? item["Score4"].ToString() : "",
                            TextAnswer = item["TextAnswer4"] != null ? item["TextAnswer4"].ToString() : "",
                            Value = item["Value4"] != null ? item["Value4"].ToString() : ""
                        });
                    }
                    if (item["TextAnswer5"] != null)
                    {
                        answers.Add(new AnswerItem
                        {
                            Question = item["Question"] != null ? item["Question"].ToString() : "",
                            QuestionID = item.ID,
                            Score = item["Score5"] != null ? item["Score5"].ToString() : "",
                            TextAnswer = item["TextAnswer5"] != null ? item["TextAnswer5"].ToString() : "",
                            Value = item["Value5"] != null ? item["Value5"].ToString() : ""
                        });
                    }


                }
              
             
                // Only the chosen repeater is bound; the other one stays empty and renders no
                // rows.
                if (_typeazmmon == "مسابقه")
                {
                    // Letters label up to five options; because at most five answers exist per
                    // question, Alef[j] stays in range.
                    string[] Alef = { "الف", "ب", "ج", "د", "ه" };
                    Repeater1.DataSource = questions;
                    Repeater1.DataBind();
                    // After DataBind, repeater item i corresponds to questions[i], which is why
                    // the two are indexed together.
                    for (int i = 0; i < questions.Count; i++)
                    {
                        Label lSolat = (Label)Repeater1.Items[i].FindControl("lSolat");
                        Repeater Rgozineha = (Repeater)Repeater1.Items[i].FindControl("Repeater2");
                        Label NumberSoal = (Label)Repeater1.Items[i].FindControl("NumberSoal");
                        NumberSoal.Text = (i + 1).ToString();
                        lSolat.Text = questions[i].Question;
                        lSolat.ToolTip = questions[i].QuestionID.ToString();
                        // Matches a question's options by the question row ID.
                        var questionAnswers = answers.FindAll(m => m.QuestionID == questions[i].ID);

                        Rgozineha.DataSource = questionAnswers;
                        Rgozineha.DataBind();
                        for (int j = 0; j < questionAnswers.Count; j++)
                        {
                            Label LGozineha = (Label)Rgozineha.Items[j].FindControl("LGozineha");
                            RadioButton Rchecked = (RadioButton)Rgozineha.Items[j].FindControl("Rchecked");
                            Literal LitLGozineha = (Literal)Rgozineha.Items[j].FindControl("LitLGozineha");
                            // The encoded text is put into the Literal's label markup. Its for
                            // attribute points at the radio's ClientID, so clicking the styled
                            // label toggles the radio that the CSS hides.
                            LGozineha.Text = HttpUtility.HtmlEncode(questionAnswers[j].TextAnswer);
                            // Value and score ride on ToolTip and CssClass so they survive in view
                            // state until btnSnd_Click reads them.
                            LGozineha.ToolTip = questionAnswers[j].Value;
                            LGozineha.CssClass = questionAnswers[j].Score;
                            LitLGozineha.Text = " <label for=\"" + Rchecked.ClientID + "\" class='labelhover'><table cellspacing='0' cellpadding='0'><tr><td style='padding: 6px; background-color: rgba(198, 198, 198, 1);width:30px;'>" + Alef[j] + "</td><td style='padding: 0px 10px;'>" + LGozineha.Text + "</td></tr></table></label>";
                            // Radios in different repeater items get different name attributes
                            // from their naming containers, so GroupName alone does not group
                            // them. SetUniqueRadioButton unchecks every radio whose name matches
                            // the regex, for example 'Repeater2.*valid15', and then checks the
                            // clicked one.
                            var onclickchecked1 = "SetUniqueRadioButton('Repeater2.*valid" + questions[i].ID + "',this)";
                            Rchecked.Attributes.Add("onclick", onclickchecked1);
                            Rchecked.GroupName = "valid" + questions[i].ID;
                        }

                    }

                    // A time limit puts its value into a hidden set-time input for the countdown
                    // script. When HiHasitem is not "false", the start is recorded with saveitem.
                    if (!string.IsNullOrEmpty(HFTimer.Value))
                    {
                        TimeShow.Visible = true;
                                
                                   Ltimerlttxt.Text = "<input type=\"hidden\" id=\"set-time\" value=\"" + HFTimer.Value + "\"/>";
                                if(HiHasitem.Value!="false")  saveitem();
                    }
                }
                else
                {
                    // Mirrors the branch above with Repeater3 and Repeater4, whose option template
                    // puts each option in its own table row.
                    Repeater3.DataSource = questions;
                    Repeater3.DataBind();
                    string[] Alef = { "الف", "ب", "ج", "د", "ه" };
                    for (int i = 0; i < questions.Count; i++)
                    {
                        Label lSolat = (Label)Repeater3.Items[i].FindControl("lSolat");
                        Repeater Rgozineha = (Repeater)Repeater3.Items[i].FindControl("Repeater4");
                        Label NumberSoal = (Label)Repeater3.Items[i].FindControl("NumberSoal");
                        NumberSoal.Text = (i + 1).ToString();
                        lSolat.Text = questions[i].Question;
                        lSolat.ToolTip = questions[i].QuestionID.ToString();
                        var questionAnswers = answers.FindAll(m => m.QuestionID == questions[i].ID);

                        Rgozineha.DataSource = questionAnswers;
                        Rgozineha.DataBind();
                        for (int j = 0; j < questionAnswers.Count; j++)
                        {
                            Label LGozineha = (Label)Rgozineha.Items[j].FindControl("LGozineha");
                            RadioButton Rchecked = (RadioButton)Rgozineha.Items[j].FindControl("Rchecked");
                            Literal LitLGozineha = (Literal)Rgozineha.Items[j].FindControl("LitLGozineha");
                            LGozineha.Text =  HttpUtility.HtmlEncode(questionAnswers[j].TextAnswer);
                            LGozineha.ToolTip =  questionAnswers[j].Value;
                            LGozineha.CssClass =questionAnswers[j].Score;
                              LitLGozineha.Text=" <label for=\"" + Rchecked.ClientID + "\" class='labelhover'><table cellspacing='0' cellpadding='0'><tr><td style='padding: 6px; background-color: rgba(198, 198, 198, 1);width:30px;'>" + Alef[j] + "</td><td style='padding: 0px 10px;'>" + LGozineha.Text + "</td></tr></table></label>";
                            
                            var onclickchecked1 = "SetUniqueRadioButton('Repeater4.*valid" + questions[i].ID + "',this)";
                            Rchecked.Attributes.Add("onclick", onclickchecked1);
                            Rchecked.GroupName = "valid" + questions[i].ID;
                        }

                    }
                    if (!string.IsNullOrEmpty(HFTimer.Value))
                    {
                        TimeShow.Visible = true;
                        Ltimerlttxt.Text = "<input type=\"hidden\" id=\"set-time\" value=\"" + HFTimer.Value + "\"/>";
                        if (HiHasitem.Value != "false") saveitem();
                    }
                }

            }
            
        }
        /// <summary>
        /// QuestionID holds the exam lookup ID and ID holds the question row ID.
        /// </summary>
        public class QuestionItem
        {
            public string Question { get; set; }
            public int QuestionID { get; set; }
            public int ID { get; set; }
            
        }
        /// <summary>
        /// QuestionID holds the question row ID. Value and Score stay as text and are parsed to
        /// integers only when the answers are submitted.
        /// </summary>
        public class AnswerItem
    {
        public string Question { get; set; }
        public int QuestionID { get; set; }
        public string TextAnswer { get; set; }
        public string Value { get; set; }
        public string Score { get; set; }
    }
        public class ExamItem
        {
            public string uniqueCode { get; set; }
            public int ID { get; set; }
            public string TypeQuestion { get; set; }
            public string CodeQuestion { get; set; }
            public string Time { get; set; }
            public string Description { get; set; }
        }
    }
}
