/*
 * Shared Web Forms helpers for reordering a DataTable, adding a placeholder row to a dropdown
 * source, and checking DevExpress editors or plain strings. Each Check method returns true when
 * its check fails. On failure it raises a browser alert through MessageBox.Show and, for editors,
 * moves focus to the control.
 */
using System;
using System.Web;
using DevExpress.Web.ASPxEditors;
using System.Text.RegularExpressions;
using System.Data;

namespace studenthostel.per.forever.project.studenthostel.Commom
{
    public class Common
    {
        /// <summary>
        /// Sets the sort on dt's DefaultView and copies the view with ToTable. The result is a new
        /// sorted table; the caller's table keeps its row order but is left with that Sort on its
        /// DefaultView.
        /// </summary>
        public static DataTable SortDataTable(string order, DataTable dt)
        {
            DataView dv = dt.DefaultView;
            dv.Sort = order;
            dt = dv.ToTable();
            return dt;
        }

        /// <summary>
        /// Adds the row to the caller's own table: textFile gets the placeholder text, and
        /// valueFile gets 0 unless it is the same column. With order "Id ASC" and ids 1 to n, the 0
        /// row sorts first; other columns stay DBNull.
        /// </summary>
        public static DataTable DataTableAddRowChoose(string valueFile, string textFile, string order, DataTable dt)
        {
            DataRow row = dt.NewRow();
            row[textFile] = "-- Xin lựa chọn --";
            if (textFile.Equals(valueFile))
            {
                row[valueFile] = "-- Xin lựa chọn --";
            }
            else
            {
                row[valueFile] = 0;
            }
            dt.Rows.Add(row);
            DataView dv = dt.DefaultView;
            dv.Sort = order;
            dt = dv.ToTable();
            return dt;
        }

        /// <summary>
        /// null, "", "0" and the placeholder text all count as no selection, covering both forms of
        /// the row that DataTableAddRowChoose adds.
        /// </summary>
        public static bool IsChooseCombobox(string p)
        {
            return p != null && !p.Equals("") && !p.Equals("0") && !p.Equals("-- Xin lựa chọn --");
        }

        public static bool IsNotNull(string p)
        {
            return p != null && !p.Equals("");
        }

        /// <summary>
        /// DateTime.Parse uses the current culture and throws FormatException on text it cannot
        /// read.
        /// </summary>
        public static DateTime ConvertToDate(string p)
        {
            DateTime dt = DateTime.Parse(p);
            return dt;
        }

        /// <summary>
        /// The text is trimmed first, so a field of only spaces counts as empty; CheckTextBox and
        /// CheckMemo do the same.
        /// </summary>
        public static bool CheckDateEdit(ASPxDateEdit control, string message)
        {
            if (!Common.IsNotNull(control.Text.Trim()))
            {
                control.Focus();
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Không được để trống trường " + message);
                return true;
            }
            return false;
        }

        public static bool CheckTextBox(ASPxTextBox control, string message)
        {
            if (!Common.IsNotNull(control.Text.Trim()))
            {
                control.Focus();
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Không được để trống trường " + message);
                return true;
            }
            return false;
        }

        public static bool CheckMemo(ASPxMemo control, string message)
        {
            if (!Common.IsNotNull(control.Text.Trim()))
            {
                control.Focus();
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Không được để trống trường " + message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests the displayed Text, not the selected value, so a showing placeholder row fails.
        /// </summary>
        public static bool CheckCombobox(ASPxComboBox control, string message)
        {
            if (!Common.IsChooseCombobox(control.Text.Trim()))
            {
                control.Focus();
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Chưa chọn giá trị cho trường " + message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts one or two digits only: "7", "07" and "99" pass, while "100", "-1" and "" fail.
        /// Unlike the editor checks, it moves no focus.
        /// </summary>
        internal static bool CheckIsInteger(string p1, string message)
        {
            if (!Regex.IsMatch(p1, @"^[0-9]{1,2}$"))
            {
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Không đúng định dạng số nguyên dương và có nhiều nhất 2 chữ số, kiểm tra lại trường " + message);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same pattern as SendMail, without ^ or $, so the text passes if any part of it
        /// looks like an address.
        /// </summary>
        internal static bool CheckIsEmail(string p1, string message)
        {
            string patternEmail = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (!Regex.IsMatch(p1, patternEmail))
            {
                global::per.forever.project.studenthostel.Commom.MessageBox.Show("[KTX] - Không đúng định dạng email, kiểm tra lại trường " + message);
                return true;
            }
            return false;
        }
    }
}
