/*
 * Builds an editing panel of labelled text boxes and one drop-down for the LANTAVOForm web part,
 * and copies seven string fields between those controls and that web part. OnInit creates and
 * configures every control, and CreateChildControls then places them in the control tree in a
 * fixed order. SyncChanges fills the controls from the web part's fields, and ApplyChanges writes
 * the control values back to the same fields. Both copy methods read the controls created in
 * OnInit, so they rely on OnInit having already run.
 */
using Microsoft.SharePoint.Mobile.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ObnoRia.LANTAVOForm.Code
{
    /// <summary>
    /// Editor part for the LANTAVOForm web part. It copies seven settings between its own controls
    /// and that web part's fields, in both directions.
    /// </summary>
    class WPEdit : EditorPart
    {

        /// <summary>
        /// Each setting has a label and an input control. The fields are filled in OnInit, so they
        /// are null until then.
        /// </summary>
        private Microsoft.SharePoint.Mobile.Controls.Label lblMasterList;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtMasterList;
        Microsoft.SharePoint.Mobile.Controls.Label lblDetailList;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtDetailList;
        private Microsoft.SharePoint.Mobile.Controls.Label lblExamList;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtExamList;
        private Microsoft.SharePoint.Mobile.Controls.Label lblQuestionList;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtQuestionList;
        private Microsoft.SharePoint.Mobile.Controls.Label lblPermissionList;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtPermissionList;
        private Microsoft.SharePoint.Mobile.Controls.Label lblExamType;
        /// <summary>
        /// The only input that is not a SharePoint mobile text box. Its two choices come from
        /// PopulateExamTypes.
        /// </summary>
        protected DropDownList ddlExamType;
        private Microsoft.SharePoint.Mobile.Controls.Label lblExamCode;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtExamCode;

        /// <summary>
        /// Creating the controls here rather than in CreateChildControls means they already exist
        /// when SyncChanges or ApplyChanges runs. The label captions are written inline and the
        /// control IDs are fixed strings.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            lblMasterList = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtMasterList = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtMasterList.Width = Unit.Pixel(350);

            lblMasterList.ID = "lblSiteUrl";
            lblMasterList.Text = "شناسه لیست master وارد نمایید";

            txtMasterList.ID = "txtSiteUrl";

            lblDetailList = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtDetailList = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtDetailList.Width = Unit.Pixel(350);
            lblDetailList.ID = "lblListGuid";
            lblDetailList.Text = "شناسه لیست Detail وارد نمایید";
            txtDetailList.ID = "txtListGuid";


            lblExamList = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtExamList = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtExamList.Width = Unit.Pixel(350);
            // Only the exam list box is multi-line. The other text boxes stay single-line at the
            // same 350-pixel width.
            txtExamList.TextMode = TextBoxMode.MultiLine;
            lblExamList.ID = "lblFavListGuid";
            lblExamList.Text = "شناسه لیست لیست آزمون ها وارد نمایید";
            txtExamList.ID = "txtFavListGuid";


            lblQuestionList = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtQuestionList = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtQuestionList.Width = Unit.Pixel(350);
            lblQuestionList.ID = "lblGpListGuid";
            lblQuestionList.Text = "شناسه لیست لیست سوالات وارد نمایید";
            txtQuestionList.ID = "txtGpListGuid";


            lblExamType = new Microsoft.SharePoint.Mobile.Controls.Label();
            // Fills the drop-down as soon as it is created, before its ID is set, so it has its
            // two items before any selection is made.
            ddlExamType = new DropDownList(); PopulateExamTypes(ddlExamType);
            lblExamType.ID = "lblPerListGuid";
            lblExamType.Text = "نوع امتحان را وارد نمایید";
            ddlExamType.ID = "ddlLists";

            lblExamCode = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtExamCode = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtExamCode.Width = Unit.Pixel(350);

            lblExamCode.ID = "lblTextBoxDisplayName";
            lblExamCode.Text = "کد آزمون را وارد نمایید";

            txtExamCode.ID = "txtTextBoxDisplayName";




            // Created last here but added to the page before the exam-type pair. This means the
            // creation order does not decide the display order.
            lblPermissionList = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtPermissionList = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtPermissionList.Width = Unit.Pixel(350);
            lblPermissionList.ID = "lblgpListper";
            lblPermissionList.Text = "شناسه لیست پرمیشن را وارد نمایید";
            txtPermissionList.ID = "txtgpListper";
        }
        /// <summary>
        /// Each item is added from a plain string, so each item's value equals its text.
        /// SyncChanges and ApplyChanges depend on this because they match on SelectedValue.
        /// </summary>
        private void PopulateExamTypes(DropDownList ddlInput)
        {
            // Clearing first keeps the list at exactly two entries, even if the same list is
            // populated more than once.
            ddlInput.Items.Clear();
            ddlInput.Items.Add("نظرسنجی");
            ddlInput.Items.Add("آزمون");
        }
        /// <summary>
        /// Adds seven label and input pairs, each followed by a line break. The resulting order is
        /// master, detail, exam list, question list, permission list, exam type, then exam code.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            this.Controls.Add(lblMasterList);
            Controls.Add(txtMasterList);
            // A literal break tag after each pair puts every setting on its own line.
            Controls.Add(new LiteralControl("<br/>"));


            this.Controls.Add(lblDetailList);
            Controls.Add(txtDetailList);
            Controls.Add(new LiteralControl("<br/>"));


            this.Controls.Add(lblExamList);
            Controls.Add(txtExamList);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblQuestionList);
            Controls.Add(txtQuestionList);
            Controls.Add(new LiteralControl("<br/>"));



            this.Controls.Add(lblPermissionList);
            Controls.Add(txtPermissionList);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblExamType);
            Controls.Add(ddlExamType);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblExamCode);
            Controls.Add(txtExamCode);
            Controls.Add(new LiteralControl("<br/>"));
        }

        /// <summary>
        /// Writes every field whenever the web part is a LANTAVOForm. Empty boxes store empty
        /// strings, and unchanged values are written again.
        /// </summary>
        public override bool ApplyChanges()
        {
            // A part of any other type gives null here, and none of its fields are touched.
            LANTAVOForm wp = WebPartToEdit as LANTAVOForm;

            if (wp != null)
            {
                wp._masterlist = txtMasterList.Text;
                wp._Detaillsit = txtDetailList.Text;
                wp._AzmonList = txtExamList.Text;
                wp._AzmonDetail = txtQuestionList.Text;
                // Stores the selected item's text, one of the two entries added in
                // PopulateExamTypes.
                wp._typeazmmon = ddlExamType.SelectedValue;
                wp._codeazmoon = txtExamCode.Text;
                wp._PerGuid = txtPermissionList.Text;

            }

            // Reports success even when the edited part is not a LANTAVOForm and nothing was
            // written.
            return true;
        }

        /// <summary>
        /// Copies all seven fields into the controls, overwriting anything typed there, and does
        /// nothing when the edited part is not a LANTAVOForm.
        /// </summary>
        public override void SyncChanges()
        {
            LANTAVOForm wp = WebPartToEdit as LANTAVOForm;

            if (wp != null)
            {
                txtMasterList.Text = wp._masterlist;
                txtDetailList.Text = wp._Detaillsit;
                txtExamList.Text = wp._AzmonList;
                txtQuestionList.Text = wp._AzmonDetail;
                // Selection is matched by item value. A null field clears the selection, while a
                // stored string that matches neither of the two items makes the DropDownList
                // setter throw ArgumentOutOfRangeException.
                ddlExamType.SelectedValue = wp._typeazmmon;
                txtExamCode.Text = wp._codeazmoon;
                txtPermissionList.Text = wp._PerGuid;
            }
        }
    }
}
