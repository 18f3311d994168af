/*
 * Stand-in for the DevExpress ASP.NET grid (a commercial library that no registry serves). Only the
 * members that this site's pages and markup use. The grid renders an HTML table of the current
 * page with a selection check box per row and pager links, keeps the bound rows and the selected
 * keys in view state, and raises PageIndexChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxGridView
{
    [ParseChildren(true)]
    public abstract class GridViewColumn
    {
        public string Caption { get; set; }
    }

    /// <summary>
    /// The column of selection check boxes.
    /// </summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
    }

    /// <summary>
    /// Shows one field of the row, or its DataItemTemplate bound to the row.
    /// </summary>
    public class GridViewDataTextColumn : GridViewColumn
    {
        public string FieldName { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }
    }

    public class GridViewColumnCollection : List<GridViewColumn>
    {
    }

    public class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        public GridViewDataItemTemplateContainer(object dataItem, int itemIndex)
        {
            DataItem = dataItem;
            DataItemIndex = itemIndex;
        }

        public object DataItem { get; private set; }
        public int DataItemIndex { get; private set; }
        public int DisplayIndex { get { return DataItemIndex; } }
    }

    /// <summary>
    /// Rows per page, kept in the grid's view state; 0 or less puts every row on one page.
    /// </summary>
    public class ASPxGridViewPagerSettings
    {
        private readonly StateBag viewState;

        internal ASPxGridViewPagerSettings(StateBag viewState)
        {
            this.viewState = viewState;
        }

        public int PageSize
        {
            get { return (int)(viewState["PageSize"] ?? 10); }
            set { viewState["PageSize"] = value; }
        }
    }

    public class ASPxGridViewSelection
    {
        private readonly ASPxGridView grid;

        internal ASPxGridViewSelection(ASPxGridView grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.SelectedRowIndexes().Count; }
        }

        public void CancelSelection()
        {
            grid.SelectedKeys = new string[0];
        }
    }

    public class ASPxGridView : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private static readonly object EventPageIndexChanged = new object();
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();

        public ASPxGridView()
        {
            SettingsPager = new ASPxGridViewPagerSettings(ViewState);
            Selection = new ASPxGridViewSelection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns
        {
            get { return columns; }
        }

        public ASPxGridViewPagerSettings SettingsPager { get; private set; }

        public ASPxGridViewSelection Selection { get; private set; }

        public object DataSource { get; set; }

        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"] ?? ""; }
            set { ViewState["KeyFieldName"] = value; }
        }

        /// <summary>
        /// The page shown, always one that exists for the rows and the page size.
        /// </summary>
        public int PageIndex
        {
            get { return Math.Max(0, Math.Min((int)(ViewState["PageIndex"] ?? 0), PageCount - 1)); }
            set { ViewState["PageIndex"] = value; }
        }

        public event EventHandler PageIndexChanged
        {
            add { Events.AddHandler(EventPageIndexChanged, value); }
            remove { Events.RemoveHandler(EventPageIndexChanged, value); }
        }

        #region Bound rows
        private string[] Fields
        {
            get { return (string[])ViewState["Fields"] ?? new string[0]; }
        }

        private object[] Rows
        {
            get { return (object[])ViewState["Rows"] ?? new object[0]; }
        }

        internal string[] SelectedKeys
        {
            get { return (string[])ViewState["SelectedKeys"] ?? new string[0]; }
            set { ViewState["SelectedKeys"] = value; }
        }

        private object FieldValue(int rowIndex, string fieldName)
        {
            int field = Array.IndexOf(Fields, fieldName);
            object value = field >= 0 ? ((object[])Rows[rowIndex])[field] : null;
            return value ?? DBNull.Value;
        }

        private string RowKey(int rowIndex)
        {
            return KeyFieldName.Length > 0 ? Convert.ToString(FieldValue(rowIndex, KeyFieldName)) : rowIndex.ToString();
        }

        internal List<int> SelectedRowIndexes()
        {
            List<int> indexes = new List<int>();
            for (int i = 0; i < Rows.Length; i++)
            {
                if (Array.IndexOf(SelectedKeys, RowKey(i)) >= 0)
                {
                    indexes.Add(i);
                }
            }
            return indexes;
        }

        /// <summary>
        /// One value per selected row for one field, an object[] per row for several.
        /// </summary>
        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            List<object> result = new List<object>();
            foreach (int row in SelectedRowIndexes())
            {
                object[] values = Array.ConvertAll(fieldNames, name => FieldValue(row, name));
                result.Add(fieldNames.Length == 1 ? values[0] : values);
            }
            return result;
        }
        #endregion

        #region Paging
        private int PageCount
        {
            get { return SettingsPager.PageSize <= 0 ? 1 : Math.Max(1, (Rows.Length + SettingsPager.PageSize - 1) / SettingsPager.PageSize); }
        }

        private int FirstVisibleRow
        {
            get { return SettingsPager.PageSize <= 0 ? 0 : PageIndex * SettingsPager.PageSize; }
        }

        private int VisibleRowCount
        {
            get { return SettingsPager.PageSize <= 0 ? Rows.Length : Math.Min(SettingsPager.PageSize, Rows.Length - FirstVisibleRow); }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            if (eventArgument.StartsWith("PAGE:"))
            {
                PageIndex = int.Parse(eventArgument.Substring(5));
                EventHandler handler = (EventHandler)Events[EventPageIndexChanged];
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region DataBind
        /// <summary>
        /// Copies every field of every row into view state, and renders the template cells of the
        /// rows on the current page, whose templates are bound here once.
        /// </summary>
        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            // This stub binds only a DataTable or a DataView; any other source, such as a list of
            // objects, gives no fields and no rows. DevExpress's grid also binds other enumerable
            // sources.
            DataView view = DataSource is DataTable ? ((DataTable)DataSource).DefaultView : DataSource as DataView;
            string[] fields = new string[0];
            object[] rows = new object[0];
            if (view != null)
            {
                fields = new string[view.Table.Columns.Count];
                for (int c = 0; c < fields.Length; c++)
                {
                    fields[c] = view.Table.Columns[c].ColumnName;
                }
                rows = new object[view.Count];
                for (int r = 0; r < view.Count; r++)
                {
                    object[] values = view[r].Row.ItemArray;
                    rows[r] = Array.ConvertAll(values, value => value is DBNull ? null : value);
                }
            }
            ViewState["Fields"] = fields;
            ViewState["Rows"] = rows;

            Hashtable templateCells = new Hashtable();
            for (int r = FirstVisibleRow; r < FirstVisibleRow + VisibleRowCount; r++)
            {
                for (int c = 0; c < columns.Count; c++)
                {
                    GridViewDataTextColumn column = columns[c] as GridViewDataTextColumn;
                    if (column != null && column.DataItemTemplate != null)
                    {
                        templateCells[r + ":" + c] = RenderTemplate(column.DataItemTemplate, view[r], r);
                    }
                }
            }
            ViewState["TemplateCells"] = templateCells;
        }

        /// <summary>
        /// The template's controls are rendered to HTML once and then removed from the tree, so
        /// they keep no state and raise no events. In DevExpress the template controls stay in the
        /// grid's control tree. Pages that change PageIndex without calling DataBind again get
        /// empty template cells here.
        /// </summary>
        private string RenderTemplate(ITemplate template, object dataItem, int rowIndex)
        {
            GridViewDataItemTemplateContainer container = new GridViewDataItemTemplateContainer(dataItem, rowIndex);
            template.InstantiateIn(container);
            Controls.Add(container);
            container.DataBind();
            StringWriter text = new StringWriter();
            container.RenderControl(new HtmlTextWriter(text));
            Controls.Remove(container);
            return text.ToString();
        }
        #endregion

        #region Postback
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        /// <summary>
        /// The hidden field names the rows that were shown; their ticked boxes replace their part
        /// of the selection, and the selection of rows on other pages stays.
        /// </summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string shown = postCollection[UniqueID];
            if (shown == null)
            {
                return false;
            }
            string[] range = shown.Split(':');
            int first = int.Parse(range[0]);
            int count = int.Parse(range[1]);
            List<string> keys = new List<string>(SelectedKeys);
            for (int r = first; r < first + count && r < Rows.Length; r++)
            {
                keys.Remove(RowKey(r));
            }
            string[] ticked = postCollection.GetValues(UniqueID + "$Sel") ?? new string[0];
            foreach (string row in ticked)
            {
                int r = int.Parse(row);
                if (r >= first && r < first + count && r < Rows.Length)
                {
                    keys.Add(RowKey(r));
                }
            }
            SelectedKeys = keys.ToArray();
            return false;
        }

        public void RaisePostDataChangedEvent()
        {
        }
        #endregion

        #region Render
        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Hashtable templateCells = (Hashtable)ViewState["TemplateCells"] ?? new Hashtable();
            writer.Write("<table class=\"dxgv\"><tr>");
            foreach (GridViewColumn column in columns)
            {
                writer.Write("<th>");
                HttpUtility.HtmlEncode(column.Caption ?? "", writer);
                writer.Write("</th>");
            }
            writer.Write("</tr>");
            int first = FirstVisibleRow;
            int count = VisibleRowCount;
            List<int> selected = SelectedRowIndexes();
            for (int r = first; r < first + count; r++)
            {
                writer.Write("<tr>");
                for (int c = 0; c < columns.Count; c++)
                {
                    writer.Write("<td>");
                    GridViewDataTextColumn column = columns[c] as GridViewDataTextColumn;
                    if (column == null)
                    {
                        writer.Write("<input type=\"checkbox\" name=\"" + UniqueID + "$Sel\" value=\"" + r + "\"" + (selected.Contains(r) ? " checked=\"checked\"" : "") + " />");
                    }
                    else if (column.DataItemTemplate != null)
                    {
                        writer.Write((string)templateCells[r + ":" + c]);
                    }
                    else
                    {
                        HttpUtility.HtmlEncode(FormatValue(FieldValue(r, column.FieldName)), writer);
                    }
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
            if (count == 0)
            {
                // This stub always writes this fixed empty-grid text, whereas DevExpress shows its
                // own default text unless it is changed through the grid's settings.
                writer.Write("<tr><td colspan=\"" + columns.Count + "\">Không có dữ liệu</td></tr>");
            }
            if (PageCount > 1)
            {
                writer.Write("<tr class=\"dxgvPager\"><td colspan=\"" + columns.Count + "\">");
                for (int p = 0; p < PageCount; p++)
                {
                    if (p == PageIndex)
                    {
                        writer.Write("<b>" + (p + 1) + "</b> ");
                    }
                    else
                    {
                        writer.Write("<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, "PAGE:" + p, true)) + "\">" + (p + 1) + "</a> ");
                    }
                }
                writer.Write("</td></tr>");
            }
            writer.Write("</table>");
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" value=\"" + first + ":" + count + "\" />");
        }

        private static string FormatValue(object value)
        {
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString();
            }
            return Convert.ToString(value);
        }
        #endregion
    }
}
