using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ObnoRia.LANTAVOForm
{
    public partial class LANTAVOForm
    {
        protected HiddenField HFTimer;
        protected HiddenField Hitemid;
        protected HiddenField HiHasitem;
        protected Label LDescriptn;
        protected Literal Ldestxt;
        protected Literal Ltime;
        protected Button btnAzoom;
        protected HtmlGenericControl SAdescription;
        protected Label txtAzmon;
        protected Literal Ltimerlttxt;
        protected HtmlGenericControl TimeShow;
        protected Repeater Repeater1;
        protected Repeater Repeater3;
        protected Button btnSnd;
        protected HtmlGenericControl showsoalatNazar;
        protected Label txtmssage;
        protected HtmlGenericControl massageshow;

        public static implicit operator TemplateControl(LANTAVOForm target)
        {
            return target == null ? null : target.TemplateControl;
        }

        private void InitializeControl()
        {
            BuildControlTree(this);
            this.Load += new EventHandler(Page_Load);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual object Eval(string expression)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected virtual string Eval(string expression, string format)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }

        private HiddenField BuildHFTimer()
        {
            HiddenField field = new HiddenField();
            HFTimer = field;
            field.ID = "HFTimer";
            return field;
        }

        private HiddenField BuildHitemid()
        {
            HiddenField field = new HiddenField();
            Hitemid = field;
            field.ID = "Hitemid";
            return field;
        }

        private HiddenField BuildHiHasitem()
        {
            HiddenField field = new HiddenField();
            HiHasitem = field;
            field.ID = "HiHasitem";
            return field;
        }

        private Label BuildLDescriptn()
        {
            Label label = new Label();
            LDescriptn = label;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "LDescriptn";
            label.Text = "";
            return label;
        }

        private Literal BuildLdestxt()
        {
            Literal literal = new Literal();
            Ldestxt = literal;
            literal.ID = "Ldestxt";
            return literal;
        }

        private Literal BuildLtime()
        {
            Literal literal = new Literal();
            Ltime = literal;
            literal.ID = "Ltime";
            return literal;
        }

        private Button BuildBtnAzoom()
        {
            Button button = new Button();
            btnAzoom = button;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnAzoom";
            button.CssClass = "txtbutton ripple-btn";
            button.Text = "شروع آزمون";
            button.Click += new EventHandler(btnAzoom_Click);
            return button;
        }

        private HtmlGenericControl BuildSAdescription()
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            SAdescription = div;
            div.ID = "SAdescription";
            div.Attributes["class"] = "swr-contain";
            div.Visible = false;
            IParserAccessor parser = div;
            parser.AddParsedSubObject(new LiteralControl("\r\n    <div class=\"txtdescripyion\">"));
            parser.AddParsedSubObject(BuildLDescriptn());
            parser.AddParsedSubObject(new LiteralControl("\r\n        <div style=\"text-align:center\"><img src=\"/_layouts/15/images/ObnoRia/starone.png\" style=\"width:300px;margin:16px auto;\" /></div>\r\n    </div>\r\n    <div class=\"txtname\">\r\n        "));
            parser.AddParsedSubObject(BuildLdestxt());
            parser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n    <div class=\"txttime\">\r\n        "));
            parser.AddParsedSubObject(BuildLtime());
            parser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n    <div class=\"btnstart\">\r\n        <div style=\"text-align:center\"><img src=\"/_layouts/15/images/ObnoRia/starone.png\" style=\"width:300px;margin:16px auto;\" /></div>\r\n        "));
            parser.AddParsedSubObject(BuildBtnAzoom());
            parser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n"));
            return div;
        }

        private Label BuildTxtAzmon()
        {
            Label label = new Label();
            txtAzmon = label;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "txtAzmon";
            label.Text = "";
            return label;
        }

        private Literal BuildLtimerlttxt()
        {
            Literal literal = new Literal();
            Ltimerlttxt = literal;
            literal.ID = "Ltimerlttxt";
            return literal;
        }

        private HtmlGenericControl BuildTimeShow()
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            TimeShow = div;
            div.ID = "TimeShow";
            div.Visible = false;
            IParserAccessor parser = div;
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildLtimerlttxt());
            parser.AddParsedSubObject(new LiteralControl("\r\n<div id=\"countdown\">\r\n  \r\n  <div id='tiles' class=\"color-full\"></div>\r\n  <div class=\"countdown-label\">زمان باقی مانده</div>\r\n</div>\r\n\r\n        "));
            return div;
        }

        private Label BuildRepeater1NumberSoal()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "NumberSoal";
            label.Text = "";
            return label;
        }

        private Label BuildRepeater1LSolat()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "lSolat";
            label.Text = "";
            return label;
        }

        private RadioButton BuildRepeater2Rchecked()
        {
            RadioButton radio = new RadioButton();
            radio.TemplateControl = this;
            radio.ApplyStyleSheetSkin(this.Page);
            radio.ID = "Rchecked";
            return radio;
        }

        private Literal BuildRepeater2LitLGozineha()
        {
            Literal literal = new Literal();
            literal.TemplateControl = this;
            literal.ID = "LitLGozineha";
            return literal;
        }

        private Label BuildRepeater2LGozineha()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "LGozineha";
            label.Text = "";
            return label;
        }

        private void BuildRepeater2Item(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n                                \r\n                                  <td>\r\n                                      "));
            parser.AddParsedSubObject(BuildRepeater2Rchecked());
            parser.AddParsedSubObject(BuildRepeater2LitLGozineha());
            parser.AddParsedSubObject(new LiteralControl("<div style=\"display:none\"> "));
            parser.AddParsedSubObject(BuildRepeater2LGozineha());
            parser.AddParsedSubObject(new LiteralControl("</div></td>\r\n                                  \r\n        "));
        }

        private Repeater BuildRepeater2()
        {
            Repeater repeater = new Repeater();
            repeater.TemplateControl = this;
            repeater.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildRepeater2Item));
            repeater.ID = "Repeater2";
            return repeater;
        }

        private void BuildRepeater1Item(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n            <tr>\r\n                <td style=\"line-height: 34px;font-weight:bold;font-size:14px\">\r\n                    "));
            parser.AddParsedSubObject(BuildRepeater1NumberSoal());
            parser.AddParsedSubObject(new LiteralControl(" - "));
            parser.AddParsedSubObject(BuildRepeater1LSolat());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    <table width=\"100%\" cellspacing=\"0\" cellpading=\"0\" style=\"margin: 16px 0px;\">\r\n                        <tr>\r\n                         "));
            parser.AddParsedSubObject(BuildRepeater2());
            parser.AddParsedSubObject(new LiteralControl("</tr>\r\n                        <tr>\r\n                            <td colspan=\"99\" style=\"text-align:center\"><img src=\"/_layouts/15/images/ObnoRia/LineStar.png\" style=\"margin: 16px auto; width: 300px;\" /></td>\r\n                        </tr>\r\n        </table>\r\n\r\n\r\n                </td>\r\n            </tr>\r\n        "));
        }

        private Repeater BuildRepeater1()
        {
            Repeater repeater = new Repeater();
            Repeater1 = repeater;
            repeater.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildRepeater1Item));
            repeater.ID = "Repeater1";
            return repeater;
        }

        private Label BuildRepeater3NumberSoal()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "NumberSoal";
            label.Text = "";
            return label;
        }

        private Label BuildRepeater3LSolat()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "lSolat";
            label.Text = "";
            return label;
        }

        private RadioButton BuildRepeater4Rchecked()
        {
            RadioButton radio = new RadioButton();
            radio.TemplateControl = this;
            radio.ApplyStyleSheetSkin(this.Page);
            radio.ID = "Rchecked";
            return radio;
        }

        private Literal BuildRepeater4LitLGozineha()
        {
            Literal literal = new Literal();
            literal.TemplateControl = this;
            literal.ID = "LitLGozineha";
            return literal;
        }

        private Label BuildRepeater4LGozineha()
        {
            Label label = new Label();
            label.TemplateControl = this;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "LGozineha";
            label.Text = "";
            return label;
        }

        private void BuildRepeater4Item(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n                                <tr>\r\n                                  <td>\r\n                                      "));
            parser.AddParsedSubObject(BuildRepeater4Rchecked());
            parser.AddParsedSubObject(BuildRepeater4LitLGozineha());
            parser.AddParsedSubObject(new LiteralControl("<div style=\"display:none\">"));
            parser.AddParsedSubObject(BuildRepeater4LGozineha());
            parser.AddParsedSubObject(new LiteralControl("</div></td>\r\n                             </tr>\r\n                                 \r\n        "));
        }

        private Repeater BuildRepeater4()
        {
            Repeater repeater = new Repeater();
            repeater.TemplateControl = this;
            repeater.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildRepeater4Item));
            repeater.ID = "Repeater4";
            return repeater;
        }

        private void BuildRepeater3Item(Control container)
        {
            IParserAccessor parser = container;
            parser.AddParsedSubObject(new LiteralControl("\r\n            <tr>\r\n                <td style=\"line-height: 34px;font-weight:bold;font-size:14px\">\r\n                    "));
            parser.AddParsedSubObject(BuildRepeater3NumberSoal());
            parser.AddParsedSubObject(new LiteralControl(" - "));
            parser.AddParsedSubObject(BuildRepeater3LSolat());
            parser.AddParsedSubObject(new LiteralControl("</td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r\n                    <table width=\"100%\" cellspacing=\"0\" cellpading=\"0\">\r\n                        \r\n                         "));
            parser.AddParsedSubObject(BuildRepeater4());
            parser.AddParsedSubObject(new LiteralControl("\r\n                         <tr>\r\n                            <td colspan=\"99\" style=\"text-align:center\"><img src=\"/_layouts/15/images/ObnoRia/LineStar.png\" style=\"margin: 16px auto; width: 300px;\" /></td>\r\n                        </tr>\r\n        </table>\r\n\r\n\r\n                </td>\r\n            </tr>\r\n        "));
        }

        private Repeater BuildRepeater3()
        {
            Repeater repeater = new Repeater();
            Repeater3 = repeater;
            repeater.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildRepeater3Item));
            repeater.ID = "Repeater3";
            return repeater;
        }

        private Button BuildBtnSnd()
        {
            Button button = new Button();
            btnSnd = button;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnSnd";
            button.CssClass = "txtbutton ripple-btn";
            button.Attributes["style"] = "text-align:left;padding:10px";
            button.Text = "ارسال درخواست";
            button.Click += new EventHandler(btnSnd_Click);
            return button;
        }

        private HtmlGenericControl BuildShowsoalatNazar()
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            showsoalatNazar = div;
            div.ID = "showsoalatNazar";
            div.Attributes["class"] = "swr-contain";
            div.Visible = false;
            IParserAccessor parser = div;
            parser.AddParsedSubObject(new LiteralControl("\r\n<div>\r\n    <div class=\"txtazmontititle\">شرکت در   "));
            parser.AddParsedSubObject(BuildTxtAzmon());
            parser.AddParsedSubObject(new LiteralControl("</div>\r\n    <div class=\"bordertxt\"></div>\r\n</div>\r\n    "));
            parser.AddParsedSubObject(BuildTimeShow());
            parser.AddParsedSubObject(new LiteralControl("\r\n     <link rel=\"stylesheet\" href=\"/_layouts/15/images/ObnoRia/styletimer.css\">\r\n <script  src=\"/_layouts/15/images/ObnoRia/timeremind.js\"></script>\r\n    <table width=\"100%\" >\r\n    "));
            parser.AddParsedSubObject(BuildRepeater1());
            parser.AddParsedSubObject(new LiteralControl("\r\n        "));
            parser.AddParsedSubObject(BuildRepeater3());
            parser.AddParsedSubObject(new LiteralControl("\r\n        </table>\r\n    <div style=\"text-align:left\"> "));
            parser.AddParsedSubObject(BuildBtnSnd());
            parser.AddParsedSubObject(new LiteralControl("</div>\r\n"));
            return div;
        }

        private Label BuildTxtmssage()
        {
            Label label = new Label();
            txtmssage = label;
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "txtmssage";
            label.Text = "";
            return label;
        }

        private HtmlGenericControl BuildMassageshow()
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            massageshow = div;
            div.Attributes["class"] = "swr-contain";
            div.ID = "massageshow";
            div.Visible = false;
            IParserAccessor parser = div;
            parser.AddParsedSubObject(new LiteralControl("\r\n    <div class=\"mssagetxt\">\r\n        "));
            parser.AddParsedSubObject(BuildTxtmssage());
            parser.AddParsedSubObject(new LiteralControl("\r\n    </div>\r\n"));
            return div;
        }

        private void BuildControlTree(LANTAVOForm control)
        {
            IParserAccessor parser = control;
            parser.AddParsedSubObject(BuildHFTimer());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
            parser.AddParsedSubObject(BuildHitemid());
            parser.AddParsedSubObject(new LiteralControl("\r\n<script src=\"/_layouts/15/images/ObnoRia/jquery.simple.timer.js\"></script>\r\n"));
            parser.AddParsedSubObject(BuildHiHasitem());
            parser.AddParsedSubObject(new LiteralControl(
                "\r\n<style>\r\n    \r\ninput[type=radio] {\r\n\t\tdisplay:none;\r\n\t}\r\n\r\n\tinput[type=radio] + label {\r\n\t\tdisplay:inline-block;\r\n\t\tmargin:-2px;\r\n\t\t\r\n\t\tmargin-bottom: 0;\r\n\t\tfont-size: 14px;\r\n\t\tline-height: 20px;\r\n\t\tcolor: #333;\r\n\t\ttext-align: center;\r\n\t\t\r\n\t\tvertical-align: middle;\r\n\t\tcursor: pointer;\r\n\t\t/*background-color: #f5f5f5;\r\n            padding: 4px 12px;\r\n        text-shadow: 0 1px 1px rgba(255,255,255,0.75);\r\n\t\tbackground-image: -moz-linear-gradient(top,#fff,#e6e6e6);\r\n\t\tbackground-image: -webkit-gradient(linear,0 0,0 100%,from(#fff),to(#e6e6e6));\r\n\t\tbackground-image: -webkit-linear-gradient(top,#fff,#e6e6e6);\r\n\t\tbackground-image: -o-linear-gradient(top,#fff,#e6e6e6);\r\n\t\tbackground-image: linear-gradient(to bottom,#fff,#e6e6e6);*/\r\n\t\tbackground-repeat: repeat-x;\r\n\t\tborder: 1px solid #ccc;\r\n\t\tborder-color: #e6e6e6 #e6e6e6 #bfbfbf;\r\n\t\tborder-color: rgba(0,0,0,0.1) rgba(0,0,0,0.1) rgba(0,0,0,0.25);\r\n\t\tborder-bottom-color: #b3b3b3;\r\n\t\t /*filter: progid:DXImageTransform.Microsoft.gradient(startColorstr='#ffffffff',endColorstr='#ffe6e6e6',GradientType=0);\r\n\t\tfilter: progid:DXImageTransform.Microsoft.gradient(enabled=false);\r\n\t\t-webkit-box-shadow: inset 0 1px 0 rgba(255,255,255,0.2),0 1px 2px rgba(0,0,0,0.05);\r\n\t\t-moz-box-shadow: inset 0 1px 0 rgba(255,255,255,0.2),0 1px 2px rgba(0,0,0,0.05);\r\n\t\tbox-shadow: inset 0 1px 0 rgba(255,255,255,0.2),0 1px 2px rgba(0,0,0,0.05);*/\r\n\t}\r\n\r\n" +
                "\tinput[type=radio]:checked + label {\r\n\t\t   background-image: none;\r\n\t\toutline: 0;\r\n\t\t-webkit-box-shadow: inset 0 2px 4px rgba(0,0,0,0.15),0 1px 2px rgba(0,0,0,0.05);\r\n\t\t-moz-box-shadow: inset 0 2px 4px rgba(0,0,0,0.15),0 1px 2px rgba(0,0,0,0.05);\r\n\t\tbox-shadow: inset 0 2px 4px rgba(0,0,0,0.15),0 1px 2px rgba(0,0,0,0.05);\r\n\t\t\tbackground-color:#e0e0e0;\r\n\t}\r\n</style>\r\n\r\n" +
                "<style>\r\n    .txtdescripyion\r\n    {\r\n    font-size: 18px;\r\n    text-align: center;\r\n}\r\n\r\n    .swr-contain {\r\n    position: relative;\r\n    left: 0;\r\n    right: 0;\r\n    border-radius: 0;\r\n    width: 100%;\r\n    overflow: hidden;\r\n    max-width: 1200px;\r\n    min-width: 450px;\r\n    margin: 1rem auto;\r\n    background-color: transparent;\r\n    box-shadow: 5px 5px 52px rgba(0,0,0,0.1);\r\n    color: #040605;\r\n    border-radius: 10px;\r\n    padding: 20px;\r\n}\r\n    .txtdescripyion\r\n    {\r\n        font-size:14px;\r\n        font-weight:bold;\r\n        \r\n    }\r\n    .btnstart\r\n    {\r\n        text-align:center;\r\n        margin:10px;\r\n    }\r\n    .txttime,.txtname,.txtdescripyion\r\n    {\r\n        line-height:28px;\r\n        padding-bottom:12px;\r\n    }\r\n    .bordertxt\r\n    {\r\n        width:80%;\r\n        height:2px;\r\n        border-bottom: 1px dashed #2e89cd;\r\n        margin:4px auto;\r\n    }\r\n" +
                "    input[type=button], input[type=reset], input[type=submit], button {\r\n    background-color: #dbefff !important;\r\n    border: 1px solid #2e89cd !important;\r\n    border-radius: 4px !important;\r\n    color: #2e89cd !important;\r\n    padding: 5px !important;\r\n    font-family: \"IRANSansWeb\" !important;\r\n    cursor: pointer;\r\n    font-size:14px;\r\n    padding:10px;\r\n}\r\n    .txtazmontititle\r\n    {\r\n    text-align: center;\r\n    padding: 10px;\r\n    font-weight: bold;\r\n    font-size: 17px;\r\n    color: rgba(0, 114, 198, 1);\r\n}\r\n.txtbutton {\r\n    border: none;\r\n    border-radius: 6px;\r\n    font-size: 25px;\r\n    cursor: pointer;\r\n    background-color: #FF9800;\r\n    color: #fff;\r\n    display: block;\r\n    \r\n    margin: 0px auto !important;\r\n}\r\n\r\n}\r\n.ripple-btn {\r\n    transition: background 1s;\r\n}\r\n.ripple-btn:hover {\r\n    background-image: radial-gradient(circle, transparent 1%, #FF9800 1%);\r\n    background-position: center;\r\n    background-size: 15000%;\r\n}\r\n.ripple-btn:active {\r\n    transition: background 0s;\r\n    background-color: #FFEB3B;\r\n    background-size: 100%;\r\n}\r\n</style>\r\n\r\n"));
            parser.AddParsedSubObject(BuildSAdescription());
            parser.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
            parser.AddParsedSubObject(BuildShowsoalatNazar());
            parser.AddParsedSubObject(new LiteralControl("\r\n"));
            parser.AddParsedSubObject(BuildMassageshow());
            parser.AddParsedSubObject(new LiteralControl(
                "\r\n<script type=\"text/javascript\">\r\n    function SetUniqueRadioButton(nameregex, current) {\r\n        re = new RegExp(nameregex);\r\n        for (i = 0; i < document.forms[0].elements.length; i++) {\r\n            elm = document.forms[0].elements[i]\r\n            if (elm.type == 'radio') {\r\n                if (re.test(elm.name)) {\r\n                    elm.checked = false;\r\n                }\r\n            }\r\n        }\r\n        current.checked = true;\r\n    }\r\n    </script>\r\n\r\n\r\n\r\n\r\n\r\n" +
                "<style>\r\n.jst-hours {\r\n  float: left;\r\n}\r\n.jst-minutes {\r\n  float: left;\r\n}\r\n.jst-seconds {\r\n  float: left;\r\n}\r\n.jst-clearDiv {\r\n  clear: both;\r\n}\r\n.jst-timeout {\r\n  color: red;\r\n}\r\n\r\n</style>\r\n\r\n\r\n"));
        }
    }
}
