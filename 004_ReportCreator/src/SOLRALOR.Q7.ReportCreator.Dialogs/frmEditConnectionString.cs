/*
 * Edits a provider-specific connection-string builder in a modal dialog. The static ShowDialog
 * picks the provider from the builder's runtime type, wraps the builder in one of the nested
 * binding wrappers and binds that provider's editors to the wrapper's properties. It then reveals
 * and selects the matching settings tab, since all four start hidden and disabled. Every wrapper
 * setter writes straight into the caller's builder, so the dialog keeps no copy of its own. A
 * property-grid tab edits the same builder directly, and changing tabs re-reads every binding so
 * both views stay in step. The test button opens a throwaway connection built from the builder's
 * current string.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel;
using System.Windows.Forms;
using SOLRALOR.Messages;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using Devart.Data.Oracle;


namespace SOLRALOR.Q7.ReportCreator.Dialogs
{
	public partial class frmEditConnectionString : ReportWinformsBase.frmBase
	{
		#region SetCursor
		// Needed to set the cursor outside the application, so the user gets feedback that something is going on in the background
		[DllImport("user32.dll")]
		static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);
		#endregion




		// Predefinition
		MessageContainer messages;
		/// <summary>
		/// Set once by ShowDialog and read by every event handler. Its runtime type decides which
		/// provider-specific steps run.
		/// </summary>
		ConnectionBindingWrapperBase connectionStringBuilderWrapper;
		/// <summary>
		/// Every binding the dialog creates. They are kept here so a tab change can re-read them
		/// all at once, and so the SQL Server user and password bindings can be found and replaced.
		/// </summary>
		List<Binding> bindings = new List<Binding>();





		#region Constructor
		/// <summary>
		/// Only builds the controls. The static ShowDialog must fill in messages and the wrapper
		/// before the handlers run.
		/// </summary>
		public frmEditConnectionString()
		{
			InitializeComponent();
		}
		#endregion






		#region RecreateMSSQL_UserID_and_Password_Binding
		/// <summary>
		/// Swaps the UserID and Password bindings for new ones to the given wrapper. Each old
		/// binding is removed from both the control and the list, which keeps the list matching
		/// what the controls actually hold. The new bindings make the editors pick up the builder's
		/// current values. Both editors are then made read-only while IntegratedSecurity is true.
		/// </summary>
		void RecreateMSSQL_UserID_and_Password_Binding(SqlConnectionBindingWrapper wrapper)
		{
			Binding binding = bindings.FirstOrDefault(b1 => b1.Control == edMS_SQL_UserID);
			if (binding != null)
			{
				edMS_SQL_UserID.DataBindings.Remove(binding);
				bindings.Remove(binding);
			}

			binding = new Binding("Text", wrapper, "UserID");
			edMS_SQL_UserID.DataBindings.Add(binding);
			bindings.Add(binding);


			binding = bindings.FirstOrDefault(b1 => b1.Control == edMS_SQL_Password);
			if (binding != null)
			{
				edMS_SQL_Password.DataBindings.Remove(binding);
				bindings.Remove(binding);
			}

			binding = new Binding("Text", wrapper, "Password");
			edMS_SQL_Password.DataBindings.Add(binding);
			bindings.Add(binding);

			edMS_SQL_UserID.Properties.ReadOnly = wrapper.IntegratedSecurity;
			edMS_SQL_Password.Properties.ReadOnly = wrapper.IntegratedSecurity;
		}
		#endregion

		#region tcMain_SelectedPageChanged
		/// <summary>
		/// Coming to the grid tab, the builder is assigned on the first visit; later visits only
		/// call Refresh, so text-box edits show up in the grid. Leaving for a settings tab, the
		/// handler re-syncs the SQL Server check box and credential bindings from the builder,
		/// because the grid may have changed IntegratedSecurity. It then calls ReadValue on every
		/// binding so the editors show any grid edits.
		/// </summary>
		private void tcMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			if (tcMain.SelectedTabPage == tpMoreSettings)
			{
				if (propertyGridControl.SelectedObject == null)
				{
					propertyGridControl.SelectedObject = connectionStringBuilderWrapper.DbConnectionStringBuilder;
				}
				else
				{
					propertyGridControl.Refresh();
				}
			}
			else
			{
				SqlConnectionBindingWrapper wrapper = connectionStringBuilderWrapper as SqlConnectionBindingWrapper;
				if (wrapper != null)
				{
					// Setting Checked raises cbxMS_SQL_CheckedChanged. The handler finds the
					// wrapper already equal to the check box and writes nothing back.
					cbxMS_SQL_IntegratedSecurity.Checked = wrapper.IntegratedSecurity;
					RecreateMSSQL_UserID_and_Password_Binding(wrapper);
				}

				foreach (Binding binding in bindings)
				{
					binding.ReadValue();
				}

				if (tcMain.SelectedTabPage == tpSettingsMS_SQL)
				{
					// Both radio boxes share RadioGroupIndex 0. The specific-user box is set
					// explicitly so that exactly one of the two shows as checked.
					cbxMS_SQL_SpecificUser.Checked = !cbxMS_SQL_IntegratedSecurity.Checked;
				}
			}
		}
		#endregion

		#region cbxMS_SQL_CheckedChanged
		/// <summary>
		/// Shared by both radio boxes, but it reads only the integrated-security box. The
		/// inequality guard stops any write when code has just set Checked from the wrapper.
		/// Example: the user picks "specific user", the integrated box turns false while the
		/// wrapper still holds true, so false is stored and the user and password editors become
		/// editable.
		/// </summary>
		private void cbxMS_SQL_CheckedChanged(object sender, EventArgs e)
		{
			SqlConnectionBindingWrapper wrapper = connectionStringBuilderWrapper as SqlConnectionBindingWrapper;

			if (wrapper != null && wrapper.IntegratedSecurity != cbxMS_SQL_IntegratedSecurity.Checked)
			{
				wrapper.IntegratedSecurity = cbxMS_SQL_IntegratedSecurity.Checked;
				RecreateMSSQL_UserID_and_Password_Binding(wrapper);
			}
		}

		#endregion

		#region btnTestConnection_Click
		/// <summary>
		/// Opens a new connection from the builder's current string, shows the exception message or
		/// a success message, and disposes the connection through the using block.
		/// </summary>
		private void btnTestConnection_Click(object sender, EventArgs e)
		{
			using (DbConnection connection = connectionStringBuilderWrapper.GetDbConnection())
			{
				try
				{
					// UseWaitCursor alone may not change the visible cursor until the mouse moves.
					// Sending WM_SETCURSOR with HTCLIENT to the active form makes it redraw the
					// cursor at once.
					UseWaitCursor = true;
					var activeForm = Form.ActiveForm;
					if (activeForm != null)
					{
						var handle = activeForm.Handle;
						SendMessage(activeForm.Handle, 0x0020/*WM_SETCURSOR*/, activeForm.Handle, (IntPtr)1/*HTCLIENT*/);
					}

					try
					{
						connection.Open();
					}
					finally
					{
						// This runs whether or not Open throws, so the wait cursor never sticks.
						// Any exception then goes on to the outer catch.
						UseWaitCursor = false;
						if (activeForm != null)
						{
							var handle = activeForm.Handle;
							SendMessage(activeForm.Handle, 0x0020/*WM_SETCURSOR*/, activeForm.Handle, (IntPtr)1/*HTCLIENT*/);
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, messages.WordError);
					return;
				}
				MessageBox.Show(messages.MsgTestConnectionSucceeded, messages.WordInformation);

			}
		}
		#endregion


		#region Show
		/// <summary>
		/// Each type test sets the wrapper, prefixes the title with the provider name and binds
		/// that provider's editors. If no test matches, no settings tab is shown, the wrapper stays
		/// null and the test button is disabled. The result of the dialog is returned to the
		/// caller.
		/// </summary>
		public static DialogResult ShowDialog(MessageContainer messages, DbConnectionStringBuilder dbConnectionStringBuilder)
		{
			frmEditConnectionString frm = new frmEditConnectionString();

			frm.messages = messages;

			DevExpress.XtraTab.XtraTabPage xtraTabPage = null;

			SqlConnectionStringBuilder mssql = dbConnectionStringBuilder as SqlConnectionStringBuilder;
			if (mssql != null)
			{
				SqlConnectionBindingWrapper wrapper = new SqlConnectionBindingWrapper(mssql);
				frm.connectionStringBuilderWrapper = wrapper;
				frm.Text = "MS SQL " + frm.Text;
				Binding binding;

				binding = new Binding("Text", wrapper, "DataSource");
				frm.edMS_SQL_DataSource.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "InitialCatalog");
				frm.edMS_SQL_InitialCatalog.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				// The wrapper is already assigned at this point, so the CheckedChanged handler
				// sees matching values and writes nothing back.
				frm.cbxMS_SQL_IntegratedSecurity.Checked = wrapper.IntegratedSecurity;

				// This also sets the read-only state of the user and password editors from
				// IntegratedSecurity.
				frm.RecreateMSSQL_UserID_and_Password_Binding(wrapper);
				xtraTabPage = frm.tpSettingsMS_SQL;
			}

			FbConnectionStringBuilder fb = dbConnectionStringBuilder as FbConnectionStringBuilder;
			if (fb != null)
			{
				FbConnectionBindingWrapper wrapper = new FbConnectionBindingWrapper(fb);
				frm.connectionStringBuilderWrapper = wrapper;
				frm.Text = "Firebird " + frm.Text;
				Binding binding;

				binding = new Binding("Text", wrapper, "DataSource");
				frm.edFirebirdDataSource.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Database");
				frm.edFirebirdDatabase.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Charset");
				frm.cbFirebirdCharset.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "UserID");
				frm.edFirebirdUser.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Password");
				frm.edFirebirdPassword.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				xtraTabPage = frm.tpSettingsFirebird;
			}

			MySqlConnectionStringBuilder mysql = dbConnectionStringBuilder as MySqlConnectionStringBuilder;
			if (mysql != null)
			{
				MySqlConnectionBindingWrapper wrapper = new MySqlConnectionBindingWrapper(mysql);
				frm.connectionStringBuilderWrapper = wrapper;
				frm.Text = "MySQL " + frm.Text;
				Binding binding;

				binding = new Binding("Text", wrapper, "Server");
				frm.edMySQL_Host.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Port");
				frm.edMySQL_Port.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Database");
				frm.edMySQL_Database.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "UserID");
				frm.edMySQL_UserID.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Password");
				frm.edMySQL_Password.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				xtraTabPage = frm.tpSettingsMySQL;
			}

			OracleConnectionStringBuilder oracle = dbConnectionStringBuilder as OracleConnectionStringBuilder;
			if (oracle != null)
			{
				OracleConnectionBindingWrapper wrapper = new OracleConnectionBindingWrapper(oracle);
				frm.connectionStringBuilderWrapper = wrapper;
				frm.Text = "Oracle " + frm.Text;
				Binding binding;

				binding = new Binding("Text", wrapper, "Server");
				frm.edOracleServer.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Port");
				frm.edOraclePort.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Sid");
				frm.edOracleSID.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "UserId");
				frm.edOracleUserID.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				binding = new Binding("Text", wrapper, "Password");
				frm.edOraclePassword.DataBindings.Add(binding);
				frm.bindings.Add(binding);
				xtraTabPage = frm.tpSettingsOracle;
			}

			// The designer leaves every provider page disabled and invisible. The page must be
			// enabled and made visible before it can be selected.
			if (xtraTabPage != null)
			{
				xtraTabPage.PageEnabled = true;
				xtraTabPage.PageVisible = true;
				frm.tcMain.SelectedTabPage = xtraTabPage;
			}

			frm.btnTestConnection.Enabled = xtraTabPage != null;

			return frm.ShowDialog();
		}
		#endregion



		/// <summary>
		/// Holds the builder for the grid tab and for subclasses. Each subclass exposes provider
		/// fields as properties whose names must match the strings passed to the Binding
		/// constructor in ShowDialog.
		/// </summary>
		public abstract class ConnectionBindingWrapperBase
		{
			/// <summary>
			/// Returns an unopened connection for the builder's current string. The caller owns it
			/// and must dispose it.
			/// </summary>
			public abstract DbConnection GetDbConnection();

			internal ConnectionBindingWrapperBase(DbConnectionStringBuilder dbConnectionStringBuilder)
			{
				DbConnectionStringBuilder = dbConnectionStringBuilder;
			}

			public DbConnectionStringBuilder DbConnectionStringBuilder { get; private set; }
		}

		public class SqlConnectionBindingWrapper : ConnectionBindingWrapperBase
		{
			public SqlConnectionBindingWrapper(SqlConnectionStringBuilder mssql)
				: base(mssql)
			{
			}

			/// <summary>
			/// A typed view of the base builder. The cast cannot fail, because the constructor only
			/// accepts a SqlConnectionStringBuilder.
			/// </summary>
			SqlConnectionStringBuilder mssql { get { return (SqlConnectionStringBuilder)DbConnectionStringBuilder;} }

			public override DbConnection GetDbConnection()
			{
				return new SqlConnection(mssql.ConnectionString);
			}

			public string DataSource
			{
				get { return mssql.DataSource; }
				set { mssql.DataSource = value; }
			}
			public string InitialCatalog
			{
				get { return mssql.InitialCatalog; }
				set { mssql.InitialCatalog = value; }
			}
			public bool IntegratedSecurity
			{
				get { return mssql.IntegratedSecurity; }
				// Changing this value changes whether the user and password editors are read-only,
				// after RecreateMSSQL_UserID_and_Password_Binding runs.
				set { mssql.IntegratedSecurity = value; }
			}


			public string UserID
			{
				get { return mssql.UserID; }
				set { mssql.UserID = value; }
			}

			public string Password
			{
				get { return mssql.Password; }
				set { mssql.Password = value; }
			}
		}
		public class FbConnectionBindingWrapper : ConnectionBindingWrapperBase
		{
			public FbConnectionBindingWrapper(FbConnectionStringBuilder fb)
				: base(fb)
			{
			}
			FbConnectionStringBuilder fb { get { return (FbConnectionStringBuilder)DbConnectionStringBuilder; } }
			public override DbConnection GetDbConnection()
			{
				return new FbConnection(fb.ConnectionString);
			}

			/// <summary>
			/// Each Firebird getter turns an ArgumentException from the builder into null, so the
			/// bound editor shows empty text instead of the binding failing. The setters do not
			/// catch anything.
			/// </summary>
			public string DataSource
			{
				get
				{
					try
					{
						return fb.DataSource;
					}
					catch (ArgumentException)
					{
						return null;
					}
				}
				set
				{
					fb.DataSource = value;
				}
			}
			public string Database
			{
				get
				{
					try
					{
						return fb.Database;
					}
					catch (ArgumentException)
					{
						return null;
					}
				}
				set
				{
					fb.Database = value;
				}
			}
			public string Charset
			{
				get
				{
					try
					{
						return fb.Charset;
					}
					catch (ArgumentException)
					{
						return null;
					}
				}
				set
				{
					fb.Charset = value;
				}
			}

			public string UserID
			{
				get
				{
					try
					{
						return fb.UserID;
					}
					catch (ArgumentException)
					{
						return null;
					}
				}
				set
				{
					fb.UserID = value;
				}
			}

			public string Password
			{
				get
				{
					try
					{
						return fb.Password;
					}
					catch (ArgumentException)
					{
						return null;
					}
				}
				set
				{
					fb.Password = value;
				}
			}
		}
		public class MySqlConnectionBindingWrapper : ConnectionBindingWrapperBase
		{
			public MySqlConnectionBindingWrapper(MySqlConnectionStringBuilder mysql)
				: base(mysql)
			{
			}
			MySqlConnectionStringBuilder mysql { get { return (MySqlConnectionStringBuilder)DbConnectionStringBuilder; } }
			public override DbConnection GetDbConnection()
			{
				return new MySqlConnection(mysql.ConnectionString);
			}

			public string Server
			{
				get { return mysql.Server; }
				set { mysql.Server = value; }
			}
			/// <summary>
			/// Typed unsigned, so the binding must convert the editor's text into a uint before
			/// storing it.
			/// </summary>
			public uint Port
			{
				get { return mysql.Port; }
				set { mysql.Port = value; }
			}
			public string Database
			{
				get { return mysql.Database; }
				set { mysql.Database = value; }
			}
			public string UserID
			{
				get { return mysql.UserID; }
				set { mysql.UserID = value; }
			}

			public string Password
			{
				get { return mysql.Password; }
				set { mysql.Password = value; }
			}
		}
		public class OracleConnectionBindingWrapper : ConnectionBindingWrapperBase
		{
			public OracleConnectionBindingWrapper(OracleConnectionStringBuilder oracle)
				: base(oracle)
			{
			}
			OracleConnectionStringBuilder oracle { get { return (OracleConnectionStringBuilder)DbConnectionStringBuilder; } }
			public override DbConnection GetDbConnection()
			{
				return new OracleConnection(oracle.ConnectionString);
			}

			public string Server
			{
				get { return oracle.Server; }
				set { oracle.Server = value; }
			}
			/// <summary>
			/// Typed as a signed int, unlike the MySQL port, so the binding parses the editor's
			/// text as an int.
			/// </summary>
			public int Port
			{
				get { return oracle.Port; }
				set { oracle.Port = value; }
			}
			public string Sid
			{
				get { return oracle.Sid; }
				set { oracle.Sid = value; }
			}
			/// <summary>
			/// Spelled with a lowercase "d", which is the exact property name used by the "UserId"
			/// binding in ShowDialog.
			/// </summary>
			public string UserId
			{
				get { return oracle.UserId; }
				set { oracle.UserId = value; }
			}

			public string Password
			{
				get { return oracle.Password; }
				set { oracle.Password = value; }
			}
		}
	}
}
