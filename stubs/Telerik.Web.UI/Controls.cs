// Stand-in for Telerik's Telerik.Web.UI assembly, which no registry serves here: only the
// controls and members that the site's pages use, built on System.Web's own controls.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    /// <summary>The stand-in controls load no client scripts, so the page needs nothing of it.</summary>
    public class RadScriptManager : Control
    {
    }

    public class RadAjaxPanel : Panel
    {
        /// <summary>Shows the message in an alert when the page that the postback returns loads.</summary>
        public void Alert(string message)
        {
            Page.ClientScript.RegisterStartupScript(typeof(RadAjaxPanel), "alert",
                "alert(" + HttpUtility.JavaScriptStringEncode(message, true) + ");", true);
        }
    }

    public class RadComboBox : DropDownList
    {
    }

    public class RadTextBox : TextBox
    {
    }

    /// <summary>Holds the windows of its Windows collection and renders them in their order.</summary>
    [ParseChildren(true)]
    public class RadWindowManager : Control
    {
        private readonly List<RadWindow> windows = new List<RadWindow>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RadWindow> Windows
        {
            get { return windows; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            foreach (RadWindow window in windows)
                Controls.Add(window);
        }
    }

    /// <summary>Shows its page in a frame of its Width and Height when it opens with the page.</summary>
    public class RadWindow : WebControl
    {
        public RadWindow() : base(HtmlTextWriterTag.Iframe)
        {
        }

        public string NavigateUrl { get; set; }

        public bool VisibleOnPageLoad { get; set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveUrl(NavigateUrl));
            base.AddAttributesToRender(writer);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (VisibleOnPageLoad)
                base.Render(writer);
        }
    }
}
