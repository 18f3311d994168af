/*
 * Stand-in for the DevExpress ASP.NET grid lookup (a commercial library that no registry serves).
 * Only the members that this site's pages and markup use. It renders a text input for one or more
 * keys separated by ';' and, under it, a grid of the bound rows whose ticked rows give the keys.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;

namespace DevExpress.Web.ASPxGridLookup
{
    public class ASPxGridLookup : WebControl, INamingContainer, IPostBackDataHandler
    {
        private static readonly object EventValueChanged = new object();
        private readonly ASPxGridView.ASPxGridView gridView = new ASPxGridView.ASPxGridView();

        public ASPxGridLookup()
        {
            gridView.ID = "GridView";
            Controls.Add(gridView);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns
        {
            get { return gridView.Columns; }
        }

        public string KeyFieldName
        {
            get { return gridView.KeyFieldName; }
            set { gridView.KeyFieldName = value; }
        }

        public object DataSource
        {
            get { return gridView.DataSource; }
            set { gridView.DataSource = value; }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            gridView.DataBind();
        }

        /// <summary>
        /// The typed text, or else the keys of the ticked rows joined by ';'.
        /// </summary>
        public string Text
        {
            get
            {
                string typed = (string)ViewState["Text"] ?? "";
                return typed.Length > 0 ? typed : string.Join(";", Array.ConvertAll(gridView.GetSelectedFieldValues(KeyFieldName).ToArray(), Convert.ToString));
            }
            set { ViewState["Text"] = value; }
        }

        public event EventHandler ValueChanged
        {
            add { Events.AddHandler(EventValueChanged, value); }
            remove { Events.RemoveHandler(EventValueChanged, value); }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"text\" name=\"" + UniqueID + "\" id=\"" + ClientID + "_I\" value=\"");
            writer.WriteEncodedText((string)ViewState["Text"] ?? "");
            writer.Write("\" />");
            base.RenderContents(writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == ((string)ViewState["Text"] ?? ""))
            {
                return false;
            }
            Text = posted;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            EventHandler handler = (EventHandler)Events[EventValueChanged];
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
