/*
 * Opens a popup from one of two link buttons. The click handler points the window manager's first
 * window at either the comment page or the PDF report page, sizes it for that page, and marks it
 * visible so it opens when the response loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Reporting.Processing;

namespace WindowCommentReport
{
	public partial class _Default : System.Web.UI.Page
	{
		#region protected

		protected void Page_Load(object sender, EventArgs e)
		{

		}


		protected void _onBtnClick(object sender,EventArgs e)
		{
         
         if(sender == _btnComment)
         {
             windowManager.Windows[0].NavigateUrl = "~/Comment.aspx";
             windowManager.Windows[0].Width = Unit.Pixel(690);
             windowManager.Windows[0].Height = Unit.Pixel(580);
         }
         else if(sender == _btnReport)
         {
              windowManager.Windows[0].NavigateUrl = "~/PdfReport.aspx";
              windowManager.Windows[0].Width = Unit.Pixel(880);
              windowManager.Windows[0].Height = Unit.Pixel(690);
         }

         // This runs for any sender, so a sender matching neither button still shows the window
         // with whatever URL and size it already has.
         windowManager.Windows[0].Visible =
             windowManager.Windows[0].VisibleOnPageLoad = true;

		}

        #endregion
	}
}
