namespace WindowCommentReport
{
    public partial class Comment
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl bodySection;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;
        protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblFrom;
        protected global::System.Web.UI.WebControls.Label lblFromEmail;
        protected global::System.Web.UI.WebControls.Label lblTo;
        protected global::System.Web.UI.WebControls.Label lblToEmail;
        protected global::Telerik.Web.UI.RadComboBox cbCommentType;
        protected global::Telerik.Web.UI.RadTextBox tbSubject;
        protected global::Telerik.Web.UI.RadTextBox tbContent;
        protected global::System.Web.UI.WebControls.Button btnSend;
    }
}
