/*
 * Wraps one serialized parameter definition (tParameterBase) of a data provider so an editing UI
 * can change it. Property setters write straight into that object and call uiAssemblyGen.SetDirty
 * only when the value really changes. For grid editing, the class builds DataTables: per-language
 * titles and hints, and a two-table DataSet of constant proposals with per-language display names.
 * It subscribes to their column events so each cell edit is copied back into the object's arrays,
 * and it unhooks the handlers of the previously built table of the same kind. The proposal mode is
 * derived from the type of Proposals.Item, and switching it replaces that item together with the
 * SQL command wrapper. The nested UItSQLCommand ties an SQL proposal command to the assembly's
 * connection and dirty flag, and works out which sibling parameters it may depend on without
 * forming a cycle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SOLRALOR.Q7.ReportWinformsBase;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using System.Data.Common;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Ionic.Zip;
using System.ComponentModel.Design;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Abstract base for the typed parameter wrappers; subclasses supply the parameter type and how
    /// a default value is stored, tested and cleared.
    /// </summary>
    abstract class UIDataProviderParameterBase
    {
        /// <summary>
        /// Owning data provider, used to reach the sibling parameters for duplicate-name checks,
        /// renames and dependency lists.
        /// </summary>
        protected UIDataProviderGen uiDataProviderGen;
        /// <summary>
        /// Taken from uiDataProviderGen.uiAssemblyBase by a cast; gives access to the controller,
        /// the dirty flag and the database connection.
        /// </summary>
        protected UIAssemblyGen uiAssemblyGen;
        /// <summary>
        /// The serialized definition all edits are written to; the wrapper keeps no copy of its
        /// own.
        /// </summary>
        internal tParameterBase tParameterBase;

        public abstract DataProviderParameterType ParameterType { get; }
        internal abstract bool HasDefaultValue { get; }
        internal abstract void ClearDefaultValue();
        internal abstract object GetDefaultValueAsObject();

        public UIDataProviderParameterBase(UIDataProviderGen uiDataProviderGen, tParameterBase tParameterBase)
        {
            this.uiDataProviderGen = uiDataProviderGen;
            this.uiAssemblyGen = (UIAssemblyGen)uiDataProviderGen.uiAssemblyBase;
            this.tParameterBase = tParameterBase;
            // Runs before ParameterProposalMode is read below, because that getter and the cast on
            // Proposals.Item read the definition.
            this.tParameterBase.AvoidNullReferences();

            // A definition loaded in SQL mode gets its command wrapper here;
            // ChangeParameterProposalMode creates it only when the mode is switched.
            if (ParameterProposalMode == ParameterProposalMode.SQL)
            {
                tParameterBaseProposalsSQL t = (tParameterBaseProposalsSQL)tParameterBase.Proposals.Item;
                UISQLCommand = new UItSQLCommand(this, t.Command);
            }
        }

        public string Name
        {
            get
            {
                return tParameterBase.Name;
            }
            set
            {
                // The pattern check runs even when the new name equals the old one.
                uiAssemblyGen.controller.VerifyNamingPattern(value, true);
                string oldName = this.Name;
                if (oldName != value)
                {
                    // Only the other parameters of the same data provider are compared, so
                    // renaming to the current name never trips this check.
                    if (uiDataProviderGen.EnumUIDataProviderParameter().Any(uidpp => uidpp != this && uidpp.Name == value))
                    {
                        throw new ArgumentException(uiAssemblyGen.controller.messages.MsgAddingDuplicateKeyNotAllowed);
                    }
                    this.tParameterBase.Name = value;
                    // Keeps references to this parameter under its old name pointing at it after
                    // the rename.
                    uiDataProviderGen.UpdateDependentParameterNames(oldName, value);
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        /// <summary>
        /// Nullable, IsUIVisible and ListBoxHeightFactor share one pattern: the value is written
        /// and the project marked dirty only on a real change, so assigning the current value
        /// leaves the dirty flag untouched.
        /// </summary>
        public bool Nullable
        {
            get
            {
                return tParameterBase.Nullable;
            }
            set
            {
                if (Nullable != value)
                {
                    this.tParameterBase.Nullable = value;
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        public bool IsUIVisible
        {
            get
            {
                return tParameterBase.IsUIVisible;
            }
            set
            {
                if (IsUIVisible != value)
                {
                    this.tParameterBase.IsUIVisible = value;
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        public double ListBoxHeightFactor
        {
            get
            {
                return tParameterBase.ListBoxHeightFactor;
            }
            set
            {
                if (ListBoxHeightFactor != value)
                {
                    this.tParameterBase.ListBoxHeightFactor = value;
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        /// <summary>
        /// The only titles table whose edits are accepted; tables built earlier are unhooked and
        /// rejected by the handler.
        /// </summary>
        ParameterTitlesAndHintsTable lastParameterTitlesAndHintsTable;
        /// <summary>
        /// Builds one row per configured language: columns 0 and 1 hold the language id (as the
        /// enum's string) and name and are read-only, column 2 holds the title and column 3 the
        /// hint. A language without a title or hint leaves DBNull in that cell.
        /// </summary>
        public ParameterTitlesAndHintsTable GetParameterTitlesAndHintsTable()
        {
            ParameterTitlesAndHintsTable dt = new ParameterTitlesAndHintsTable();
            dt.Columns.Add("LanguageID", typeof(string));
            dt.Columns.Add("LanguageName", typeof(string));
            dt.Columns.Add("Title", typeof(string));
            dt.Columns.Add("Hint", typeof(string));
            foreach (UIProjectConfigLanguage lang in ((IUIGeneral)uiAssemblyGen.controller).ProjectConfigLanguages)
            {
                DataRow dr = dt.NewRow();
                dr[0] = lang.LanguageId.ToString();
                dr[1] = lang.LanguageName;
                tTitle title = this.tParameterBase.Titles.FirstOrDefault(t => t.Language == lang.LanguageId);
                if (title != null)
                {
                    dr[2] = title.Text;
                }
                tTitle hint = this.tParameterBase.Hints.FirstOrDefault(h => h.Language == lang.LanguageId);
                if (hint != null)
                {
                    dr[3] = hint.Text;
                }
                dt.Rows.Add(dr);
            }
            // Rows start Unchanged; the event handler is attached only after filling, so filling
            // the table writes nothing back.
            dt.AcceptChanges();

            // Manage eventhandler, to trace the mainenance of the DataSet. We cannot use fine grained callbacks by Data...Event() functions of the Datatable instead.
            // For that, we need to know the DataRow and the DataColumn.
            if (lastParameterTitlesAndHintsTable != null)
            {
                lastParameterTitlesAndHintsTable.ColumnChanged -= ParameterTitlesAndHintsTable_ColumnChanged;
            }
            lastParameterTitlesAndHintsTable = dt;
            dt.ColumnChanged += ParameterTitlesAndHintsTable_ColumnChanged;

            return dt;
        }

        /// <summary>
        /// Writes one edited title or hint cell back into the definition. The language enum is
        /// parsed back from column 0, which holds LanguageId.ToString(). DBNull and empty both
        /// become an empty string.
        /// </summary>
        void ParameterTitlesAndHintsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (lastParameterTitlesAndHintsTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ParameterTitlesAndHintsTable");
            }
            if (e.Column.Ordinal < 2)
            {
                throw new InvalidOperationException("Cannot modify header columns");
            }

            // Fails if the LanguageID string no longer parses as a tLanguage value.
            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());

            string text;
            bool isEmpty = Convert.IsDBNull(e.Row[e.Column.Ordinal]);
            if (isEmpty)
            {
                text = string.Empty;
            }
            else
            {
                text = (string)e.Row[e.Column.Ordinal];
                if (string.IsNullOrEmpty(text))
                {
                    text = string.Empty;
                }
            }

            switch (e.Column.Ordinal)
            {
                // An empty title is kept as an entry with empty Text, while an empty hint (case 3)
                // removes the entry. For example, clearing a hint cell drops that language from
                // Hints, but clearing a title cell leaves a tTitle whose Text is "".
                case 2: // change title
                    {
                        tTitle title = this.tParameterBase.Titles.FirstOrDefault(t => t.Language == lang);
                        if (title != null)
                        {
                            title.Text = text;
                        }
                        else
                        {
                            // Titles and Hints are arrays, so a new entry means building a new
                            // array and assigning it.
                            List<tTitle> titles = this.tParameterBase.Titles.ToList();
                            titles.Add(new tTitle() { Language = lang, Text = text });
                            this.tParameterBase.Titles = titles.ToArray();
                        }
                        break;
                    }
                case 3: // change hint
                    {
                        tTitle hint = this.tParameterBase.Hints.FirstOrDefault(t => t.Language == lang);
                        if (hint != null)
                        {
                            if (!string.IsNullOrEmpty(text))
                            {
                                hint.Text = text;
                            }
                            else
                            {
                                this.tParameterBase.Hints = this.tParameterBase.Hints.Where(h => h != hint).ToArray();
                            }
                        }
                        else if (!string.IsNullOrEmpty(text))
                        {
                            List<tTitle> hints = this.tParameterBase.Hints.ToList();
                            hints.Add(new tTitle() { Language = lang, Text = text });
                            this.tParameterBase.Hints = hints.ToArray();
                        }
                        break;
                    }
            }
            uiAssemblyGen.SetDirty();
            // Marks the edited row Unchanged again, because the change has already been copied
            // into the definition.
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// No Proposals object means None; an Item of the constants type means Constants; any other
        /// Item is treated as SQL.
        /// </summary>
        public ParameterProposalMode ParameterProposalMode
        {
            get
            {
                if (tParameterBase.Proposals == null)
                {
                    return ParameterProposalMode.None;
                }
                else if (tParameterBase.Proposals.Item is tParameterBaseProposalsConstants)
                {
                    return ParameterProposalMode.Constants;
                }
                else
                {
                    return ParameterProposalMode.SQL;
                }
            }
        }

        /// <summary>
        /// AllowMultiSelect and AllowEnterOtherValue exclude each other. Setting either to true
        /// forces the other to false, and because only a true value triggers the cross-assignment,
        /// the two setters do not recurse. In None mode both read false and their setters do
        /// nothing.
        /// </summary>
        public bool AllowMultiSelect
        {
            get
            {
                if (ParameterProposalMode == ParameterProposalMode.None)
                {
                    return false;
                }
                else
                {
                    return tParameterBase.Proposals.AllowMultiSelect;
                }
            }
            set
            {
                if (ParameterProposalMode != ParameterProposalMode.None && AllowMultiSelect != value)
                {
                    tParameterBase.Proposals.AllowMultiSelect = value;
                    if (value)
                    {
                        // if AllowMultiSelect is set to true, disallow AllowEnterOtherValue
                        AllowEnterOtherValue = false;
                    }
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        public bool AllowEnterOtherValue
        {
            get
            {
                if (ParameterProposalMode == ParameterProposalMode.None)
                {
                    return false;
                }
                else
                {
                    return tParameterBase.Proposals.AllowEnterOtherValue;
                }
            }
            set
            {
                if (ParameterProposalMode != ParameterProposalMode.None && AllowEnterOtherValue != value)
                {
                    tParameterBase.Proposals.AllowEnterOtherValue = value;
                    if (value)
                    {
                        // if AllowEnterOtherValue is set to true, disallow AllowMultiSelect
                        AllowMultiSelect = false;
                    }
                    uiAssemblyGen.SetDirty();
                }
            }
        }

        /// <summary>
        /// Returns true if the mode is already newMode or was switched, and false if the user
        /// declined the confirmation. Existing definitions count only for Constants with at least
        /// one proposal, or for SQL whose command is neither blank nor the placeholder comment
        /// message. Only then is confirmCallback asked. For example, switching from an SQL proposal
        /// that still holds only the placeholder to Constants happens without a prompt.
        /// </summary>
        internal bool ChangeParameterProposalMode(ParameterProposalMode newMode)
        {
            if (ParameterProposalMode != newMode)
            {
                bool ok;
                bool hasDefinitions = false;
                switch (this.ParameterProposalMode)
                {
                    case ParameterProposalMode.Constants:
                        hasDefinitions = ((tParameterBaseProposalsConstants)tParameterBase.Proposals.Item).Proposal.Length != 0;
                        break;
                    case ParameterProposalMode.SQL:
                        tParameterBaseProposalsSQL t = (tParameterBaseProposalsSQL)tParameterBase.Proposals.Item;
                        hasDefinitions =
                            !string.IsNullOrWhiteSpace(t.Command.Value) &&
                            t.Command.Value != uiAssemblyGen.controller.messages.MsgParameterProposalSQLComment;
                        break;
                }
                if (hasDefinitions)
                {
                    uiAssemblyGen.controller.confirmCallback(uiAssemblyGen.controller.messages.MsgQContinueChangeParamProposalModeWithLoosingDefs, out ok);
                }
                else
                {
                    ok = true;
                }
                if (ok)
                {
                    switch (newMode)
                    {
                        case ParameterProposalMode.None:
                            this.tParameterBase.Proposals = null;
                            break;
                        case ParameterProposalMode.Constants:
                            // Switching between Constants and SQL keeps the existing Proposals
                            // object and replaces only its Item, so the AllowMultiSelect and
                            // AllowEnterOtherValue flags carry over; switching to None discards
                            // them.
                            if (this.tParameterBase.Proposals == null)
                            {
                                this.tParameterBase.Proposals = new tParameterBaseProposals();
                            }
                            tParameterBaseProposalsConstants ppconst = new tParameterBaseProposalsConstants();
                            ppconst.AvoidNullReferences();
                            this.tParameterBase.Proposals.Item = ppconst;
                            break;
                        case ParameterProposalMode.SQL:
                            if (this.tParameterBase.Proposals == null)
                            {
                                this.tParameterBase.Proposals = new tParameterBaseProposals();
                            }
                            tParameterBaseProposalsSQL ppsql = new tParameterBaseProposalsSQL();
                            ppsql.AvoidNullReferences();
                            // New SQL proposals start with the placeholder comment, which the
                            // definitions check above treats as empty.
                            ppsql.Command.Value = uiAssemblyGen.controller.messages.MsgParameterProposalSQLComment;
                            UISQLCommand = new UItSQLCommand(this, ppsql.Command);
                            this.tParameterBase.Proposals.Item = ppsql;
                            break;
                        default:
                            throw new ArgumentException("Unexpected ParameterProposalMode");
                    }
                    // Keeps UISQLCommand non-null only in SQL mode, and drops the cached constants
                    // table outside Constants mode.
                    if (newMode != ParameterProposalMode.SQL)
                    {
                        UISQLCommand = null;
                    }
                    if (newMode != ParameterProposalMode.Constants)
                    {
                        lastParameterProposalConstantsTable = null;
                    }

                    uiAssemblyGen.SetDirty();
                }
                return ok;
            }
            else
            {
                return true;
            }
        }

        public UItSQLCommand UISQLCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// The constants table built most recently; AddParameterProposalConstant appends to it and
        /// the event handlers accept edits only from it and its DisplayNamesTable.
        /// </summary>
        ParameterProposalConstantsTable lastParameterProposalConstantsTable;

        /// <summary>
        /// Adds a master row holding ParamValue and the proposal object itself (OrigObject), then
        /// one child row per configured language for the display name. The DontRecurse flag makes
        /// the column handlers ignore these programmatic writes, and the finally block clears it
        /// even if adding fails.
        /// </summary>
        DataRow AddRowToParameterProposalConstantsTable(ParameterProposalConstantsTable dt, tParameterBaseProposalsConstantsProposal proposal)
        {
            IUIGeneral controller = uiAssemblyGen.controller;
            DataTable dt1 = dt.DisplayNamesTable;
            parameterProposalConstantsTable_ColumnChange_DontRecurse = true;
            DataRow dr = null;
            try
            {
                dr = dt.NewRow();
                dr[1] = proposal.ParamValue;
                dr[2] = proposal;
                dt.Rows.Add(dr);
                foreach (UIProjectConfigLanguage lang in controller.ProjectConfigLanguages)
                {
                    DataRow dr1 = dt1.NewRow();
                    // dr[0] is the auto-increment Proposal_ID of the master row; copying it into
                    // each child row links the child through the DisplayNames relation.
                    dr1[0] = dr[0];
                    dr1[1] = lang.LanguageId.ToString();
                    dr1[2] = controller.GetLanguageNameById(lang.LanguageId);
                    tTitle title = proposal.DisplayNames.FirstOrDefault(t => t.Language == lang.LanguageId);
                    if (title != null)
                    {
                        dr1[3] = title.Text;
                    }
                    dt1.Rows.Add(dr1);
                }
            }
            finally
            {
                parameterProposalConstantsTable_ColumnChange_DontRecurse = false;
            }
            return dr;
        }

        /// <summary>
        /// Requires Constants mode, and a table already built by
        /// GetParameterProposalConstantsTable, because the new row goes into
        /// lastParameterProposalConstantsTable. The new proposal gets the enter-text placeholder as
        /// its display name for every configured language.
        /// </summary>
        internal DataRow AddParameterProposalConstant(string paramValue)
        {
            if (this.ParameterProposalMode != ParameterProposalMode.Constants)
            {
                throw new InvalidOperationException("ParameterProposalMode must be set to Constants");
            }
            IUIGeneral controller = uiAssemblyGen.controller;
            tParameterBaseProposalsConstantsProposal newProp = new tParameterBaseProposalsConstantsProposal()
            {
                ParamValue = paramValue,
                DisplayNames = controller.ProjectConfigLanguages.Select(lang => new tTitle()
                {
                    Language = lang.LanguageId,
                    Text = uiAssemblyGen.controller.messages.MsgEnterTextHere
                }).ToArray()
            };
            newProp.AvoidNullReferences();
            tParameterBaseProposalsConstants props = (tParameterBaseProposalsConstants)this.tParameterBase.Proposals.Item;
            List<tParameterBaseProposalsConstantsProposal> newProps = props.Proposal.ToList();
            newProps.Add(newProp);
            props.Proposal = newProps.ToArray();
            uiAssemblyGen.SetDirty();

            return AddRowToParameterProposalConstantsTable(lastParameterProposalConstantsTable, newProp);
        }

        /// <summary>
        /// Removes the proposal by reference from the definition and deletes its master row. The
        /// relation created in GetParameterProposalConstantsTable cascades the delete to the
        /// display-name rows by default.
        /// </summary>
        internal void RemoveRowFromParameterProposalConstantsTable(DataRow dr)
        {
            if (lastParameterProposalConstantsTable != dr.Table)
            {
                throw new ArgumentException("dr does not belong to the recent ParameterProposalConstantsTable");
            }
            tParameterBaseProposalsConstantsProposal proposal = (tParameterBaseProposalsConstantsProposal)dr["OrigObject"];
            tParameterBaseProposalsConstants props = (tParameterBaseProposalsConstants)this.tParameterBase.Proposals.Item;
            props.Proposal = props.Proposal.Where(p => p != proposal).ToArray();
            dr.Delete();
            // dr.Table is still set for a deleted row until it is accepted, so the DataSet is
            // reached through it before AcceptChanges removes the rows for good.
            dr.Table.DataSet.AcceptChanges();
            uiAssemblyGen.SetDirty();
        }

        /// <summary>
        /// Returns null outside Constants mode. Otherwise it builds a DataSet with a master table
        /// (Proposal_ID, ParamValue, OrigObject) and a child table (Proposal_ID, LanguageID,
        /// LanguageName, Text), fills them from the current proposals, moves all four event
        /// handlers from the previous table to this one, and accepts all rows.
        /// </summary>
        public ParameterProposalConstantsTable GetParameterProposalConstantsTable()
        {
            if (ParameterProposalMode != ParameterProposalMode.Constants)
            {
                return null;
            }
            DataSet ds = new DataSet();
            ParameterProposalConstantsTable dt = new ParameterProposalConstantsTable();
            ds.Tables.Add(dt);
            DataColumn dc_00 = dt.Columns.Add("Proposal_ID", typeof(int));
            dc_00.AllowDBNull = false;
            dc_00.AutoIncrement = true;
            dt.Columns.Add("ParamValue", typeof(string));
            dt.Columns.Add("OrigObject", typeof(object));
            DataTable dt1 = new DataTable();
            ds.Tables.Add(dt1);
            dt.DisplayNamesTable = dt1;
            DataColumn dc_10 = dt1.Columns.Add("Proposal_ID", typeof(int));
            dt1.Columns.Add("LanguageID", typeof(string));
            dt1.Columns.Add("LanguageName", typeof(string));
            dt1.Columns.Add("Text", typeof(string));
            // The child handler finds its proposal through this relation name via
            // GetParentRow("DisplayNames").
            ds.Relations.Add(new DataRelation("DisplayNames",dc_00, dc_10));
            foreach (tParameterBaseProposalsConstantsProposal proposal in ((tParameterBaseProposalsConstants)this.tParameterBase.Proposals.Item).Proposal)
            {
                AddRowToParameterProposalConstantsTable(dt, proposal);
            }

            if (lastParameterProposalConstantsTable != null)
            {
                lastParameterProposalConstantsTable.ColumnChanging -= ParameterProposalConstantsTable_ColumnChanging;
                lastParameterProposalConstantsTable.ColumnChanged -= ParameterProposalConstantsTable_ColumnChanged;
                lastParameterProposalConstantsTable.DisplayNamesTable.ColumnChanging -= ParameterProposalConstantsDisplayNamesTable_ColumnChanging;
                lastParameterProposalConstantsTable.DisplayNamesTable.ColumnChanged -= ParameterProposalConstantsDisplayNamesTable_ColumnChanged;
            }
            lastParameterProposalConstantsTable = dt;
            dt.ColumnChanging += ParameterProposalConstantsTable_ColumnChanging;
            dt.ColumnChanged += ParameterProposalConstantsTable_ColumnChanged;
            dt1.ColumnChanging += ParameterProposalConstantsDisplayNamesTable_ColumnChanging;
            dt1.ColumnChanged += ParameterProposalConstantsDisplayNamesTable_ColumnChanged;
            ds.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Set while rows are filled by code, so all four constants handlers return at once instead
        /// of writing the values back.
        /// </summary>
        bool parameterProposalConstantsTable_ColumnChange_DontRecurse = false;

        /// <summary>
        /// Only ParamValue (ordinal 1) may be edited in the master table; a DBNull or empty
        /// proposed value is turned into an empty string before it is stored.
        /// </summary>
        void ParameterProposalConstantsTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (parameterProposalConstantsTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if (lastParameterProposalConstantsTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated ParameterProposalConstantsTable");
            }
            if (e.Column.Ordinal != 1)
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            if (Convert.IsDBNull(e.ProposedValue) || string.IsNullOrEmpty((string)e.ProposedValue))
            {
                e.ProposedValue = string.Empty;
            }
        }

        void ParameterProposalConstantsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (parameterProposalConstantsTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if (lastParameterProposalConstantsTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ParameterProposalConstantsTable");
            }
            if (e.Column.Ordinal != 1)
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            string paramValue;
            if (Convert.IsDBNull(e.Row[1]))
            {
                paramValue = string.Empty;
            }
            else
            {
                paramValue = (string)e.Row[1];
                if (paramValue == null)
                {
                    paramValue = string.Empty;
                }
            }
            // Column 2 holds the proposal object itself, so the edit goes straight into the
            // definition without a lookup.
            tParameterBaseProposalsConstantsProposal proposal = (tParameterBaseProposalsConstantsProposal)e.Row[2];
            proposal.ParamValue = paramValue;
            uiAssemblyGen.SetDirty();
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Only Text (ordinal 3) may be edited among the display names; an empty proposed value is
        /// replaced with null.
        /// </summary>
        void ParameterProposalConstantsDisplayNamesTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (parameterProposalConstantsTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if (lastParameterProposalConstantsTable.DisplayNamesTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated DisplayNamesTable");
            }
            if (e.Column.Ordinal != 3)
            {
                throw new InvalidOperationException("Cannot modify this column");
            }
            if (Convert.IsDBNull(e.ProposedValue) || string.IsNullOrEmpty((string)e.ProposedValue))
            {
                e.ProposedValue = null;
            }
        }

        /// <summary>
        /// An empty or DBNull Text removes that language's display name from the proposal; any
        /// other text updates the existing entry or appends a new one. For example, clearing one
        /// language's cell leaves the proposal with one display name fewer than there are
        /// languages.
        /// </summary>
        void ParameterProposalConstantsDisplayNamesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (parameterProposalConstantsTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if (lastParameterProposalConstantsTable.DisplayNamesTable != sender)
            {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated DisplayNamesTable");
            }
            string text;
            bool isEmpty = Convert.IsDBNull(e.Row["Text"]);
            if (isEmpty)
            {
                text = null;
            }
            else
            {
                text = (string)e.Row["Text"];
                if (string.IsNullOrEmpty(text))
                {
                    text = null;
                }
            }

            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());

            tParameterBaseProposalsConstantsProposal proposal = (tParameterBaseProposalsConstantsProposal)e.Row.GetParentRow("DisplayNames")[2];
            if (text != null)
            {
                tTitle title = proposal.DisplayNames.FirstOrDefault(dn => dn.Language == lang);
                if (title == null)
                {
                    title = new tTitle() { Language = lang, Text = text };
                    List<tTitle> titles = proposal.DisplayNames.ToList();
                    titles.Add(title);
                    proposal.DisplayNames = titles.ToArray();
                }
                else
                {
                    title.Text = text;
                }
            }
            else
            {
                proposal.DisplayNames = proposal.DisplayNames.Where(dn => dn.Language != lang).ToArray();
            }
            uiAssemblyGen.SetDirty();
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// SQL command wrapper for an SQL-mode parameter; dirty marking and database connections
        /// are routed to the owning assembly.
        /// </summary>
        public class UItSQLCommand : UItSQLCommandBase
        {
            private UIDataProviderParameterBase uiDataProviderParameterBase;

            public UItSQLCommand(UIDataProviderParameterBase uiDataProviderParameterBase,
                tParameterBaseProposalsSQLCommand tSQLCommand)
                : base(tSQLCommand)
            {
                this.uiDataProviderParameterBase = uiDataProviderParameterBase;
            }

            private tParameterBaseProposalsSQLCommand tParameterBaseProposalsSQLCommand
            {
                get
                {
                    return (tParameterBaseProposalsSQLCommand)this.tSQLCommand;
                }
            }

            protected override void SetDirty()
            {
                uiDataProviderParameterBase.uiAssemblyGen.SetDirty();
            }

            internal override DbConnection GetDbConnection()
            {
                return uiDataProviderParameterBase.uiAssemblyGen.GetDbConnection();
            }

            internal UIDataProviderParameterBase UIDataProviderParameterBase
            {
                get
                {
                    return this.uiDataProviderParameterBase;
                }
            }

            /// <summary>
            /// May return null; callers below check for that.
            /// </summary>
            internal string[] GetDependsOnParameterNames()
            {
                return tParameterBaseProposalsSQLCommand.DependsOnParametersArray;
            }

            /// <summary>
            /// Lists the parameters this command may depend on, each mapped to whether it is
            /// selected now. Starting from this parameter, each pass excludes every SQL parameter
            /// whose dependency list meets the excluded set, until a pass adds nothing (at most
            /// Count passes). This keeps a selection from forming a cycle. Example: with this
            /// parameter A, B (SQL, depends on A), C (SQL, depends on B) and D, B and C are
            /// excluded and only D is offered.
            /// </summary>
            internal Dictionary<string, bool> GetDependsOnParameters()
            {
                List<UIDataProviderParameterBase> uidps = uiDataProviderParameterBase.uiDataProviderGen.EnumUIDataProviderParameter().ToList();
                HashSet<string> dont_offer = new HashSet<string>() { uiDataProviderParameterBase.Name };
                for (int i = 0; i < uidps.Count; i++)
                {
                    bool added = false;
                    foreach (UIDataProviderParameterBase uidp in uidps.Where(p => p.ParameterProposalMode == ParameterProposalMode.SQL && !dont_offer.Contains(p.Name)))
                    {
                        string[] depons = uidp.UISQLCommand.GetDependsOnParameterNames();
                        if (depons != null && depons.Intersect(dont_offer).Count() > 0)
                        {
                            dont_offer.Add(uidp.Name);
                            added = true;
                        }
                    }
                    if (!added)
                    {
                        break;
                    }
                }
                string[] depon_arr = tParameterBaseProposalsSQLCommand.DependsOnParametersArray;
                return uidps.Where(param => !dont_offer.Contains(param.Name)).ToDictionary(k => k.Name, e => depon_arr != null && depon_arr.Contains(e.Name));
            }

            /// <summary>
            /// Joins the selected names with commas in the dictionary's key order, or stores null
            /// when none is selected. For example, {A: true, B: false, C: true} gives "A,C". The
            /// project is marked dirty only when the stored string changes.
            /// </summary>
            internal void SetDependsOnParameters(Dictionary<string, bool> newSetting)
            {
                string depons = null;
                foreach (string k in newSetting.Keys.Where(k => newSetting[k]))
                {
                    if (depons == null)
                    {
                        depons = k;
                    }
                    else
                    {
                        depons += "," + k;
                    }
                }
                if (tParameterBaseProposalsSQLCommand.DependsOnParameters != depons)
                {
                    tParameterBaseProposalsSQLCommand.DependsOnParameters = depons;
                    SetDirty();
                }
            }
        }
    }
}
