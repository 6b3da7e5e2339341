/*
 * Lets the user edit, live, the display settings of the columns of a DevExpress grid view or the
 * fields of a pivot grid: caption, format type and format string, horizontal alignment, bold font,
 * fore and back colours, and, for grid columns only, the cell editor. Show fills the selector
 * combo and selects an item, which raises cbSelectedColumn_SelectedIndexChanged to load that
 * item's current settings into the editors. Each editor's change handler then writes its value
 * straight back to the selected item, found through GetFormatInfo or GetAppearanceObject. Changes
 * therefore apply as they are made, and the returned bool only reports whether the dialog closed
 * with OK.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using System.Drawing;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    public partial class frmCustomizeCells : frmBase
    {
        public frmCustomizeCells()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the format-type and alignment combos with every value of FormatType and
        /// HorzAlignment as boxed enum values. Loading an item then selects by assigning its enum
        /// value, which matches these entries by Equals. Show calls this before it fills the
        /// selector and picks an item.
        /// </summary>
        private static frmCustomizeCells CreateForm()
        {
            frmCustomizeCells frm = new frmCustomizeCells();
            // Display Format
            foreach (object enumVal in Enum.GetValues(typeof(FormatType)))
                frm.cbFormatType.Properties.Items.Add(enumVal);
            // Horizontal Alignment
            foreach (object enumVal in Enum.GetValues(typeof(HorzAlignment)))
                frm.cbHAlignment.Properties.Items.Add(enumVal);
            return frm;
        }

        /// <summary>
        /// A grid column yields its DisplayFormat and a pivot field its CellFormat. With no
        /// selection, or an item of another type, it returns null, and every caller then does
        /// nothing.
        /// </summary>
        private FormatInfo GetFormatInfo()
        {
            GridColumn column = cbSelectedColumn.SelectedItem as GridColumn;
            if (column != null) return column.DisplayFormat;

            PivotGridField field = cbSelectedColumn.SelectedItem as PivotGridField;
            if (field != null) return field.CellFormat;

            return null;
        }

        /// <summary>
        /// Uses the same dispatch as GetFormatInfo, for the cell appearance.
        /// </summary>
        private AppearanceObject GetAppearanceObject()
        {
            GridColumn column = cbSelectedColumn.SelectedItem as GridColumn;
            if (column != null) return column.AppearanceCell;

            PivotGridField field = cbSelectedColumn.SelectedItem as PivotGridField;
            if (field != null) return field.Appearance.Cell;

            return null;
        }

        /// <summary>
        /// Copies the newly selected item's settings into the editors. Each assignment that changes
        /// an editor's value raises that editor's handler, which writes the same value back to the
        /// item.
        /// </summary>
        private void cbSelectedColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridColumn column = cbSelectedColumn.SelectedItem as GridColumn;
            if (column != null)
            {
                edCaption.Text = column.Caption;
                // Maps the column's editor to a view-type index: a picture editor gives 1, a
                // memo-ex editor gives 2, and any other editor or none gives 0.
                if (column.ColumnEdit is RepositoryItemPictureEdit)
                {
                    this.cbViewType.SelectedIndex = 1;
                }
                else if (column.ColumnEdit is RepositoryItemMemoExEdit)
                {
                    this.cbViewType.SelectedIndex = 2;
                }
                else
                {
                    this.cbViewType.SelectedIndex = 0;
                }
            }

            PivotGridField field = cbSelectedColumn.SelectedItem as PivotGridField;
            if (field != null) edCaption.Text = field.Caption;

            FormatInfo formatInfo = GetFormatInfo();
            if (formatInfo != null)
            {
                // Assigning the type the combo already shows would not raise SelectedIndexChanged,
                // so in that case the handler is called directly to refill the format-string list
                // and show this item's string. For example, moving from one Numeric column to
                // another takes this direct path.
                if (Equals(cbFormatType.SelectedItem, formatInfo.FormatType)) cbFormatType_SelectedIndexChanged(cbFormatType, EventArgs.Empty);
                else cbFormatType.SelectedItem = formatInfo.FormatType;
            }

            AppearanceObject appearance = GetAppearanceObject();
            if (appearance != null)
            {
                cbHAlignment.SelectedItem = appearance.TextOptions.HAlignment;
                cbxFontBold.Checked = appearance.Font.Bold;
                cbForeColor.Color = appearance.ForeColor;
                cbBackColor.Color = appearance.BackColor;
            }
        }

        private void edCaption_EditValueChanged(object sender, EventArgs e)
        {
            GridColumn column = cbSelectedColumn.SelectedItem as GridColumn;
            if (column != null) column.Caption = edCaption.Text;

            PivotGridField field = cbSelectedColumn.SelectedItem as PivotGridField;
            if (field != null) field.Caption = edCaption.Text;
        }

        /// <summary>
        /// Pivot fields have no view type, so they return here. Index 0 clears ColumnEdit, leaving
        /// the grid's default editor. Other indexes map by position: 1 takes RepositoryItems[0] and
        /// 2 takes RepositoryItems[1], so the order of the grid control's repository items decides
        /// which editor each choice applies.
        /// </summary>
        private void cbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridColumn column = cbSelectedColumn.SelectedItem as GridColumn;
            if (column == null) return;
            if (this.cbViewType.SelectedIndex == 0)
            {
                column.ColumnEdit = null;
            }
            else
            {
                column.ColumnEdit = column.View.GridControl.RepositoryItems[this.cbViewType.SelectedIndex - 1];
            }
        }

        /// <summary>
        /// Stores the chosen type first, then rebuilds the suggestion list for it. Custom, and any
        /// value without a case, leaves the list empty, but a string can still be typed because
        /// this combo's text editor is not disabled.
        /// </summary>
        private void cbFormatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FormatInfo formatInfo = GetFormatInfo();
            if (formatInfo != null)
            {
                formatInfo.FormatType = (FormatType)cbFormatType.SelectedItem;
                cbFormatString.Properties.Items.Clear();
                switch (formatInfo.FormatType)
                {
                    case FormatType.Numeric:
                        cbFormatString.Properties.Items.Add("N - Numeric with group separators");
                        cbFormatString.Properties.Items.Add("N2 - Numeric with group separators (two decimal digits)");
                        cbFormatString.Properties.Items.Add("N4 - Numeric with group separators (four decimal digits)");
                        cbFormatString.Properties.Items.Add("D - Integer digits with optional negative sign");
                        cbFormatString.Properties.Items.Add("D4 - Integer digits (min. 4 digits)");
                        cbFormatString.Properties.Items.Add("P - Percent value (number x 100)");
                        cbFormatString.Properties.Items.Add("P1 - Percent value (one decimal digit)");
                        cbFormatString.Properties.Items.Add("C - A currency value");
                        cbFormatString.Properties.Items.Add("C0 - A currency value (zero decimal digits)");
                        cbFormatString.Properties.Items.Add("C2 - A currency value (two decimal digits)");
                        cbFormatString.Properties.Items.Add("E - Exponential notation");
                        cbFormatString.Properties.Items.Add("F - Fixed-point notation");
                        cbFormatString.Properties.Items.Add("G - General notation");
                        cbFormatString.Properties.Items.Add("X - Hexadecimal (uppercase)");
                        cbFormatString.Properties.Items.Add("X4 - Hexadecimal (uppercase, four digits)");
                        cbFormatString.Properties.Items.Add("x - Hexadecimal (lowercase)");
                        break;
                    case FormatType.DateTime:
                        cbFormatString.Properties.Items.Add("d - Short date pattern");
                        cbFormatString.Properties.Items.Add("D - Long date pattern");
                        cbFormatString.Properties.Items.Add("f - Full date/time pattern (short time)");
                        cbFormatString.Properties.Items.Add("F - Full date/time pattern (long time)");
                        cbFormatString.Properties.Items.Add("g - General date/time pattern (short time)");
                        cbFormatString.Properties.Items.Add("G - General date/time pattern (long time)");
                        cbFormatString.Properties.Items.Add("M - Month/day pattern");
                        cbFormatString.Properties.Items.Add("O - Round-trip date/time pattern");
                        cbFormatString.Properties.Items.Add("R - RFC1123 pattern");
                        cbFormatString.Properties.Items.Add("s - Sortable date/time pattern");
                        cbFormatString.Properties.Items.Add("t - Short time pattern");
                        cbFormatString.Properties.Items.Add("T - Long time pattern");
                        cbFormatString.Properties.Items.Add("u - Universal sortable date/time pattern");
                        cbFormatString.Properties.Items.Add("U - Universal full date/time pattern");
                        cbFormatString.Properties.Items.Add("y - Year month pattern");
                        cbFormatString.Properties.Items.Add("u - Universal sortable date/time pattern");
                        cbFormatString.Properties.Items.Add("u - Universal sortable date/time pattern");
                        break;
                    case FormatType.Custom:
                        break;
                }
                // Setting Text raises cbFormatString_EditValueChanged, which stores the text back
                // as FormatString.
                cbFormatString.Text = formatInfo.FormatString;
            }
        }

        /// <summary>
        /// Each suggestion reads "code - description". Picking one replaces the selected text with
        /// the part before the first space. For example, "N2 - Numeric with group separators (two
        /// decimal digits)" becomes "N2", which the EditValueChanged handler then stores.
        /// </summary>
        private void cbFormatString_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbFormatString.SelectedIndex;
            if (index > -1)
            {
                string str = cbFormatString.Properties.Items[index].ToString();
                cbFormatString.SelectedText = str.Split(' ')[0];
            }
        }

        /// <summary>
        /// Every change to the text, whether typed or picked, goes straight into FormatString.
        /// MaxLength limits typed input to 100 characters.
        /// </summary>
        private void cbFormatString_EditValueChanged(object sender, EventArgs e)
        {
            FormatInfo formatInfo = GetFormatInfo();
            if (formatInfo != null) formatInfo.FormatString = cbFormatString.Text;
        }

        private void cbHAlignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppearanceObject appearance = GetAppearanceObject();
            // The cast expects a boxed HorzAlignment from the items that CreateForm added.
            if (appearance != null) appearance.TextOptions.HAlignment = (HorzAlignment)cbHAlignment.SelectedItem;
        }

        private void cbxFontBold_CheckedChanged(object sender, EventArgs e)
        {
            AppearanceObject appearance = GetAppearanceObject();
            if (appearance != null)
            {
                // Builds a new font from the current name and size, with the style set to only
                // Bold or only Regular.
                FontStyle style = cbxFontBold.Checked ? FontStyle.Bold : FontStyle.Regular;
                appearance.Font = new Font(appearance.Font.Name, appearance.Font.Size, style);
            }
        }

        private void cbForeColor_EditValueChanged(object sender, EventArgs e)
        {
            AppearanceObject appearance = GetAppearanceObject();
            if (appearance != null) appearance.ForeColor = cbForeColor.Color;
        }

        private void cbBackColor_EditValueChanged(object sender, EventArgs e)
        {
            AppearanceObject appearance = GetAppearanceObject();
            if (appearance != null) appearance.BackColor = cbBackColor.Color;
        }

        /// <summary>
        /// Opens a fixed documentation page through the shell, which hands it to the default
        /// handler for the address.
        /// </summary>
        private void linkLabelMSDN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(@"http://msdn.microsoft.com/en-us/library/26etazsy") { UseShellExecute = true });
        }


        /// <summary>
        /// Lists every column in gridView.Columns and selects the given one, which loads its
        /// settings. If selectedColumn is null or not in the list, nothing is selected and edits
        /// have no target. Returns true only when the dialog closes with OK.
        /// </summary>
        internal static bool Show(GridView gridView, GridColumn selectedColumn)
        {
            frmCustomizeCells frm = CreateForm();
            foreach (GridColumn column in gridView.Columns)
                frm.cbSelectedColumn.Properties.Items.Add(column);
            frm.cbSelectedColumn.SelectedItem = selectedColumn;
            return frm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Unlike the grid variant, this falls back to the first field when none is given. With no
        /// fields, nothing is selected and every handler does nothing.
        /// </summary>
        internal static bool Show(PivotGridControl pivotGridControl, PivotGridField selectedField)
        {
            frmCustomizeCells frm = CreateForm();
            foreach (PivotGridField field in pivotGridControl.Fields)
                frm.cbSelectedColumn.Properties.Items.Add(field);
            if (selectedField != null)
            {
                frm.cbSelectedColumn.SelectedItem = selectedField;
            }
            else if (frm.cbSelectedColumn.Properties.Items.Count > 0)
            {
                frm.cbSelectedColumn.SelectedItem = frm.cbSelectedColumn.Properties.Items[0];
            }
            return frm.ShowDialog() == DialogResult.OK;
        }
    }
}
