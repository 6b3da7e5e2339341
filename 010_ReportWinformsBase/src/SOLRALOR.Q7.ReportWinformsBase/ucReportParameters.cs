/*
 * Builds one editor for each non-hidden parameter of the provider and keeps editors and parameters
 * in step in both directions. InitParameterControls picks the editor type from the parameter's
 * properties (checked list, date combo, combo or text box), fills the proposals and shows the
 * current values. Edits are written back through EditValueChanged or ItemCheck, and the
 * showingValues flag silences those handlers while the code sets values itself. Conversion errors
 * are collected per editor in invalidInputs, and the first one goes to the hint callback. When an
 * editor is left with no pending errors, the provider validates all parameters, changed proposals
 * are refilled and every value is shown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SOLRALOR.Q7.Base;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// The parameter entry of a report: one editor per visible parameter of the provider, each writing the entered value back
    /// to its parameter. Invalid input and failed parameter validation are reported through the hint callback (null when valid).
    /// </summary>
    public class ucReportParameters : ucBase
    {
        private ProviderBase providerBase;
        private Action<string> hintCallback;
        private MessageContainer messages;
        /// <summary>
        /// Editors in creation order; its indexes, as used by FocusParameterEditControl and
        /// ParametersCount, count only the non-hidden parameters.
        /// </summary>
        private List<Control> editControls = new List<Control>();
        private Dictionary<Control, ParameterBase> parameterByEditControl = new Dictionary<Control, ParameterBase>();
        /// <summary>
        /// The items last put into each combo or list, so FillProposals can skip an unchanged
        /// refill and ShowParameterValues can tell whether an empty DBNull entry exists.
        /// </summary>
        private Dictionary<Control, CustomComboBoxItem[]> proposalsByEditControl = new Dictionary<Control, CustomComboBoxItem[]>();
        /// <summary>
        /// The conversion error for each editor whose input could not be applied; while any entry
        /// exists, validation on leaving an editor is skipped.
        /// </summary>
        private Dictionary<Control, string> invalidInputs = new Dictionary<Control, string>();
        /// <summary>
        /// True while the code itself sets editor values or items, so the change handlers do not
        /// write those values back to the parameters.
        /// </summary>
        private bool showingValues;

        /// <param name="layoutByCaller">false: the parameters are listed top-down filling the control; true: the caller arranges FlowLayoutPanel</param>
        public ucReportParameters(ProviderBase providerBase, Action<string> hintCallback, bool layoutByCaller)
        {
            this.providerBase = providerBase;
            this.hintCallback = hintCallback;
            messages = new MessageContainer();
            // Created in both cases; with layoutByCaller the panel keeps its default docking and
            // flow and the caller arranges it.
            FlowLayoutPanel = new FlowLayoutPanel { Parent = this };
            if (!layoutByCaller)
            {
                FlowLayoutPanel.Dock = DockStyle.Fill;
                FlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
                FlowLayoutPanel.WrapContents = false;
                FlowLayoutPanel.AutoScroll = true;
            }
        }

        public FlowLayoutPanel FlowLayoutPanel { get; private set; }

        public int ParametersCount
        {
            get { return editControls.Count; }
        }

        public void InitParameterControls()
        {
            // A null result from ProvideParameters counts as no parameters.
            foreach (ParameterBase parameter in (providerBase.ProvideParameters() ?? new ParameterBase[0]).Where(p => !p.Hidden))
            {
                Control editControl = CreateEditControl(parameter);
                editControl.Dock = DockStyle.Top;
                editControls.Add(editControl);
                parameterByEditControl.Add(editControl, parameter);
                FillProposals(editControl, parameter);
                if (!string.IsNullOrEmpty(parameter.Hint))
                {
                    RegisterContextInfo(editControl, parameter.Hint);
                }

                Panel panel = new Panel { Width = 300, Parent = FlowLayoutPanel };
                panel.Controls.Add(editControl);
                // Added after the editor: WinForms docks the last-added control first, so the
                // title takes the top edge above the editor.
                panel.Controls.Add(new Label { Text = parameter.Title ?? parameter.Name, Dock = DockStyle.Top, Height = 16 });
                // The 16-pixel title plus the editor plus a 6-pixel gap; a 20-pixel text box, for
                // example, gives a 42-pixel panel.
                panel.Height = 16 + editControl.Height + 6;
            }
            ShowParameterValues();
        }

        public bool FocusParameterEditControl(int index)
        {
            if (index >= editControls.Count)
            {
                return false;
            }
            editControls[index].Focus();
            // ContainsFocus tells the caller whether the focus really arrived; an index past the
            // end returns false without focusing anything.
            return editControls[index].ContainsFocus;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // values may have been applied to the parameters since InitParameterControls (saved parameter values)
            ShowParameterValues();
        }

        private Control CreateEditControl(ParameterBase parameter)
        {
            // The order of the checks matters: a multiselect list comes first, then a date takes
            // precedence over proposals, and a boolean without proposals becomes a yes/no combo.
            if (parameter.HasProposals && parameter.AllowMultiselectFromProposals)
            {
                // ListBoxHeightFactor scales a base of 100 pixels; a factor of 1.5 gives 150
                // pixels.
                CheckedListBox listBox = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Height = (int)(100 * parameter.ListBoxHeightFactor) };
                listBox.ContextMenuStrip = new ContextMenuStrip();
                // Each menu entry sets the check state of every item through SetItemsChecked;
                // every change raises ItemCheck and so updates the parameter.
                listBox.ContextMenuStrip.Items.Add(messages.MsgSelectAll, null, (sender, e) => SetItemsChecked(listBox, i => true));
                listBox.ContextMenuStrip.Items.Add(messages.MsgDeselectAll, null, (sender, e) => SetItemsChecked(listBox, i => false));
                // Each item's state is read just before it is set, so every item flips exactly
                // once.
                listBox.ContextMenuStrip.Items.Add(messages.MsgToggleSelection, null, (sender, e) => SetItemsChecked(listBox, i => !listBox.GetItemChecked(i)));
                listBox.ItemCheck += listBox_ItemCheck;
                listBox.Validated += editControl_Validated;
                return listBox;
            }

            BaseEdit editor;
            if (parameter.IsDateTime)
            {
                editor = new ComboBoxEditWithCalendar { Nullable = parameter.Nullable, DateWithTimePortion = parameter.HasTimePortion };
            }
            else if (parameter.HasProposals || parameter.DbType == DbType.Boolean)
            {
                CustomComboBoxEdit comboBox = new CustomComboBoxEdit();
                // Free text is allowed only for proposals that accept another value; booleans and
                // closed proposal lists can only be picked.
                if (!parameter.HasProposals || !parameter.AllowEnterOtherValue)
                {
                    comboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                }
                editor = comboBox;
            }
            else
            {
                TextEdit textEdit = new TextEdit();
                // A MaxInputLen of zero or less leaves the editor's default length limit.
                if (parameter.MaxInputLen > 0)
                {
                    textEdit.Properties.MaxLength = parameter.MaxInputLen;
                }
                editor = textEdit;
            }
            editor.EditValueChanged += editor_EditValueChanged;
            editor.Validated += editControl_Validated;
            return editor;
        }

        /// <summary>
        /// Puts the parameter's proposals (booleans: yes/no) into its combo box or list, if they changed; a nullable
        /// parameter chosen from a list gets an empty entry (DBNull) for no value.
        /// </summary>
        private void FillProposals(Control editControl, ParameterBase parameter)
        {
            ComboBoxEdit comboBox = editControl as ComboBoxEdit;
            CheckedListBox listBox = editControl as CheckedListBox;
            if (comboBox == null && listBox == null)
            {
                return;
            }

            List<CustomComboBoxItem> items = new List<CustomComboBoxItem>();
            // The empty entry is added only to a combo whose text editor is disabled; a free-text
            // combo is cleared by emptying its text, and a checked list never gets the entry.
            if (comboBox != null && parameter.Nullable && comboBox.Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                items.Add(new CustomComboBoxItem { Value = DBNull.Value, DisplayText = string.Empty });
            }
            if (parameter.HasProposals)
            {
                string[] names = parameter.ValueProposalDisplayNames;
                object[] values = parameter.ValueProposalValues;
                // Names and values are paired by index, so the values array must have at least as
                // many entries as the names array.
                items.AddRange(names.Select((name, i) => new CustomComboBoxItem { Value = values[i], DisplayText = name }));
            }
            else if (parameter.DbType == DbType.Boolean)
            {
                items.Add(new CustomComboBoxItem { Value = true, DisplayText = messages.WordYes });
                items.Add(new CustomComboBoxItem { Value = false, DisplayText = messages.WordNo });
            }

            CustomComboBoxItem[] shown;
            // Both display texts and values (compared with Equals) must match in order for the
            // refill to be skipped; the current selection then survives validation rounds that
            // leave the proposals unchanged.
            if (proposalsByEditControl.TryGetValue(editControl, out shown) &&
                shown.Select(item => item.DisplayText).SequenceEqual(items.Select(item => item.DisplayText)) &&
                shown.Select(item => item.Value).SequenceEqual(items.Select(item => item.Value)))
            {
                return;
            }
            proposalsByEditControl[editControl] = items.ToArray();

            // Clearing and refilling the items can change EditValue or check states; the flag
            // keeps those changes from reaching the parameter.
            showingValues = true;
            try
            {
                if (comboBox != null)
                {
                    comboBox.Properties.Items.Clear();
                    foreach (CustomComboBoxItem item in items)
                    {
                        comboBox.Properties.Items.Add(item);
                    }
                }
                else
                {
                    listBox.Items.Clear();
                    listBox.Items.AddRange(items.ToArray());
                }
            }
            finally
            {
                showingValues = false;
            }
        }

        private void ShowParameterValues()
        {
            showingValues = true;
            try
            {
                foreach (Control editControl in editControls)
                {
                    ParameterBase parameter = parameterByEditControl[editControl];
                    if (editControl is CheckedListBox listBox)
                    {
                        // ProposalMultiSelection holds item indexes, so it relies on the list
                        // order matching the proposal order set by FillProposals.
                        HashSet<int> selection = new HashSet<int>(parameter.ProposalMultiSelection);
                        for (int i = 0; i < listBox.Items.Count; i++)
                        {
                            listBox.SetItemChecked(i, selection.Contains(i));
                        }
                    }
                    else if (editControl is ComboBoxEdit comboBox)
                    {
                        // A null parameter shows DBNull when the combo has the empty entry, so
                        // that entry appears selected; otherwise it shows null, an empty editor.
                        comboBox.EditValue = !parameter.IsNull ? parameter.ValueObject : proposalsByEditControl[editControl].Any(item => item.Value is DBNull) ? DBNull.Value : null;
                    }
                    else
                    {
                        ((TextEdit)editControl).EditValue = parameter.IsNull ? null : Convert.ToString(parameter.ValueObject, parameter.FormatProvider);
                    }
                }
                // Showing the values again replaces any invalid text with the parameter's value,
                // so the recorded errors no longer apply.
                invalidInputs.Clear();
            }
            finally
            {
                showingValues = false;
            }
        }

        private void editor_EditValueChanged(object sender, EventArgs e)
        {
            if (showingValues)
            {
                return;
            }

            BaseEdit editor = (BaseEdit)sender;
            ParameterBase parameter = parameterByEditControl[editor];
            // The empty DBNull entry counts as no value.
            object value = editor.EditValue is DBNull ? null : editor.EditValue;
            try
            {
                // An empty editor for a non-nullable parameter still goes through
                // ConvertToValueObject, and an exception there marks the input invalid.
                if (value == null && parameter.Nullable)
                {
                    parameter.SetNull();
                }
                else
                {
                    parameter.ValueObject = parameter.ConvertToValueObject(value, parameter.FormatProvider);
                }
                invalidInputs.Remove(editor);
            }
            catch (Exception ex)
            {
                // The message reads "Title: error", using the name when there is no title; the
                // assignment to ValueObject is skipped when the conversion throws.
                invalidInputs[editor] = (parameter.Title ?? parameter.Name) + ": " + ex.Message;
            }
            // Only the first pending error is shown; null clears the hint once every editor holds
            // valid input.
            hintCallback(invalidInputs.Values.FirstOrDefault());
        }

        private void listBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (showingValues)
            {
                return;
            }

            CheckedListBox listBox = (CheckedListBox)sender;
            // ItemCheck fires before the check changes, so CheckedIndices still holds the old
            // state, and the new one is applied by hand.
            HashSet<int> selection = new HashSet<int>(listBox.CheckedIndices.Cast<int>());
            if (e.NewValue == CheckState.Checked)
            {
                selection.Add(e.Index);
            }
            else
            {
                selection.Remove(e.Index);
            }
            // A new set is assigned on every change rather than the parameter's set being changed
            // in place.
            parameterByEditControl[listBox].ProposalMultiSelection = selection;
        }

        private void SetItemsChecked(CheckedListBox listBox, Func<int, bool> isChecked)
        {
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                listBox.SetItemChecked(i, isChecked(i));
            }
        }

        /// <summary>
        /// After leaving an editor the provider validates the parameters, which may also change the proposals of dependent parameters
        /// </summary>
        private void editControl_Validated(object sender, EventArgs e)
        {
            // While any input cannot be converted, the provider is not asked, and the hint keeps
            // the conversion error.
            if (invalidInputs.Count > 0)
            {
                return;
            }

            string message;
            try
            {
                // ValidateParameters returns true when the parameters are valid; its message is
                // then dropped so the hint clears. An exception from validation becomes the hint
                // instead.
                if (providerBase.ValidateParameters(out message))
                {
                    message = null;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            // Validation may change the proposals of dependent parameters, so every editor is
            // refilled before the values are shown.
            foreach (Control editControl in editControls)
            {
                FillProposals(editControl, parameterByEditControl[editControl]);
            }
            // This also clears invalidInputs and shows any values the provider changed during
            // validation.
            ShowParameterValues();
            hintCallback(message);
        }
    }
}
