/*
 * Shows and edits a data class's name, comment and multiplicity, plus, when it has an SQL command,
 * that command's timeout, escape sequence and parent-column-to-parameter mapping grid.
 * SetUIDataProviderDataClass copies values from the object into the controls and reports a popup
 * height. The control event handlers write edits back to that same object. Because those handlers
 * dereference uidpdc, SetUIDataProviderDataClass must run before the user edits anything.
 */
using System;
using System.Windows.Forms;

namespace SOLRALOR.Q7.ReportCreator {
	public partial class ucPopupDataClassProperties : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// Holds the hint label's original text with its "$" placeholder. It is captured on first
		/// use so that every later replacement starts from the template and not from an already
		/// filled-in text.
		/// </summary>
		private string lblEscapeSequenceOrigText;
		private UIDataProviderDataClass uidpdc;
		private MethodInvoker invokeAfterAnyChange;

		public
		ucPopupDataClassProperties() {
			InitializeComponent();
		}

		/// <summary>
		/// Replaces "$" in the hint with the current escape sequence text; for example, the
		/// template "use $" with the sequence "[" becomes "use [".
		/// </summary>
		private void Update_lblEscapeSequence() {
			if (lblEscapeSequenceOrigText == null) {
				lblEscapeSequenceOrigText = lblEscapeSequenceHint.Text;
			}
			lblEscapeSequenceHint.Text = lblEscapeSequenceOrigText.Replace("$", this.edEscapeSequence.Text);
		}

		/// <summary>
		/// The ParameterName cell can be edited only when the same row's UseAsParameter value is
		/// the boolean true. Editors in all other columns are left alone.
		/// </summary>
		private void gvMapping_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e) {
				if (this.gvMapping.FocusedColumn == this.colParameterName) {
					object v = gvMapping.GetRowCellValue(this.gvMapping.FocusedRowHandle, colUseAsParameter);
					if (v is bool && (bool)v) {
						e.Cancel = false;
					} else {
						e.Cancel = true;
					}
				}
		}

		/// <summary>
		/// Closing the editor commits the checkbox value at once, so gvMapping_ShowingEditor sees
		/// the new state when a ParameterName cell is opened next.
		/// </summary>
		private void cbxMapping_UseAsParameter_CheckedChanged(object sender, EventArgs e) {
			gvMapping.CloseEditor();
		}

		private void edName_Leave(object sender, EventArgs e) {
			try {
				uidpdc.Name = this.edName.Text;

				if (invokeAfterAnyChange != null) {
					invokeAfterAnyChange();
				}
			} catch {
				this.edName.Text = uidpdc.Name;
				throw;
			}
		}

		private void edComment_Leave(object sender, EventArgs e) {
			uidpdc.Comment = this.edComment.Text;
		}

		private void cbMultiplicity_EditValueChanged(object sender, EventArgs e) {
			// Index 0 maps to Item0 and any other index maps to Item1, the inverse of the
			// selection made when loading.
			if (cbMultiplicity.SelectedIndex == 0) {
				uidpdc.Multiplicity = tMultiplicity.Item0;
			} else {
				uidpdc.Multiplicity = tMultiplicity.Item1;
			}

			if (invokeAfterAnyChange != null) {
				invokeAfterAnyChange();
			}
		}

		private void edCommandTimeout_EditValueChanged(object sender, EventArgs e) {
			if (uidpdc.UISQLCommand != null) {
				uidpdc.UISQLCommand.TimeoutSeconds = (int) edCommandTimeout.Value;
			}
		}

		private void edEscapeSequence_SelectedIndexChanged(object sender, EventArgs e) {
			if (uidpdc.UISQLCommand != null) {
				uidpdc.UISQLCommand.EscapeSequence = edEscapeSequence.Text;
			}

			Update_lblEscapeSequence();
		}


		// ** public interface **

		internal void SetUIDataProviderDataClass(UIDataProviderDataClass uidpdc, MethodInvoker invokeAfterAnyChange, out int height) {
			this.uidpdc = uidpdc;

			// Cleared while the controls are filled so that the change events raised by loading do
			// not fire the callback. It is restored at the end.
			this.invokeAfterAnyChange = null;
			this.edName.Text = uidpdc.Name;
			this.edComment.Text = uidpdc.Comment;
			if (uidpdc.Multiplicity == tMultiplicity.Item0) {
				this.cbMultiplicity.SelectedIndex = 0;
			} else {
				this.cbMultiplicity.SelectedIndex = 1;
			}

			// Reported heights are 400 with the mapping grid, 155 with only the command panel, and
			// 105 without a command.
			if (uidpdc.UISQLCommand != null) {
				this.edCommandTimeout.Value = uidpdc.UISQLCommand.TimeoutSeconds;
				this.edEscapeSequence.Text = uidpdc.UISQLCommand.EscapeSequence;

				this.pnlCommand.Visible = true;

				MapParentColumnToParameterTable mappingTable = uidpdc.UISQLCommand.GetMapParentColumnToParameterTable();
				if (mappingTable != null) {
					this.gcMapping.DataSource = mappingTable;
					this.groupControlMapping.Visible = true;
					height = 400;
				} else {
					this.groupControlMapping.Visible = false;
					height = 155;
				}
			} else {
				this.pnlCommand.Visible = false;
				this.groupControlMapping.Visible = false;
				height = 105;
			}


			this.invokeAfterAnyChange = invokeAfterAnyChange;
		}

		public string
		GetDataClassName() {
			return edName.Text;
		}

		public string
		GetDataClassComment() {
			return edComment.Text;
		}

		/// <summary>
		/// Commits any grid cell still being edited into the mapping table.
		/// </summary>
		public void
		ClosingUp() {
			gvMapping.CloseEditor();           
		}
	}
}
