namespace WindowCommentReport
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::Telerik.Web.UI.RadAjaxPanel RadAjaxPanel1;

        protected global::System.Web.UI.WebControls.LinkButton _btnComment;

        protected global::System.Web.UI.WebControls.LinkButton _btnReport;

        protected global::Telerik.Web.UI.RadWindowManager windowManager;

        protected global::Telerik.Web.UI.RadWindow popupWindow;
    }
}
