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

        private Microsoft.SharePoint.Mobile.Controls.Label lblSiteUrl;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.Label lblListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;
        private Microsoft.SharePoint.Mobile.Controls.Label lblFavListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtFavListGuid;
        private Microsoft.SharePoint.Mobile.Controls.Label lblgpListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtgpListGuid;
        private Microsoft.SharePoint.Mobile.Controls.Label lblgpListper;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtgpListper;
        private Microsoft.SharePoint.Mobile.Controls.Label lblPerListGuid;
        protected DropDownList ddlLists;
        private Microsoft.SharePoint.Mobile.Controls.Label lblTextBoxDisplayName;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtTextBoxDisplayName;

        /// <summary>
        /// All controls are built here rather than in CreateChildControls, so they already exist
        /// when SyncChanges or ApplyChanges reads or writes them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            lblSiteUrl = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtSiteUrl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtSiteUrl.Width = Unit.Pixel(350);

            // IDs stay fixed so that posted values bind back to the same controls on postback.
            // Changing an ID loses what the user typed.
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "شناسه لیست master وارد نمایید";

            txtSiteUrl.ID = "txtSiteUrl";

            lblListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtListGuid.Width = Unit.Pixel(350);
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست Detail وارد نمایید";
            txtListGuid.ID = "txtListGuid";


            lblFavListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtFavListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtFavListGuid.Width = Unit.Pixel(350);
            // This is the only multi-line box. Its value is saved exactly as typed, line breaks
            // included.
            txtFavListGuid.TextMode = TextBoxMode.MultiLine;
            lblFavListGuid.ID = "lblFavListGuid";
            lblFavListGuid.Text = "شناسه لیست لیست آزمون ها وارد نمایید";
            txtFavListGuid.ID = "txtFavListGuid";


            lblgpListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtgpListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtgpListGuid.Width = Unit.Pixel(350);
            lblgpListGuid.ID = "lblGpListGuid";
            lblgpListGuid.Text = "شناسه لیست لیست سوالات وارد نمایید";
            txtgpListGuid.ID = "txtGpListGuid";


            lblPerListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            // The list is filled before ID and view state apply, so the two items exist on every
            // request, including postbacks.
            ddlLists = new DropDownList(); PopulateLibraries(ddlLists);
            lblPerListGuid.ID = "lblPerListGuid";
            lblPerListGuid.Text = "نوع امتحان را وارد نمایید";
            ddlLists.ID = "ddlLists";

            lblTextBoxDisplayName = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtTextBoxDisplayName = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtTextBoxDisplayName.Width = Unit.Pixel(350);

            lblTextBoxDisplayName.ID = "lblTextBoxDisplayName";
            lblTextBoxDisplayName.Text = "کد آزمون را وارد نمایید";

            txtTextBoxDisplayName.ID = "txtTextBoxDisplayName";




            lblgpListper = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtgpListper = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtgpListper.Width = Unit.Pixel(350);
            lblgpListper.ID = "lblgpListper";
            lblgpListper.Text = "شناسه لیست پرمیشن را وارد نمایید";
            txtgpListper.ID = "txtgpListper";
        }
        /// <summary>
        /// Each item's value equals its displayed text. The saved exam type is therefore one of
        /// these two exact strings.
        /// </summary>
        private void PopulateLibraries(DropDownList ddlInput)
        {
            try
            {
                // Clearing first keeps the list at exactly two entries if this runs more than
                // once.
                ddlInput.Items.Clear();
                ddlInput.Items.Add("نظرسنجی");
                ddlInput.Items.Add("آزمون");
            }
            finally
            {

            }
        }
        /// <summary>
        /// The order of the additions below is the on-screen order. Each field pair is followed by
        /// a line break.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            this.Controls.Add(lblSiteUrl);
            Controls.Add(txtSiteUrl);
            Controls.Add(new LiteralControl("<br/>"));


            this.Controls.Add(lblListGuid);
            Controls.Add(txtListGuid);
            Controls.Add(new LiteralControl("<br/>"));


            this.Controls.Add(lblFavListGuid);
            Controls.Add(txtFavListGuid);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblgpListGuid);
            Controls.Add(txtgpListGuid);
            Controls.Add(new LiteralControl("<br/>"));



            this.Controls.Add(lblgpListper);
            Controls.Add(txtgpListper);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblPerListGuid);
            Controls.Add(ddlLists);
            Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblTextBoxDisplayName);
            Controls.Add(txtTextBoxDisplayName);
            Controls.Add(new LiteralControl("<br/>"));
        }

        /// <summary>
        /// Writes every field whenever the web part is a LANTAVOForm. Empty boxes store empty
        /// strings, and unchanged values are written again.
        /// </summary>
        public override bool ApplyChanges()
        {
            LANTAVOForm wp = WebPartToEdit as LANTAVOForm;

            if (wp != null)
            {
                wp._masterlist = txtSiteUrl.Text;
                wp._Detaillsit = txtListGuid.Text;
                wp._AzmonList = txtFavListGuid.Text;
                wp._AzmonDetail = txtgpListGuid.Text;
                // Stores the selected item's text, one of the two entries added in
                // PopulateLibraries.
                wp._typeazmmon = ddlLists.SelectedValue;
                wp._codeazmoon = txtTextBoxDisplayName.Text;
                wp._PerGuid = txtgpListper.Text;

            }

            // Reports success even when the edited part is not a LANTAVOForm and nothing was
            // written.
            return true;
        }

        /// <summary>
        /// Reloads the controls from the web part each time the panel opens, so the panel shows the
        /// saved values rather than stale input.
        /// </summary>
        public override void SyncChanges()
        {
            LANTAVOForm wp = WebPartToEdit as LANTAVOForm;

            if (wp != null)
            {
                txtSiteUrl.Text = wp._masterlist;
                txtListGuid.Text = wp._Detaillsit;
                txtFavListGuid.Text = wp._AzmonList;
                txtgpListGuid.Text = wp._AzmonDetail;
                // The stored value must be one of the two list entries. Assigning a value the list
                // does not contain makes ASP.NET throw.
                ddlLists.SelectedValue = wp._typeazmmon;
                txtTextBoxDisplayName.Text = wp._codeazmoon;
                txtgpListper.Text = wp._PerGuid;
            }
        }
    }
}
