/*
 * Holds the localized texts for the report WinForms layer. The constructor fills the inherited
 * message store with keyed entries, each with an English and a German text, and sets the fallback
 * languages. Callers read fixed texts through read-only properties that look up their own key with
 * the inherited string indexer. Texts that carry values go through methods that fetch a template
 * and fill its numbered placeholders with string.Format. The key strings in the constructor and in
 * the members must match exactly, because nothing but these literals ties an entry to the member
 * that reads it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace SOLRALOR.Q7.ReportWinformsBase
{
    /// <summary>
    /// The class reuses the base type's simple name in another namespace. Inside this namespace, an
    /// unqualified MessageContainer means this derived type, so the base and its nested Message
    /// type are always written fully qualified. ToolboxItem(true) offers the component in the
    /// designer toolbox. DesignerCategory("code") makes the IDE open the file as code instead of a
    /// design surface. Serializable marks only this class, so serializers that need the attribute
    /// on every type in the hierarchy also need it on the base.
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [DesignerCategory("code")]
    public class MessageContainer : SOLRALOR.Messages.MessageContainer
    {
        #region constructor

        /// <summary>
        /// The base constructor runs before this body, so the inherited store and the
        /// FallbackLanguages property exist when AddMessage is called below. DebuggerNonUserCode
        /// lets the debugger step over this long table.
        /// </summary>
        [DebuggerNonUserCode]
        public MessageContainer():base()
        {
            // English is listed first and the enum's default value second; default(...) of an enum
            // is the member equal to zero, or plain zero if no member has that value. Every entry
            // added below carries an English text, so English as a fallback has a text for each
            // key registered here.
            FallbackLanguages = new SOLRALOR.Messages.Language_ISO639_1[] { SOLRALOR.Messages.Language_ISO639_1.en, default(SOLRALOR.Messages.Language_ISO639_1) };
            // One variable is reused for each entry in the region. After AddMessage has taken an
            // entry, the next assignment replaces the reference without touching the registered
            // one. The brace pairs in each initializer are collection-initializer syntax, so each
            // pair turns into an Add(language, text) call on the new Message, here one for en and
            // one for de.
            SOLRALOR.Messages.MessageContainer.Message m;
            #region messages
            // This key string must equal the one read by the MsgShowHideFooterPanel property.
            // Renaming one side without the other breaks the link, and the compiler can't catch it
            // because both are plain string literals.
            m= new SOLRALOR.Messages.MessageContainer.Message("MsgShowHideFooterPanel")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show/Hide Footer Panel" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Zeige/verstecke Fusszeile" }
                                            };
            // Registers the entry with the inherited store. Every key in this constructor appears
            // only once, and what a second AddMessage with the same key does is up to the base
            // class, so keep keys unique when adding texts.
            this.AddMessage(m);
            // The menu-style texts that end in "..." are plain strings with no placeholders, so
            // they are returned as stored and never passed through string.Format.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgCustomizeCells")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Customize Cells..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Zellen anpassen..." }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgCustomizeTitle")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Customize Title..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Titel anpassen..." }
                                            };
            this.AddMessage(m);
            // Fixed label text. It is read only through the MsgMakeCustomizationPermanent
            // property, which returns it unformatted.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgMakeCustomizationPermanent")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Make Customization permanent" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Customisierung permanent machen" }
                                            };
            this.AddMessage(m);
            // This entry and the next one form the expand/collapse pair, each read through its own
            // property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgExpandAll")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Expand all" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Alles aufklappen" }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgCollapseAll")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Collapse all" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Alles zuklappen" }
                                            };
            this.AddMessage(m);
            // This template has one placeholder, so it has no property and is read only through
            // the MsgLanguageNeutral method. Any literal brace added to this or any other
            // formatted template must be doubled, or string.Format throws a FormatException.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgLanguageNeutral")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Language-neutral ({0})" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Sprachneutral ({0})" }
                                            };
            this.AddMessage(m);
            // Two placeholders, {0} and {1}, filled in order by the MsgForCurrentLanguage method.
            // For example, the arguments "de" and "Deutsch" give "For current language (de,
            // Deutsch)" in English.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgForCurrentLanguage")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "For current language ({0}, {1})" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Für aktuelle Sprache ({0}, {1})" }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgPrintExportView")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Print/Export View..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Ansicht drucken/exportieren..." }
                                            };
            this.AddMessage(m);
            // Fixed label text read through the MsgRefreshData property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgRefreshData")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Refresh Data" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Daten auffrischen" }
                                            };
            this.AddMessage(m);
            // Four placeholders, filled by the MsgErrorApplyingLayoutConfiguration method. For
            // example, ("Main", 2, 5, "IOException") gives "On applying the layout configuration
            // 'Main' (2/5) an error of type IOException occurred. ..." in English. The text ends
            // in a yes/no question, so it suits a confirm dialog.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgErrorApplyingLayoutConfiguration")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "On applying the layout configuration '{0}' ({1}/{2}) an error of type {3} occurred. Do you want to erase the layout data?" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Beim Anwenden der Layout-Konfiguration '{0}' ({1}/{2}) ist ein Fehler vom Typ {3} aufgetreten. Möchten Sie die Layoutdaten löschen?" }
                                            };
            this.AddMessage(m);
            // The four Show entries from here on (right, bottom, left, top) are separate keys with
            // separate properties, one per side.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgShowRight")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show right" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Rechts anzeigen" }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgShowBottom")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show bottom" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Unten anzeigen" }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgShowLeft")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show left" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Links anzeigen" }
                                            };
            this.AddMessage(m);
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgShowTop")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show top" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Oben anzeigen" }
                                            };
            this.AddMessage(m);
            // Fixed label text read through the MsgCustomizeChart property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgCustomizeChart")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Customize Chart..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Diagramm anpassen..." }
                                            };
            this.AddMessage(m);
            // This long prompt has no placeholders, so it is served by a plain property. Both
            // language versions tell the user that Yes copies the request text to the clipboard.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgAskForTrialExtension")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "If you need more time to evaluate this product, please send us an email message to info@vendor.example and ask for a trial extension. Click Yes to copy the request email text to the clipboard." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Wenn Sie mehr Zeit brauchen, um dieses Produkt zu bewerten, senden Sie uns bitte eine Nachricht per E-Mail an info@vendor.example und fragen Sie nach einer Trial-Verlängerung. Klicken Sie Ja, um den E-Mail-Text in die Zwischenablage zu kopieren." }
                                            };
            this.AddMessage(m);
            // Plain email subject line with no placeholders, read through the
            // MsgEmailSubjectLicenseActivationRequest property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgEmailSubjectLicenseActivationRequest")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Calmetro 7 license activation request" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Calmetro 7 Lizenzaktivierungsanfrage" }
                                            };
            this.AddMessage(m);
            // Two placeholders in a verbatim string: {0} is the license code and {1} is the
            // request code, supplied in that order by the MsgEmailBodyActivationRequest method.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgEmailBodyActivationRequest")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, @"Hello!\r\n\r\nPlease send me the activation key file for the Calmetro product.\r\n\r\nLicense Code:{0}\r\n\r\nRequest Code:\r\n\r\n{1}\r\n\r\nKind regards"},
                                                {SOLRALOR.Messages.Language_ISO639_1.de, @"Hallo!\r\n\r\nBitte senden Sie mir die Aktivierungskey-Datei für das Calmetro Produkt.\r\n\r\nLizenzcode:{0}\r\n\r\nAnfragecode:\r\n\r\n{1}\r\n\r\nMit freundlichen Grüßen" }
                                            };
            this.AddMessage(m);
            // Plain email subject line for the trial request, read through a property and paired
            // with the body template that follows.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgEmailSubjectTrialExtensionRequest")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Calmetro 7 trial period extension request" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Calmetro 7 Trial-Period-Verlängerungsanfrage" }
                                            };
            this.AddMessage(m);
            // One placeholder, {0}, for the request code, filled by the
            // MsgEmailBodyTrialExtensionRequest method. The trailing comma after the last
            // initializer element is legal C# and adds nothing.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgEmailBodyTrialExtensionRequest")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, @"Hello!\r\n\r\nI need more time to evaluate the Calmetro product. Please send me a trial period extension key!\r\n\r\nRequest Code:\r\n\r\n{0}\r\n\r\nMy name and address: PLEASE ADD HERE\r\n\r\nKind regards"},
                                                {SOLRALOR.Messages.Language_ISO639_1.de, @"Hallo!\r\n\r\nIch brauche mehr Zeit, um das Calmetro Produkt zu bewerten. Bitte senden Sie mir einen Key für die Trial-Period-Verlängerung!\r\n\r\nAnfragecode:\r\n\r\n{0}\r\n\r\nMein Name und Adresse: BITTE HIER EINFÜGEN\r\n\r\nMit freundlichen Grüßen"},
                                            };
            this.AddMessage(m);
            // Yes/no question text with no placeholders, read through the
            // MsgQEmailInClipboardStartClient property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgQEmailInClipboardStartClient")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "The request email has been copied to the clipboard. Click Yes to start your standard email client now." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Die Anfrage-E-Mail wurde in die Zwischenablage kopiert. Klicken Sie Ja, um jetzt Ihren Standard-E-Mail-Client zu starten" }
                                            };
            this.AddMessage(m);
            // Plain text with no placeholders, read through the
            // MsgPleasePasteEmailContentFromClipboard property.
            m = new SOLRALOR.Messages.MessageContainer.Message("MsgPleasePasteEmailContentFromClipboard")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "... Please paste the email content from the clipboard ..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "... Bitte fügen Sie den Inhalt der E-Mail aus der Zwischenablage ein..." }
                                            };
            this.AddMessage(m);
            #endregion
            // From here on, each Message is built and passed straight to AddMessage without the
            // shared variable. The effect is the same as in the region above.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgThisProgram")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "(this program)" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "(dieses Programm)" }
                                            });
            // This entry starts the four selection texts: select all, deselect all, toggle
            // selection and show only selected.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgSelectAll")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Select All" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Alle wählen" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgDeselectAll")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Deselect All" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Alle abwählen" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgToggleSelection")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Toggle Selection" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Auswahl umkehren" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgShowOnlySelected")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Show only selected" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Nur gewählte anzeigen" }
                                            });
            // This entry starts five export target names (PDF, Excel 2007, CSV, text file, text to
            // clipboard), each read through its own property.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgPDFFile")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "PDF File" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "PDF Dokument" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgExcel2007File")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Excel 2007 File" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Excel 2007 Dokument" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgCSVFile")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "CSV File" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "CSV Dokument" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgTextFile")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Text File" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Text Dokument" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgTextToClipboard")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Text to Clipboard" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Text in Zwischenablage" }
                                            });
            // The Word entries from here on are short single terms for buttons and states, each
            // with a matching property.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordYes")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Yes" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Ja" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordNo")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "No" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Nein" }
                                            });
            // The German text equals the English one here, but it is still given as its own de
            // entry, like in WordInformation and WordExport.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordNeutral")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Neutral" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Neutral" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordError")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Error" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Fehler" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordInformation")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Information" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Information" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordHidden")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Hidden" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Versteckt" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordChart")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Chart" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Diagramm" }
                                            });
            // WordPresent and the next entry are a present/not-present pair for state display.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordPresent")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "present" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "vorhanden" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordNotPresent")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "not present" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "nicht vorhanden" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordExport")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Export" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Export" }
                                            });
            // This entry starts the licensing texts: expired trial, no valid license, license
            // labels, request actions, and then close and cancel.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgTrialExpired")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "The trial period has expired" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Die Testphase ist abgelaufen" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgNoValidLicense")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "No valid license found" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Keine gültige Lizenz gefunden" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordLicense")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "License" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Lizenz" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordLicenseCode")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "License code" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Lizenzcode" }
                                            });
            // Both request labels end in "...", matching the other texts in this table that are
            // followed by more user input.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgRequestActivation")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Request activation..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Aktivierung anfordern..." }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgRequestTrialExtension")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Request trial extension..." },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Trial-Verlängerung anfordern..." }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordClose")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Close" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Schließen" }
                                            });
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("WordCancel")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Cancel" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Abbrechen" }
                                            });
            // One placeholder, {0}, for the number of days, filled by the MsgDaysRemaining method.
            // For example, 3 gives "3 day(s) remaining" in English and "3 Tag(e) verbleiben" in
            // German.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgDaysRemaining")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "{0} day(s) remaining" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "{0} Tag(e) verbleiben" }
                                            });
            // One placeholder, {0}, for the record count, filled by the MsgLoadingData method.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgLoadingData")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Loading data... {0} record(s)" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Lade Daten... {0} Datensätze" }
                                            });
            // This is the last entry registered. Its single placeholder is filled by the
            // MsgLicensedTo method.
            this.AddMessage(new SOLRALOR.Messages.MessageContainer.Message("MsgLicensedTo")
                                            {
                                                {SOLRALOR.Messages.Language_ISO639_1.en, "Licensed to: {0}" },
                                                {SOLRALOR.Messages.Language_ISO639_1.de, "Lizenziert für: {0}" }
                                            });
        }

        #endregion

        #region Messages

        #region public get properties

        /// <summary>
        /// Every property in this region has the same shape: it returns the inherited indexer's
        /// result for its own key on every get, with no caching, so the text follows whatever
        /// language the indexer selects at that moment. Browsable(false) keeps these values out of
        /// the designer's property grid, because they are runtime lookups and not settings.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowHideFooterPanel { get { return this["MsgShowHideFooterPanel"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgCustomizeCells { get { return this["MsgCustomizeCells"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgCustomizeTitle { get { return this["MsgCustomizeTitle"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgMakeCustomizationPermanent { get { return this["MsgMakeCustomizationPermanent"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgExpandAll { get { return this["MsgExpandAll"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgCollapseAll { get { return this["MsgCollapseAll"]; } }

        /// <summary>
        /// Returns the stored text as is. The "..." ending belongs to the text itself.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgPrintExportView { get { return this["MsgPrintExportView"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgRefreshData { get { return this["MsgRefreshData"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowRight { get { return this["MsgShowRight"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowBottom { get { return this["MsgShowBottom"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowLeft { get { return this["MsgShowLeft"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowTop { get { return this["MsgShowTop"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgCustomizeChart { get { return this["MsgCustomizeChart"]; } }

        /// <summary>
        /// Returns the long trial-extension prompt unformatted, since its stored text has no
        /// placeholders.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgAskForTrialExtension { get { return this["MsgAskForTrialExtension"]; } }       

        /// <summary>
        /// Subject lines have properties because they are fixed. The matching email bodies are
        /// methods because they take values.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgEmailSubjectLicenseActivationRequest{get{return this["MsgEmailSubjectLicenseActivationRequest"];}}

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgEmailSubjectTrialExtensionRequest{get{return this["MsgEmailSubjectTrialExtensionRequest"];}}

        /// <summary>
        /// Returns the question asked after the request text has been copied to the clipboard.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgQEmailInClipboardStartClient{get{return this["MsgQEmailInClipboardStartClient"];}}

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgPleasePasteEmailContentFromClipboard { get { return this["MsgPleasePasteEmailContentFromClipboard"]; } } 

        /// <summary>
        /// From here on, the properties read the entries that the constructor adds directly,
        /// without the shared variable.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgThisProgram { get { return this["MsgThisProgram"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgSelectAll { get { return this["MsgSelectAll"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgDeselectAll { get { return this["MsgDeselectAll"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgToggleSelection { get { return this["MsgToggleSelection"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgShowOnlySelected { get { return this["MsgShowOnlySelected"]; } }

        /// <summary>
        /// The export format names are read one property per format. Adding a format means adding
        /// both a constructor entry and a property with the same key.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgPDFFile { get { return this["MsgPDFFile"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgExcel2007File { get { return this["MsgExcel2007File"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgCSVFile { get { return this["MsgCSVFile"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgTextFile { get { return this["MsgTextFile"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgTextToClipboard { get { return this["MsgTextToClipboard"]; } }

        /// <summary>
        /// The Word properties return single terms such as button captions. None of them formats
        /// anything.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordYes { get { return this["WordYes"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordNo { get { return this["WordNo"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordNeutral { get { return this["WordNeutral"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordError { get { return this["WordError"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordInformation { get { return this["WordInformation"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordHidden { get { return this["WordHidden"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordChart { get { return this["WordChart"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordPresent { get { return this["WordPresent"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordNotPresent { get { return this["WordNotPresent"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordExport { get { return this["WordExport"]; } }

        /// <summary>
        /// This property and the next one return the licensing status texts, both without
        /// placeholders.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgTrialExpired { get { return this["MsgTrialExpired"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgNoValidLicense { get { return this["MsgNoValidLicense"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordLicense { get { return this["WordLicense"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordLicenseCode { get { return this["WordLicenseCode"]; } }

        /// <summary>
        /// Returns the activation request label. The trial-extension label follows in the next
        /// property.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgRequestActivation { get { return this["MsgRequestActivation"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string MsgRequestTrialExtension { get { return this["MsgRequestTrialExtension"]; } }

        /// <summary>
        /// WordClose and WordCancel are the last properties. Keys added in the constructor with
        /// placeholders have methods below instead.
        /// </summary>
        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordClose { get { return this["WordClose"]; } }

        [DebuggerNonUserCode]
        [Browsable(false)]
        public string WordCancel { get { return this["WordCancel"]; } }
        #endregion

        #region public methods
        /// <summary>
        /// Every method in this region fetches its template through the same indexer and passes it
        /// to string.Format with the current culture. The number of arguments each method takes
        /// matches the highest placeholder index in both language texts plus one; a template with a
        /// higher index throws a FormatException. A null argument is formatted as an empty string,
        /// so MsgLanguageNeutral(null) gives "Language-neutral ()" in English.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgLanguageNeutral(object formatParam0)
        {
            return string.Format(this["MsgLanguageNeutral"], formatParam0);
        }

        /// <summary>
        /// Both arguments are placed in order: formatParam0 becomes {0} and formatParam1 becomes
        /// {1} in whichever language text the indexer returns.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgForCurrentLanguage(object formatParam0, object formatParam1)
        {
            return string.Format(this["MsgForCurrentLanguage"], formatParam0, formatParam1);
        }

        /// <summary>
        /// Four arguments map to {0} through {3}. If a translation ever reorders the placeholders,
        /// the arguments still land by index, not by position in the sentence.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgErrorApplyingLayoutConfiguration(object formatParam0, object formatParam1, object formatParam2, object formatParam3)
        {
            return string.Format(this["MsgErrorApplyingLayoutConfiguration"], formatParam0, formatParam1, formatParam2, formatParam3);
        }

        /// <summary>
        /// formatParam0 fills the license-code slot and formatParam1 fills the request-code slot.
        /// Swapping them at a call site swaps the two values in the email body.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgEmailBodyActivationRequest(object formatParam0, object formatParam1)
        {
            return string.Format(this["MsgEmailBodyActivationRequest"], formatParam0, formatParam1);
        }

        /// <summary>
        /// One argument, the request code, fills {0} in the trial-extension body.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgEmailBodyTrialExtensionRequest(object formatParam0)
        {
            return string.Format(this["MsgEmailBodyTrialExtensionRequest"], formatParam0);
        }

        /// <summary>
        /// Numbers are formatted with the current culture: 1.5 gives "1.5 day(s) remaining" under
        /// an English culture and "1,5" under a German one. An integer count avoids the decimal
        /// separator.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgDaysRemaining(object formatParam0)
        {
            return string.Format(this["MsgDaysRemaining"], formatParam0);
        }

        /// <summary>
        /// formatParam0 is the record count shown while loading. It is culture-formatted in the
        /// same way as in MsgDaysRemaining.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgLoadingData(object formatParam0)
        {
            return string.Format(this["MsgLoadingData"], formatParam0);
        }

        /// <summary>
        /// formatParam0 is the licensee text placed after "Licensed to:". A null argument leaves an
        /// empty name after the colon.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgLicensedTo(object formatParam0)
        {
            return string.Format(this["MsgLicensedTo"], formatParam0);
        }
        #endregion

        #endregion
    }
}
