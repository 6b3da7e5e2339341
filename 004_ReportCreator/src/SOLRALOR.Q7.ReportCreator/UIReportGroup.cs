/*
 * Wraps one ProjectConfigReportGroup for the editor. The constructor builds a wrapper for each
 * report in the group's Items, and the add and remove methods change Items and the wrapper list
 * together. Every change is reported to the ProjectController through SetDirty, which the report
 * wrappers also call. Group titles are edited through a DataTable whose ColumnChanged handler
 * writes changes back, taking them only from the most recently issued table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    /// <summary>
    /// Distinct DataTable type for the per-language group title grid.
    /// </summary>
    [DesignerCategory( "code" )]
    class ReportGroupTitlesTable : DataTable
    {
        public ReportGroupTitlesTable() { }
    }

    class UIReportGroup
    {
        /// <summary>
        /// Shared with the report wrappers, which reach it through their uiReportGroup field.
        /// </summary>
        protected internal ProjectController controller;
        protected internal ProjectConfigReportGroup projectConfigReportGroup;
        /// <summary>
        /// Holds the wrappers in the order of Items at construction; the add methods append to
        /// both.
        /// </summary>
        List<UIReportBase> uiReportBases;
        /// <summary>
        /// Only titles table whose edits are applied; replaced on each GetReportGroupTitlesTable
        /// call.
        /// </summary>
        ReportGroupTitlesTable lastReportGroupTitlesTable;

        /// <summary>
        /// Wraps each report entry; each wrapper's constructor looks up its data provider, so a
        /// report with an unknown provider id makes this constructor throw.
        /// </summary>
        internal UIReportGroup(ProjectController controller, ProjectConfigReportGroup projectConfigReportGroup)
        {
            this.controller = controller;
            this.projectConfigReportGroup = projectConfigReportGroup;

            uiReportBases = new List<UIReportBase>();
            foreach (tReportBase reportBase in projectConfigReportGroup.Items)
            {
                UIReportBase uiReportBase;
                if (reportBase is ProjectConfigReportGroupReportGrid)
                {
                    uiReportBase = new UIReportDataGrid(this, (ProjectConfigReportGroupReportGrid)reportBase);
                }
                else if (reportBase is ProjectConfigReportGroupReportPivotGrid)
                {
                    uiReportBase = new UIReportPivotGrid(this, (ProjectConfigReportGroupReportPivotGrid)reportBase);
                }
                else
                {
                    // Anything that is neither a grid nor a pivot grid is cast to the Repx type;
                    // the cast throws an InvalidCastException for any other type.
                    uiReportBase = new UIReportRepx(this, (ProjectConfigReportGroupReportRepx)reportBase);
                }
                uiReportBases.Add(uiReportBase);
            }
        }

        internal virtual void SetDirty()
        {
            // Marks the whole project dirty in the controller; report wrappers call this after
            // every change.
            controller.SetDirty(true);
        }

        public IList<UIReportBase> UIReports {
            get {
                // Returns the internal list itself, not a copy.
                return uiReportBases;
            }
        }

        public string Comment {
            get {
                return this.projectConfigReportGroup.Comment;
            }
            set {
                // Blank or whitespace-only comments are stored as null, and the project is dirtied
                // only when the stored value changes.
                if (string.IsNullOrWhiteSpace(value)) {
                    value = null;
                }
                if (Comment != value) {
                    projectConfigReportGroup.Comment = value;
                    controller.SetDirty(true);
                }
            }
        }

        public string GetTitle() {
            return projectConfigReportGroup.GetTitle(controller.ProjectConfig);
        }

        /// <summary>
        /// Builds one row per project language with its id, display name and current group title,
        /// DBNull when none, and attaches the write-back handler only after filling.
        /// </summary>
        public ReportGroupTitlesTable GetReportGroupTitlesTable() {
            ReportGroupTitlesTable rtt = new ReportGroupTitlesTable();
            rtt.Columns.Add("LanguageID", typeof(string));
            rtt.Columns.Add("LanguageName", typeof(string));
            rtt.Columns.Add("Title", typeof(string));

            foreach (UIProjectConfigLanguage lang in ((IUIGeneral)controller).ProjectConfigLanguages) {
                DataRow dr = rtt.NewRow();
                dr[0] = lang.LanguageId.ToString();
                dr[1] = lang.LanguageName;
                tTitle tTitle = projectConfigReportGroup.Titles.FirstOrDefault<tTitle>(t => t.Language == lang.LanguageId);
                if (tTitle != null) {
                    dr[2] = tTitle.Text;
                }

                rtt.Rows.Add(dr);
            }
            rtt.AcceptChanges();

            // unregister and forget last table (don't care about untracked changes, if any)
            if (lastReportGroupTitlesTable != null) {
                lastReportGroupTitlesTable.ColumnChanged -= ReportGroupTitlesTable_ColumnChanged;
            }

            // register and remember new table
            lastReportGroupTitlesTable = rtt;
            rtt.ColumnChanged += ReportGroupTitlesTable_ColumnChanged;
            return rtt;
        }

        /// <summary>
        /// Copies an edited group title back into projectConfigReportGroup.Titles. Only column 2
        /// may change; a cleared cell stores an empty string rather than removing the title.
        /// </summary>
        private void ReportGroupTitlesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            if (lastReportGroupTitlesTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ReportGroupTitlesTable");
            }
            if (e.Column.Ordinal != 2) {
                throw new InvalidOperationException("Cannot modify header columns");
            }
            // LanguageID holds the enum name written when the table was built.
            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());
            string title;
            if (Convert.IsDBNull(e.Row[e.Column.Ordinal])) {
                title = String.Empty;
            } else {
                title = (string)e.Row[e.Column.Ordinal];
                if (string.IsNullOrEmpty(title)) {
                    title = String.Empty;
                }
            }

            // Updates the existing title for the language, or appends a new one.
            tTitle tTitle = projectConfigReportGroup.Titles.FirstOrDefault<tTitle>(t => t.Language == lang);
            if (tTitle != null) {
                tTitle.Text = title;
            } else {
                var list = projectConfigReportGroup.Titles.ToList();
                list.Add(new tTitle() { Language = lang, Text = title });
                projectConfigReportGroup.Titles = list.ToArray();
            }
            this.SetDirty();
            // Returns the row to Unchanged once its value is stored.
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Creates a grid entry with a new GUID id, the given provider, titleDefault as the title
        /// for every configured language, and parameter saving on. dataProviderId must match one
        /// provider reference, or the wrapper constructor throws after the entry is already in
        /// Items.
        /// </summary>
        internal UIReportDataGrid AddNewReportDataGrid(Guid dataProviderId, string titleDefault) {
            var newGrid = new ProjectConfigReportGroupReportGrid() {
                Id = Project.GuidToString4Xml(System.Guid.NewGuid()),
                DataProviderId = Project.GuidToString4Xml(dataProviderId),
                Titles = this.controller.ProjectConfig.Languages.Select<ProjectConfigLanguage, tTitle>(lang => new tTitle() { Language = lang.Id, Text = titleDefault }).ToArray(),
                SaveParameterValues = true
            };
            newGrid.AvoidNullReferences();

            var newReportGroupReports = projectConfigReportGroup.Items.ToList();
            newReportGroupReports.Add(newGrid);

            // Items is an array, so it is rebuilt with the new entry at the end.
            projectConfigReportGroup.Items = newReportGroupReports.ToArray();
            this.SetDirty();

            var uiReportDataGrid = new UIReportDataGrid(this, newGrid);
            this.uiReportBases.Add(uiReportDataGrid);
            return uiReportDataGrid;
        }

        /// <summary>
        /// Same steps as AddNewReportDataGrid, for a pivot grid entry.
        /// </summary>
        internal UIReportPivotGrid AddNewReportPivotGrid(Guid dataProviderId, string titleDefault) {
            var newGrid = new ProjectConfigReportGroupReportPivotGrid() {
                Id = Project.GuidToString4Xml(System.Guid.NewGuid()),
                DataProviderId = Project.GuidToString4Xml(dataProviderId),
                Titles = this.controller.ProjectConfig.Languages.Select<ProjectConfigLanguage, tTitle>(lang => new tTitle() { Language = lang.Id, Text = titleDefault }).ToArray(),
                SaveParameterValues = true
            };
            newGrid.AvoidNullReferences();

            var newReportGroupReports = projectConfigReportGroup.Items.ToList();
            newReportGroupReports.Add(newGrid);

            projectConfigReportGroup.Items = newReportGroupReports.ToArray();
            this.SetDirty();

            var uiReportPivotGrid = new UIReportPivotGrid(this, newGrid);
            this.uiReportBases.Add(uiReportPivotGrid);
            return uiReportPivotGrid;
        }

        /// <summary>
        /// Same steps as AddNewReportDataGrid, for a Repx entry.
        /// </summary>
        internal UIReportRepx AddNewReportRepx(Guid dataProviderId, string titleDefault) {
            var newRepx = new ProjectConfigReportGroupReportRepx() {
                Id = Project.GuidToString4Xml(System.Guid.NewGuid()),
                DataProviderId = Project.GuidToString4Xml(dataProviderId),
                Titles = this.controller.ProjectConfig.Languages.Select<ProjectConfigLanguage, tTitle>(lang => new tTitle() { Language = lang.Id, Text = titleDefault }).ToArray(),
                SaveParameterValues = true
            };
            newRepx.AvoidNullReferences();

            var newReportGroupReports = projectConfigReportGroup.Items.ToList();
            newReportGroupReports.Add(newRepx);

            projectConfigReportGroup.Items = newReportGroupReports.ToArray();
            this.SetDirty();

            var uiReportRepx = new UIReportRepx(this, newRepx);
            this.uiReportBases.Add(uiReportRepx);
            return uiReportRepx;
        }

        /// <summary>
        /// Runs the wrapper's RemoveAssociatedFiles hook, then drops the report from Items and from
        /// the wrapper list.
        /// </summary>
        internal void RemoveReport(UIReportBase uiReportBase) {
            uiReportBase.RemoveAssociatedFiles();

            List<tReportBase> reportbases = projectConfigReportGroup.Items.ToList();
            // Removal goes by the wrapped tReportBase object, the one the wrapper was built
            // around.
            reportbases.Remove(uiReportBase.tReportBase);
            projectConfigReportGroup.Items = reportbases.ToArray();

            this.uiReportBases.Remove(uiReportBase);
            // Dirtied even if the report was not found in either list.
            SetDirty();
        }
    }
}
