/*
 * Gives the user interface an editable DataTable of the report files attached to one report. It
 * keeps the report's configuration array of file references and the files on disk in step with
 * that table. Each call to GetReportFileReferencesTable builds a fresh table from the
 * configuration, hooks its column events and unhooks the previous table, so edits are accepted
 * only from the latest one. Column edits are validated in ColumnChanging and written back in
 * ColumnChanged. ColumnChanged finds the configuration entry by the row's original file name and
 * then accepts the row, so that name stays current. Methods that change rows themselves set a flag
 * that makes both handlers step aside.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace SOLRALOR.Q7.ReportCreator
{
    class UIReportRepx : UIReportBase
    {
        /// <summary>
        /// The only table whose edits are accepted. It is set by GetReportFileReferencesTable and
        /// cleared by RemoveAssociatedFiles, and AddReportFileReference needs it to be non-null.
        /// </summary>
        private ReportFileReferences lastReportFileReferencesTable = null;
        /// <summary>
        /// True while this class writes rows itself, so the column handlers neither validate nor
        /// copy values back into the configuration.
        /// </summary>
        bool reportFileReferencesTable_ColumnChange_DontRecurse = false;

        internal UIReportRepx(UIReportGroup uiReportGroup, ProjectConfigReportGroupReportRepx projectConfigReportGroupReportRepx) :
            base(uiReportGroup, projectConfigReportGroupReportRepx)
        { }
               
        private ProjectConfigReportGroupReportRepx projectConfigReportGroupReportRepx
        {
            get
            {
                return (ProjectConfigReportGroupReportRepx) tReportBase; 
            }
        }
        private tFileReference GetFileReferenceByFileName(string reportFileName)
        {
            // Matches case-insensitively. SingleOrDefault throws if two entries match, and no
            // match becomes an ArgumentException.
            var ret = projectConfigReportGroupReportRepx.Files.File.
                SingleOrDefault(f => f.FileName.Equals(reportFileName, StringComparison.InvariantCultureIgnoreCase));
            if (ret == null)
            {
                throw new ArgumentException("reportFileName " + reportFileName + " cannot be found");
            }
            return ret;
        }
        internal override void RemoveAssociatedFiles()
        {
            base.RemoveAssociatedFiles();
            // Deletes every physical file before emptying the array. The cached table is dropped,
            // so later edits from it are rejected as outdated.
            foreach (var f in projectConfigReportGroupReportRepx.Files.File)
            {
                File.Delete(this.uiReportGroup.controller.GetPhysicalReportFilePath(f));
            }
            projectConfigReportGroupReportRepx.Files.File = new tFileReference[] { };
            lastReportFileReferencesTable = null;
            this.uiReportGroup.SetDirty();
        }
        public ReportFileReferences GetReportFileReferencesTable()
        {
            var ret = new ReportFileReferences();
            // Column order is part of the contract: the handlers and the methods below address
            // columns by ordinal, with 0 for FileName and 4 for LastModified.
            ret.Columns.Add("FileName", typeof(string));
            ret.Columns.Add("Comment", typeof(string));
            ret.Columns.Add("Language", typeof(string));
            ret.Columns.Add("Enabled", typeof(bool));
            ret.Columns.Add("LastModified", typeof(DateTime));
            Project controller = uiReportGroup.controller;

            foreach (var fref in projectConfigReportGroupReportRepx.Files.File)
            {
                DataRow dr = ret.NewRow();
                dr[0] = fref.FileName;
                dr[1] = fref.Comment;
                // A language that is not specified shows as an empty cell rather than the enum's
                // default value.
                dr[2] = fref.LanguageSpecified ? fref.Language.ToString() : null;
                dr[3] = fref.Enabled;
                dr[4] = fref.LastModified;
                ret.Rows.Add(dr);
            }
            // Accepting here makes each row's Original version equal the loaded values, which the
            // handlers use to find the configuration entry by its old file name.
            ret.AcceptChanges();
            if (lastReportFileReferencesTable != null)
            {
                lastReportFileReferencesTable.ColumnChanging -= ReportFileReferencesTable_ColumnChanging;
                lastReportFileReferencesTable.ColumnChanged -= ReportFileReferencesTable_ColumnChanged;
            }
            lastReportFileReferencesTable = ret;
            ret.ColumnChanging += ReportFileReferencesTable_ColumnChanging;
            ret.ColumnChanged += ReportFileReferencesTable_ColumnChanged;
            return ret;
        }
        private void ReportFileReferencesTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (reportFileReferencesTable_ColumnChange_DontRecurse)
            {
                return;
            }

            // The reference check rejects any table other than the latest, including one handed
            // out before a later call rebuilt it.
            if (!object.ReferenceEquals(lastReportFileReferencesTable, sender))
            {
                throw new InvalidOperationException("Cannot process ColumnChanging event from outdated ReportFileReferencesTable");
            }
            // LastModified is maintained only by this class. Of the other columns, only FileName
            // is validated here.
            if (e.Column.Ordinal == 4)
            {
                throw new InvalidOperationException("Cannot modify LastModified timestamp");
            }
            
            if (e.Column.Ordinal == 0)
            {
                // Verify that the new name is OK to use as file name for report file references
                if (Convert.IsDBNull(e.ProposedValue) || string.IsNullOrWhiteSpace((string)e.ProposedValue))
                {
                    // A blank name is passed on as null to the pattern check.
                    e.ProposedValue = null;
                }
                uiReportGroup.controller.VerifyRepxFileNamePattern((string)e.ProposedValue);
                string old_filename = e.Row[0, DataRowVersion.Original].ToString();
                string new_filename = (string)e.ProposedValue;
                // The entry being renamed is excluded through its original name. A change only in
                // letter case, such as Sales.repx to sales.repx, is therefore allowed, while a
                // name used by any other entry is refused.
                if (projectConfigReportGroupReportRepx.Files.File.Any(
                    f => !f.FileName.Equals(old_filename, StringComparison.InvariantCultureIgnoreCase) && f.FileName.Equals(new_filename, StringComparison.InvariantCultureIgnoreCase)))
                {
                    throw new ArgumentException(uiReportGroup.controller.messages.MsgFileNamesMustBeUnique);
                }
            }
        }
        private void ReportFileReferencesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (reportFileReferencesTable_ColumnChange_DontRecurse)
            {
                return;
            }
            if (!object.ReferenceEquals(lastReportFileReferencesTable, sender))
            {
                throw new InvalidOperationException("Cannot process ColumnChanged event from outdated ReportFileReferencesTable");
            }
            if (e.Column.Ordinal == 4)
            {
                throw new InvalidOperationException("Cannot modify LastModified timestamp");
            }
            string cur_filename = e.Row["FileName"].ToString();
            string org_filename = e.Row["FileName", DataRowVersion.Original].ToString();

            // Looked up by the original name because, for a FileName edit, the current value is
            // already the new one; First throws if no entry matches.
            var fref = projectConfigReportGroupReportRepx.Files.File.First(f => f.FileName.Equals(org_filename, StringComparison.InvariantCultureIgnoreCase));
            switch (e.Column.Ordinal)
            {
                case 0:
                    fref.FileName = e.Row[0].ToString();
                    break;
                case 1:
                    if (Convert.IsDBNull(e.Row[1]) || e.Row[1] == null)
                    {
                        // A cleared comment is stored as an empty string, not null.
                        fref.Comment = string.Empty;
                    }
                    else
                    {
                        fref.Comment = e.Row[1].ToString();
                    }
                    break;
                case 2:
                    if (Convert.IsDBNull(e.Row[2]) || e.Row[2] == null)
                    {
                        fref.LanguageSpecified = false;
                    }
                    else
                    {
                        // The cell text must be a tLanguage member name or Enum.Parse throws. A
                        // cleared cell only resets LanguageSpecified and leaves the old Language
                        // value in place.
                        fref.Language = (tLanguage)Enum.Parse(typeof(tLanguage), e.Row[2].ToString());
                        fref.LanguageSpecified = true;
                    }
                    break;
                case 3:
                    fref.Enabled = Convert.ToBoolean(e.Row[3]);
                    break;
            }
            uiReportGroup.SetDirty();
            // Accepting the row makes the new values its Original version, so the next edit on
            // this row finds the renamed entry.
            e.Row.AcceptChanges();
        }
        internal DataRow AddReportFileReference(string fileName, DataRow asCopyOf)
        {
            // Applies the same checks as a rename: the name pattern, then case-insensitive
            // uniqueness across all entries.
            uiReportGroup.controller.VerifyRepxFileNamePattern(fileName);

            if (projectConfigReportGroupReportRepx.Files.File.Any(
                    f => f.FileName.Equals(fileName, StringComparison.InvariantCultureIgnoreCase)))
            {
                throw new ArgumentException(uiReportGroup.controller.messages.MsgFileNamesMustBeUnique);
            }
            tFileReference newFref = new tFileReference()
            { 
                FileName = fileName,
                Id = Project.GuidToString4Xml(Guid.NewGuid()),
                LanguageSpecified = false,
                Enabled = true,
                LastModified = DateTime.Now
            };
            // When copying, the metadata comes from the source row, including LastModified, so a
            // copy keeps the source's timestamp instead of the current time.
            if (asCopyOf != null)
            {
                object v = asCopyOf["Comment"];
                if (v != null && !Convert.IsDBNull(v))
                {
                    newFref.Comment = v.ToString();
                }
                v = asCopyOf["Language"];
                if (v != null && !Convert.IsDBNull(v))
                {
                    newFref.Language = (tLanguage)Enum.Parse(typeof(tLanguage), v.ToString());
                    newFref.LanguageSpecified = true;
                }
                v = asCopyOf["Enabled"];
                if (v != null && !Convert.IsDBNull(v))
                {
                    newFref.Enabled = Convert.ToBoolean(v);
                }
                v = asCopyOf["LastModified"];
                if (v != null && !Convert.IsDBNull(v))
                {
                    newFref.LastModified = Convert.ToDateTime(v);
                }
            }
            List<tFileReference> lfrefs = projectConfigReportGroupReportRepx.Files.File.ToList();
            lfrefs.Add(newFref);
            this.projectConfigReportGroupReportRepx.Files.File = lfrefs.ToArray();
            // The flag keeps the handlers from validating or writing back the new row's cell
            // assignments, because its configuration entry is already complete.
            this.reportFileReferencesTable_ColumnChange_DontRecurse = true;
            DataRow retRow;
            try
            {
                retRow = lastReportFileReferencesTable.NewRow();
                retRow[0] = newFref.FileName;
                retRow[1] = newFref.Comment;
                retRow[2] = newFref.LanguageSpecified ? newFref.Language.ToString() : null;
                retRow[3] = newFref.Enabled;
                retRow[4] = newFref.LastModified;
                lastReportFileReferencesTable.Rows.Add(retRow);
            }
            finally
            {
                reportFileReferencesTable_ColumnChange_DontRecurse = false;
            }

            uiReportGroup.SetDirty();
            // Committing the added row makes its FileName available as the Original version for
            // later edits.
            retRow.Table.AcceptChanges();
            return retRow;
        }
        internal void RemoveRowFromReportFileReferencesTable(DataRow dr)
        {
            if (!object.ReferenceEquals(lastReportFileReferencesTable, dr.Table))
            {
                throw new ArgumentException("dr does not belong to the recent ReportFileReferencesTable");
            }
            // The entry is removed by reference, then its file is deleted. The row is then deleted
            // and committed, which takes it out of the row collection.
            var fref = GetFileReferenceByFileName((string)dr["FileName"]);

            projectConfigReportGroupReportRepx.Files.File = projectConfigReportGroupReportRepx.Files.File.Where(f => f != fref).ToArray();
            System.IO.File.Delete(this.uiReportGroup.controller.GetPhysicalReportFilePath(fref));
            dr.Delete();
            uiReportGroup.SetDirty();
            lastReportFileReferencesTable.AcceptChanges();
        }
        internal bool MoveReportFileReferencesUpDown(DataRow dr, bool moveUp)
        {
            DataRowCollection rows = dr.Table.Rows;
            int oldIndex = rows.IndexOf(dr);
            // The row index must equal the entry's array index, because both lists are changed at
            // that index. Nothing moves for the first row upward or the last row downward.
            if (oldIndex < 0 || (oldIndex == 0 && moveUp) || (oldIndex == rows.Count - 1 && !moveUp))
            {
                return false;
            }
            reportFileReferencesTable_ColumnChange_DontRecurse = true;
            try
            {
                var fref = GetFileReferenceByFileName((string)dr["FileName"]);
                var lfrefs = projectConfigReportGroupReportRepx.Files.File.ToList();

                // A fresh row receives the values before the original is removed. Afterwards dr is
                // no longer in the table, and the moved entry is the new row at the target index.
                var newRow = dr.Table.NewRow();
                for (int c = 0; c < dr.ItemArray.Length; c++)
                {
                    newRow[c] = dr[c];
                }

                rows.RemoveAt(oldIndex);
                lfrefs.RemoveAt(oldIndex);
                if (moveUp)
                {
                    oldIndex--;
                }
                else
                {
                    oldIndex++;
                }
                // Example: with rows A, B, C and B moved down, B is removed at 1, leaving A, C,
                // and its copy is inserted at 2, giving A, C, B. The array follows the same steps.
                rows.InsertAt(newRow, oldIndex);
                lfrefs.Insert(oldIndex, fref);

                projectConfigReportGroupReportRepx.Files.File = lfrefs.ToArray();
            }
            finally
            {
                reportFileReferencesTable_ColumnChange_DontRecurse = false;
            }
            uiReportGroup.SetDirty();
            dr.Table.AcceptChanges();
            return true;
        }
        internal FileStream CreateRepxFileStreamForSaving(string reportFileName)
        {
            var fref = GetFileReferenceByFileName(reportFileName);
            // FileMode.Create creates or truncates the file, and the caller must dispose the
            // returned stream. LastModified is stamped when the stream is opened, not when writing
            // finishes.
            var ret = new FileStream(this.uiReportGroup.controller.GetPhysicalReportFilePath(fref), FileMode.Create, FileAccess.Write);
            fref.LastModified = DateTime.Now;
            uiReportGroup.SetDirty();
            return ret;
        }
        internal FileStream GetRepxFileStream(string reportFileName, bool allowCreate)
        {
            var fref = GetFileReferenceByFileName(reportFileName);

            // CopyReportFileReference treats a null result as an original that has no file on
            // disk.
            return uiReportGroup.controller.GetReportFileStream(fref, allowCreate, false);
        }
        internal DataRow CopyReportFileReference(DataRow dr)
        {
            string new_filename;
            string orgName = (string)dr["FileName"];
            int ix = -1;
            // Tries names until none matches an existing entry case-insensitively. For Sales.repx
            // the first try is CopyOf_Sales.repx, then Copy_1_Of_Sales.repx, Copy_2_Of_Sales.repx
            // and so on.
            do
            {
                ix++;
                if (ix == 0)
                {
                    new_filename = "CopyOf_" + orgName;
                }
                else
                {
                    new_filename = "Copy_" + ix + "_Of_" + (string)dr["FileName"];
                }
                // Names longer than 50 characters keep their first 45 characters plus .repx, which
                // gives exactly 50.
                if (new_filename.Length > 50)
                {
                    // Shorten by removing last letters, but keeping .repx ending
                    new_filename = new_filename.Substring(0, 45) + ".repx";
                }
            } while (projectConfigReportGroupReportRepx.Files.File.Any(
                f => f.FileName.Equals(new_filename, StringComparison.InvariantCultureIgnoreCase)));
            // The reference is created first so GetRepxFileStream can resolve the new name. If the
            // original has no file, only the reference and its metadata are copied.
            DataRow newRefRow = AddReportFileReference(new_filename, dr);

            using (FileStream orgStrm = GetRepxFileStream(orgName, false))
            {
                if (orgStrm != null)
                {
                    using (FileStream newStrm = GetRepxFileStream(new_filename, true))
                    {
                        orgStrm.CopyTo(newStrm);
                    }
                }
            }
            uiReportGroup.SetDirty();
            newRefRow.Table.AcceptChanges();
            return newRefRow;
        }
    }
}
