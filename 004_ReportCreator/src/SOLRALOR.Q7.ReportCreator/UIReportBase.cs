/*
 * Wraps one tReportBase configuration object for an editor UI. Property setters normalize their
 * input, write it to that object and mark the owning UIReportGroup dirty. Titles and configuration
 * entries are handed out as DataTable snapshots, and each table's ColumnChanged event copies edits
 * back; edits are accepted only from the table most recently issued of each kind. Configuration
 * rows find their entry again through a ConfigID taken from an ObjectIDGenerator, which returns
 * the same ID for the same object on every call. The two layout repository interfaces read, test
 * for, store and remove layout XML kept per key, usage hint and optional language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using SOLRALOR.Q7.ReportWinformsBase;

namespace SOLRALOR.Q7.ReportCreator {

    /// <summary>
    /// Distinct DataTable type for the per-language title grid that GetReportTitlesTable builds;
    /// the attribute keeps the designer from opening the file.
    /// </summary>
    [DesignerCategory( "code" )]
    class ReportTitlesTable : DataTable {
        public ReportTitlesTable() { }
    }

    /// <summary>
    /// Distinct DataTable type for the configuration entry grid that GetReportConfigDataTable
    /// builds.
    /// </summary>
    [DesignerCategory( "code" )]
    class ReportConfigDataTable : DataTable {
        public ReportConfigDataTable() { }
    }

    /// <summary>
    /// Base class for the report wrappers that UIReportGroup creates, one per report entry in its
    /// group.
    /// </summary>
    abstract class UIReportBase : ILayoutRepository, ILayoutRepositoryRead {
        /// <summary>
        /// Owning group, used for SetDirty and to reach the controller and the project
        /// configuration.
        /// </summary>
        protected internal UIReportGroup uiReportGroup;
        /// <summary>
        /// Underlying configuration object that every property and table edit reads and writes;
        /// RemoveReport also uses it to find the entry in the group's Items.
        /// </summary>
        protected internal tReportBase tReportBase;
        /// <summary>
        /// Cached provider reference, kept equal to the one whose Id is stored in
        /// tReportBase.DataProviderId by the DataProviderClassReference setter.
        /// </summary>
        UIDataProviderClassReference uiDataProviderClassReference;

        #region Table stuff and events
        /// <summary>
        /// Only titles table whose edits are applied; replaced on each GetReportTitlesTable call.
        /// </summary>
        ReportTitlesTable lastReportTitlesTable;

        ReportConfigDataTable lastReportConfigDataTable;
        /// <summary>
        /// Set while CopyReportConfigDataRow fills a new row, so that the ColumnChanged handler
        /// returns without acting.
        /// </summary>
        bool reportConfigDataTable_ColumnChange_DontRecurse;
        /// <summary>
        /// Assigns a long ID per configuration object by reference identity, so a copied entry gets
        /// its own ID even when all its values match the original's.
        /// </summary>
        ObjectIDGenerator configDataIDs;

        #endregion

        /// <summary>
        /// Resolves the data provider reference from the stored id string when the wrapper is
        /// created, so a report with an unparsable or unknown provider id cannot be wrapped.
        /// </summary>
        internal UIReportBase(UIReportGroup uiReportGroup, tReportBase tReportBase) {
            this.uiReportGroup = uiReportGroup;
            this.tReportBase = tReportBase;

            IUIGeneral controller = this.uiReportGroup.controller;

            // Guid.Parse throws a FormatException on a malformed id; Single then throws unless
            // exactly one provider reference has that Id.
            Guid dp_id = Guid.Parse(tReportBase.DataProviderId);
            uiDataProviderClassReference = controller.GetUIDataProviderClassReferences().Single( dp => dp.Id.Equals(dp_id) );

            configDataIDs = new ObjectIDGenerator();
        }

        public Guid Id {
            get {
                // Parsed anew on every read, so a malformed stored Id throws here rather than at
                // construction.
                return Guid.Parse(this.tReportBase.Id);
            }
        }

        public string Notes {
            get {
                return this.tReportBase.Notes;
            }
            set {
                // Empty or whitespace-only notes are stored as null, so setting "  " when Notes is
                // already null leaves the group clean.
                if (string.IsNullOrWhiteSpace(value)) {
                    value = null;
                }
                if (Notes != value) {
                    this.tReportBase.Notes = value;
                    this.uiReportGroup.SetDirty();
                }
            }
        }

        public UIDataProviderClassReference DataProviderClassReference {
            get {
                return uiDataProviderClassReference;
            }
            set {
                // Null is rejected because the Id of the new reference is written into tReportBase
                // on the next lines.
                if (value == null) {
                    throw new ArgumentNullException("DataProviderClassReference");
                }
                // The stored DataProviderId only changes, and the group is only dirtied, when a
                // different reference object is assigned.
                if (uiDataProviderClassReference != value) {
                    uiDataProviderClassReference = value;
                    tReportBase.DataProviderId = Project.GuidToString4Xml(uiDataProviderClassReference.Id);
                    this.uiReportGroup.SetDirty();
                }
            }
        }

        public string LimitAccessToUserRoles {
            get {
                return this.tReportBase.LimitAccessToUserRoles;
            }
            set {
                // Same normalization as Notes: blank input clears the stored value to null.
                if (string.IsNullOrWhiteSpace(value)) {
                    value = null;
                }
                if (this.tReportBase.LimitAccessToUserRoles != value) {
                    this.tReportBase.LimitAccessToUserRoles = value;
                    this.uiReportGroup.SetDirty();
                }
            }
        }

        public bool SaveParameterValues {
            get {
                return this.tReportBase.SaveParameterValues;
            }
            set {
                if (this.tReportBase.SaveParameterValues != value) {
                    this.tReportBase.SaveParameterValues = value;
                    this.uiReportGroup.SetDirty();
                }
            }
        }

        /// <summary>
        /// Hook that RemoveReport calls before dropping the report; the base version does nothing.
        /// </summary>
        internal virtual void RemoveAssociatedFiles() {
        }

        /// <summary>
        /// Title resolution is left to tReportBase, which gets the project configuration to choose
        /// among the languages.
        /// </summary>
        public string GetTitle() {
            return this.tReportBase.GetTitle(this.uiReportGroup.controller.ProjectConfig);
        }

        /// <summary>
        /// Looks up the first entry with an equal key and usage hint whose language matches; a null
        /// language matches only entries without a language. A null anyElement removes that entry,
        /// otherwise it is updated in place or a new entry is appended.
        /// </summary>
        void SetConfigurationElementByKey(string keyValue, string usageHint, tLanguage? language, string title, string extraInfo, XmlElement anyElement) {
            // Example: with language null, an entry whose LanguageSpecified is true never matches,
            // even if its key and usage hint are equal.
            var conf1 = this.tReportBase.Configuration.FirstOrDefault<tReportBaseConfiguration>(
                c => c.Key.Equals(keyValue) &&
                    c.UsageHint.Equals(usageHint) &&
                    (language.HasValue && c.LanguageSpecified && c.Language == language.Value || !language.HasValue && !c.LanguageSpecified)
                );
            if (anyElement == null) {
                // remove config element
                if (conf1 != null) {
                    // The array is rebuilt without the found entry; the group is dirtied only if
                    // something was found.
                    this.tReportBase.Configuration = this.tReportBase.Configuration.Where<tReportBaseConfiguration>(c => !(c == conf1)).ToArray();
                    this.uiReportGroup.SetDirty();
                }
            } else {
                // set element
                if (conf1 != null) {
                    // An existing entry keeps its key, usage hint and language; only title, extra
                    // info and XML are replaced.
                    conf1.Title = title;
                    conf1.ExtraInfo = extraInfo;
                    conf1.Any = anyElement;
                } else {
                    // Language is set only when one was given; otherwise LanguageSpecified keeps
                    // its default, so the new entry counts as language-independent.
                    conf1 = new tReportBaseConfiguration() { Key = keyValue, UsageHint = usageHint, Title = title, ExtraInfo = extraInfo, Any = anyElement };
                    if (language.HasValue) {
                        conf1.Language = language.Value;
                        conf1.LanguageSpecified = true;
                    }
                    // Configuration is an array, so the entry is appended by copying to a list and
                    // writing a new array back.
                    var configList = this.tReportBase.Configuration.ToList<tReportBaseConfiguration>();
                    configList.Add(conf1);
                    this.tReportBase.Configuration = configList.ToArray();
                }
                // Reached for both update and append, so storing identical values still marks the
                // group dirty.
                this.uiReportGroup.SetDirty();
            }
        }

        /// <summary>
        /// Builds one row per project language holding its id, display name and current title; the
        /// title cell stays DBNull when that language has no title yet. The ColumnChanged handler
        /// is attached only after the rows are filled, so filling the table writes nothing back.
        /// </summary>
        public ReportTitlesTable GetReportTitlesTable() {
            ReportTitlesTable rtt = new ReportTitlesTable();
            rtt.Columns.Add("LanguageID", typeof(string));
            rtt.Columns.Add("LanguageName", typeof(string));
            rtt.Columns.Add("Title", typeof(string));

            foreach (UIProjectConfigLanguage lang in ((IUIGeneral)this.uiReportGroup.controller).ProjectConfigLanguages) {
                DataRow dr = rtt.NewRow();
                dr[0] = lang.LanguageId.ToString();
                dr[1] = lang.LanguageName;
                tTitle tTitle = this.tReportBase.Titles.FirstOrDefault<tTitle>(t => t.Language == lang.LanguageId);
                if (tTitle != null) {
                    dr[2] = tTitle.Text;
                }

                rtt.Rows.Add(dr);
            }
            // Marks every filled row Unchanged, so the caller gets a table without pending
            // changes.
            rtt.AcceptChanges();

            // unregister and forget last table (don't care about untracked changes, if any)
            if (lastReportTitlesTable != null) {
                // Detaching the old table means later edits in it are no longer written to the
                // configuration.
                lastReportTitlesTable.ColumnChanged -= ReportTitlesTable_ColumnChanged;
            }

            // register and remember new table
            lastReportTitlesTable = rtt;
            rtt.ColumnChanged += ReportTitlesTable_ColumnChanged;
            return rtt;
        }

        /// <summary>
        /// Copies an edited title back into tReportBase.Titles. Only column 2 (Title) may change;
        /// the language comes from the row's LanguageID cell.
        /// </summary>
        void ReportTitlesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // Rejects events from any table other than the latest one.
            if (lastReportTitlesTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ReportTitlesTable");
            }
            if (e.Column.Ordinal != 2) {
                throw new InvalidOperationException("Cannot modify header columns");
            }

            // LanguageID holds the enum name written by ToString in GetReportTitlesTable, so
            // Enum.Parse turns it back into the tLanguage value.
            tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["LanguageID"].ToString());
            string title;
            // A cleared cell (DBNull) becomes an empty string, so the title entry is kept with
            // empty text rather than removed.
            if (Convert.IsDBNull(e.Row[e.Column.Ordinal])) {
                title = String.Empty;
            } else {
                title = (string)e.Row[e.Column.Ordinal];
                if (string.IsNullOrEmpty(title)) {
                    title = String.Empty;
                }
            }

            // Updates the existing title for the language, or appends a new one when the language
            // had none yet.
            tTitle tTitle = this.tReportBase.Titles.FirstOrDefault<tTitle>(t => t.Language == lang);
            if (tTitle != null) {
                tTitle.Text = title;
            } else {
                var list = this.tReportBase.Titles.ToList();
                list.Add(new tTitle() { Language = lang, Text = title });
                this.tReportBase.Titles = list.ToArray();
            }
            this.uiReportGroup.SetDirty();
            // Returns the row to Unchanged, since its value now lives in the configuration.
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Lists every configuration entry as ConfigID, UsageHint, Language (DBNull when none), Key
        /// and Title; extra info and XML are not shown. The handler is attached after filling, as
        /// with the titles table.
        /// </summary>
        public ReportConfigDataTable GetReportConfigDataTable() {
            ReportConfigDataTable rdt = new ReportConfigDataTable();

            rdt.Columns.Add("ConfigID", typeof(long));
            rdt.Columns.Add("UsageHint", typeof(string));
            rdt.Columns.Add("Language", typeof(string));
            rdt.Columns.Add("Key", typeof(string));
            rdt.Columns.Add("Title", typeof(string));

            // Row order follows the Configuration array.
            foreach (tReportBaseConfiguration conf in this.tReportBase.Configuration) {                DataRow dr = rdt.NewRow();
                bool firstTime;
                // GetId returns the ID already given to this object if it has one, so ConfigIDs
                // stay the same across repeated calls.
                dr[0] = this.configDataIDs.GetId(conf, out firstTime);
                dr[1] = conf.UsageHint;
                if (conf.LanguageSpecified) {
                    // Language is stored as the enum name so the handler can parse it back.
                    dr[2] = conf.Language.ToString();
                }
                dr[3] = conf.Key;
                dr[4] = conf.Title;

                rdt.Rows.Add(dr);
            }
            rdt.AcceptChanges();

            // unregister and forget last table (don't care about untracked changes, if any)
            if (lastReportConfigDataTable != null) {
                lastReportConfigDataTable.ColumnChanged -= ReportConfigDataTable_ColumnChanged;
            }

            // register and remember new table
            lastReportConfigDataTable = rdt;
            rdt.ColumnChanged += ReportConfigDataTable_ColumnChanged;
            return rdt;
        }

        /// <summary>
        /// Writes Language, Key and Title of an edited row back to its entry; all three are read
        /// from the row whichever cell changed. ConfigID and UsageHint may not be edited.
        /// </summary>
        void ReportConfigDataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
            // True only while CopyReportConfigDataRow adds a row.
            if (this.reportConfigDataTable_ColumnChange_DontRecurse) {
                return;
            }

            if (lastReportConfigDataTable != sender) {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ReportConfigDataTable");
            }
            // Columns 0 and 1 are ConfigID and UsageHint.
            if (e.Column.Ordinal < 2) {
                throw new InvalidOperationException("Cannot modify header columns");
            }

            bool firstTimeDummy;
            long configID = (long)e.Row["ConfigID"];
            tLanguage? lang;
            // An empty Language cell means the entry applies to no particular language.
            if (Convert.IsDBNull(e.Row["Language"])) {
                lang = null;
            } else {
                lang = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row["Language"].ToString());
            }
            string key;
            // Key falls back to an empty string, while Title below falls back to null: clearing
            // both cells stores Key "" and Title null.
            if (Convert.IsDBNull(e.Row["Key"])) {
                key = String.Empty;
            } else {
                key = (string)e.Row["Key"];
                if (string.IsNullOrEmpty(key)) {
                    key = String.Empty;
                }
            }

            string title;
            if (Convert.IsDBNull(e.Row["Title"])) {
                title = null;
            } else {
                title = (string)e.Row["Title"];
                if (string.IsNullOrEmpty(title)) {
                    title = null;
                }
            }

            // Finds the entry by comparing each entry's generator ID with the row's ConfigID;
            // Single throws if no entry, or more than one, has that ID.
            tReportBaseConfiguration c1 = this.tReportBase.Configuration.Single<tReportBaseConfiguration>(c => this.configDataIDs.GetId(c, out firstTimeDummy) == configID);

            // The assignment inside the condition sets LanguageSpecified to whether a language was
            // given; when it is cleared, Language keeps its old value but is no longer counted as
            // set.
            if (c1.LanguageSpecified = lang.HasValue) {
                c1.Language = lang.Value;
            }
            c1.Key = key;
            c1.Title = title;
            this.uiReportGroup.SetDirty();
            e.Row.AcceptChanges();
        }

        /// <summary>
        /// Deletes a row of the latest config table together with its configuration entry; rows
        /// from any other table are rejected.
        /// </summary>
        internal void RemoveRowFromReportConfigDataTable(DataRow dr) {
            bool firstTimeDummy;

            if (this.lastReportConfigDataTable != dr.Table) {
                throw new ArgumentException("dr does not belong to the recent ReportConfigDataTable");
            }
            // The ID is read before Delete because a deleted row's values can no longer be read.
            long configID = (long)dr["ConfigID"];
            this.tReportBase.Configuration = this.tReportBase.Configuration.Where<tReportBaseConfiguration>(c => !(this.configDataIDs.GetId(c, out firstTimeDummy) == configID)).ToArray();
            // Delete only marks an Unchanged row Deleted; the AcceptChanges call below removes it
            // from the table.
            dr.Delete();
            this.uiReportGroup.SetDirty();
            this.lastReportConfigDataTable.AcceptChanges();
        }

        /// <summary>
        /// Appends a copy of the entry behind a row of the latest config table, adds a matching row
        /// and returns that row.
        /// </summary>
        internal DataRow CopyReportConfigDataRow(DataRow drOrg) {
            bool firstTimeDummy;

            if (this.lastReportConfigDataTable != drOrg.Table) {
                throw new ArgumentException("dr does not belong to the recent ReportConfigDataTable");
            }
            long configID = (long)drOrg["ConfigID"];
            // Same lookup by generator ID as in the ColumnChanged handler.
            tReportBaseConfiguration conf = this.tReportBase.Configuration.Single<tReportBaseConfiguration>(c => this.configDataIDs.GetId(c, out firstTimeDummy) == configID);

            tReportBaseConfiguration conf2 = new tReportBaseConfiguration();
            conf2.Key = conf.Key;
            conf2.Any = conf.Any;
            conf2.Language = conf.Language;
            conf2.UsageHint = conf.UsageHint;
            conf2.Title = conf.Title;
            conf2.ExtraInfo = conf.ExtraInfo;
            // LanguageSpecified is copied as well, so the copy has the same language status as the
            // original.
            conf2.LanguageSpecified = conf.LanguageSpecified;

            var configList = this.tReportBase.Configuration.ToList<tReportBaseConfiguration>();
            configList.Add(conf2);
            this.tReportBase.Configuration = configList.ToArray();

            try {
                // Writing cells of the new row can reach the ColumnChanged handler, which would
                // throw for ConfigID and UsageHint; the flag makes it return early, and finally
                // clears the flag even if filling fails.
                this.reportConfigDataTable_ColumnChange_DontRecurse = true;
                DataRow dr = this.lastReportConfigDataTable.NewRow();
                // The copy is a new object, so it gets a new ConfigID, different from the original
                // row's.
                dr[0] = this.configDataIDs.GetId(conf2, out firstTimeDummy);
                dr[1] = conf2.UsageHint;
                if (conf2.LanguageSpecified) {
                    dr[2] = conf2.Language.ToString();
                }
                dr[3] = conf2.Key;
                dr[4] = conf2.Title;

                this.lastReportConfigDataTable.Rows.Add(dr);
            } finally {
                this.reportConfigDataTable_ColumnChange_DontRecurse = false;
            }
            this.uiReportGroup.SetDirty();
            this.lastReportConfigDataTable.AcceptChanges();
            // Rows.Add appends, so the new row is the last one in the table.
            return lastReportConfigDataTable.Rows[lastReportConfigDataTable.Rows.Count - 1];
        }

        #region ILayoutRepositoryRead Members

        /// <summary>
        /// Reads a stored layout through the project configuration and returns its language as the
        /// enum name, or null when the entry has no language.
        /// </summary>
        System.IO.Stream ILayoutRepositoryRead.GetLayoutByKey(string keyValue, string usageHint, out string language, out string title, out string extraInfo) {
            tLanguage? lang;
            var result = this.uiReportGroup.controller.ProjectConfig.GetConfigurationElementByKeyAsMemoryStream(this.tReportBase, keyValue, usageHint, out lang, out title, out extraInfo);
            if (lang.HasValue) {
                language = lang.Value.ToString();
                return result;
            } else {
                language = null;
                return result;
            }
        }

        /// <summary>
        /// Titles of this report's configuration entries for one usage hint, gathered by the
        /// project configuration.
        /// </summary>
        Dictionary<string, string> ILayoutRepositoryRead.GetLayoutTitlesByKeys(string usageHint) {
            return this.uiReportGroup.controller.ProjectConfig.GetReportBaseConfigTitlesByKeys(this.tReportBase, usageHint);
        }

        #endregion

        #region ILayoutRepository Members

        string ILayoutRepository.CurrentLanguage {
            get {
                // The first language in priority order, as its enum name; First throws if the
                // project configuration yields no languages.
                return this.uiReportGroup.controller.ProjectConfig.EnumLanguageIdsByPriority().First<tLanguage>().ToString();
            }
        }

        bool ILayoutRepository.IsLayoutPresent(string keyValue, string usageHint, string language) {
            // A null or empty language matches only entries without a language; other values must
            // be a tLanguage name, or Enum.Parse throws.
            if (string.IsNullOrEmpty(language)) {
                return this.tReportBase.Configuration.Any<tReportBaseConfiguration>(
                    c => c.Key.Equals(keyValue) &&
                        c.UsageHint.Equals(usageHint) &&
                        !c.LanguageSpecified
                    );
            } else {
                tLanguage lang = (tLanguage)Enum.Parse(typeof(tLanguage), language);
                return this.tReportBase.Configuration.Any<tReportBaseConfiguration>(
                    c => c.Key.Equals(keyValue) &&
                        c.UsageHint.Equals(usageHint) &&
                        c.LanguageSpecified &&
                        c.Language == lang
                    );
            }
        }

        /// <summary>
        /// Stores the root element of the XML in layoutData under key, usage hint and language; a
        /// null stream removes the matching entry instead.
        /// </summary>
        void ILayoutRepository.SetLayoutByKey(string keyValue, string usageHint, string language, string title, string extraInfo, System.IO.Stream layoutData) {
            XmlElement anyElement;
            if (layoutData != null) {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, loading the XML fetches no external resources such as DTDs or
                // entities.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(layoutData);
                anyElement = xmlDocument.DocumentElement;
            } else {
                anyElement = null;
            }

            tLanguage? lang;
            if (string.IsNullOrEmpty(language)) {
                lang = null;
            } else {
                // A non-empty language must be a tLanguage name, or Enum.Parse throws before
                // anything is changed.
                lang = (tLanguage)Enum.Parse(typeof(tLanguage), language);
            }

            this.SetConfigurationElementByKey(keyValue, usageHint, lang, title, extraInfo, anyElement);
        }

        #endregion
    }
}
