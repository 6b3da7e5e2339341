/*
 * Builds a catalogue of English and German user-interface texts for the report creator and gives
 * each entry its own typed accessor. The constructor first sets the fallback language list. It
 * then creates one keyed Message per text, adds the two translations and registers the message
 * with the base container through AddMessage. Afterwards, each parameterless property reads its
 * text back through the base indexer by the same key, and each method reads a template the same
 * way and fills its numbered placeholders with string.Format. Keys are plain string literals
 * written once in the constructor and again in the accessor, so the two places must be kept in
 * step by hand.
 */
namespace SOLRALOR.Q7.ReportCreator
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;

    /// <summary>
    /// Derives from a base container with the same simple name. Inside this namespace the
    /// unqualified name MessageContainer therefore means this subclass, and the base has to be
    /// written fully qualified. Serializable marks the type for runtime serialization.
    /// ToolboxItem(true) lets designers offer it as a toolbox component. DesignerCategory("code")
    /// makes Visual Studio open the source in code view rather than in the component designer. The
    /// class declares no fields, so every text lives in the state of the base container.
    /// </summary>
    [Serializable, ToolboxItem(true), DesignerCategory("code")]
    public class MessageContainer : SOLRALOR.Messages.MessageContainer
    {
        /// <summary>
        /// All the catalogue data is set here, in a fixed sequence: the fallback languages first,
        /// then each message in turn. DebuggerNonUserCode makes the debugger step over this
        /// constructor, so stepping into construction does not walk through every registration.
        /// Nothing here reads a file or a resource; the texts exist only as literals in this
        /// method.
        /// </summary>
        [DebuggerNonUserCode]
        public MessageContainer()
        {
            // English comes first in the fallback list and Afrikaans second. The list is assigned
            // before any message is registered. Every message below supplies only English and
            // German text, and none supplies Afrikaans.
            SOLRALOR.Messages.Language_ISO639_1[] fallbackLanguages = new SOLRALOR.Messages.Language_ISO639_1[] { SOLRALOR.Messages.Language_ISO639_1.English_eng, SOLRALOR.Messages.Language_ISO639_1.Afrikaans_afr };
            base.FallbackLanguages = fallbackLanguages;
            // A single local variable, Tmp1, is reused for every entry. Each block constructs a
            // new Message with its key, adds the English text, then the German text, and hands the
            // finished object to AddMessage. The next assignment points Tmp1 at a fresh object, so
            // this constructor never touches an already registered message again. This first entry
            // has no placeholder and is read back through the MsgProjectSettings property.
            SOLRALOR.Messages.MessageContainer.Message Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgProjectSettings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Project Settings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Projekt-Einstellungen");
            base.AddMessage(Tmp1);
            // This is the first template with a numbered placeholder. English and German carry
            // identical text. It is read through the MsgDataProvider(object) method, not a
            // property. For example, MsgDataProvider("Orders") yields "Data Provider 'Orders'" in
            // either language.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDataProvider");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Data Provider '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Provider '{0}'");
            base.AddMessage(Tmp1);
            // The key says Assembly while both texts speak of a data source. Callers must use the
            // key, through the MsgAssemblySettings(object) method, not the wording. The single {0}
            // sits inside quotes, so a name such as Sales comes out as "Data Source Settings
            // 'Sales'".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgAssemblySettings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Data Source Settings '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Source-Einstellungen '{0}'");
            base.AddMessage(Tmp1);
            // Report group settings title with one quoted placeholder, formatted by the
            // MsgReportGroupSettings(object) method. For example, the group name Finance gives
            // "Berichtsgruppen-Einstellungen 'Finance'" in German.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportGroupSettings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Report Group Settings '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Berichtsgruppen-Einstellungen '{0}'");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportGrid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Data Grid '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Datentabelle '{0}'");
            base.AddMessage(Tmp1);
            // Formatted by MsgReportPivotGrid(object). For example, the argument Q1 gives
            // "Kreuztabelle 'Q1'" in German.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportPivotGrid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Privot Grid '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kreuztabelle '{0}'");
            base.AddMessage(Tmp1);
            // Layout report title template; MsgReportRepx(object) fills the one placeholder with
            // the report name.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportRepx");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Layout Report '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Layout-Bericht '{0}'");
            base.AddMessage(Tmp1);
            // Plain title text without placeholders, read through the MsgNewProjectTitle property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNewProjectTitle");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "New project title");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Neuer Projekt-Titel");
            base.AddMessage(Tmp1);
            // Confirmation question shown before a deletion that also removes dependent connection
            // string values. It has no placeholder, so it needs no argument and is read through a
            // property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQConfirmCascadeDeleteConnectionStringValue");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "By removing this record, one or more corresponding connection string values will also be removed. Really delete?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Beim Entfernen dieses Eintrags werden ein oder mehrere korrespondierende Connection-String-Werte auch entfernt. Wirklich löschen?");
            base.AddMessage(Tmp1);
            // Generic row deletion question, with no placeholder; the later MsgReallyRemove
            // templates are the variants that name the item.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQConfirmDelete");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete the selected row?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wirklich die ausgewählte Zeile löschen?");
            base.AddMessage(Tmp1);
            // Confirmation question for deleting a language definition, worded for a yes/no
            // answer.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQConfirmDeleteLanguage");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete language definition and loose all related connection strings, texts and hint strings?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wirklich die Sprachdefinition löschen und alle betreffenden Connection Strings, Texte und Hinweis-Strings verlieren?");
            base.AddMessage(Tmp1);
            // Error sentence with no placeholder, read through the MsgUnableToQueryResultSetSchema
            // property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgUnableToQueryResultSetSchema");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Unable to query the schema of the result set.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Schema der Abfrageergebnisse konnte nicht ermittelt werden.");
            base.AddMessage(Tmp1);
            // Question template with one {0}, formatted by
            // MsgQContinueApplyColumnWithLoosingProperties(object). The argument lands between
            // quotes. For example, Customer gives "...abandoning the data properties of 'Customer'
            // (and any associated computed properties). Continue anyway?".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQContinueApplyColumnWithLoosingProperties");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "One or more columns that were present before are missing in the new query schema, resulting in abandoning the data properties of '{0}' (and any associated computed properties). Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ein oder mehrere Spalten, die vorher vorhanden waren, fehlen im neuen Abfrageschema. Dies führt zum Verlust der Dateneigenschaften von '{0}' (und allen assoziierten berechneten Eigenschaften). Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Same shape as the previous template but about sub-parameters. It has one placeholder
            // and is formatted by MsgQContinueApplyColumnWithLoosingSubParams(object).
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQContinueApplyColumnWithLoosingSubParams");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "One or more columns that were present before are missing in the new query schema, resulting in abandoning sub-parameters depending on '{0}'. Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ein oder mehrere Spalten, die vorher vorhanden waren, fehlen im neuen Abfragescheama. Dies führt zum Verlust der Unterparameter, die von '{0}' abhänging sind. Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Question without a placeholder about empty or duplicate column names, read through a
            // property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQContinueApplyWithEmptyOrNonuniqueColumnNames");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "One or more columns were reported to have empty or non-unique names. Consider using column name aliases. Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Für eine oder mehrere Spalten wurde ein leerer oder kein eindeutiger Name gemeldet. Erwägen Sie, Aliase für die Spaltenamen zu verwenden. Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Question about losing computed properties when a data property is removed. It has no
            // placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQContinueAndLooseComputedProperties");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "By removing this data property you will also abandon associated computed properties. Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Entfernen dieser Dateneigenschaft führt zum Verlust assoziierter berechneter Eigenschaften. Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Short status sentences follow, for cancelled modifications, duplicate keys and empty
            // names. None takes a placeholder, so each is read through its property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCancelledDataModification");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Data modification was cancelled.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Datenänderung wurde abgebrochen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgAddingDuplicateKeyNotAllowed");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Adding a duplicate key is not allowed.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Hinzufügen eines doppelten Schlüssels ist nicht erlaubt.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNameMustNotBeEmpty");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Name must not be empty.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Name darf nicht leer sein.");
            base.AddMessage(Tmp1);
            // The texts for the last language key and the last connection profile state a rule
            // that at least one of each must remain. This class only holds the wording and
            // enforces nothing.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotRemoveLastLanguageKey");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot remove the last language key.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann den letzten Sprachschlüssel nicht entfernen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotRemoveLastConnectionProfile");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot remove the last connection profile.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann das letzte Connection Profil nicht entfernen.");
            base.AddMessage(Tmp1);
            // Error text for removing a connection string that is still referenced, exposed as a
            // property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotRemoveConnectionStringInUse");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot remove a connection string that is in use.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann keinen Connection String entfernen, der verwendet wird.");
            base.AddMessage(Tmp1);
            // Substitute display text, in parentheses, for a project that has no file path yet.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgUnspecifiedProjectFilePath");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "(Not yet specified)");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "(Noch nicht festgelegt)");
            base.AddMessage(Tmp1);
            // Default project file name. Both languages carry the same name with the .q7r
            // extension, because it is a file name rather than prose.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgUnspecifiedProjectFileName");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "NewProject.q7r");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "NewProject.q7r");
            base.AddMessage(Tmp1);
            // The text states the naming limits: a leading letter, then letters, digits and
            // underlines, at most 50 characters. These limits exist here only as prose, and this
            // class performs no check.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNamePatternNotMatched");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "A valid name must start with a letter, can contain letters, digits and underlines and must not be longer than 50 characters.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ein gültiger Name muss mit einem Buchstaben beginnen. Er kann aus Buchstaben, Zahlen und Unterstrichen bestehen und darf nicht länger als 50 Zeichen sein.");
            base.AddMessage(Tmp1);
            // Validation text about C# keywords, with no placeholder, read through the
            // MsgNameMustnotMatchCSharpKeyword property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNameMustnotMatchCSharpKeyword");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "A valid name must not match any C# keyword.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ein gültiger Name darf nicht mit einem C#-Schlüsselwort übereinstimmen.");
            base.AddMessage(Tmp1);
            // States the layout file name limits in prose: allowed characters, at most 50
            // characters and the .repx extension. No pattern is held or applied here.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgRepxFileNamePatternNotMatched");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "A valid report layout file name must contain only word characters, digits, underlines, spaces and dots, cannot not be longer than 50 characters and must have the extension '.repx'.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ein gültiger Dateiname darf nur Wortzeichen, Zahlen, Unterstriche, Leerzeichen und Punkte enthalten. Er kann nicht länger als 50 Zeichen sein und muss die Erweiterung '.repx' haben.");
            base.AddMessage(Tmp1);
            // Error texts for changing settings of excluded data properties or unused parameters
            // follow. Each has no placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotChangeUnincludedDataProperty");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot change a setting of data property that is not included.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann die Einstellung einer Dateneigenschaft nicht ändern, wenn diese nicht enthalten ist.");
            base.AddMessage(Tmp1);
            // The zero in this text is literal wording, not a format item. The property returns
            // the sentence unchanged.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgMaxInputLenMustBeGreaterThanZero");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Max. input length must be greater than zero.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Max. Eingabelänge muss größer Null sein.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotChangeParamNotInUse");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot change a setting of parameter that is not in use.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann die Einstellung eines Parameters nicht ändern, wenn dieser nicht in Verwendung ist.");
            base.AddMessage(Tmp1);
            // Two uniqueness messages follow, one for parameter names and one for names in
            // general. They are separate keys with separate properties.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgParameterNamesMustBeUnique");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Parameter names must be unique.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Parameternamen müssen eindeutig sein.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNameMustBeUnique");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Name must be unique.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Name muss eindeutig sein. ");
            base.AddMessage(Tmp1);
            // Question without a placeholder warning that changing the proposal mode discards
            // definitions.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQContinueChangeParamProposalModeWithLoosingDefs");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "By changing the proposal mode you will loose existing definitions. Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Ändern des Vorschlagsmodus fürt zum Verlust von existierenden Definitionen. Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Uniqueness text for translation values, read through the
            // MsgTranslationValuesMustBeUnique property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgTranslationValuesMustBeUnique");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Translation values must be unique.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Übersetzungswerte müssen eindeutig sein.");
            base.AddMessage(Tmp1);
            // Prompt texts ending in an ellipsis follow, for the default translation and for a
            // free text field.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSpecifyDefaultTranslationHere");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify a default value translation here...");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Hier eine Voreinstellung für den Übersetzungswert angeben...");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgEnterTextHere");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter a text here...");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Hier einen Text eingeben...");
            base.AddMessage(Tmp1);
            // Three data source error sentences follow, none with a placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotFindDataSource");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot find the referenced data source.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann die referenzierte Data Source nicht finden.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDataSourceIsNotLoaded");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The data source is not loaded.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Die Data Source ist nicht geladen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDataSourceDefinesNoParams");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The data source does not define any parameters.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Die Data Source definiert keine Parameter.");
            base.AddMessage(Tmp1);
            // Error text about clearing the IsCurrent flag on the last remaining row, exposed as a
            // property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotUncheckIsCurrentOfLastRow");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cannot uncheck the IsCurrent flag of the last row.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kann das Aktuell-Flag der letzten Zeile nicht deaktivieren.");
            base.AddMessage(Tmp1);
            // Prompt text for an empty report group title, read through
            // MsgSpecifyReportGroupTitleHere.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSpecifyReportGroupTitleHere");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify a report group title here...");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Hier einen Titel für die Berichtsgruppe angeben...");
            base.AddMessage(Tmp1);
            // Error text for a missing connection string, with no placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConnectionStringIsNotDefined");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The connection string is not defined.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Der Connection String ist nicht definiert.");
            base.AddMessage(Tmp1);
            // Caption text that mentions the clipboard. Nothing in this class copies anything; it
            // only supplies the words.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgLastExceptionCopiedToClipboard");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Last Exception (copied to clipboard)");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Letzte Exception (In die Zwischenablage kopiert)");
            base.AddMessage(Tmp1);
            // Two refusal texts for deleting a data source or a provider class that reports still
            // use. Neither has a placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotDeleteDataSourceIsUse");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "This data source is in use by one or more reports and cannot be deleted.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Diese Data Source wird von einem oder mehreren Berichten verwendet und kann nicht geöscht werden.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCannotDeleteProviderClassInUse");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "This data provider class is in use by one or more reports and cannot be deleted.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Diese Data Provider Klasse wird von einem oder mehreren Berichten verwendet und kann nicht geöscht werden.");
            base.AddMessage(Tmp1);
            // Confirmation template with one quoted {0} for the data source name, formatted by
            // MsgConfirmDeleteDataSource(object).
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDeleteDataSource");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete the entire data source '{0}' with ALL the included data provider classes?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wirklich die komplette Data Source '{0}' mit ALLEN enthaltenen Data Provider Klassen löschen?");
            base.AddMessage(Tmp1);
            // Provider class deletion template with one {0}. Note that the German sentence places
            // the name before the verb.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDeleteProviderClass");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete the data provider class '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Provider Klasse '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            // Report group deletion template with one {0}, formatted by
            // MsgConfirmDeleteReportGroup(object).
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDeleteReportGroup");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete the entire report group '{0}' with ALL the included reports?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wirklich die komplette Berichtsgruppe '{0}' mit ALLEN enthaltenen Berichten löschen?");
            base.AddMessage(Tmp1);
            // The only template with two placeholders: {0} is the quoted report name and {1} the
            // unquoted report type. Its method therefore takes two arguments. For example, with
            // "Sales" and the value of MsgReportTypeDataGrid, the English result is "Really delete
            // the report 'Sales' of type Data Grid?".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDeleteReport");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Really delete the report '{0}' of type {1}?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Bericht '{0}' vom Typ {1} wirklich löschen?");
            base.AddMessage(Tmp1);
            // Type names for the three report kinds, each without a placeholder and each exposed
            // as a property. Their wording matches the prefixes of the three report title
            // templates registered earlier.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportTypeDataGrid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Data Grid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Datentabelle");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportTypePivotGrid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Pivot Grid");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Kreuztabelle");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReportTypeLayoutReport");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Layout Report");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Layout-Bericht");
            base.AddMessage(Tmp1);
            // Uniqueness text for file names, with no placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgFileNamesMustBeUnique");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "File names must be unique.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Dateinamen müssen eindeutig sein.");
            base.AddMessage(Tmp1);
            // Informational sentence about MARS support, with no placeholder. Unlike the next
            // entry, it does not end in a question.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDatabaseMARSOptional");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The currently selected database product optionally supports MARS (Multiple Active Result Sets). Please make sure to configure the connection strings so that this feature is enabled in order to use nested data classes with separate SQL commands.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das momentan ausgewählte Datenbankprodukt unterstützt optional MARS (Multiple Active Result Sets). Bitte konfigurieren Sie den Connection String so, dass dieses Feature aktiviert ist, um eingeschachtelte Datenklassen mit separaten SQL-Kommandos zu verwenden.");
            base.AddMessage(Tmp1);
            // Worded as a yes/no question ("Continue anyway?"), so it fits a confirmation prompt.
            // The German text states the failure more firmly than the English one.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDatabaseMARSNotSupported");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The currently selected database product does not support MARS (Multiple Active Result Sets). Using nested data classes with separate SQL commands may fail to work. Continue anyway?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das momentan ausgewählte Datenbankprodukt unterstützt kein MARS (Multiple Active Result Sets). Das Verwenden von eingeschachtelten Datenklassen mit separaten SQL-Kommandos wird nicht funktionieren. Trotzdem fortsetzen?");
            base.AddMessage(Tmp1);
            // Two texts for projects with no provider classes or with empty data class trees. Both
            // are read through properties.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNoDataProviderClassesAreDefined");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "You have not yet defined any data provider classes.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Sie haben noch keine Data Provider Klasse definiert.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgNoDataProviderDataClassesAreDefined");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "One of more data provider classes contain an empty tree list of data classes.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Eine oder mehrere Data Provider Klassen enthalten eine leere Tree List aus Datenklassen.");
            base.AddMessage(Tmp1);
            // Success text for a connection test, with no placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgTestConnectionSucceeded");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Test connection succeeded");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Verbindungstest war erfolgreich");
            base.AddMessage(Tmp1);
            // Template with one {0} for a day count, formatted by MsgDaysRemaining(object). For
            // example, the argument 14 gives "14 day(s) remaining" in English and "14 Tag(e)
            // verbleiben" in German.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDaysRemaining");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "{0} day(s) remaining");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "{0} Tag(e) verbleiben");
            base.AddMessage(Tmp1);
            // Single status word paired with the day count template, read through the
            // MsgTrialExpired property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgTrialExpired");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Expired");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Abgelaufen");
            base.AddMessage(Tmp1);
            // Status sentence for a query cancelled by the user.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgQueryWasCancelledByUser");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Query was cancelled by user.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Abfrage wurde vom Benutzer abgebrochen.");
            base.AddMessage(Tmp1);
            // Keys starting with Word hold single words or short labels rather than sentences. All
            // of them are read through properties.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordSettings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Settings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Einstellungen");
            base.AddMessage(Tmp1);
            // Template with one {0} inside parentheses for the current language, formatted by
            // MsgCurrentLanguage(object).
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCurrentLanguage");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Current Language ({0})");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Aktuelle Sprache ({0})");
            base.AddMessage(Tmp1);
            // Same shape as the previous entry, for the current connection profile.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCurrentConnectionProfile");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Current Connection Profile ({0})");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Aktuelles Connection Profil ({0})");
            base.AddMessage(Tmp1);
            // The key says Compile while the texts say Recreate; callers use the key through
            // MsgCompileAssembly(object). For example, the name Sales gives "Recreate Data Source
            // 'Sales'".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCompileAssembly");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Recreate Data Source '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Source '{0}' neu erzeugen");
            base.AddMessage(Tmp1);
            // Remove and move templates for data sources follow, each with one quoted {0}.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgRemoveAssembly");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Remove Data Source '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Source '{0}' löschen");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgMoveAssembly");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Move Data Source '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Data Source '{0}' verschieben");
            base.AddMessage(Tmp1);
            // Remove and move templates for report groups follow, each with one quoted {0} and a
            // matching method.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgRemoveReportGroup");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Remove Report Group '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Berichtsgruppe '{0}' löschen");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgMoveReportGroup");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Move Report Group '{0}'");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Berichtsgruppe '{0}' verschieben");
            base.AddMessage(Tmp1);
            // Two short labels follow; OK is identical in both languages.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordMessages");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Messages");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Nachrichten");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordOK");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "OK");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "OK");
            base.AddMessage(Tmp1);
            // Label word for error captions, with German "Fehler".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordError");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Error");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Fehler");
            base.AddMessage(Tmp1);
            // The next entries form the set of texts for closing the full screen designer: a title
            // question, four option descriptions and a final confirmation. MsgCloseDesignerTitle
            // and MsgCloseDesigner are separate keys with different texts.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCloseDesignerTitle");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you want to close the report layout designer and return to the main application?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wollen Sie den Berichtslayout-Designer schliessen und zum Hauptprogramm zurückkehren?");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Close the full screen designer tool.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Full Screen Designerwerkzeug schließen.");
            base.AddMessage(Tmp1);
            // The save, save-as and close-without-saving option texts follow. The capitalized
            // WITHOUT is part of the stored text.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSaveAndCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Save layout and close the full screen designer tool.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Layout speichern und das Full Screen Designerwerkzeug schließen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSaveAsAndCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Save layout as... and close the full screen designer tool.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Layout speichern unter... und das Full Screen Designerwerkzeug schließen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDontSaveAndCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Close the full screen designer tool WITHOUT saving.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Full Screen Designerwerkzeug schließen OHNE zu speichern.");
            base.AddMessage(Tmp1);
            // Option text for staying in the designer.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDontCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Keep on using the designer tool.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das Designerwerkzeug weiter verwenden.");
            base.AddMessage(Tmp1);
            // Second-level confirmation for discarding designer changes, worded as a question.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDontSaveAndCloseDesigner");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to close the full screen designer tool WITHOUT saving the layout?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie wirklich das Full Screen Designerwerkzeug schließen OHNE das Layout zu speichern?");
            base.AddMessage(Tmp1);
            // The project-close texts mirror the designer set one for one: a title question, four
            // options and a confirmation.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgCloseProjectTitle");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you want to close the current project (which has changes)?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie das aktuelle Projekt (das Änderungen enthält) schließen?");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSaveAndCloseProject");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Save changes and close the current project.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Änderungen speichern und das aktuelle Projekt schließen.");
            base.AddMessage(Tmp1);
            // Save-as option text for closing the project.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSaveAsAndCloseProject");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Save changes as... and close the current project.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Änderungen speichern unter... und das aktuelle Projekt schließen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDontSaveAndCloseProject");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Close the current project WITHOUT saving.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das aktuelle Projekt schließen OHNE zu speichern.");
            base.AddMessage(Tmp1);
            // Option text for keeping the project open.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDontCloseProject");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Keep on using the current project.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das aktuelle Projekt weiter verwenden.");
            base.AddMessage(Tmp1);
            // Final confirmation for discarding project changes.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgConfirmDontSaveAndCloseProject");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to close the current project WITHOUT saving the changes?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie wirklich das aktuelle Projekt schließen OHNE die Änderungen zu speichern?");
            base.AddMessage(Tmp1);
            // Label text for setting a value to NULL.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSetNULL");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Set this value to NULL");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Diesen Wert auf NULL setzen");
            base.AddMessage(Tmp1);
            // Question asking whether changed SQL should be kept. It has no placeholder.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgSQLChanged");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The SQL statement has been changed. Do you want to keep these changes?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Das SQL-Statement hat sich geändert. Möchten Sie diese Änderungen behalten?");
            base.AddMessage(Tmp1);
            // Short column-header style labels follow. Name and Nullable are identical in both
            // languages.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordName");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Name");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Name");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordCLRType");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "CLR Type");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "CLR-Typ");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordNullable");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Nullable");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Nullable");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordIncluded");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Included");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Enthalten");
            base.AddMessage(Tmp1);
            // Label word, exposed through the WordAberrantName property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordAberrantName");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Aberrant Name");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Abweichender Name");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordKey");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Key");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Schlüssel");
            base.AddMessage(Tmp1);
            // The MsgReallyRemove templates follow. Each has exactly one quoted {0} for the item
            // being removed, and each is read through a one-argument method.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveDataClass");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the data class '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie die Datenklasse '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveParameter");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the parameter '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie den Parameter '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            // For example, MsgReallyRemoveParamValue(42) gives "Do you really want to remove the
            // parameter value '42'?".
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveParamValue");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the parameter value '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie den Parameterwert '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            // SQL block comment text naming the expected columns ParamValue and DisplayName. It is
            // read through a property, not string.Format. Braces could therefore be added here
            // without doubling them.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgParameterProposalSQLComment");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "/* Write a SQL command that returns a column named 'ParamValue' and optionally a second column named 'DisplayName' */");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "/* Schreiben Sie ein SQL-Kommando, das eine Spalte mit dem Namen 'ParamValue' und optional eine zweite Spalte mit dem Namen 'DisplayName' zurückgibt */");
            base.AddMessage(Tmp1);
            // Removal question for a report layout file, with one {0}.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveRepx");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the report layout file '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie die Berichtslayoutdatei '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            // Two more removal templates follow, for translation values and properties.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveTranslationValue");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the translation value '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie den Übersetzungswert '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveProperty");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the property '{0}'?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie die Eigenschaft '{0}' wirklich löschen?");
            base.AddMessage(Tmp1);
            // Removal question for the selected grid layout configuration. Unlike the previous
            // entries it has no placeholder, so it is a property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgReallyRemoveGridLayoutConfig");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Do you really want to remove the selected grid layout configuration?");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Möchten Sie die ausgewählte Tabellenlayout-Konfiguration wirklich löschen?");
            base.AddMessage(Tmp1);
            // Informational text shown after a layout configuration is copied.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgGridLayoutConfigWasCopied");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "A copy of the layout configuration was created. Usually you should change the language setting of the copy now.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Es wurde eine Kopie der Layout-Konfiguration erstellt. Üblicherweise sollten Sie die Spracheinstellung der Kopie jetzt ändern.");
            base.AddMessage(Tmp1);
            // Informational text asking the user to reopen the window after a provider change.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("MsgDataProviderChanged");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "You have changed the Data Provider Class selection. Close this window and reopen it again to take this change in effect.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Sie haben die Auswahl der Data Provider Klasse geändert. Schließen Sie das Fenster und öffnen Sie es erneut, so dass die Änderungen wirksam werden.");
            base.AddMessage(Tmp1);
            // The Infotext entries are help texts, and all of them are read through properties.
            // The doubled backslashes mean the strings hold literal backslash, r, backslash, n
            // characters, not carriage return and line feed. Turning them into real line breaks is
            // left to whoever displays the text.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextLanguages");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "This is the list of languages that data providers shall support (e.g. by providing multilingual parameter titles). \\r\\nThe order in which the languages are listed here determines the fallback priority. There must be at least one entry. \\r\\nAlong with each language name, enter a project title here (to be displayed in the ReportViewer and in the Web reporting surface).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Dies ist die Liste mit Sprachen, die von den Data Providern unterstützt werden sollen (z.B. durch Bereitstellen von mehrsprachigen Parametertiteln). \\r\\nDie Reihenfolge, in der die Sprachen gelistet sind, bestimmt die Fallback-Priorität. Es muss mindestens ein Eintrag vorhanden sein. \\r\\nFür jeden Sprachnamen hier einen Projekttitel eingeben (dieser wird im ReportViewer und in der Web-Berichtsoberfläche angezeigt).");
            base.AddMessage(Tmp1);
            // Help text on connection profiles that names 'Default' and 'Develop'. Those names
            // appear only as prose here.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextConnectionProfiles");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "By defining more than one connection profiles you can have multiple connection string values, e.g. providing different server addresses. \\r\\nBy default this list will be populated with the entries 'Default' and 'Develop'. \\r\\nThe order in which the profile names are listed here determines the fallback priority. There must be at least one entry.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Durch Definieren von mehr als einem Connection Profil können Sie mehrfache Connection String Werte haben, z.B. für verschiedene Serveradressen. \\r\\nAls Voreinstellung wird diese Liste mit den Einträgen 'Default' und 'Develop' bestückt. \\r\\nDie Reihenfolge, mit der die Profilnamen gelistet sind, bestimmt die Fallback-Priorität. Es muss mindestens ein Eintrag vorhanden sein.");
            base.AddMessage(Tmp1);
            // Help text on connection strings, containing two literal \r\n sequences.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextConnectionStrings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "The connection strings are organized in a master/detail structure. For every connection string (identified by its name), you can define one or more connection string values. \\r\\nYou should have one value for every connection profile and you may have additional values specific for individual languages. \\r\\nThe format of the connection string values depends on the type of the connected resource. Use the individually documented different formats for SQL Server, Oracle etc.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Die Connection Strings sind in einer Master/Detail-Struktur organisiert. Für jeden Connection String (identifiziert über dessen Name) können Sie ein oder mehrere Connection String Werte definieren. \\r\\nSie sollten einen Wert für jedes Connection String Profil haben und Sie können weitere Werte für spezifische Sprachen haben. \\r\\nDas Format des Connection Strings hängt vom Typ der verbundenen Resource ab. Benutzen Sie die individuell dokumentierten Formate für SQL Server, Oracle usw.");
            base.AddMessage(Tmp1);
            // Short help text for notes, with one literal \r\n sequence.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextNotes");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter notes here. \\r\\nThis text will not be displayed in the report viewer programs.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Hier Notizen eingeben. \\r\\nDieser Text wird nicht in den Berichtsviewer-Programmen angezeigt.");
            base.AddMessage(Tmp1);
            // Help text for the parameter list.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParameters");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Define a list of query parameters for which the user is prompted (if UI-Visible is checked). \\r\\nNullable parameters are optional; the user can choose to enter a value or not.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie eine Liste von Abfrageparametern, die vom Benutzer eingegeben werden müssen (wenn UI-Sichtbar aktiv ist). \\r\\nNullable Parameter sind optional; der Benutzer kann wählen, ob er einen Wert eingibt oder nicht.");
            base.AddMessage(Tmp1);
            // Help text on parameter default values.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParameterDefaultValue");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Optionally define a default value for the parameter. \\r\\nTo define a default value for a parameter with value proposals, make sure to specify the parameter value rather than a proposals display text here. \\r\\nMulti-select parameters can have at most one option pre-selected by this default value.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Defininieren Sie optional einen Voreinstellungswert für den Parameter. \\r\\nUm einen Voreinstellungswert für einen Parameter mit Vorschlagswerten zu definieren, stellen Sie sicher, dass Sie hier einen Parameterwert statt eines Vorschlags-Anzeigetexts definieren. \\r\\nBei Mehrfachauswahlparametern kann höchstens eine Option durch diesen Voreinstellungswert vor-ausgewählt werden.");
            base.AddMessage(Tmp1);
            // Help text on parameter proposal modes.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParameterProposalMode");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Parameters may offer a list of proposal values, which can either be defined by constants or from the result of a SQL query. \\r\\nIf 'Allow Multiselect' is checked, then the user may choose more than one option from the proposed values. Depending on whether 'Allow enter other Value' \\r\\nis checked, it will be possible to enter a parameter value that is not on the proposals list (not in multiselect mode).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Parameter können eine Liste von Vorschlagswerten anbieten, die entweder über Konstanten oder durch eine SQL-Abfrage definiert werden können. \\r\\nWenn 'Mehrfachauswahl erlauben' aktiv ist, kann der Benutzer mehr als eine Option aus den vorgeschlagenen Werten auswählen. Abhängig davon, ob 'Eingeben anderer Werte erlauben' \\r\\naktiv ist, wird es möglich sein, einen Parameterwert einzugeben, der nicht in der Vorschlagsliste ist (nicht im Mehrfachauswahlmodus).");
            base.AddMessage(Tmp1);
            // One-sentence help text without escape sequences.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParameterStringLength");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Limit the maximum input length of a string parameter.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Begrenzt die maximale Länge eines String-Parameters.");
            base.AddMessage(Tmp1);
            // Help text on turning empty strings into NULL.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParameterStringTurnEmptyToNull");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "If the user leaves the string parameter value empty or if only whitespace characters are entered, \\r\\nthe value may be turned into the NULL state automatically, depending on this setting.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wenn der Benutzer den String Parameter leer lässt oder nur Whitespace-Zeichen eingegeben wurden, \\r\\nkann abhängig von dieser Einstellung der Wert in NULL umgewandelt werden.");
            base.AddMessage(Tmp1);
            // Help text for entering parameter titles and hint texts per language.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParamTitles");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter language-dependent parameter names and hint text that are presented to the user.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Sprachabhängige Parameternamen und Hinweistexte eingeben, die dem Benutzer präsentiert werden sollen.");
            base.AddMessage(Tmp1);
            // The date in the quoted example ('2012/03/31') is literal help text that shows the
            // neutral format. No parsing happens here.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParamProposalsConstants");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter a list of parameter values along with language-dependent display texts that are presented as proposals for the parameter value. \\r\\nThe format of the parameter value string must be convertible to the parameters value type (using neutral culture settings, e.g. '2012/03/31' for a date value).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Geben Sie eine Liste von Parameterwerten zusammen mit sprachabhängigen Anzeigetexten ein, die als Vorschläge für Parameterwerte präsentiert werden. \\r\\nDas Format des Parameterwert-Strings muss zum Parameterwert-Typ konvertierbar sein (bei Verwendung neutraler Kultureinstellungen, z.B. '2012/03/31' für einen Datumswert).");
            base.AddMessage(Tmp1);
            // SQL proposal help text that mentions Ctrl+Space and the ParamValue and DisplayName
            // columns; it is wording only.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParamProposalsSQL");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Define a SQL command to query a list of proposal values and display text from the database. The SQL command shall define a column named ParamValue and (optionally) a second column named DisplayName. \\r\\nNote that this command can make use of other parameter values, which must for this purpose be checked in the list of dependet-on parameters. \\r\\nHit the Ctrl+Space key for a list of parameter names and client-side pre-processing command tokens.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie ein SQL-Kommando, um eine Liste von Vorschlagswerten und Anzeigetexte von der Datenbank abzufragen. Das SQL-Kommando sollte eine Spalte mit dem Namen ParamValue und (optional) eine zweite Spalte namens DisplayName definieren. \\r\\nBeachten Sie, dass dieses Kommando Gebrauch von anderen Parmeterwerten machen kann, welche zu diesem Zweck in der Liste der Abhängig-von-Parameter markiert werden müssen.  \\r\\nDrücken Sie die Strg+Leer-Taste für eine Liste von Parameternamen und clientseitige Pre-Processing Kommando Token.");
            base.AddMessage(Tmp1);
            // Help text on the data class hierarchy.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataClassesHierarchy");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Define a hierarchical set of data classes. On the top level, every data class is associated with a SQL query statement. \\r\\nChild data classes may either define their own SQL command (by optionally using master column values as query parameters) or derive data from \\r\\nits parent SQL result set by splitting the result into a master/detail structure based on the provided key settings.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie einen hierarchischen Satz von Datenklassen. Auf der obersten Ebene ist jede Datenklasse mit einem SQL-Abfrage-Statement assoziiert. \\r\\nChild-Datenklassen können entweder ihr eigenes SQL-Kommando definieren (und dabei optional Master-Spaltenwerte als Abfrageparameter verwenden) oder Daten von ihrem \\r\\nParent-SQL-Ergebnissatz ableiten, indem das Ergebnis, basierend auf den bereitgestellten Key-Einstellungen, in eine Master/Detail-Struktur gespalten wird.");
            base.AddMessage(Tmp1);
            // Help text for the query command, containing two literal \r\n sequences.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextQueryCommand");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Define a SQL statement to query the data. It is recommended to list the result columns explicitly rather than using the 'select * ..' syntax. \\r\\nHit the Ctrl+Space key for a list of parameter names and client-side pre-processing command tokens. \\r\\nAfter changing the result column set, always click the 'Retrieve Columns' button to fill or refresh the data properties grid (where additional settings are required).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie ein SQL-Statement für die Datenabfrage. Es wird empfohlen, die Ergebnisspalten explizit aufzulisten, anstatt eine 'select * ..' Syntax zu verwenden. \\r\\nDrücken Sie die Strg+Leer-Taste für eine Liste von Parameternamen und clientseitige Pre-Processing Kommando Token. \\r\\nNach dem Ändern des Ergebnisspaltensatzes klicken Sie immer auf 'Spalten abrufen', um die Dateneigenschaftentabelle zu füllen oder aufzufrischen (wo weitere Einstellungen notwendig sind).");
            base.AddMessage(Tmp1);
            // Help text for the data properties grid.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextQueryCommandDataProperties");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "This grid lists the columns that result from the SQL query command. Choose which columns shall be turned into a property of the parent und child data classes by setting the 'Included' check. \\r\\nBy setting the 'Key' checks, you can define the criterion to reduce multiple rows to a single instance of the data class, which is crucial when you derive a master/detail client-side hierarchy from a query that uses JOIN syntax to select master and detail values in a single query. Do not make columns with an uncommon type (like byte[]) a key.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Diese Tabelle listet die vom SQL-Abfragekommando resultierenden Spalten auf. Wählen Sie die Spalten aus, die in eine Eigenschaft der Parent- und Child-Datenklassen gewandelt werden sollen, indem Sie 'Enthalten' markieren. \\r\\nDurch Setzen von 'Schlüssel' auf aktiv, können Sie das Kriterium definieren, um mehrere Zeilen zu einer einzelnen Instanz der Datenklasse zu reduzieren. Dies ist wichtig, wenn Sie eine clientseitige Master/Detail-Hierarchie von einer Abfrage ableiten, die JOIN-Syntax verwendet, um Master- und Detailwerte in einer einzigen Abfrage zu selektieren. Machen Sie keine Spalten mit unüblichen Typen (wie z.B. byte[]) zu einem Schlüssel.");
            base.AddMessage(Tmp1);
            // Help text on computed properties, including the rule that an empty translation value
            // matches everything else. The rule is described here, not applied.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextQueryCommandComputedProperties");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Additionally to the data properties which are generated from the SQL query command result, you may define computed properties that are useful to translate code values into language-dependent text representations. \\r\\nA computed property is always dependent on a data property and it can have a list of values which are translated into text. \\r\\nBy setting one translation value to an empty string, it is possible to define one 'match all others' entry that will be used if no other translation value matches the actual value of the data property.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Zusätzlich zu den Dateneigenschaften, die vom SQL-Abfragekommando-Ergebnis generiert werden, können Sie berechnete Eigenschaften definieren. Diese sind nützlich, um Codewerte in sprachabhängige Texte zu übersetzen. \\r\\nEine berechnete Eigenschaft ist immer von einer Dateneigenschaft abhängig und sie kann eine Liste mit Werten haben, die in Text übersetzt werden. \\r\\nDurch Angabe eines Übersetzungswerts als leeren String ist es möglich, einen Eintrag 'für alle anderen' zu definieren, der verwendet wird, wenn kein anderer Übersetzungswert mit dem aktuellen Wert der Dateneigenschaft übereinstimmt.");
            base.AddMessage(Tmp1);
            // Contains a sample T-SQL line with @-prefixed names and a > comparison. It is
            // returned verbatim through its property, so these characters need no escaping.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParamValidationCommand");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Optionally define a SQL command that gets executed every time a user changes a parameter value. The command shall return a single column with a code that denotes a constraint violation. \\r\\nExample (T-SQL): 'select 1 where @LowerBoundParam>@UpperBoundParam' \\r\\nYou may use a UNION construct to concatenate multiple checks.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie optional ein SQL-Kommando, das immer ausgeführt wird, wenn ein Benutzer einen Parameterwert ändert. Das Kommando sollte eine einzelne Spalte mit einem Code zurückliefern, der die Vorschriftsverletzung kennzeichnet. \\r\\nBeispiel (T-SQL): 'select 1 where @LowerBoundParam>@UpperBoundParam' \\r\\nSie können ein UNION Konstrukt verwenden, um mehrere Checks aneinander zu hängen.");
            base.AddMessage(Tmp1);
            // Repeats the empty-translation-value rule for validation codes, again as text only.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextParamValidationTranslationValues");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Define a list of translation rules to convert the code values returned from the validation command into language-dependent texts. \\r\\nBy setting one translation value to an empty string, it is possible to define one 'match all others' entry that will be used if no other translation value matches the actual validation code value.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Definieren Sie eine Liste von Übersetzungsregeln, um die Codewerte, die vom Validierungskommando zurückgeliefert werden, in sprachabhängige Texte zu übersetzen. \\r\\nDurch Angabe eines Übersetzungswerts als leeren String ist es möglich, einen Eintrag 'für alle anderen' zu definieren, der verwendet wird, wenn kein anderer Übersetzungswert mit dem aktuellen Wert des Validierungscodes übereinstimmt.");
            base.AddMessage(Tmp1);
            // Help text for the provider general settings.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataProviderGenGeneral");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter a comment text that will be used in the project explorer. The text will not be visible in the viewer programs though.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Geben Sie einen Kommentartext ein, der im Projekt Explorer verwendet wird. Der Text ist jedoch in den Viewerprogrammen nicht sichtbar.");
            base.AddMessage(Tmp1);
            // Help text on transaction settings.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataProviderTransactions");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify transaction properties that will be used when accessing the database. \\r\\nThe generic transaction isolation settings will be mapped to database specific transaction behavior according to the MSDN documentation.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie Transaktionseigenschaften, die beim Zugriff auf die Datenbank verwendet werden. \\r\\nDie generischen Transaktions-Isolationseinstellungen werden auf das transaktionsspezifische Verhalten gemäß der MSDN-Dokumentation abgebildet.");
            base.AddMessage(Tmp1);
            // Help text on the parameter prefix character.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataProviderGenOtherDBSettings");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify miscellaneous database settings. \\r\\nUse the displayed prefix character to denote parameter names within SQL command texts.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie verschiedene Datenbankeinstellungen. \\r\\nBenutzen Sie das angezeigte Prefixzeichen, um Parameternamen innerhalb des SQL-Kommandotexts zu kennzeichnen.");
            base.AddMessage(Tmp1);
            // The same English sentence is also registered under InfotextReportGroupComment. The
            // separate keys let the two texts differ without changing callers.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataProviderAssemblyGenSettingsGeneral");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter an optional comment text here (not visible in the viewer programs).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Geben Sie hier einen optionalen Kommentartext ein (nicht sichtbar in den Viewerprogrammen).");
            base.AddMessage(Tmp1);
            // Help text on choosing a connection string.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextDataProviderAssemblyGenSettingsConnString");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Choose one of the connection strings that are defined in the project settings. \\r\\nThis connection string will be used by all data provider classes within this data source.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Wählen Sie einen der Connection Strings, die in den Projekteinstellungen definiert sind. \\r\\nDieser Connection String wird von allen Data Privider Klassen innerhalb der Data Source verwendet.");
            base.AddMessage(Tmp1);
            // Titles help text for report groups, followed by the duplicate comment help text.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGroupTitles");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter language-dependent titles of the report group.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Sprachabhängige Titel der Berichtsgruppe eingeben.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGroupComment");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter an optional comment text here (not visible in the viewer programs).");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Geben Sie hier einen optionalen Kommentartext ein (nicht sichtbar in den Viewerprogrammen).");
            base.AddMessage(Tmp1);
            // Titles help text for reports.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportTitles");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Enter language-dependent titles of the report.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Sprachabhängigen Titel des Reports eingeben.");
            base.AddMessage(Tmp1);
            // The _1 and _2 keys are two separate help paragraphs for the same report settings
            // area, each with its own property.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGeneral_1");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Use the 'Save Parameter Values' check to specify whether to save recent parameter values when using the viewer program.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Markieren Sie 'Parameterwerte speichern', um zu spezifizieren, ob die zuletzt in den Viewerprogrammen eingegebenen Parameter gespeichert werden sollen.");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGeneral_2");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Hit the 'Grid Layout List' button to view and manage the list of layout configuration sets available for displaying the data grid or pivot grid.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Drücken Sie den Button 'Tabellenlayout', um eine Liste von Layout-Konfigurationssets anzuzeigen und zu verwalten, die für das Anzeigen von Daten- oder Kreuztabellen verfügbar sind.");
            base.AddMessage(Tmp1);
            // Help text on role-based access, containing two literal \r\n sequences.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportDataAccess");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Optionally specify a comma separated list of user role names (used in the web viewer only). \\r\\nIf specified, the current user must belong at least to one of these lists to be authorized for starting the report. \\r\\nIf this attribute is not specified, then no specific authorization is required.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie optional eine kommagetrennte Liste mit Benutzerrollennamen (werden nur im Webviewer verwendet). \\r\\nWenn spezifiziert, muss der aktuelle Benutzer mindestens zu einer dieser Rollen gehören, um zum Starten des Reports autorisiert zu sein. \\r\\nWenn dieses Attribut nicht spezifiziert wird, dann ist keine besondere Autorisierung erforderlich.");
            base.AddMessage(Tmp1);
            // Help text for the layout report parameters page.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportRepxParameters");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify user parameters and use the above buttons to open the report designer (with or without loading data). \\r\\nClick the Report File Manager button to open a dialog that allows you to administer multiple copies of the (language-specific) report layout files.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie Benutzerparameter und verwenden Sie die darüberliegenden Buttons, um den Reportdesigner zu öffnen (mit oder ohne Laden von Daten). \\r\\nKlicken Sie den Button Berichtsdateimanager, um einen Dialog zu öffnen, der es Ihnen erlaubt, mehrere Kopien der (sprachabhängigen) Berichtslayoutdateien zu verwalten.");
            base.AddMessage(Tmp1);
            // Parameter help texts for grid and pivot grid follow.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGridParameters");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify user parameters and click the 'Query Data' button to load the data and display the data grid.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie Benutzerparameter und klicken Sie auf den Button 'Daten abfragen', um die Daten zu laden und die Datentabelle anzuzeigen.");
            base.AddMessage(Tmp1);
            // The German text ends with a space that the English does not; the property returns
            // both exactly as stored.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportGridDataPage");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Right-click a grid column header to access customization functions.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Rechtsklick auf einen Spalten-Header zum Zugriff auf die Customizing-Funktionen. ");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportPivotGridParameters");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Specify user parameters and click the 'Query Data' button to load the sample data and display the pivot grid.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Spezifizieren Sie Benutzerparameter und klicken Sie auf den Button 'Daten abfragen', um die Daten zu laden und die Kreuztabelle anzuzeigen.");
            base.AddMessage(Tmp1);
            // Help text for the pivot grid data page.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("InfotextReportPivotGridDataPage");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Right-click any data header or the header area to access customization functions and to enable or disable the chart view. \\r\\nRight-click the chart view to customize the chart type and related settings.");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Rechtsklick auf einen Datenheader oder den Datenheaderbereich, um auf die Customizing-Funktionen zuzugreifen und die Diagrammanzeige ein- oder auszuschalten. \\r\\nRechtsklick auf die Diagrammanzeige, um den Diagrammtyp und die betreffenden Einstellungen anzupassen.");
            base.AddMessage(Tmp1);
            // Final group of single-word labels for dialog captions and buttons.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordConfirmation");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Confirmation");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Bestätigung");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordInformation");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Information");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Information");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordModified");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "modified");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "geändert");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordAttention");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Attention");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Achtung");
            base.AddMessage(Tmp1);
            // Labels for the Yes and Cancel buttons.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordYes");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Yes");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Ja");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordCancel");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Cancel");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Abbrechen");
            base.AddMessage(Tmp1);
            // Labels for Save and Close; the Close entry is the last registration in the
            // constructor.
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordSave");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Save");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Speichern");
            base.AddMessage(Tmp1);
            Tmp1 = new SOLRALOR.Messages.MessageContainer.Message("WordClose");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.English_eng, "Close");
            Tmp1.Add(SOLRALOR.Messages.Language_ISO639_1.German_deu, "Schließen");
            base.AddMessage(Tmp1);
        }

        /// <summary>
        /// Each property passes its own name as the key to the base indexer on every read, and
        /// nothing is cached in this class. The literal must match the key given to the Message
        /// constructor exactly; the compiler does not check the match. Browsable(false) hides the
        /// property from property grids. Properties exist only for texts without placeholders.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgProjectSettings { get { return base["MsgProjectSettings"]; } }
        /// <summary>
        /// Simple lookup of the default project title text.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNewProjectTitle { get { return base["MsgNewProjectTitle"]; } }
        /// <summary>
        /// Confirmation texts are read here without formatting, because they contain no format
        /// items.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQConfirmCascadeDeleteConnectionStringValue { get { return base["MsgQConfirmCascadeDeleteConnectionStringValue"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQConfirmDelete { get { return base["MsgQConfirmDelete"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQConfirmDeleteLanguage { get { return base["MsgQConfirmDeleteLanguage"]; } }
        /// <summary>
        /// Read through the indexer like every other property. No string.Format runs, so a brace in
        /// the stored text would come out unchanged.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgUnableToQueryResultSetSchema { get { return base["MsgUnableToQueryResultSetSchema"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQContinueApplyWithEmptyOrNonuniqueColumnNames { get { return base["MsgQContinueApplyWithEmptyOrNonuniqueColumnNames"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQContinueAndLooseComputedProperties { get { return base["MsgQContinueAndLooseComputedProperties"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCancelledDataModification { get { return base["MsgCancelledDataModification"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgAddingDuplicateKeyNotAllowed { get { return base["MsgAddingDuplicateKeyNotAllowed"]; } }
        /// <summary>
        /// Validation and refusal texts follow, in the same order as they were registered.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNameMustNotBeEmpty { get { return base["MsgNameMustNotBeEmpty"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotRemoveLastLanguageKey { get { return base["MsgCannotRemoveLastLanguageKey"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotRemoveLastConnectionProfile { get { return base["MsgCannotRemoveLastConnectionProfile"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotRemoveConnectionStringInUse { get { return base["MsgCannotRemoveConnectionStringInUse"]; } }
        /// <summary>
        /// Substitute path text and default file name follow.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgUnspecifiedProjectFilePath { get { return base["MsgUnspecifiedProjectFilePath"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgUnspecifiedProjectFileName { get { return base["MsgUnspecifiedProjectFileName"]; } }
        /// <summary>
        /// The two name-validation texts and the .repx text follow.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNamePatternNotMatched { get { return base["MsgNamePatternNotMatched"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNameMustnotMatchCSharpKeyword { get { return base["MsgNameMustnotMatchCSharpKeyword"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgRepxFileNamePatternNotMatched { get { return base["MsgRepxFileNamePatternNotMatched"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotChangeUnincludedDataProperty { get { return base["MsgCannotChangeUnincludedDataProperty"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgMaxInputLenMustBeGreaterThanZero { get { return base["MsgMaxInputLenMustBeGreaterThanZero"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotChangeParamNotInUse { get { return base["MsgCannotChangeParamNotInUse"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgParameterNamesMustBeUnique { get { return base["MsgParameterNamesMustBeUnique"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNameMustBeUnique { get { return base["MsgNameMustBeUnique"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQContinueChangeParamProposalModeWithLoosingDefs { get { return base["MsgQContinueChangeParamProposalModeWithLoosingDefs"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgTranslationValuesMustBeUnique { get { return base["MsgTranslationValuesMustBeUnique"]; } }
        /// <summary>
        /// The two ellipsis prompt texts are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSpecifyDefaultTranslationHere { get { return base["MsgSpecifyDefaultTranslationHere"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgEnterTextHere { get { return base["MsgEnterTextHere"]; } }
        /// <summary>
        /// The data source error texts are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotFindDataSource { get { return base["MsgCannotFindDataSource"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDataSourceIsNotLoaded { get { return base["MsgDataSourceIsNotLoaded"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDataSourceDefinesNoParams { get { return base["MsgDataSourceDefinesNoParams"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotUncheckIsCurrentOfLastRow { get { return base["MsgCannotUncheckIsCurrentOfLastRow"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSpecifyReportGroupTitleHere { get { return base["MsgSpecifyReportGroupTitleHere"]; } }
        /// <summary>
        /// Connection string error text and the clipboard caption are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgConnectionStringIsNotDefined { get { return base["MsgConnectionStringIsNotDefined"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgLastExceptionCopiedToClipboard { get { return base["MsgLastExceptionCopiedToClipboard"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotDeleteDataSourceIsUse { get { return base["MsgCannotDeleteDataSourceIsUse"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCannotDeleteProviderClassInUse { get { return base["MsgCannotDeleteProviderClassInUse"]; } }
        /// <summary>
        /// These three type names suit the second argument of MsgConfirmDeleteReport, whose {1}
        /// sits outside quotes.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgReportTypeDataGrid { get { return base["MsgReportTypeDataGrid"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgReportTypePivotGrid { get { return base["MsgReportTypePivotGrid"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgReportTypeLayoutReport { get { return base["MsgReportTypeLayoutReport"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgFileNamesMustBeUnique { get { return base["MsgFileNamesMustBeUnique"]; } }
        /// <summary>
        /// The two MARS texts, the empty-provider texts and the connection test text follow.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDatabaseMARSOptional { get { return base["MsgDatabaseMARSOptional"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDatabaseMARSNotSupported { get { return base["MsgDatabaseMARSNotSupported"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNoDataProviderClassesAreDefined { get { return base["MsgNoDataProviderClassesAreDefined"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgNoDataProviderDataClassesAreDefined { get { return base["MsgNoDataProviderDataClassesAreDefined"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgTestConnectionSucceeded { get { return base["MsgTestConnectionSucceeded"]; } }
        /// <summary>
        /// Status word paired with the MsgDaysRemaining method.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgTrialExpired { get { return base["MsgTrialExpired"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgQueryWasCancelledByUser { get { return base["MsgQueryWasCancelledByUser"]; } }
        /// <summary>
        /// The Word properties for settings, messages, OK and error are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string WordSettings { get { return base["WordSettings"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordMessages { get { return base["WordMessages"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordOK { get { return base["WordOK"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordError { get { return base["WordError"]; } }
        /// <summary>
        /// The designer-close texts follow, in registration order.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCloseDesignerTitle { get { return base["MsgCloseDesignerTitle"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCloseDesigner { get { return base["MsgCloseDesigner"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSaveAndCloseDesigner { get { return base["MsgSaveAndCloseDesigner"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSaveAsAndCloseDesigner { get { return base["MsgSaveAsAndCloseDesigner"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDontSaveAndCloseDesigner { get { return base["MsgDontSaveAndCloseDesigner"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDontCloseDesigner { get { return base["MsgDontCloseDesigner"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgConfirmDontSaveAndCloseDesigner { get { return base["MsgConfirmDontSaveAndCloseDesigner"]; } }
        /// <summary>
        /// The project-close texts follow, mirroring the designer set.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgCloseProjectTitle { get { return base["MsgCloseProjectTitle"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSaveAndCloseProject { get { return base["MsgSaveAndCloseProject"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSaveAsAndCloseProject { get { return base["MsgSaveAsAndCloseProject"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDontSaveAndCloseProject { get { return base["MsgDontSaveAndCloseProject"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDontCloseProject { get { return base["MsgDontCloseProject"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgConfirmDontSaveAndCloseProject { get { return base["MsgConfirmDontSaveAndCloseProject"]; } }
        /// <summary>
        /// NULL label and SQL change question.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSetNULL { get { return base["MsgSetNULL"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgSQLChanged { get { return base["MsgSQLChanged"]; } }
        /// <summary>
        /// Short column labels are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string WordName { get { return base["WordName"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordCLRType { get { return base["WordCLRType"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordNullable { get { return base["WordNullable"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordIncluded { get { return base["WordIncluded"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordAberrantName { get { return base["WordAberrantName"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordKey { get { return base["WordKey"]; } }
        /// <summary>
        /// The SQL comment text is returned as stored.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgParameterProposalSQLComment { get { return base["MsgParameterProposalSQLComment"]; } }
        /// <summary>
        /// Grid layout texts and the provider change notice follow.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgReallyRemoveGridLayoutConfig { get { return base["MsgReallyRemoveGridLayoutConfig"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgGridLayoutConfigWasCopied { get { return base["MsgGridLayoutConfigWasCopied"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string MsgDataProviderChanged { get { return base["MsgDataProviderChanged"]; } }
        /// <summary>
        /// The Infotext help texts are read here. Any literal \r\n sequences they hold are returned
        /// unchanged.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextLanguages { get { return base["InfotextLanguages"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextConnectionProfiles { get { return base["InfotextConnectionProfiles"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextConnectionStrings { get { return base["InfotextConnectionStrings"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextNotes { get { return base["InfotextNotes"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParameters { get { return base["InfotextParameters"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParameterDefaultValue { get { return base["InfotextParameterDefaultValue"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParameterProposalMode { get { return base["InfotextParameterProposalMode"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParameterStringLength { get { return base["InfotextParameterStringLength"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParameterStringTurnEmptyToNull { get { return base["InfotextParameterStringTurnEmptyToNull"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParamTitles { get { return base["InfotextParamTitles"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParamProposalsConstants { get { return base["InfotextParamProposalsConstants"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParamProposalsSQL { get { return base["InfotextParamProposalsSQL"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataClassesHierarchy { get { return base["InfotextDataClassesHierarchy"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextQueryCommand { get { return base["InfotextQueryCommand"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextQueryCommandDataProperties { get { return base["InfotextQueryCommandDataProperties"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextQueryCommandComputedProperties { get { return base["InfotextQueryCommandComputedProperties"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParamValidationCommand { get { return base["InfotextParamValidationCommand"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextParamValidationTranslationValues { get { return base["InfotextParamValidationTranslationValues"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataProviderGenGeneral { get { return base["InfotextDataProviderGenGeneral"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataProviderTransactions { get { return base["InfotextDataProviderTransactions"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataProviderGenOtherDBSettings { get { return base["InfotextDataProviderGenOtherDBSettings"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataProviderAssemblyGenSettingsGeneral { get { return base["InfotextDataProviderAssemblyGenSettingsGeneral"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextDataProviderAssemblyGenSettingsConnString { get { return base["InfotextDataProviderAssemblyGenSettingsConnString"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGroupTitles { get { return base["InfotextReportGroupTitles"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGroupComment { get { return base["InfotextReportGroupComment"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportTitles { get { return base["InfotextReportTitles"]; } }
        /// <summary>
        /// The two numbered report help paragraphs are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGeneral_1 { get { return base["InfotextReportGeneral_1"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGeneral_2 { get { return base["InfotextReportGeneral_2"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportDataAccess { get { return base["InfotextReportDataAccess"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportRepxParameters { get { return base["InfotextReportRepxParameters"]; } }
        /// <summary>
        /// Grid and pivot grid page help texts follow.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGridParameters { get { return base["InfotextReportGridParameters"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportGridDataPage { get { return base["InfotextReportGridDataPage"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportPivotGridParameters { get { return base["InfotextReportPivotGridParameters"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string InfotextReportPivotGridDataPage { get { return base["InfotextReportPivotGridDataPage"]; } }
        /// <summary>
        /// The final single-word labels are read here.
        /// </summary>
        [DebuggerNonUserCode, Browsable(false)]
        public string WordConfirmation { get { return base["WordConfirmation"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordInformation { get { return base["WordInformation"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordModified { get { return base["WordModified"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordAttention { get { return base["WordAttention"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordYes { get { return base["WordYes"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordCancel { get { return base["WordCancel"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordSave { get { return base["WordSave"]; } }
        [DebuggerNonUserCode, Browsable(false)]
        public string WordClose { get { return base["WordClose"]; } }

        /// <summary>
        /// Each method reads its template by key and passes it to string.Format with the caller's
        /// arguments, using the current culture. A null argument becomes an empty string, so
        /// MsgDataProvider(null) gives "Data Provider ''". A template naming {1} with only one
        /// argument throws FormatException, and a null template throws ArgumentNullException. The
        /// templates contain no literal braces, so none need doubling.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgDataProvider(object formatParam0) { return string.Format(base["MsgDataProvider"], formatParam0); }
        /// <summary>
        /// Same lookup and formatting; the argument replaces {0} inside the quotes.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgAssemblySettings(object formatParam0) { return string.Format(base["MsgAssemblySettings"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgReportGroupSettings(object formatParam0) { return string.Format(base["MsgReportGroupSettings"], formatParam0); }
        /// <summary>
        /// The three report title methods follow, one argument each.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgReportGrid(object formatParam0) { return string.Format(base["MsgReportGrid"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgReportPivotGrid(object formatParam0) { return string.Format(base["MsgReportPivotGrid"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgReportRepx(object formatParam0) { return string.Format(base["MsgReportRepx"], formatParam0); }
        /// <summary>
        /// Fills the data property template with the name of the affected item.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgQContinueApplyColumnWithLoosingProperties(object formatParam0) { return string.Format(base["MsgQContinueApplyColumnWithLoosingProperties"], formatParam0); }
        /// <summary>
        /// Fills the sub-parameter template with one argument.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgQContinueApplyColumnWithLoosingSubParams(object formatParam0) { return string.Format(base["MsgQContinueApplyColumnWithLoosingSubParams"], formatParam0); }
        /// <summary>
        /// The deletion confirmation methods follow, one argument each except
        /// MsgConfirmDeleteReport.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgConfirmDeleteDataSource(object formatParam0) { return string.Format(base["MsgConfirmDeleteDataSource"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgConfirmDeleteProviderClass(object formatParam0) { return string.Format(base["MsgConfirmDeleteProviderClass"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgConfirmDeleteReportGroup(object formatParam0) { return string.Format(base["MsgConfirmDeleteReportGroup"], formatParam0); }
        /// <summary>
        /// Takes two arguments because the template uses {0} and {1}; the German template keeps the
        /// same indices in a different word order. If only {0} were supplied the call would throw
        /// FormatException, which this signature rules out.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgConfirmDeleteReport(object formatParam0, object formatParam1) { return string.Format(base["MsgConfirmDeleteReport"], formatParam0, formatParam1); }
        /// <summary>
        /// A number argument is formatted with the current culture. For example, 3 gives "3 day(s)
        /// remaining" or "3 Tag(e) verbleiben".
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgDaysRemaining(object formatParam0) { return string.Format(base["MsgDaysRemaining"], formatParam0); }
        /// <summary>
        /// Puts the argument inside parentheses, for example "(English)", as "Current Language
        /// (English)".
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgCurrentLanguage(object formatParam0) { return string.Format(base["MsgCurrentLanguage"], formatParam0); }
        /// <summary>
        /// Same shape, for the connection profile name.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgCurrentConnectionProfile(object formatParam0) { return string.Format(base["MsgCurrentConnectionProfile"], formatParam0); }
        /// <summary>
        /// The data source action methods follow, for recreate, remove and move.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgCompileAssembly(object formatParam0) { return string.Format(base["MsgCompileAssembly"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgRemoveAssembly(object formatParam0) { return string.Format(base["MsgRemoveAssembly"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgMoveAssembly(object formatParam0) { return string.Format(base["MsgMoveAssembly"], formatParam0); }
        /// <summary>
        /// The report group remove and move methods follow.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgRemoveReportGroup(object formatParam0) { return string.Format(base["MsgRemoveReportGroup"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgMoveReportGroup(object formatParam0) { return string.Format(base["MsgMoveReportGroup"], formatParam0); }
        /// <summary>
        /// The MsgReallyRemove methods follow. Each wraps one argument in quotes inside a removal
        /// question.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgReallyRemoveDataClass(object formatParam0) { return string.Format(base["MsgReallyRemoveDataClass"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgReallyRemoveParameter(object formatParam0) { return string.Format(base["MsgReallyRemoveParameter"], formatParam0); }
        [DebuggerNonUserCode]
        public string MsgReallyRemoveParamValue(object formatParam0) { return string.Format(base["MsgReallyRemoveParamValue"], formatParam0); }
        /// <summary>
        /// Fills the quoted {0} with a layout file name, such as Sales.repx.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgReallyRemoveRepx(object formatParam0) { return string.Format(base["MsgReallyRemoveRepx"], formatParam0); }
        /// <summary>
        /// Fills the quoted {0} with a translation value.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgReallyRemoveTranslationValue(object formatParam0) { return string.Format(base["MsgReallyRemoveTranslationValue"], formatParam0); }
        /// <summary>
        /// Last accessor. Like its neighbours, it formats one argument into a removal question.
        /// </summary>
        [DebuggerNonUserCode]
        public string MsgReallyRemoveProperty(object formatParam0) { return string.Format(base["MsgReallyRemoveProperty"], formatParam0); }
    }
}
