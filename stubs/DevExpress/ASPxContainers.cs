/*
 * Stand-in for the DevExpress ASP.NET popup and panel containers (a commercial library that no
 * registry serves). Only the members that this site's pages and markup use. Their children are
 * declared inside them in the markup and always stay in the control tree.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxPopupControl
{
    /// <summary>
    /// A dialog: with ShowOnPageLoad its header and content are rendered in the page, without it
    /// nothing is rendered.
    /// </summary>
    [ParseChildren(false)]
    [PersistChildren(true)]
    public class ASPxPopupControl : WebControl
    {
        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? ""; }
            set { ViewState["HeaderText"] = value; }
        }

        public bool ShowOnPageLoad
        {
            get { return (bool)(ViewState["ShowOnPageLoad"] ?? false); }
            set { ViewState["ShowOnPageLoad"] = value; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ShowOnPageLoad)
            {
                base.Render(writer);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<div class=\"dxpc-header\">");
            HttpUtility.HtmlEncode(HeaderText, writer);
            writer.Write("</div>");
            base.RenderContents(writer);
        }
    }

    public class PopupControlContentControl : Control
    {
    }
}

namespace DevExpress.Web.ASPxPanel
{
    public class ASPxPanel : Panel
    {
    }

    public class PanelContent : Control
    {
    }
}
