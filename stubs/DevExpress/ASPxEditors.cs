/*
 * Stand-in for the DevExpress ASP.NET editors (a commercial library that no registry serves).
 * Only the members that this site's pages and markup use. Each editor renders plain HTML, reads
 * what the browser posts back, keeps its state in view state and raises its events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>
    /// A one-line text input whose Text is kept in view state, so it survives while hidden.
    /// </summary>
    [ValidationProperty("Text")]
    public class ASPxTextBox : WebControl, IPostBackDataHandler
    {
        public virtual string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        /// <summary>
        /// The text, or null while it is empty.
        /// </summary>
        public object Value
        {
            get { return Text.Length > 0 ? Text : null; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (TagKey == HtmlTextWriterTag.Input)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (TagKey != HtmlTextWriterTag.Input)
            {
                HttpUtility.HtmlEncode(Text, writer);
            }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEnabled || posted == Text)
            {
                return false;
            }
            Text = posted;
            return true;
        }

        public virtual void RaisePostDataChangedEvent()
        {
        }
    }

    /// <summary>
    /// A multi-line text input.
    /// </summary>
    public class ASPxMemo : ASPxTextBox
    {
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Textarea; }
        }
    }

    /// <summary>
    /// A date typed as text in the current culture. Text is empty while no date is set, and Date
    /// is then DateTime.MinValue; a date keeps its time of day across postbacks.
    /// </summary>
    public class ASPxDateEdit : ASPxTextBox
    {
        public DateTime Date
        {
            get
            {
                DateTime date;
                return DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? date : DateTime.MinValue;
            }
            set
            {
                Text = value.TimeOfDay == TimeSpan.Zero ? value.ToShortDateString() : value.ToString();
            }
        }
    }

    public class ASPxLabel : Label
    {
    }

    public class ASPxButton : Button
    {
    }

    /// <summary>
    /// One entry of a combo box list.
    /// </summary>
    public class ListEditItem
    {
        public ListEditItem()
        {
        }

        public ListEditItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }
        public object Value { get; set; }
    }

    public class ListEditItemCollection : List<ListEditItem>
    {
    }

    /// <summary>
    /// A drop-down list. Items come from markup or from DataSource + ValueField + TextField on
    /// DataBind, and are kept in view state with the selection. Setting Text or Value selects the
    /// item with that text or value; a text or index set before the items are bound is applied when
    /// they are.
    /// </summary>
    public class ASPxComboBox : WebControl, IPostBackDataHandler
    {
        private static readonly object EventSelectedIndexChanged = new object();
        private ListEditItemCollection items = new ListEditItemCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items
        {
            get { return items; }
        }

        public object DataSource { get; set; }

        public string ValueField
        {
            get { return (string)ViewState["ValueField"] ?? ""; }
            set { ViewState["ValueField"] = value; }
        }

        public string TextField
        {
            get { return (string)ViewState["TextField"] ?? ""; }
            set { ViewState["TextField"] = value; }
        }

        public bool AutoPostBack
        {
            get { return (bool)(ViewState["AutoPostBack"] ?? false); }
            set { ViewState["AutoPostBack"] = value; }
        }

        public int SelectedIndex
        {
            get
            {
                int index = (int)(ViewState["SelectedIndex"] ?? -1);
                return index < items.Count ? index : -1;
            }
            set
            {
                ViewState["SelectedIndex"] = value;
                ViewState["PendingText"] = null;
            }
        }

        public ListEditItem SelectedItem
        {
            get { return SelectedIndex >= 0 ? items[SelectedIndex] : null; }
        }

        public object Value
        {
            get { return SelectedItem != null ? SelectedItem.Value : null; }
            set { SelectedIndex = items.FindIndex(item => Convert.ToString(item.Value) == Convert.ToString(value)); }
        }

        public string Text
        {
            get { return SelectedItem != null ? SelectedItem.Text : (string)ViewState["PendingText"] ?? ""; }
            set
            {
                SelectedIndex = items.FindIndex(item => item.Text == value);
                if (SelectedIndex < 0)
                {
                    ViewState["PendingText"] = value;
                }
            }
        }

        public event EventHandler SelectedIndexChanged
        {
            add { Events.AddHandler(EventSelectedIndexChanged, value); }
            remove { Events.RemoveHandler(EventSelectedIndexChanged, value); }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            items.Clear();
            IEnumerable rows = DataSource is DataTable ? ((DataTable)DataSource).DefaultView : DataSource as IEnumerable;
            if (rows != null)
            {
                foreach (object row in rows)
                {
                    object value = DataBinder.Eval(row, ValueField);
                    items.Add(new ListEditItem(Convert.ToString(DataBinder.Eval(row, TextField)), value is DBNull ? null : value));
                }
            }
            string pendingText = (string)ViewState["PendingText"];
            if (pendingText != null)
            {
                Text = pendingText;
            }
        }

        protected override object SaveViewState()
        {
            object[] state = new object[items.Count * 2];
            for (int i = 0; i < items.Count; i++)
            {
                state[2 * i] = items[i].Text;
                state[2 * i + 1] = items[i].Value;
            }
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            object[] state = (object[])pair.Second;
            items.Clear();
            for (int i = 0; i < state.Length; i += 2)
            {
                items.Add(new ListEditItem((string)state[i], state[i + 1]));
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Select; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (AutoPostBack && Page != null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // With nothing chosen an empty entry is shown, so the browser posts no choice back.
            if (SelectedIndex < 0)
            {
                writer.Write("<option value=\"-1\" selected=\"selected\"></option>");
            }
            for (int i = 0; i < items.Count; i++)
            {
                writer.Write("<option value=\"" + i + "\"" + (i == SelectedIndex ? " selected=\"selected\"" : "") + ">");
                HttpUtility.HtmlEncode(items[i].Text, writer);
                writer.Write("</option>");
            }
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int index;
            if (!IsEnabled || !int.TryParse(postCollection[postDataKey], out index) || index >= items.Count || index == SelectedIndex)
            {
                return false;
            }
            SelectedIndex = index;
            return true;
        }

        public void RaisePostDataChangedEvent()
        {
            EventHandler handler = (EventHandler)Events[EventSelectedIndexChanged];
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
