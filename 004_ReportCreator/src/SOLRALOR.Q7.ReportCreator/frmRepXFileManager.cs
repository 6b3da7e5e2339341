/*
 * Shows the report file references held by uiReportRepx in a grid, in one of three modes chosen by
 * a static entry point. Show is for managing entries, ShowAndGetReportFileName picks one file
 * name, and ShowForSaveAs adds a new entry. Each entry point first calls CreateInstance, which
 * builds the form and binds the grid and the language lookup. It then hides, disables or
 * repurposes controls and calls ShowDialog. Row changes go through uiReportRepx, and every handler
 * that changes rows calls RefreshData afterwards so the grid shows the result.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator
{
	public partial class frmRepXFileManager : frmBase
	{
		/// <summary>
		/// Set only by btnOK_Save_Click. ShowForSaveAs reads it after the dialog has closed with
		/// OK.
		/// </summary>
		private string reportFileName;
		private IUIGeneral uiGeneral;
		private UIReportRepx uiReportRepx;

		/// <summary>
		/// Initializes a new instance of the <see cref="frmRepXFileManager"/> class.
		/// </summary>
		public frmRepXFileManager()
		{
			InitializeComponent( );
		}

		/// <summary>
		/// Creates the instance.
		/// </summary>
		/// <param name="uiGeneral">The UI general.</param>
		/// <param name="uiReportRepx">The UI report repx.</param>
		/// <returns></returns>
		private static frmRepXFileManager CreateInstance( IUIGeneral uiGeneral, UIReportRepx uiReportRepx )
		{
			// The first entry has a null key and is shown as "[Neutral]", so a row can have no
			// language. The other entries use the enum name as the key and the name from uiGeneral
			// as the text, matching the designer's ValueMember "Key" and DisplayMember "Value".
			List<KeyValuePair<string, string>> keyValueList = new List<KeyValuePair<string, string>>( );
			keyValueList.Add( new KeyValuePair<string, string>( null, "[Neutral]" ) );
			foreach( tLanguage language in Enum.GetValues( typeof( tLanguage ) ) )
			{
				keyValueList.Add( new KeyValuePair<string, string>( language.ToString( ), uiGeneral.GetLanguageNameById( language ) ) );
			}
			frmRepXFileManager frmRepXFileManager = new frmRepXFileManager( )
			{
				uiGeneral = uiGeneral,
				uiReportRepx = uiReportRepx
			};
			// The grid and ShowForSaveAs's luLanguage share this list. The grid's data source is
			// whatever GetReportFileReferencesTable returns.
			frmRepXFileManager.luLanguage2.DataSource = keyValueList;
			frmRepXFileManager.gcReportFileReferences.DataSource = uiReportRepx.GetReportFileReferencesTable( );
			return frmRepXFileManager;
		}

		/// <summary>
		/// Moves the row up down.
		/// </summary>
		/// <param name="up">if set to <c>true</c> [up].</param>
		private void MoveRowUpDown( bool up )
		{
			// The handle is read before the move so the focus can follow the row. For example, a
			// row at handle 2 moved up gets focus at handle 1. If the move returns false, the data
			// and the focus are left as they are.
			DataRow selectedRow = this.gvReportFileReferences.GetFocusedDataRow( );
			if( selectedRow != null )
			{
				Int32 selectedRowHandle = this.gvReportFileReferences.FocusedRowHandle;
				if( uiReportRepx.MoveReportFileReferencesUpDown( selectedRow, up ) )
				{
					this.gvReportFileReferences.RefreshData( );
					if( up )
					{
						selectedRowHandle--;
					}
					else
					{
						selectedRowHandle++;
					}
					this.gvReportFileReferences.FocusedRowHandle = selectedRowHandle;
				}
			}
		}

		/// <summary>
		/// Attached only in ShowForSaveAs, where btnOK's DialogResult is None, so the form closes
		/// only when this sets OK. If any step throws, the message is shown and the dialog stays
		/// open. reportFileName is read back from the new row's FileName rather than from the text
		/// box.
		/// </summary>
		private void btnOK_Save_Click( object sender, EventArgs e )
		{
			try
			{
				DataRow newRow = uiReportRepx.AddReportFileReference( this.edFileName.Text, null );
				newRow["Comment"] = this.edComment.Text;
				newRow["Language"] = this.luLanguage.EditValue;
				newRow["Enabled"] = this.cbxEnabled.Checked;
				reportFileName = newRow["FileName"].ToString( );
				this.DialogResult = DialogResult.OK;
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.Message );
			}
		}

		private void gvReportFileReferences_FocusedRowChanged( object sender, FocusedRowChangedEventArgs e )
		{
			// OK is usable only while a real row has focus. A negative handle, as in an empty
			// grid, disables it, so ShowAndGetReportFileName always has a focused row to read.
			this.btnOK.Enabled = e.FocusedRowHandle > -1;
		}

		private void btnReportFileReferencesUp_Click( object sender, EventArgs e )
		{
			MoveRowUpDown( true );
		}

		private void btnReportFileReferencesDown_Click( object sender, EventArgs e )
		{
			MoveRowUpDown( false );
		}

		private void btnReportFileReferencesAdd_Click( object sender, EventArgs e )
		{
			// Every new entry starts with the fixed name "NewFile.repx" and a null second
			// argument, which is the same call the save-as path makes.
			uiReportRepx.AddReportFileReference( "NewFile.repx", null );
			this.gvReportFileReferences.RefreshData( );
		}

		private void btnReportFileReferencesCopy_Click( object sender, EventArgs e )
		{
			// The RowCount guard keeps GetDataRow from being called when there is no row to copy.
			if( this.gvReportFileReferences.RowCount > 0 )
			{
				DataRow selectedRow = this.gvReportFileReferences.GetDataRow( this.gvReportFileReferences.FocusedRowHandle );
				uiReportRepx.CopyReportFileReference( selectedRow );
				this.gvReportFileReferences.RefreshData( );
			}
		}

		private void btnReportFileReferencesRemove_Click( object sender, EventArgs e )
		{
			if( this.gvReportFileReferences.RowCount > 0 )
			{
				DataRow selectedRow = this.gvReportFileReferences.GetDataRow( this.gvReportFileReferences.FocusedRowHandle );
				// No is the default button (Button2). The grid is refreshed whether or not the row
				// was removed.
				if( MessageBox.Show( uiGeneral.Messages.MsgReallyRemoveRepx( selectedRow["FileName"] ), uiGeneral.Messages.WordConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
				{
					uiReportRepx.RemoveRowFromReportFileReferencesTable( selectedRow );
				}
				this.gvReportFileReferences.RefreshData( );
			}
		}

		private void btnReportFileReferencesExport_Click( object sender, EventArgs e )
		{
			if( this.gvReportFileReferences.RowCount > 0 )
			{
				// Export copies the stored content of the focused entry into a file the user
				// picks. GetRepxFileStream is called with false here, when only reading the
				// source, and with true in import, where the stream is written.
				String repxFileNameSource = this.gvReportFileReferences.GetDataRow( this.gvReportFileReferences.FocusedRowHandle )["FileName"].ToString( );
				this.saveFileDialog.FileName = repxFileNameSource;
				if( this.saveFileDialog.ShowDialog( ) == DialogResult.OK )
				{
					using( FileStream repxStreamSource = uiReportRepx.GetRepxFileStream( repxFileNameSource, false ) )
					using( Stream repxStreamTarget = this.saveFileDialog.OpenFile( ) )
					{
						repxStreamSource.CopyTo( repxStreamTarget );
					}
				}
			}
		}

		private void btnReportFileReferencesImport_Click( object sender, EventArgs e )
		{
			if( this.gvReportFileReferences.RowCount > 0 )
			{
				// Import overwrites the stored content of the focused entry with the chosen file.
				// The entry keeps its own FileName; only the dialog's suggested name comes from
				// it.
				String repxFileNameTarget = this.gvReportFileReferences.GetDataRow( this.gvReportFileReferences.FocusedRowHandle )["FileName"].ToString( );
				this.openFileDialog.FileName = repxFileNameTarget;
				if( this.openFileDialog.ShowDialog( ) == DialogResult.OK )
				{
					using( Stream repxStreamSource = this.openFileDialog.OpenFile( ) )
					using( FileStream repxStreamTarget = uiReportRepx.GetRepxFileStream( repxFileNameTarget, true ) )
					{
						repxStreamSource.CopyTo( repxStreamTarget );
					}
				}
			}
		}

		/// <summary>
		/// Shows the specified UI general.
		/// </summary>
		/// <param name="uiGeneral">The UI general.</param>
		/// <param name="uiReportRepx">The UI report repx.</param>
		internal static void Show( IUIGeneral uiGeneral, UIReportRepx uiReportRepx )
		{
			// Management mode hides the save-as group, moves the grid to the top and makes it 80
			// pixels taller to take up the freed space.
			frmRepXFileManager frmRepXFileManager = CreateInstance( uiGeneral, uiReportRepx );
			frmRepXFileManager.groupControlSaveAs.Visible = false;
			frmRepXFileManager.gcReportFileReferences.Top = 5;
			frmRepXFileManager.gcReportFileReferences.Height += 80;
			frmRepXFileManager.ShowDialog( );
		}

		/// <summary>
		/// Shows the and get report file name.
		/// </summary>
		/// <param name="uiGeneral">The UI general.</param>
		/// <param name="uiReportRepx">The UI report repx.</param>
		/// <param name="reportFileName">Name of the report file.</param>
		/// <returns></returns>
		internal static Boolean ShowAndGetReportFileName( IUIGeneral uiGeneral, UIReportRepx uiReportRepx, out string reportFileName )
		{
			// When exactly one row is enabled, its name is returned without showing any dialog.
			// With zero or several enabled rows, the user chooses from the full list.
			List<DataRow> enabledReportFileReferences = uiReportRepx.GetReportFileReferencesTable( ).Rows.Cast<DataRow>( ).Where( r => Convert.ToBoolean( r["Enabled"] ) ).ToList( );
			if( enabledReportFileReferences.Count == 1 )
			{
				reportFileName = enabledReportFileReferences[0]["FileName"].ToString( );
				return true;
			}
			else
			{
				frmRepXFileManager frmRepXFileManager = CreateInstance( uiGeneral, uiReportRepx );
				frmRepXFileManager.groupControlSaveAs.Visible = false;
				frmRepXFileManager.gcReportFileReferences.Top = 5;
				frmRepXFileManager.gcReportFileReferences.Height += 80;
				frmRepXFileManager.btnOK.Visible = true;
				if( frmRepXFileManager.ShowDialog( ) == DialogResult.OK )
				{
					// The name comes from the row focused when the dialog closes, not from the
					// Enabled filter above.
					reportFileName = frmRepXFileManager.gvReportFileReferences.GetFocusedDataRow( )["FileName"].ToString( );
					return true;
				}
				else
				{
					reportFileName = null;
					return false;
				}
			}
		}

		/// <summary>
		/// Shows the and select for save as.
		/// </summary>
		/// <param name="uiGeneral">The UI general.</param>
		/// <param name="uiReportRepx">The UI report repx.</param>
		/// <param name="reportFileName">Name of the report file.</param>
		/// <returns></returns>
		internal static Boolean ShowForSaveAs( IUIGeneral uiGeneral, UIReportRepx uiReportRepx, out string reportFileName )
		{
			// Save-as mode makes the grid read-only, hides and disables every list button, and
			// shows the group where the new entry's name, comment, language and enabled state are
			// entered. The widths grow by 30 and the buttons shift right by 30 to match.
			frmRepXFileManager frmRepXFileManager = CreateInstance( uiGeneral, uiReportRepx );
			frmRepXFileManager.groupControlSaveAs.Width += 30;
			frmRepXFileManager.gcReportFileReferences.Width += 30;
			frmRepXFileManager.panelControl.Visible = false;
			frmRepXFileManager.luLanguage.Properties.DataSource = frmRepXFileManager.luLanguage2.DataSource;
			frmRepXFileManager.gvReportFileReferences.OptionsBehavior.Editable = false;
			frmRepXFileManager.btnReportFileReferencesUp.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesDown.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesAdd.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesCopy.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesRemove.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesExport.Enabled = false;
			frmRepXFileManager.btnReportFileReferencesImport.Enabled = false;
			frmRepXFileManager.btnCancel.Text = uiGeneral.Messages.WordCancel;
			frmRepXFileManager.btnCancel.Left += 30;
			frmRepXFileManager.btnOK.Text = uiGeneral.Messages.WordSave;
			frmRepXFileManager.btnOK.Left += 30;
			frmRepXFileManager.btnOK.Image = null;
			// With None, clicking the button no longer closes the form by itself. Closing is left
			// to btnOK_Save_Click, which sets OK only after the row has been added.
			frmRepXFileManager.btnOK.DialogResult = DialogResult.None;
			frmRepXFileManager.btnOK.Click += frmRepXFileManager.btnOK_Save_Click;
			frmRepXFileManager.btnOK.Visible = true;
			if( frmRepXFileManager.ShowDialog( ) == DialogResult.OK )
			{
				reportFileName = frmRepXFileManager.reportFileName;
				return true;
			}
			else
			{
				reportFileName = null;
				return false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in InitializeComponent, so only base.Dispose does any
			// work unless something else sets it.
			if( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}
	}
}
