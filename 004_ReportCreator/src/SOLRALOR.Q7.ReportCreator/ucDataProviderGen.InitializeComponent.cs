/*
 * Builds the control's user interface: a main tab control with pages for parameters, data
 * structure, parameter validation and settings. These pages hold grids, SQL editors and input
 * fields, which take their texts and layout from the resource file and send their events to
 * handlers in the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using SOLRALOR.Q7.ReportWinformsBase;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using ScintillaNET;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using SOLRALOR.Q7.ReportWinformsBase;
using System.ComponentModel;
using DevExpress.XtraTab;
using DevExpress.Utils;
using DevExpress.XtraTab;
using ScintillaNET;
using DevExpress.XtraTreeList.Nodes;

namespace SOLRALOR.Q7.ReportCreator
{
    public partial class ucDataProviderGen : ucBase
    {
        /// <summary>
        /// Suspends layout and begins initialization first, then sets properties and nests
        /// controls, and only then ends initialization and resumes layout. Three grids show detail
        /// rows through relations named DisplayNames and TranslationTexts, so the bound data must
        /// provide relations with those names.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDataProviderGen));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            this.splitContainerControlParameters = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlParamSettings = new DevExpress.XtraEditors.GroupControl();
            this.flowLayoutPanelParamSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelParameterDefault = new System.Windows.Forms.FlowLayoutPanel();
            this.lblParamSettingsDefault = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.edParamSettingsDefaultString = new DevExpress.XtraEditors.TextEdit();
            this.edParamSettingsDefaultNumeric = new DevExpress.XtraEditors.SpinEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.flowLayoutPanelString = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblParamSettingsMaxInputLen = new DevExpress.XtraEditors.LabelControl();
            this.edParamSettingsMaxInputLen = new DevExpress.XtraEditors.SpinEdit();
            this.cbxParamSettingsEmptyToNull = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanelParamSettingsProposalMode = new System.Windows.Forms.FlowLayoutPanel();
            this.lblParamSettingsProposalMode = new DevExpress.XtraEditors.LabelControl();
            this.cbParamSettingsProposalMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.flowLayoutPanelParamSettingsProposalMode2 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxAllowMultiselect = new DevExpress.XtraEditors.CheckEdit();
            this.cbxAllowEnterOtherValue = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanelParamSettingsHeightScale = new System.Windows.Forms.FlowLayoutPanel();
            this.lblParamSettingsHeightScale = new DevExpress.XtraEditors.LabelControl();
            this.edParamSettingsHeightScale = new DevExpress.XtraEditors.SpinEdit();
            this.lblParamSettingsHeightScalePercent = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.edParamProposalsSQLCmdText = new ScintillaNET.Scintilla();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnParamProposalsSQLPreviewData = new DevExpress.XtraEditors.SimpleButton();
            this.lblDependsOnParameters = new DevExpress.XtraEditors.LabelControl();
            this.ccbDependsOnParameters = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblCommandTimeout = new DevExpress.XtraEditors.LabelControl();
            this.lblEscapeSequenceHint = new DevExpress.XtraEditors.LabelControl();
            this.lblEscapeSequence = new DevExpress.XtraEditors.LabelControl();
            this.edEscapeSequence = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCommandTimeoutHint = new DevExpress.XtraEditors.LabelControl();
            this.edCommandTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.menuDataClasses = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miAddDataClass = new System.Windows.Forms.ToolStripMenuItem();
            this.miDataClassRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.miDataClassMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.miDataClassMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCommand = new DevExpress.XtraEditors.PanelControl();
            this.edCommand = new ScintillaNET.Scintilla();
            this.menuRetrieveColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miColumnListToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.edParamValidationCommand = new ScintillaNET.Scintilla();
            this.edNotes = new ScintillaNET.Scintilla();
            this.edParamSettingsDefaultDateTime = new DevExpress.XtraEditors.DateEdit();
            this.cbParamSettingsDefaultBool = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnParamSettingsClearDefault = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.gcParameters = new DevExpress.XtraGrid.GridControl();
            this.gvParameters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParametersName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParametersName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colParametersType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParametersNullable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParametersIsUIVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParametersNewName = new DevExpress.XtraEditors.TextEdit();
            this.lblParametersNewType = new DevExpress.XtraEditors.LabelControl();
            this.lblParametersNewName = new DevExpress.XtraEditors.LabelControl();
            this.btnParametersUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnParametersDown = new DevExpress.XtraEditors.SimpleButton();
            this.cbParametersNewType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnParametersAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnParametersRemove = new DevExpress.XtraEditors.SimpleButton();
            this.tcParamSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tpParamTitles = new DevExpress.XtraTab.XtraTabPage();
            this.gcParamTitles = new DevExpress.XtraGrid.GridControl();
            this.gvParamTitles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParamTitlesLanguageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamTitlesLanguageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamTitlesTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParamTitlesTitle = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colParamTitlesHint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParamTitlesHint = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tpParamProposalsConstants = new DevExpress.XtraTab.XtraTabPage();
            this.edParamProposalsConstsNewParamValue = new DevExpress.XtraEditors.TextEdit();
            this.lblParamProposalsConstsNewParamValue = new DevExpress.XtraEditors.LabelControl();
            this.btnParamProposalsConstsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnParamProposalsConstsRemove = new DevExpress.XtraEditors.SimpleButton();
            this.gcParamProposalsConsts = new DevExpress.XtraGrid.GridControl();
            this.gvParamProposalsConstsDisplayNames = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.edParamProposalsConstsDisplayNamesProposal_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParamProposalsConstsDisplayNamesLanguageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamProposalsConstsDisplayNamesLanguageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamProposalsConstsDisplayNamesText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParamProposalsConstsDisplayNamesText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gvParamProposalsConsts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colParamProposalsConstsProposal_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParamProposalsConstsParamValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edParamProposalsConstsParamValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colParamProposalsConstsOrigObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpParamProposalsSQL = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControlDataStructure = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControlDataClasses = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupcontrolDataClasses = new DevExpress.XtraEditors.GroupControl();
            this.btnDataClassMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDataClassMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnDataClassAdd = new DevExpress.XtraEditors.SimpleButton();
            this.tlDataClasses = new DevExpress.XtraTreeList.TreeList();
            this.colDataClassName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.imageCollectionTree = new DevExpress.Utils.ImageCollection(this.components);
            this.btnDataClassRemove = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlCommand = new DevExpress.XtraEditors.GroupControl();
            this.btnRetrieveColumns = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviewData = new DevExpress.XtraEditors.SimpleButton();
            this.tcProperties = new DevExpress.XtraTab.XtraTabControl();
            this.tpDataProperties = new DevExpress.XtraTab.XtraTabPage();
            this.gcDataProperties = new DevExpress.XtraGrid.GridControl();
            this.gvDataProperties = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBandResultColumns = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.cbxDataProperties_Boolean = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tpComputedProperties = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControlComputedProperties = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlComputedProperties = new DevExpress.XtraEditors.GroupControl();
            this.gcComputedProperties = new DevExpress.XtraGrid.GridControl();
            this.gvComputedProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colComputedPropertiesProperty_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComputedPropertiesName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edComputedPropertiesName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colComputedPropertiesBasedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComputedPropertiesOrigObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edComputedPropertiesNewName = new DevExpress.XtraEditors.TextEdit();
            this.btnComputedPropertiesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.lblComputedPropertiesNewBasedOn = new DevExpress.XtraEditors.LabelControl();
            this.btnComputedPropertiesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblComputedPropertiesNewName = new DevExpress.XtraEditors.LabelControl();
            this.cbComputedPropertiesNewBasedOn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlTranslationValues = new DevExpress.XtraEditors.GroupControl();
            this.gcTranslationValues = new DevExpress.XtraGrid.GridControl();
            this.gvTranslationTexts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTranslationTextsTranslation_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationTextsLanguageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationTextsLanguageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationTextsText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edTranslationTextsText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gvTranslationValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTranslationValuesTranslation_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationValuesProperty_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationValuesValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.edTranslationValuesValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colTranslationValuesOrigObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnTranslationValuesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.edTranslationValuesNewValue = new DevExpress.XtraEditors.TextEdit();
            this.btnTranslationValuesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblTranslationValuesNewValue = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControlParamValidationCommand = new DevExpress.XtraEditors.GroupControl();
            this.lblParamValidationCmdTimeout = new DevExpress.XtraEditors.LabelControl();
            this.lblParamValidationEscSequencehint = new DevExpress.XtraEditors.LabelControl();
            this.lblParamValidationEscSequence = new DevExpress.XtraEditors.LabelControl();
            this.edParamValidationEscSequence = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParamValidationCmdTimeoutHint = new DevExpress.XtraEditors.LabelControl();
            this.edParamValidationCmdTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.btnParamValidationTest = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParamValidationTranslationValues = new DevExpress.XtraEditors.GroupControl();
            this.gcParamValidationTranslationValues = new DevExpress.XtraGrid.GridControl();
            this.gvParamValidationTranslationTexts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gvParamValidationTranslationValues = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnParamValidationTranslValuesRemove = new DevExpress.XtraEditors.SimpleButton();
            this.edParamValidationTranslValuesNewValue = new DevExpress.XtraEditors.TextEdit();
            this.btnParamValidationTranslValuesAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lblParamValidationTranslValuesNewValue = new DevExpress.XtraEditors.LabelControl();
            this.groupControlNotes = new DevExpress.XtraEditors.GroupControl();
            this.groupControlGeneral = new DevExpress.XtraEditors.GroupControl();
            this.lblGeneralID = new DevExpress.XtraEditors.LabelControl();
            this.edGeneralID = new DevExpress.XtraEditors.TextEdit();
            this.lblGeneralComment = new DevExpress.XtraEditors.LabelControl();
            this.edGeneralComment = new DevExpress.XtraEditors.TextEdit();
            this.groupControlOtherDBSettings = new DevExpress.XtraEditors.GroupControl();
            this.edExtraSetting_ProgressCountAfterRows = new DevExpress.XtraEditors.SpinEdit();
            this.lblExtraSetting_ProgressCountAfterRows = new DevExpress.XtraEditors.LabelControl();
            this.lblParameterDbPrefix = new DevExpress.XtraEditors.LabelControl();
            this.edParameterDbPrefix = new DevExpress.XtraEditors.TextEdit();
            this.groupControlTransactions = new DevExpress.XtraEditors.GroupControl();
            this.lblTransactionTimeoutSeconds = new DevExpress.XtraEditors.LabelControl();
            this.lblTransactionIsolationLevel = new DevExpress.XtraEditors.LabelControl();
            this.cbTransactionIsolationLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTransactionTimeoutSecondsHint = new DevExpress.XtraEditors.LabelControl();
            this.edTransactionTimeoutSeconds = new DevExpress.XtraEditors.SpinEdit();
            this.cbxUseExplicitTransactions = new DevExpress.XtraEditors.CheckEdit();
            this.tcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tpParameters = new DevExpress.XtraTab.XtraTabPage();
            this.tpDataStructure = new DevExpress.XtraTab.XtraTabPage();
            this.tpParamValidation = new DevExpress.XtraTab.XtraTabPage();
            this.tpSettings = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlParameters)).BeginInit();
            this.splitContainerControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamSettings)).BeginInit();
            this.groupControlParamSettings.SuspendLayout();
            this.flowLayoutPanelParamSettings.SuspendLayout();
            this.flowLayoutPanelParameterDefault.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultNumeric.Properties)).BeginInit();
            this.flowLayoutPanelString.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsMaxInputLen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParamSettingsEmptyToNull.Properties)).BeginInit();
            this.flowLayoutPanelParamSettingsProposalMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbParamSettingsProposalMode.Properties)).BeginInit();
            this.flowLayoutPanelParamSettingsProposalMode2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowMultiselect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowEnterOtherValue.Properties)).BeginInit();
            this.flowLayoutPanelParamSettingsHeightScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsHeightScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsSQLCmdText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccbDependsOnParameters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEscapeSequence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCommandTimeout.Properties)).BeginInit();
            this.menuDataClasses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCommand)).BeginInit();
            this.pnlCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCommand)).BeginInit();
            this.menuRetrieveColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultDateTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParamSettingsDefaultBool.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParametersName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParametersNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParametersNewType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcParamSettings)).BeginInit();
            this.tcParamSettings.SuspendLayout();
            this.tpParamTitles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParamTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamTitles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamTitlesTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamTitlesHint)).BeginInit();
            this.tpParamProposalsConstants.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsNewParamValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParamProposalsConsts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamProposalsConstsDisplayNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsDisplayNamesText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamProposalsConsts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsParamValue)).BeginInit();
            this.tpParamProposalsSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlDataStructure)).BeginInit();
            this.splitContainerControlDataStructure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlDataClasses)).BeginInit();
            this.splitContainerControlDataClasses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolDataClasses)).BeginInit();
            this.groupcontrolDataClasses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlDataClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCommand)).BeginInit();
            this.groupControlCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcProperties)).BeginInit();
            this.tcProperties.SuspendLayout();
            this.tpDataProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcDataProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataProperties_Boolean)).BeginInit();
            this.tpComputedProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlComputedProperties)).BeginInit();
            this.splitContainerControlComputedProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlComputedProperties)).BeginInit();
            this.groupControlComputedProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputedProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputedProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComputedPropertiesName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComputedPropertiesNewName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputedPropertiesNewBasedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTranslationValues)).BeginInit();
            this.groupControlTranslationValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTranslationValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslationTexts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationTextsText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslationValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationValuesValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationValuesNewValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamValidationCommand)).BeginInit();
            this.groupControlParamValidationCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationEscSequence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationCmdTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamValidationTranslationValues)).BeginInit();
            this.groupControlParamValidationTranslationValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParamValidationTranslationValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamValidationTranslationTexts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamValidationTranslationValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationTranslValuesNewValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNotes)).BeginInit();
            this.groupControlNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).BeginInit();
            this.groupControlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edGeneralID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGeneralComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOtherDBSettings)).BeginInit();
            this.groupControlOtherDBSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edExtraSetting_ProgressCountAfterRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParameterDbPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTransactions)).BeginInit();
            this.groupControlTransactions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTransactionIsolationLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionTimeoutSeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxUseExplicitTransactions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).BeginInit();
            this.tcMain.SuspendLayout();
            this.tpParameters.SuspendLayout();
            this.tpDataStructure.SuspendLayout();
            this.tpParamValidation.SuspendLayout();
            this.tpSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControlParameters
            // 
            resources.ApplyResources(this.splitContainerControlParameters, "splitContainerControlParameters");
            this.splitContainerControlParameters.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControlParameters.Horizontal = false;
            this.splitContainerControlParameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlParameters.Name = "splitContainerControlParameters";
            this.splitContainerControlParameters.Panel1.Controls.Add(this.groupControlParamSettings);
            this.splitContainerControlParameters.Panel1.Controls.Add(this.groupControlParameters);
            this.splitContainerControlParameters.Panel2.Controls.Add(this.tcParamSettings);
            this.splitContainerControlParameters.SplitterPosition = 250;
            // 
            // groupControlParamSettings
            // 
            resources.ApplyResources(this.groupControlParamSettings, "groupControlParamSettings");
            this.groupControlParamSettings.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlParamSettings.AppearanceCaption.Font")));
            this.groupControlParamSettings.AppearanceCaption.Options.UseFont = true;
            this.groupControlParamSettings.Controls.Add(this.flowLayoutPanelParamSettings);
            this.groupControlParamSettings.Name = "groupControlParamSettings";
            // 
            // flowLayoutPanelParamSettings
            // 
            this.flowLayoutPanelParamSettings.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelParamSettings.Controls.Add(this.flowLayoutPanelParameterDefault);
            this.flowLayoutPanelParamSettings.Controls.Add(this.flowLayoutPanelString);
            this.flowLayoutPanelParamSettings.Controls.Add(this.flowLayoutPanelParamSettingsProposalMode);
            this.flowLayoutPanelParamSettings.Controls.Add(this.flowLayoutPanelParamSettingsProposalMode2);
            resources.ApplyResources(this.flowLayoutPanelParamSettings, "flowLayoutPanelParamSettings");
            this.flowLayoutPanelParamSettings.Name = "flowLayoutPanelParamSettings";
            // 
            // flowLayoutPanelParameterDefault
            // 
            resources.ApplyResources(this.flowLayoutPanelParameterDefault, "flowLayoutPanelParameterDefault");
            this.flowLayoutPanelParameterDefault.Controls.Add(this.lblParamSettingsDefault);
            this.flowLayoutPanelParameterDefault.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanelParameterDefault.Controls.Add(this.btnParamSettingsClearDefault);
            this.flowLayoutPanelParameterDefault.Name = "flowLayoutPanelParameterDefault";
            // 
            // lblParamSettingsDefault
            // 
            resources.ApplyResources(this.lblParamSettingsDefault, "lblParamSettingsDefault");
            this.lblParamSettingsDefault.Name = "lblParamSettingsDefault";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.edParamSettingsDefaultString);
            this.flowLayoutPanel1.Controls.Add(this.edParamSettingsDefaultNumeric);
            this.flowLayoutPanel1.Controls.Add(this.edParamSettingsDefaultDateTime);
            this.flowLayoutPanel1.Controls.Add(this.cbParamSettingsDefaultBool);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // edParamSettingsDefaultString
            // 
            resources.ApplyResources(this.edParamSettingsDefaultString, "edParamSettingsDefaultString");
            this.edParamSettingsDefaultString.Name = "edParamSettingsDefaultString";
            this.edParamSettingsDefaultString.Properties.NullText = resources.GetString("edParamSettingsDefaultString.Properties.NullText");
            this.edParamSettingsDefaultString.EditValueChanged += new System.EventHandler(this.edParamSettingsDefaultString_EditValueChanged);
            this.edParamSettingsDefaultString.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettingsDefault_Validating);
            // 
            // edParamSettingsDefaultNumeric
            // 
            resources.ApplyResources(this.edParamSettingsDefaultNumeric, "edParamSettingsDefaultNumeric");
            this.edParamSettingsDefaultNumeric.Name = "edParamSettingsDefaultNumeric";
            this.edParamSettingsDefaultNumeric.Properties.Appearance.Options.UseTextOptions = true;
            this.edParamSettingsDefaultNumeric.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.edParamSettingsDefaultNumeric.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edParamSettingsDefaultNumeric.Properties.NullText = resources.GetString("edParamSettingsDefaultNumeric.Properties.NullText");
            this.edParamSettingsDefaultNumeric.ToolTipController = this.toolTipController;
            this.edParamSettingsDefaultNumeric.EditValueChanged += new System.EventHandler(this.edParamSettingsDefaultString_EditValueChanged);
            this.edParamSettingsDefaultNumeric.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettingsDefault_Validating);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // flowLayoutPanelString
            // 
            resources.ApplyResources(this.flowLayoutPanelString, "flowLayoutPanelString");
            this.flowLayoutPanelString.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanelString.Controls.Add(this.cbxParamSettingsEmptyToNull);
            this.flowLayoutPanelString.Name = "flowLayoutPanelString";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.lblParamSettingsMaxInputLen);
            this.flowLayoutPanel3.Controls.Add(this.edParamSettingsMaxInputLen);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // lblParamSettingsMaxInputLen
            // 
            resources.ApplyResources(this.lblParamSettingsMaxInputLen, "lblParamSettingsMaxInputLen");
            this.lblParamSettingsMaxInputLen.Name = "lblParamSettingsMaxInputLen";
            // 
            // edParamSettingsMaxInputLen
            // 
            resources.ApplyResources(this.edParamSettingsMaxInputLen, "edParamSettingsMaxInputLen");
            this.edParamSettingsMaxInputLen.Name = "edParamSettingsMaxInputLen";
            this.edParamSettingsMaxInputLen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edParamSettingsMaxInputLen.Properties.IsFloatValue = false;
            this.edParamSettingsMaxInputLen.Properties.Mask.EditMask = resources.GetString("edParamSettingsMaxInputLen.Properties.Mask.EditMask");
            this.edParamSettingsMaxInputLen.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edParamSettingsMaxInputLen.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edParamSettingsMaxInputLen.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // cbxParamSettingsEmptyToNull
            // 
            resources.ApplyResources(this.cbxParamSettingsEmptyToNull, "cbxParamSettingsEmptyToNull");
            this.cbxParamSettingsEmptyToNull.Name = "cbxParamSettingsEmptyToNull";
            this.cbxParamSettingsEmptyToNull.Properties.Caption = resources.GetString("cbxParamSettingsEmptyToNull.Properties.Caption");
            this.cbxParamSettingsEmptyToNull.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxParamSettingsEmptyToNull.Properties.GlyphAlignment")));
            this.cbxParamSettingsEmptyToNull.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            this.cbxParamSettingsEmptyToNull.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // flowLayoutPanelParamSettingsProposalMode
            // 
            resources.ApplyResources(this.flowLayoutPanelParamSettingsProposalMode, "flowLayoutPanelParamSettingsProposalMode");
            this.flowLayoutPanelParamSettingsProposalMode.Controls.Add(this.lblParamSettingsProposalMode);
            this.flowLayoutPanelParamSettingsProposalMode.Controls.Add(this.cbParamSettingsProposalMode);
            this.flowLayoutPanelParamSettingsProposalMode.Name = "flowLayoutPanelParamSettingsProposalMode";
            // 
            // lblParamSettingsProposalMode
            // 
            resources.ApplyResources(this.lblParamSettingsProposalMode, "lblParamSettingsProposalMode");
            this.lblParamSettingsProposalMode.Name = "lblParamSettingsProposalMode";
            // 
            // cbParamSettingsProposalMode
            // 
            resources.ApplyResources(this.cbParamSettingsProposalMode, "cbParamSettingsProposalMode");
            this.cbParamSettingsProposalMode.Name = "cbParamSettingsProposalMode";
            this.cbParamSettingsProposalMode.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbParamSettingsProposalMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbParamSettingsProposalMode.Properties.Buttons"))))});
            this.cbParamSettingsProposalMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbParamSettingsProposalMode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cbParamSettingsProposalMode_EditValueChanging);
            // 
            // flowLayoutPanelParamSettingsProposalMode2
            // 
            resources.ApplyResources(this.flowLayoutPanelParamSettingsProposalMode2, "flowLayoutPanelParamSettingsProposalMode2");
            this.flowLayoutPanelParamSettingsProposalMode2.Controls.Add(this.cbxAllowMultiselect);
            this.flowLayoutPanelParamSettingsProposalMode2.Controls.Add(this.cbxAllowEnterOtherValue);
            this.flowLayoutPanelParamSettingsProposalMode2.Controls.Add(this.flowLayoutPanelParamSettingsHeightScale);
            this.flowLayoutPanelParamSettingsProposalMode2.Name = "flowLayoutPanelParamSettingsProposalMode2";
            // 
            // cbxAllowMultiselect
            // 
            resources.ApplyResources(this.cbxAllowMultiselect, "cbxAllowMultiselect");
            this.cbxAllowMultiselect.Name = "cbxAllowMultiselect";
            this.cbxAllowMultiselect.Properties.Caption = resources.GetString("cbxAllowMultiselect.Properties.Caption");
            this.cbxAllowMultiselect.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxAllowMultiselect.Properties.GlyphAlignment")));
            this.cbxAllowMultiselect.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            this.cbxAllowMultiselect.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // cbxAllowEnterOtherValue
            // 
            resources.ApplyResources(this.cbxAllowEnterOtherValue, "cbxAllowEnterOtherValue");
            this.cbxAllowEnterOtherValue.Name = "cbxAllowEnterOtherValue";
            this.cbxAllowEnterOtherValue.Properties.Caption = resources.GetString("cbxAllowEnterOtherValue.Properties.Caption");
            this.cbxAllowEnterOtherValue.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxAllowEnterOtherValue.Properties.GlyphAlignment")));
            this.cbxAllowEnterOtherValue.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            this.cbxAllowEnterOtherValue.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // flowLayoutPanelParamSettingsHeightScale
            // 
            resources.ApplyResources(this.flowLayoutPanelParamSettingsHeightScale, "flowLayoutPanelParamSettingsHeightScale");
            this.flowLayoutPanelParamSettingsHeightScale.Controls.Add(this.lblParamSettingsHeightScale);
            this.flowLayoutPanelParamSettingsHeightScale.Controls.Add(this.edParamSettingsHeightScale);
            this.flowLayoutPanelParamSettingsHeightScale.Controls.Add(this.lblParamSettingsHeightScalePercent);
            this.flowLayoutPanelParamSettingsHeightScale.Name = "flowLayoutPanelParamSettingsHeightScale";
            // 
            // lblParamSettingsHeightScale
            // 
            resources.ApplyResources(this.lblParamSettingsHeightScale, "lblParamSettingsHeightScale");
            this.lblParamSettingsHeightScale.Name = "lblParamSettingsHeightScale";
            // 
            // edParamSettingsHeightScale
            // 
            resources.ApplyResources(this.edParamSettingsHeightScale, "edParamSettingsHeightScale");
            this.edParamSettingsHeightScale.Name = "edParamSettingsHeightScale";
            this.edParamSettingsHeightScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edParamSettingsHeightScale.Properties.IsFloatValue = false;
            this.edParamSettingsHeightScale.Properties.Mask.EditMask = resources.GetString("edParamSettingsHeightScale.Properties.Mask.EditMask");
            this.edParamSettingsHeightScale.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.edParamSettingsHeightScale.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edParamSettingsHeightScale.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // lblParamSettingsHeightScalePercent
            // 
            resources.ApplyResources(this.lblParamSettingsHeightScalePercent, "lblParamSettingsHeightScalePercent");
            this.lblParamSettingsHeightScalePercent.Name = "lblParamSettingsHeightScalePercent";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.edParamProposalsSQLCmdText);
            this.panelControl2.Name = "panelControl2";
            // 
            // edParamProposalsSQLCmdText
            // 
            this.edParamProposalsSQLCmdText.AutoComplete.ListString = "";
            this.edParamProposalsSQLCmdText.AutoComplete.MaxHeight = 10;
            this.edParamProposalsSQLCmdText.ConfigurationManager.Language = "mssql";
            resources.ApplyResources(this.edParamProposalsSQLCmdText, "edParamProposalsSQLCmdText");
            this.edParamProposalsSQLCmdText.Folding.IsEnabled = false;
            this.edParamProposalsSQLCmdText.Lexing.Lexer = ScintillaNET.Lexer.Sql;
            this.edParamProposalsSQLCmdText.Lexing.LexerName = "sql";
            this.edParamProposalsSQLCmdText.Lexing.LineCommentPrefix = "";
            this.edParamProposalsSQLCmdText.Lexing.StreamCommentPrefix = "";
            this.edParamProposalsSQLCmdText.Lexing.StreamCommentSufix = "";
            this.edParamProposalsSQLCmdText.Name = "edParamProposalsSQLCmdText";
            this.edParamProposalsSQLCmdText.TextChanged += new System.EventHandler(this.edParamProposalsSQLCmdText_TextChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnParamProposalsSQLPreviewData);
            this.panelControl1.Controls.Add(this.lblDependsOnParameters);
            this.panelControl1.Controls.Add(this.ccbDependsOnParameters);
            this.panelControl1.Controls.Add(this.lblCommandTimeout);
            this.panelControl1.Controls.Add(this.lblEscapeSequenceHint);
            this.panelControl1.Controls.Add(this.lblEscapeSequence);
            this.panelControl1.Controls.Add(this.edEscapeSequence);
            this.panelControl1.Controls.Add(this.lblCommandTimeoutHint);
            this.panelControl1.Controls.Add(this.edCommandTimeout);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnParamProposalsSQLPreviewData
            // 
            resources.ApplyResources(this.btnParamProposalsSQLPreviewData, "btnParamProposalsSQLPreviewData");
            this.btnParamProposalsSQLPreviewData.ImageOptions.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.DataGrid16x16;
            this.btnParamProposalsSQLPreviewData.Name = "btnParamProposalsSQLPreviewData";
            this.btnParamProposalsSQLPreviewData.Click += new System.EventHandler(this.btnParamProposalsSQLPreviewData_Click);
            // 
            // lblDependsOnParameters
            // 
            resources.ApplyResources(this.lblDependsOnParameters, "lblDependsOnParameters");
            this.lblDependsOnParameters.Name = "lblDependsOnParameters";
            // 
            // ccbDependsOnParameters
            // 
            resources.ApplyResources(this.ccbDependsOnParameters, "ccbDependsOnParameters");
            this.ccbDependsOnParameters.Name = "ccbDependsOnParameters";
            this.ccbDependsOnParameters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ccbDependsOnParameters.Properties.Buttons"))))});
            this.ccbDependsOnParameters.Properties.NullText = resources.GetString("ccbDependsOnParameters.Properties.NullText");
            this.ccbDependsOnParameters.Properties.SelectAllItemVisible = false;
            this.ccbDependsOnParameters.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.ccbDependsOnParameters_Closed);
            // 
            // lblCommandTimeout
            // 
            resources.ApplyResources(this.lblCommandTimeout, "lblCommandTimeout");
            this.lblCommandTimeout.Name = "lblCommandTimeout";
            // 
            // lblEscapeSequenceHint
            // 
            resources.ApplyResources(this.lblEscapeSequenceHint, "lblEscapeSequenceHint");
            this.lblEscapeSequenceHint.Name = "lblEscapeSequenceHint";
            // 
            // lblEscapeSequence
            // 
            resources.ApplyResources(this.lblEscapeSequence, "lblEscapeSequence");
            this.lblEscapeSequence.Name = "lblEscapeSequence";
            // 
            // edEscapeSequence
            // 
            resources.ApplyResources(this.edEscapeSequence, "edEscapeSequence");
            this.edEscapeSequence.Name = "edEscapeSequence";
            this.edEscapeSequence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edEscapeSequence.Properties.Buttons"))))});
            this.edEscapeSequence.Properties.Items.AddRange(new object[] {
            resources.GetString("edEscapeSequence.Properties.Items"),
            resources.GetString("edEscapeSequence.Properties.Items1"),
            resources.GetString("edEscapeSequence.Properties.Items2")});
            this.edEscapeSequence.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.edEscapeSequence.SelectedIndexChanged += new System.EventHandler(this.edEscapeSequence_SelectedIndexChanged);
            // 
            // lblCommandTimeoutHint
            // 
            resources.ApplyResources(this.lblCommandTimeoutHint, "lblCommandTimeoutHint");
            this.lblCommandTimeoutHint.Name = "lblCommandTimeoutHint";
            // 
            // edCommandTimeout
            // 
            resources.ApplyResources(this.edCommandTimeout, "edCommandTimeout");
            this.edCommandTimeout.Name = "edCommandTimeout";
            this.edCommandTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edCommandTimeout.Properties.IsFloatValue = false;
            this.edCommandTimeout.Properties.Mask.EditMask = resources.GetString("edCommandTimeout.Properties.Mask.EditMask");
            this.edCommandTimeout.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edCommandTimeout.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edCommandTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettings_Validating);
            // 
            // menuDataClasses
            // 
            this.menuDataClasses.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddDataClass,
            this.miDataClassRemove,
            this.miDataClassMoveUp,
            this.miDataClassMoveDown});
            this.menuDataClasses.Name = "contextMenuStrip1";
            resources.ApplyResources(this.menuDataClasses, "menuDataClasses");
            // 
            // miAddDataClass
            // 
            resources.ApplyResources(this.miAddDataClass, "miAddDataClass");
            this.miAddDataClass.Name = "miAddDataClass";
            this.miAddDataClass.Click += new System.EventHandler(this.miAddDataClass_Click);
            // 
            // miDataClassRemove
            // 
            resources.ApplyResources(this.miDataClassRemove, "miDataClassRemove");
            this.miDataClassRemove.Name = "miDataClassRemove";
            this.miDataClassRemove.Click += new System.EventHandler(this.miRemoveDataClass_Click);
            // 
            // miDataClassMoveUp
            // 
            resources.ApplyResources(this.miDataClassMoveUp, "miDataClassMoveUp");
            this.miDataClassMoveUp.Name = "miDataClassMoveUp";
            this.miDataClassMoveUp.Click += new System.EventHandler(this.miMoveDataClass_Click);
            // 
            // miDataClassMoveDown
            // 
            resources.ApplyResources(this.miDataClassMoveDown, "miDataClassMoveDown");
            this.miDataClassMoveDown.Name = "miDataClassMoveDown";
            this.miDataClassMoveDown.Click += new System.EventHandler(this.miMoveDataClass_Click);
            // 
            // pnlCommand
            // 
            resources.ApplyResources(this.pnlCommand, "pnlCommand");
            this.pnlCommand.Controls.Add(this.edCommand);
            this.pnlCommand.Name = "pnlCommand";
            // 
            // edCommand
            // 
            this.edCommand.AutoComplete.ListString = "";
            this.edCommand.AutoComplete.MaxHeight = 10;
            this.edCommand.ConfigurationManager.Language = "mssql";
            resources.ApplyResources(this.edCommand, "edCommand");
            this.edCommand.Folding.IsEnabled = false;
            this.edCommand.Lexing.Lexer = ScintillaNET.Lexer.Sql;
            this.edCommand.Lexing.LexerName = "sql";
            this.edCommand.Lexing.LineCommentPrefix = "";
            this.edCommand.Lexing.StreamCommentPrefix = "";
            this.edCommand.Lexing.StreamCommentSufix = "";
            this.edCommand.Name = "edCommand";
            this.edCommand.TextChanged += new System.EventHandler(this.edCommand_TextChanged);
            // 
            // menuRetrieveColumns
            // 
            this.menuRetrieveColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miColumnListToClipboard});
            this.menuRetrieveColumns.Name = "menuRetrieveColumns";
            resources.ApplyResources(this.menuRetrieveColumns, "menuRetrieveColumns");
            // 
            // miColumnListToClipboard
            // 
            this.miColumnListToClipboard.Name = "miColumnListToClipboard";
            resources.ApplyResources(this.miColumnListToClipboard, "miColumnListToClipboard");
            this.miColumnListToClipboard.Click += new System.EventHandler(this.miColumnListToClipboard_Click);
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Controls.Add(this.edParamValidationCommand);
            this.panelControl3.Name = "panelControl3";
            // 
            // edParamValidationCommand
            // 
            this.edParamValidationCommand.AutoComplete.ListString = "";
            this.edParamValidationCommand.AutoComplete.MaxHeight = 10;
            this.edParamValidationCommand.ConfigurationManager.Language = "mssql";
            resources.ApplyResources(this.edParamValidationCommand, "edParamValidationCommand");
            this.edParamValidationCommand.Folding.IsEnabled = false;
            this.edParamValidationCommand.Lexing.Lexer = ScintillaNET.Lexer.Sql;
            this.edParamValidationCommand.Lexing.LexerName = "sql";
            this.edParamValidationCommand.Lexing.LineCommentPrefix = "";
            this.edParamValidationCommand.Lexing.StreamCommentPrefix = "";
            this.edParamValidationCommand.Lexing.StreamCommentSufix = "";
            this.edParamValidationCommand.Name = "edParamValidationCommand";
            this.edParamValidationCommand.TextChanged += new System.EventHandler(this.edParamValidationCommand_TextChanged);
            // 
            // edNotes
            // 
            this.edNotes.AutoComplete.ListString = "";
            this.edNotes.AutoComplete.MaxHeight = 10;
            resources.ApplyResources(this.edNotes, "edNotes");
            this.edNotes.Folding.IsEnabled = false;
            this.edNotes.Lexing.Lexer = ScintillaNET.Lexer.Null;
            this.edNotes.Lexing.LexerName = "null";
            this.edNotes.Lexing.LineCommentPrefix = "";
            this.edNotes.Lexing.StreamCommentPrefix = "";
            this.edNotes.Lexing.StreamCommentSufix = "";
            this.edNotes.Name = "edNotes";
            this.edNotes.TextChanged += new System.EventHandler(this.edNotes_TextChanged);
            // 
            // edParamSettingsDefaultDateTime
            // 
            resources.ApplyResources(this.edParamSettingsDefaultDateTime, "edParamSettingsDefaultDateTime");
            this.edParamSettingsDefaultDateTime.Name = "edParamSettingsDefaultDateTime";
            this.edParamSettingsDefaultDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edParamSettingsDefaultDateTime.Properties.Buttons"))))});
            this.edParamSettingsDefaultDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edParamSettingsDefaultDateTime.Properties.DisplayFormat.FormatString = "G";
            this.edParamSettingsDefaultDateTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edParamSettingsDefaultDateTime.Properties.EditFormat.FormatString = "G";
            this.edParamSettingsDefaultDateTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.edParamSettingsDefaultDateTime.Properties.Mask.EditMask = resources.GetString("edParamSettingsDefaultDateTime.Properties.Mask.EditMask");
            this.edParamSettingsDefaultDateTime.Properties.NullText = resources.GetString("edParamSettingsDefaultDateTime.Properties.NullText");
            this.edParamSettingsDefaultDateTime.EditValueChanged += new System.EventHandler(this.edParamSettingsDefaultString_EditValueChanged);
            this.edParamSettingsDefaultDateTime.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettingsDefault_Validating);
            // 
            // cbParamSettingsDefaultBool
            // 
            resources.ApplyResources(this.cbParamSettingsDefaultBool, "cbParamSettingsDefaultBool");
            this.cbParamSettingsDefaultBool.Name = "cbParamSettingsDefaultBool";
            this.cbParamSettingsDefaultBool.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbParamSettingsDefaultBool.Properties.Buttons"))))});
            this.cbParamSettingsDefaultBool.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbParamSettingsDefaultBool.Properties.Items"), resources.GetObject("cbParamSettingsDefaultBool.Properties.Items1"), ((int)(resources.GetObject("cbParamSettingsDefaultBool.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbParamSettingsDefaultBool.Properties.Items3"), resources.GetObject("cbParamSettingsDefaultBool.Properties.Items4"), ((int)(resources.GetObject("cbParamSettingsDefaultBool.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cbParamSettingsDefaultBool.Properties.Items6"), resources.GetObject("cbParamSettingsDefaultBool.Properties.Items7"), ((int)(resources.GetObject("cbParamSettingsDefaultBool.Properties.Items8"))))});
            this.cbParamSettingsDefaultBool.EditValueChanged += new System.EventHandler(this.edParamSettingsDefaultString_EditValueChanged);
            this.cbParamSettingsDefaultBool.Validating += new System.ComponentModel.CancelEventHandler(this.edParamSettingsDefault_Validating);
            // 
            // btnParamSettingsClearDefault
            // 
            this.btnParamSettingsClearDefault.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParamSettingsClearDefault.ImageOptions.Image")));
            resources.ApplyResources(this.btnParamSettingsClearDefault, "btnParamSettingsClearDefault");
            this.btnParamSettingsClearDefault.Name = "btnParamSettingsClearDefault";
            this.btnParamSettingsClearDefault.Click += new System.EventHandler(this.btnParamSettingsClearDefault_Click);
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlParameters.AppearanceCaption.Font")));
            this.groupControlParameters.AppearanceCaption.Options.UseFont = true;
            this.groupControlParameters.Controls.Add(this.gcParameters);
            this.groupControlParameters.Controls.Add(this.edParametersNewName);
            this.groupControlParameters.Controls.Add(this.lblParametersNewType);
            this.groupControlParameters.Controls.Add(this.lblParametersNewName);
            this.groupControlParameters.Controls.Add(this.btnParametersUp);
            this.groupControlParameters.Controls.Add(this.btnParametersDown);
            this.groupControlParameters.Controls.Add(this.cbParametersNewType);
            this.groupControlParameters.Controls.Add(this.btnParametersAdd);
            this.groupControlParameters.Controls.Add(this.btnParametersRemove);
            resources.ApplyResources(this.groupControlParameters, "groupControlParameters");
            this.groupControlParameters.Name = "groupControlParameters";
            // 
            // gcParameters
            // 
            resources.ApplyResources(this.gcParameters, "gcParameters");
            this.gcParameters.MainView = this.gvParameters;
            this.gcParameters.Name = "gcParameters";
            this.gcParameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edParametersName});
            this.gcParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParameters});
            // 
            // gvParameters
            // 
            this.gvParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParametersName,
            this.colParametersType,
            this.colParametersNullable,
            this.colParametersIsUIVisible});
            this.gvParameters.GridControl = this.gcParameters;
            this.gvParameters.Name = "gvParameters";
            this.gvParameters.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParameters.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParameters.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvParameters.OptionsCustomization.AllowColumnMoving = false;
            this.gvParameters.OptionsCustomization.AllowFilter = false;
            this.gvParameters.OptionsCustomization.AllowGroup = false;
            this.gvParameters.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParameters.OptionsCustomization.AllowSort = false;
            this.gvParameters.OptionsMenu.EnableColumnMenu = false;
            this.gvParameters.OptionsMenu.EnableFooterMenu = false;
            this.gvParameters.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParameters.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParameters.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParameters.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParameters.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParameters.OptionsView.ColumnAutoWidth = false;
            this.gvParameters.OptionsView.ShowGroupPanel = false;
            this.gvParameters.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvParameters_FocusedRowChanged);
            this.gvParameters.Click += new System.EventHandler(this.gvParameters_Click);
            // 
            // colParametersName
            // 
            resources.ApplyResources(this.colParametersName, "colParametersName");
            this.colParametersName.ColumnEdit = this.edParametersName;
            this.colParametersName.FieldName = "Name";
            this.colParametersName.Name = "colParametersName";
            // 
            // edParametersName
            // 
            resources.ApplyResources(this.edParametersName, "edParametersName");
            this.edParametersName.MaxLength = 200;
            this.edParametersName.Name = "edParametersName";
            // 
            // colParametersType
            // 
            this.colParametersType.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colParametersType.AppearanceCell.BackColor")));
            this.colParametersType.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colParametersType, "colParametersType");
            this.colParametersType.FieldName = "ParameterType";
            this.colParametersType.Name = "colParametersType";
            this.colParametersType.OptionsColumn.AllowEdit = false;
            // 
            // colParametersNullable
            // 
            resources.ApplyResources(this.colParametersNullable, "colParametersNullable");
            this.colParametersNullable.FieldName = "Nullable";
            this.colParametersNullable.Name = "colParametersNullable";
            // 
            // colParametersIsUIVisible
            // 
            resources.ApplyResources(this.colParametersIsUIVisible, "colParametersIsUIVisible");
            this.colParametersIsUIVisible.FieldName = "IsUIVisible";
            this.colParametersIsUIVisible.Name = "colParametersIsUIVisible";
            // 
            // edParametersNewName
            // 
            resources.ApplyResources(this.edParametersNewName, "edParametersNewName");
            this.edParametersNewName.Name = "edParametersNewName";
            this.edParametersNewName.Properties.MaxLength = 200;
            // 
            // lblParametersNewType
            // 
            resources.ApplyResources(this.lblParametersNewType, "lblParametersNewType");
            this.lblParametersNewType.Name = "lblParametersNewType";
            // 
            // lblParametersNewName
            // 
            resources.ApplyResources(this.lblParametersNewName, "lblParametersNewName");
            this.lblParametersNewName.Name = "lblParametersNewName";
            // 
            // btnParametersUp
            // 
            resources.ApplyResources(this.btnParametersUp, "btnParametersUp");
            this.btnParametersUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParametersUp.ImageOptions.Image")));
            this.btnParametersUp.Name = "btnParametersUp";
            this.btnParametersUp.Click += new System.EventHandler(this.btnParametersUpDown_Click);
            // 
            // btnParametersDown
            // 
            resources.ApplyResources(this.btnParametersDown, "btnParametersDown");
            this.btnParametersDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParametersDown.ImageOptions.Image")));
            this.btnParametersDown.Name = "btnParametersDown";
            this.btnParametersDown.Click += new System.EventHandler(this.btnParametersUpDown_Click);
            // 
            // cbParametersNewType
            // 
            resources.ApplyResources(this.cbParametersNewType, "cbParametersNewType");
            this.cbParametersNewType.Name = "cbParametersNewType";
            this.cbParametersNewType.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbParametersNewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbParametersNewType.Properties.Buttons"))))});
            this.cbParametersNewType.Properties.NullText = resources.GetString("cbParametersNewType.Properties.NullText");
            this.cbParametersNewType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // btnParametersAdd
            // 
            resources.ApplyResources(this.btnParametersAdd, "btnParametersAdd");
            this.btnParametersAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnParametersAdd.Appearance.Font")));
            this.btnParametersAdd.Appearance.Options.UseFont = true;
            this.btnParametersAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParametersAdd.ImageOptions.Image")));
            this.btnParametersAdd.Name = "btnParametersAdd";
            this.btnParametersAdd.Click += new System.EventHandler(this.btnParametersAdd_Click);
            // 
            // btnParametersRemove
            // 
            resources.ApplyResources(this.btnParametersRemove, "btnParametersRemove");
            this.btnParametersRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParametersRemove.ImageOptions.Image")));
            this.btnParametersRemove.Name = "btnParametersRemove";
            this.btnParametersRemove.Click += new System.EventHandler(this.btnParametersRemove_Click);
            // 
            // tcParamSettings
            // 
            resources.ApplyResources(this.tcParamSettings, "tcParamSettings");
            this.tcParamSettings.Name = "tcParamSettings";
            this.tcParamSettings.SelectedTabPage = this.tpParamTitles;
            this.tcParamSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpParamTitles,
            this.tpParamProposalsConstants,
            this.tpParamProposalsSQL});
            this.tcParamSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcParamSettings_SelectedPageChanged);
            // 
            // tpParamTitles
            // 
            this.tpParamTitles.Controls.Add(this.gcParamTitles);
            this.tpParamTitles.Name = "tpParamTitles";
            resources.ApplyResources(this.tpParamTitles, "tpParamTitles");
            // 
            // gcParamTitles
            // 
            resources.ApplyResources(this.gcParamTitles, "gcParamTitles");
            this.gcParamTitles.MainView = this.gvParamTitles;
            this.gcParamTitles.Name = "gcParamTitles";
            this.gcParamTitles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edParamTitlesTitle,
            this.edParamTitlesHint});
            this.gcParamTitles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParamTitles});
            // 
            // gvParamTitles
            // 
            this.gvParamTitles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParamTitlesLanguageID,
            this.colParamTitlesLanguageName,
            this.colParamTitlesTitle,
            this.colParamTitlesHint});
            this.gvParamTitles.GridControl = this.gcParamTitles;
            this.gvParamTitles.Name = "gvParamTitles";
            this.gvParamTitles.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamTitles.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamTitles.OptionsCustomization.AllowColumnMoving = false;
            this.gvParamTitles.OptionsCustomization.AllowFilter = false;
            this.gvParamTitles.OptionsCustomization.AllowGroup = false;
            this.gvParamTitles.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParamTitles.OptionsCustomization.AllowSort = false;
            this.gvParamTitles.OptionsMenu.EnableColumnMenu = false;
            this.gvParamTitles.OptionsMenu.EnableFooterMenu = false;
            this.gvParamTitles.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParamTitles.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamTitles.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParamTitles.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParamTitles.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParamTitles.OptionsView.ShowGroupPanel = false;
            // 
            // colParamTitlesLanguageID
            // 
            this.colParamTitlesLanguageID.FieldName = "LanguageID";
            this.colParamTitlesLanguageID.Name = "colParamTitlesLanguageID";
            this.colParamTitlesLanguageID.OptionsColumn.AllowEdit = false;
            // 
            // colParamTitlesLanguageName
            // 
            this.colParamTitlesLanguageName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colParamTitlesLanguageName.AppearanceCell.BackColor")));
            this.colParamTitlesLanguageName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colParamTitlesLanguageName, "colParamTitlesLanguageName");
            this.colParamTitlesLanguageName.FieldName = "LanguageName";
            this.colParamTitlesLanguageName.Name = "colParamTitlesLanguageName";
            this.colParamTitlesLanguageName.OptionsColumn.AllowEdit = false;
            // 
            // colParamTitlesTitle
            // 
            resources.ApplyResources(this.colParamTitlesTitle, "colParamTitlesTitle");
            this.colParamTitlesTitle.ColumnEdit = this.edParamTitlesTitle;
            this.colParamTitlesTitle.FieldName = "Title";
            this.colParamTitlesTitle.Name = "colParamTitlesTitle";
            // 
            // edParamTitlesTitle
            // 
            resources.ApplyResources(this.edParamTitlesTitle, "edParamTitlesTitle");
            this.edParamTitlesTitle.MaxLength = 1000;
            this.edParamTitlesTitle.Name = "edParamTitlesTitle";
            // 
            // colParamTitlesHint
            // 
            resources.ApplyResources(this.colParamTitlesHint, "colParamTitlesHint");
            this.colParamTitlesHint.ColumnEdit = this.edParamTitlesHint;
            this.colParamTitlesHint.FieldName = "Hint";
            this.colParamTitlesHint.Name = "colParamTitlesHint";
            // 
            // edParamTitlesHint
            // 
            resources.ApplyResources(this.edParamTitlesHint, "edParamTitlesHint");
            this.edParamTitlesHint.MaxLength = 1000;
            this.edParamTitlesHint.Name = "edParamTitlesHint";
            // 
            // tpParamProposalsConstants
            // 
            this.tpParamProposalsConstants.Controls.Add(this.edParamProposalsConstsNewParamValue);
            this.tpParamProposalsConstants.Controls.Add(this.lblParamProposalsConstsNewParamValue);
            this.tpParamProposalsConstants.Controls.Add(this.btnParamProposalsConstsAdd);
            this.tpParamProposalsConstants.Controls.Add(this.btnParamProposalsConstsRemove);
            this.tpParamProposalsConstants.Controls.Add(this.gcParamProposalsConsts);
            this.tpParamProposalsConstants.Name = "tpParamProposalsConstants";
            resources.ApplyResources(this.tpParamProposalsConstants, "tpParamProposalsConstants");
            // 
            // edParamProposalsConstsNewParamValue
            // 
            resources.ApplyResources(this.edParamProposalsConstsNewParamValue, "edParamProposalsConstsNewParamValue");
            this.edParamProposalsConstsNewParamValue.Name = "edParamProposalsConstsNewParamValue";
            // 
            // lblParamProposalsConstsNewParamValue
            // 
            resources.ApplyResources(this.lblParamProposalsConstsNewParamValue, "lblParamProposalsConstsNewParamValue");
            this.lblParamProposalsConstsNewParamValue.Name = "lblParamProposalsConstsNewParamValue";
            // 
            // btnParamProposalsConstsAdd
            // 
            resources.ApplyResources(this.btnParamProposalsConstsAdd, "btnParamProposalsConstsAdd");
            this.btnParamProposalsConstsAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnParamProposalsConstsAdd.Appearance.Font")));
            this.btnParamProposalsConstsAdd.Appearance.Options.UseFont = true;
            this.btnParamProposalsConstsAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParamProposalsConstsAdd.ImageOptions.Image")));
            this.btnParamProposalsConstsAdd.Name = "btnParamProposalsConstsAdd";
            this.btnParamProposalsConstsAdd.Click += new System.EventHandler(this.btnParamProposalsConstsAdd_Click);
            // 
            // btnParamProposalsConstsRemove
            // 
            resources.ApplyResources(this.btnParamProposalsConstsRemove, "btnParamProposalsConstsRemove");
            this.btnParamProposalsConstsRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParamProposalsConstsRemove.ImageOptions.Image")));
            this.btnParamProposalsConstsRemove.Name = "btnParamProposalsConstsRemove";
            this.btnParamProposalsConstsRemove.Click += new System.EventHandler(this.btnParamProposalsConstsRemove_Click);
            // 
            // gcParamProposalsConsts
            // 
            resources.ApplyResources(this.gcParamProposalsConsts, "gcParamProposalsConsts");
            gridLevelNode1.LevelTemplate = this.gvParamProposalsConstsDisplayNames;
            gridLevelNode1.RelationName = "DisplayNames";
            this.gcParamProposalsConsts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcParamProposalsConsts.MainView = this.gvParamProposalsConsts;
            this.gcParamProposalsConsts.Name = "gcParamProposalsConsts";
            this.gcParamProposalsConsts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edParamProposalsConstsParamValue,
            this.edParamProposalsConstsDisplayNamesText});
            this.gcParamProposalsConsts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParamProposalsConstsDisplayNames,
            this.gvParamProposalsConsts});
            // 
            // gvParamProposalsConstsDisplayNames
            // 
            this.gvParamProposalsConstsDisplayNames.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.edParamProposalsConstsDisplayNamesProposal_ID,
            this.edParamProposalsConstsDisplayNamesLanguageID,
            this.colParamProposalsConstsDisplayNamesLanguageName,
            this.colParamProposalsConstsDisplayNamesText});
            this.gvParamProposalsConstsDisplayNames.GridControl = this.gcParamProposalsConsts;
            this.gvParamProposalsConstsDisplayNames.Name = "gvParamProposalsConstsDisplayNames";
            this.gvParamProposalsConstsDisplayNames.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConstsDisplayNames.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConstsDisplayNames.OptionsCustomization.AllowColumnMoving = false;
            this.gvParamProposalsConstsDisplayNames.OptionsCustomization.AllowFilter = false;
            this.gvParamProposalsConstsDisplayNames.OptionsCustomization.AllowGroup = false;
            this.gvParamProposalsConstsDisplayNames.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParamProposalsConstsDisplayNames.OptionsCustomization.AllowSort = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.EnableColumnMenu = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.EnableFooterMenu = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParamProposalsConstsDisplayNames.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParamProposalsConstsDisplayNames.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gvParamProposalsConstsDisplayNames, "gvParamProposalsConstsDisplayNames");
            // 
            // edParamProposalsConstsDisplayNamesProposal_ID
            // 
            this.edParamProposalsConstsDisplayNamesProposal_ID.FieldName = "Proposal_ID";
            this.edParamProposalsConstsDisplayNamesProposal_ID.Name = "edParamProposalsConstsDisplayNamesProposal_ID";
            // 
            // edParamProposalsConstsDisplayNamesLanguageID
            // 
            this.edParamProposalsConstsDisplayNamesLanguageID.FieldName = "LanguageID";
            this.edParamProposalsConstsDisplayNamesLanguageID.Name = "edParamProposalsConstsDisplayNamesLanguageID";
            // 
            // colParamProposalsConstsDisplayNamesLanguageName
            // 
            this.colParamProposalsConstsDisplayNamesLanguageName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colParamProposalsConstsDisplayNamesLanguageName.AppearanceCell.BackColor")));
            this.colParamProposalsConstsDisplayNamesLanguageName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colParamProposalsConstsDisplayNamesLanguageName, "colParamProposalsConstsDisplayNamesLanguageName");
            this.colParamProposalsConstsDisplayNamesLanguageName.FieldName = "LanguageName";
            this.colParamProposalsConstsDisplayNamesLanguageName.Name = "colParamProposalsConstsDisplayNamesLanguageName";
            this.colParamProposalsConstsDisplayNamesLanguageName.OptionsColumn.AllowEdit = false;
            // 
            // colParamProposalsConstsDisplayNamesText
            // 
            resources.ApplyResources(this.colParamProposalsConstsDisplayNamesText, "colParamProposalsConstsDisplayNamesText");
            this.colParamProposalsConstsDisplayNamesText.ColumnEdit = this.edParamProposalsConstsDisplayNamesText;
            this.colParamProposalsConstsDisplayNamesText.FieldName = "Text";
            this.colParamProposalsConstsDisplayNamesText.Name = "colParamProposalsConstsDisplayNamesText";
            // 
            // edParamProposalsConstsDisplayNamesText
            // 
            resources.ApplyResources(this.edParamProposalsConstsDisplayNamesText, "edParamProposalsConstsDisplayNamesText");
            this.edParamProposalsConstsDisplayNamesText.MaxLength = 1000;
            this.edParamProposalsConstsDisplayNamesText.Name = "edParamProposalsConstsDisplayNamesText";
            // 
            // gvParamProposalsConsts
            // 
            this.gvParamProposalsConsts.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gvParamProposalsConsts.Appearance.Row.BackColor")));
            this.gvParamProposalsConsts.Appearance.Row.Options.UseBackColor = true;
            this.gvParamProposalsConsts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colParamProposalsConstsProposal_ID,
            this.colParamProposalsConstsParamValue,
            this.colParamProposalsConstsOrigObject});
            this.gvParamProposalsConsts.GridControl = this.gcParamProposalsConsts;
            this.gvParamProposalsConsts.Name = "gvParamProposalsConsts";
            this.gvParamProposalsConsts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConsts.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConsts.OptionsCustomization.AllowColumnMoving = false;
            this.gvParamProposalsConsts.OptionsCustomization.AllowFilter = false;
            this.gvParamProposalsConsts.OptionsCustomization.AllowGroup = false;
            this.gvParamProposalsConsts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParamProposalsConsts.OptionsCustomization.AllowSort = false;
            this.gvParamProposalsConsts.OptionsDetail.AllowZoomDetail = false;
            this.gvParamProposalsConsts.OptionsMenu.EnableColumnMenu = false;
            this.gvParamProposalsConsts.OptionsMenu.EnableFooterMenu = false;
            this.gvParamProposalsConsts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParamProposalsConsts.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamProposalsConsts.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParamProposalsConsts.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParamProposalsConsts.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParamProposalsConsts.OptionsView.ShowGroupPanel = false;
            this.gvParamProposalsConsts.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            // 
            // colParamProposalsConstsProposal_ID
            // 
            this.colParamProposalsConstsProposal_ID.FieldName = "Proposal_ID";
            this.colParamProposalsConstsProposal_ID.Name = "colParamProposalsConstsProposal_ID";
            // 
            // colParamProposalsConstsParamValue
            // 
            resources.ApplyResources(this.colParamProposalsConstsParamValue, "colParamProposalsConstsParamValue");
            this.colParamProposalsConstsParamValue.ColumnEdit = this.edParamProposalsConstsParamValue;
            this.colParamProposalsConstsParamValue.FieldName = "ParamValue";
            this.colParamProposalsConstsParamValue.Name = "colParamProposalsConstsParamValue";
            // 
            // edParamProposalsConstsParamValue
            // 
            resources.ApplyResources(this.edParamProposalsConstsParamValue, "edParamProposalsConstsParamValue");
            this.edParamProposalsConstsParamValue.MaxLength = 1000;
            this.edParamProposalsConstsParamValue.Name = "edParamProposalsConstsParamValue";
            // 
            // colParamProposalsConstsOrigObject
            // 
            this.colParamProposalsConstsOrigObject.FieldName = "OrigObject";
            this.colParamProposalsConstsOrigObject.Name = "colParamProposalsConstsOrigObject";
            // 
            // tpParamProposalsSQL
            // 
            this.tpParamProposalsSQL.Controls.Add(this.panelControl2);
            this.tpParamProposalsSQL.Controls.Add(this.panelControl1);
            this.tpParamProposalsSQL.Name = "tpParamProposalsSQL";
            resources.ApplyResources(this.tpParamProposalsSQL, "tpParamProposalsSQL");
            // 
            // splitContainerControlDataStructure
            // 
            resources.ApplyResources(this.splitContainerControlDataStructure, "splitContainerControlDataStructure");
            this.splitContainerControlDataStructure.Horizontal = false;
            this.splitContainerControlDataStructure.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlDataStructure.Name = "splitContainerControlDataStructure";
            this.splitContainerControlDataStructure.Panel1.Controls.Add(this.splitContainerControlDataClasses);
            this.splitContainerControlDataStructure.Panel2.Controls.Add(this.tcProperties);
            this.splitContainerControlDataStructure.SplitterPosition = 250;
            // 
            // splitContainerControlDataClasses
            // 
            resources.ApplyResources(this.splitContainerControlDataClasses, "splitContainerControlDataClasses");
            this.splitContainerControlDataClasses.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlDataClasses.Name = "splitContainerControlDataClasses";
            this.splitContainerControlDataClasses.Panel1.Controls.Add(this.groupcontrolDataClasses);
            this.splitContainerControlDataClasses.Panel2.Controls.Add(this.groupControlCommand);
            this.splitContainerControlDataClasses.SplitterPosition = 200;
            // 
            // groupcontrolDataClasses
            // 
            this.groupcontrolDataClasses.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupcontrolDataClasses.AppearanceCaption.Font")));
            this.groupcontrolDataClasses.AppearanceCaption.Options.UseFont = true;
            this.groupcontrolDataClasses.Controls.Add(this.btnDataClassMoveUp);
            this.groupcontrolDataClasses.Controls.Add(this.btnDataClassMoveDown);
            this.groupcontrolDataClasses.Controls.Add(this.btnDataClassAdd);
            this.groupcontrolDataClasses.Controls.Add(this.tlDataClasses);
            this.groupcontrolDataClasses.Controls.Add(this.btnDataClassRemove);
            resources.ApplyResources(this.groupcontrolDataClasses, "groupcontrolDataClasses");
            this.groupcontrolDataClasses.Name = "groupcontrolDataClasses";
            // 
            // btnDataClassMoveUp
            // 
            resources.ApplyResources(this.btnDataClassMoveUp, "btnDataClassMoveUp");
            this.btnDataClassMoveUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDataClassMoveUp.ImageOptions.Image")));
            this.btnDataClassMoveUp.Name = "btnDataClassMoveUp";
            this.btnDataClassMoveUp.Click += new System.EventHandler(this.btnDataClassMove_Click);
            // 
            // btnDataClassMoveDown
            // 
            resources.ApplyResources(this.btnDataClassMoveDown, "btnDataClassMoveDown");
            this.btnDataClassMoveDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDataClassMoveDown.ImageOptions.Image")));
            this.btnDataClassMoveDown.Name = "btnDataClassMoveDown";
            this.btnDataClassMoveDown.Click += new System.EventHandler(this.btnDataClassMove_Click);
            // 
            // btnDataClassAdd
            // 
            resources.ApplyResources(this.btnDataClassAdd, "btnDataClassAdd");
            this.btnDataClassAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDataClassAdd.ImageOptions.Image")));
            this.btnDataClassAdd.Name = "btnDataClassAdd";
            this.btnDataClassAdd.Click += new System.EventHandler(this.btnDataClassAdd_Click);
            // 
            // tlDataClasses
            // 
            resources.ApplyResources(this.tlDataClasses, "tlDataClasses");
            this.tlDataClasses.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDataClassName});
            this.tlDataClasses.ContextMenuStrip = this.menuDataClasses;
            this.tlDataClasses.KeyFieldName = "";
            this.tlDataClasses.Name = "tlDataClasses";
            this.tlDataClasses.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
            this.tlDataClasses.OptionsSelection.InvertSelection = true;
            this.tlDataClasses.ParentFieldName = "";
            this.tlDataClasses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit});
            this.tlDataClasses.SelectImageList = this.imageCollectionTree;
            this.tlDataClasses.ToolTipController = this.toolTipController;
            this.tlDataClasses.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.tlDataClasses_GetSelectImage);
            this.tlDataClasses.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlDataClasses_FocusedNodeChanged);
            this.tlDataClasses.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.tlDataClasses_VirtualTreeGetChildNodes);
            this.tlDataClasses.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.tlDataClasses_VirtualTreeGetCellValue);
            this.tlDataClasses.VirtualTreeSetCellValue += new DevExpress.XtraTreeList.VirtualTreeSetCellValueEventHandler(this.tlDataClasses_VirtualTreeSetCellValue);
            // 
            // colDataClassName
            // 
            this.colDataClassName.AllowIncrementalSearch = false;
            resources.ApplyResources(this.colDataClassName, "colDataClassName");
            this.colDataClassName.ColumnEdit = this.repositoryItemPopupContainerEdit;
            this.colDataClassName.FieldName = "Name";
            this.colDataClassName.Name = "colDataClassName";
            this.colDataClassName.OptionsColumn.AllowMove = false;
            this.colDataClassName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDataClassName.OptionsColumn.AllowSort = false;
            this.colDataClassName.OptionsColumn.ShowInCustomizationForm = false;
            this.colDataClassName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // repositoryItemPopupContainerEdit
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit, "repositoryItemPopupContainerEdit");
            this.repositoryItemPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit.Buttons"))))});
            this.repositoryItemPopupContainerEdit.Name = "repositoryItemPopupContainerEdit";
            this.repositoryItemPopupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit_QueryPopUp);
            this.repositoryItemPopupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemPopupContainerEdit_CloseUp);
            // 
            // imageCollectionTree
            // 
            this.imageCollectionTree.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionTree.ImageStream")));
            this.imageCollectionTree.Images.SetKeyName(0, "Database_16x16.png");
            this.imageCollectionTree.Images.SetKeyName(1, "Database_1_16x16.png");
            this.imageCollectionTree.Images.SetKeyName(2, "MasterDetail_16x16.png");
            this.imageCollectionTree.Images.SetKeyName(3, "MasterDetail_1_16x16.png");
            // 
            // btnDataClassRemove
            // 
            resources.ApplyResources(this.btnDataClassRemove, "btnDataClassRemove");
            this.btnDataClassRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDataClassRemove.ImageOptions.Image")));
            this.btnDataClassRemove.Name = "btnDataClassRemove";
            this.btnDataClassRemove.Click += new System.EventHandler(this.btnDataClassRemove_Click);
            // 
            // groupControlCommand
            // 
            this.groupControlCommand.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlCommand.AppearanceCaption.Font")));
            this.groupControlCommand.AppearanceCaption.Options.UseFont = true;
            this.groupControlCommand.Controls.Add(this.pnlCommand);
            this.groupControlCommand.Controls.Add(this.btnRetrieveColumns);
            this.groupControlCommand.Controls.Add(this.btnPreviewData);
            resources.ApplyResources(this.groupControlCommand, "groupControlCommand");
            this.groupControlCommand.Name = "groupControlCommand";
            // 
            // btnRetrieveColumns
            // 
            resources.ApplyResources(this.btnRetrieveColumns, "btnRetrieveColumns");
            this.btnRetrieveColumns.ContextMenuStrip = this.menuRetrieveColumns;
            this.btnRetrieveColumns.ImageOptions.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Check16x16;
            this.btnRetrieveColumns.Name = "btnRetrieveColumns";
            this.btnRetrieveColumns.Click += new System.EventHandler(this.btnRetrieveColumns_Click);
            // 
            // btnPreviewData
            // 
            resources.ApplyResources(this.btnPreviewData, "btnPreviewData");
            this.btnPreviewData.ImageOptions.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.DataGrid16x16;
            this.btnPreviewData.Name = "btnPreviewData";
            this.btnPreviewData.Click += new System.EventHandler(this.btnPreviewData_Click);
            // 
            // tcProperties
            // 
            this.tcProperties.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("tcProperties.AppearancePage.Header.Font")));
            this.tcProperties.AppearancePage.Header.Options.UseFont = true;
            resources.ApplyResources(this.tcProperties, "tcProperties");
            this.tcProperties.Name = "tcProperties";
            this.tcProperties.SelectedTabPage = this.tpDataProperties;
            this.tcProperties.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpDataProperties,
            this.tpComputedProperties});
            this.tcProperties.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcProperties_SelectedPageChanged);
            // 
            // tpDataProperties
            // 
            this.tpDataProperties.Controls.Add(this.gcDataProperties);
            this.tpDataProperties.Name = "tpDataProperties";
            resources.ApplyResources(this.tpDataProperties, "tpDataProperties");
            // 
            // gcDataProperties
            // 
            resources.ApplyResources(this.gcDataProperties, "gcDataProperties");
            this.gcDataProperties.MainView = this.gvDataProperties;
            this.gcDataProperties.Name = "gcDataProperties";
            this.gcDataProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbxDataProperties_Boolean});
            this.gcDataProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDataProperties});
            // 
            // gvDataProperties
            // 
            this.gvDataProperties.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandResultColumns});
            this.gvDataProperties.CustomizationFormBounds = new System.Drawing.Rectangle(780, 460, 222, 226);
            this.gvDataProperties.GridControl = this.gcDataProperties;
            this.gvDataProperties.Images = this.imageCollectionTree;
            this.gvDataProperties.Name = "gvDataProperties";
            this.gvDataProperties.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataProperties.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataProperties.OptionsCustomization.AllowBandMoving = false;
            this.gvDataProperties.OptionsCustomization.AllowChangeBandParent = true;
            this.gvDataProperties.OptionsCustomization.AllowChangeColumnParent = true;
            this.gvDataProperties.OptionsCustomization.AllowColumnMoving = false;
            this.gvDataProperties.OptionsCustomization.AllowFilter = false;
            this.gvDataProperties.OptionsCustomization.AllowGroup = false;
            this.gvDataProperties.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDataProperties.OptionsCustomization.AllowSort = false;
            this.gvDataProperties.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this.gvDataProperties.OptionsMenu.EnableColumnMenu = false;
            this.gvDataProperties.OptionsMenu.EnableFooterMenu = false;
            this.gvDataProperties.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDataProperties.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataProperties.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvDataProperties.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvDataProperties.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvDataProperties.OptionsView.ColumnAutoWidth = false;
            this.gvDataProperties.OptionsView.ShowGroupPanel = false;
            this.gvDataProperties.CustomDrawBandHeader += new DevExpress.XtraGrid.Views.BandedGrid.BandHeaderCustomDrawEventHandler(this.gvDataProperties_CustomDrawBandHeader);
            this.gvDataProperties.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvDataProperties_CustomDrawCell);
            this.gvDataProperties.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvDataProperties_ShowingEditor);
            this.gvDataProperties.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvDataProperties_FocusedColumnChanged);
            this.gvDataProperties.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvDataProperties_MouseDown);
            // 
            // gridBandResultColumns
            // 
            resources.ApplyResources(this.gridBandResultColumns, "gridBandResultColumns");
            this.gridBandResultColumns.VisibleIndex = 0;
            // 
            // cbxDataProperties_Boolean
            // 
            resources.ApplyResources(this.cbxDataProperties_Boolean, "cbxDataProperties_Boolean");
            this.cbxDataProperties_Boolean.Name = "cbxDataProperties_Boolean";
            this.cbxDataProperties_Boolean.CheckedChanged += new System.EventHandler(this.cbxDataProperties_Boolean_CheckedChanged);
            // 
            // tpComputedProperties
            // 
            this.tpComputedProperties.Controls.Add(this.splitContainerControlComputedProperties);
            this.tpComputedProperties.Name = "tpComputedProperties";
            resources.ApplyResources(this.tpComputedProperties, "tpComputedProperties");
            // 
            // splitContainerControlComputedProperties
            // 
            resources.ApplyResources(this.splitContainerControlComputedProperties, "splitContainerControlComputedProperties");
            this.splitContainerControlComputedProperties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControlComputedProperties.Name = "splitContainerControlComputedProperties";
            this.splitContainerControlComputedProperties.Panel1.Controls.Add(this.groupControlComputedProperties);
            this.splitContainerControlComputedProperties.Panel2.Controls.Add(this.groupControlTranslationValues);
            this.splitContainerControlComputedProperties.SplitterPosition = 373;
            // 
            // groupControlComputedProperties
            // 
            this.groupControlComputedProperties.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlComputedProperties.AppearanceCaption.Font")));
            this.groupControlComputedProperties.AppearanceCaption.Options.UseFont = true;
            this.groupControlComputedProperties.Controls.Add(this.gcComputedProperties);
            this.groupControlComputedProperties.Controls.Add(this.edComputedPropertiesNewName);
            this.groupControlComputedProperties.Controls.Add(this.btnComputedPropertiesRemove);
            this.groupControlComputedProperties.Controls.Add(this.lblComputedPropertiesNewBasedOn);
            this.groupControlComputedProperties.Controls.Add(this.btnComputedPropertiesAdd);
            this.groupControlComputedProperties.Controls.Add(this.lblComputedPropertiesNewName);
            this.groupControlComputedProperties.Controls.Add(this.cbComputedPropertiesNewBasedOn);
            resources.ApplyResources(this.groupControlComputedProperties, "groupControlComputedProperties");
            this.groupControlComputedProperties.Name = "groupControlComputedProperties";
            // 
            // gcComputedProperties
            // 
            resources.ApplyResources(this.gcComputedProperties, "gcComputedProperties");
            this.gcComputedProperties.MainView = this.gvComputedProperties;
            this.gcComputedProperties.Name = "gcComputedProperties";
            this.gcComputedProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edComputedPropertiesName});
            this.gcComputedProperties.ShowOnlyPredefinedDetails = true;
            this.gcComputedProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvComputedProperties});
            // 
            // gvComputedProperties
            // 
            this.gvComputedProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colComputedPropertiesProperty_ID,
            this.colComputedPropertiesName,
            this.colComputedPropertiesBasedOn,
            this.colComputedPropertiesOrigObject});
            this.gvComputedProperties.GridControl = this.gcComputedProperties;
            this.gvComputedProperties.Name = "gvComputedProperties";
            this.gvComputedProperties.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputedProperties.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputedProperties.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gvComputedProperties.OptionsCustomization.AllowColumnMoving = false;
            this.gvComputedProperties.OptionsCustomization.AllowFilter = false;
            this.gvComputedProperties.OptionsCustomization.AllowGroup = false;
            this.gvComputedProperties.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvComputedProperties.OptionsCustomization.AllowSort = false;
            this.gvComputedProperties.OptionsMenu.EnableColumnMenu = false;
            this.gvComputedProperties.OptionsMenu.EnableFooterMenu = false;
            this.gvComputedProperties.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvComputedProperties.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvComputedProperties.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvComputedProperties.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvComputedProperties.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvComputedProperties.OptionsView.ShowGroupPanel = false;
            this.gvComputedProperties.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvComputedProperties_FocusedRowChanged);
            // 
            // colComputedPropertiesProperty_ID
            // 
            this.colComputedPropertiesProperty_ID.FieldName = "Property_ID";
            this.colComputedPropertiesProperty_ID.Name = "colComputedPropertiesProperty_ID";
            // 
            // colComputedPropertiesName
            // 
            resources.ApplyResources(this.colComputedPropertiesName, "colComputedPropertiesName");
            this.colComputedPropertiesName.ColumnEdit = this.edComputedPropertiesName;
            this.colComputedPropertiesName.FieldName = "Name";
            this.colComputedPropertiesName.Name = "colComputedPropertiesName";
            // 
            // edComputedPropertiesName
            // 
            resources.ApplyResources(this.edComputedPropertiesName, "edComputedPropertiesName");
            this.edComputedPropertiesName.MaxLength = 50;
            this.edComputedPropertiesName.Name = "edComputedPropertiesName";
            // 
            // colComputedPropertiesBasedOn
            // 
            this.colComputedPropertiesBasedOn.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colComputedPropertiesBasedOn.AppearanceCell.BackColor")));
            this.colComputedPropertiesBasedOn.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colComputedPropertiesBasedOn, "colComputedPropertiesBasedOn");
            this.colComputedPropertiesBasedOn.FieldName = "BasedOn";
            this.colComputedPropertiesBasedOn.Name = "colComputedPropertiesBasedOn";
            this.colComputedPropertiesBasedOn.OptionsColumn.AllowEdit = false;
            // 
            // colComputedPropertiesOrigObject
            // 
            this.colComputedPropertiesOrigObject.FieldName = "OrigObject";
            this.colComputedPropertiesOrigObject.Name = "colComputedPropertiesOrigObject";
            // 
            // edComputedPropertiesNewName
            // 
            resources.ApplyResources(this.edComputedPropertiesNewName, "edComputedPropertiesNewName");
            this.edComputedPropertiesNewName.Name = "edComputedPropertiesNewName";
            this.edComputedPropertiesNewName.Properties.MaxLength = 50;
            // 
            // btnComputedPropertiesRemove
            // 
            resources.ApplyResources(this.btnComputedPropertiesRemove, "btnComputedPropertiesRemove");
            this.btnComputedPropertiesRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnComputedPropertiesRemove.ImageOptions.Image")));
            this.btnComputedPropertiesRemove.Name = "btnComputedPropertiesRemove";
            this.btnComputedPropertiesRemove.Click += new System.EventHandler(this.btnComputedPropertiesRemove_Click);
            // 
            // lblComputedPropertiesNewBasedOn
            // 
            resources.ApplyResources(this.lblComputedPropertiesNewBasedOn, "lblComputedPropertiesNewBasedOn");
            this.lblComputedPropertiesNewBasedOn.Name = "lblComputedPropertiesNewBasedOn";
            // 
            // btnComputedPropertiesAdd
            // 
            resources.ApplyResources(this.btnComputedPropertiesAdd, "btnComputedPropertiesAdd");
            this.btnComputedPropertiesAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnComputedPropertiesAdd.Appearance.Font")));
            this.btnComputedPropertiesAdd.Appearance.Options.UseFont = true;
            this.btnComputedPropertiesAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnComputedPropertiesAdd.ImageOptions.Image")));
            this.btnComputedPropertiesAdd.Name = "btnComputedPropertiesAdd";
            this.btnComputedPropertiesAdd.Click += new System.EventHandler(this.btnComputedPropertiesAdd_Click);
            // 
            // lblComputedPropertiesNewName
            // 
            resources.ApplyResources(this.lblComputedPropertiesNewName, "lblComputedPropertiesNewName");
            this.lblComputedPropertiesNewName.Name = "lblComputedPropertiesNewName";
            // 
            // cbComputedPropertiesNewBasedOn
            // 
            resources.ApplyResources(this.cbComputedPropertiesNewBasedOn, "cbComputedPropertiesNewBasedOn");
            this.cbComputedPropertiesNewBasedOn.Name = "cbComputedPropertiesNewBasedOn";
            this.cbComputedPropertiesNewBasedOn.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.cbComputedPropertiesNewBasedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbComputedPropertiesNewBasedOn.Properties.Buttons"))))});
            this.cbComputedPropertiesNewBasedOn.Properties.NullText = resources.GetString("cbComputedPropertiesNewBasedOn.Properties.NullText");
            this.cbComputedPropertiesNewBasedOn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // groupControlTranslationValues
            // 
            this.groupControlTranslationValues.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlTranslationValues.AppearanceCaption.Font")));
            this.groupControlTranslationValues.AppearanceCaption.Options.UseFont = true;
            this.groupControlTranslationValues.Controls.Add(this.gcTranslationValues);
            this.groupControlTranslationValues.Controls.Add(this.btnTranslationValuesRemove);
            this.groupControlTranslationValues.Controls.Add(this.edTranslationValuesNewValue);
            this.groupControlTranslationValues.Controls.Add(this.btnTranslationValuesAdd);
            this.groupControlTranslationValues.Controls.Add(this.lblTranslationValuesNewValue);
            resources.ApplyResources(this.groupControlTranslationValues, "groupControlTranslationValues");
            this.groupControlTranslationValues.Name = "groupControlTranslationValues";
            // 
            // gcTranslationValues
            // 
            resources.ApplyResources(this.gcTranslationValues, "gcTranslationValues");
            gridLevelNode2.LevelTemplate = this.gvTranslationTexts;
            gridLevelNode2.RelationName = "TranslationTexts";
            this.gcTranslationValues.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.gcTranslationValues.MainView = this.gvTranslationValues;
            this.gcTranslationValues.Name = "gcTranslationValues";
            this.gcTranslationValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.edTranslationValuesValue,
            this.edTranslationTextsText});
            this.gcTranslationValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTranslationTexts,
            this.gvTranslationValues});
            // 
            // gvTranslationTexts
            // 
            this.gvTranslationTexts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTranslationTextsTranslation_ID,
            this.colTranslationTextsLanguageID,
            this.colTranslationTextsLanguageName,
            this.colTranslationTextsText});
            this.gvTranslationTexts.GridControl = this.gcTranslationValues;
            this.gvTranslationTexts.Name = "gvTranslationTexts";
            this.gvTranslationTexts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationTexts.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationTexts.OptionsCustomization.AllowColumnMoving = false;
            this.gvTranslationTexts.OptionsCustomization.AllowFilter = false;
            this.gvTranslationTexts.OptionsCustomization.AllowGroup = false;
            this.gvTranslationTexts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvTranslationTexts.OptionsCustomization.AllowSort = false;
            this.gvTranslationTexts.OptionsMenu.EnableColumnMenu = false;
            this.gvTranslationTexts.OptionsMenu.EnableFooterMenu = false;
            this.gvTranslationTexts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTranslationTexts.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationTexts.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvTranslationTexts.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvTranslationTexts.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvTranslationTexts.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gvTranslationTexts, "gvTranslationTexts");
            // 
            // colTranslationTextsTranslation_ID
            // 
            this.colTranslationTextsTranslation_ID.FieldName = "Translation_ID";
            this.colTranslationTextsTranslation_ID.Name = "colTranslationTextsTranslation_ID";
            // 
            // colTranslationTextsLanguageID
            // 
            this.colTranslationTextsLanguageID.FieldName = "LanguageID";
            this.colTranslationTextsLanguageID.Name = "colTranslationTextsLanguageID";
            // 
            // colTranslationTextsLanguageName
            // 
            this.colTranslationTextsLanguageName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colTranslationTextsLanguageName.AppearanceCell.BackColor")));
            this.colTranslationTextsLanguageName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colTranslationTextsLanguageName, "colTranslationTextsLanguageName");
            this.colTranslationTextsLanguageName.FieldName = "LanguageName";
            this.colTranslationTextsLanguageName.Name = "colTranslationTextsLanguageName";
            this.colTranslationTextsLanguageName.OptionsColumn.AllowEdit = false;
            // 
            // colTranslationTextsText
            // 
            resources.ApplyResources(this.colTranslationTextsText, "colTranslationTextsText");
            this.colTranslationTextsText.ColumnEdit = this.edTranslationTextsText;
            this.colTranslationTextsText.FieldName = "Text";
            this.colTranslationTextsText.Name = "colTranslationTextsText";
            // 
            // edTranslationTextsText
            // 
            resources.ApplyResources(this.edTranslationTextsText, "edTranslationTextsText");
            this.edTranslationTextsText.MaxLength = 1000;
            this.edTranslationTextsText.Name = "edTranslationTextsText";
            // 
            // gvTranslationValues
            // 
            this.gvTranslationValues.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gvTranslationValues.Appearance.Row.BackColor")));
            this.gvTranslationValues.Appearance.Row.Options.UseBackColor = true;
            this.gvTranslationValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTranslationValuesTranslation_ID,
            this.colTranslationValuesProperty_ID,
            this.colTranslationValuesValue,
            this.colTranslationValuesOrigObject});
            this.gvTranslationValues.GridControl = this.gcTranslationValues;
            this.gvTranslationValues.Name = "gvTranslationValues";
            this.gvTranslationValues.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationValues.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationValues.OptionsCustomization.AllowColumnMoving = false;
            this.gvTranslationValues.OptionsCustomization.AllowFilter = false;
            this.gvTranslationValues.OptionsCustomization.AllowGroup = false;
            this.gvTranslationValues.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvTranslationValues.OptionsCustomization.AllowSort = false;
            this.gvTranslationValues.OptionsDetail.AllowZoomDetail = false;
            this.gvTranslationValues.OptionsMenu.EnableColumnMenu = false;
            this.gvTranslationValues.OptionsMenu.EnableFooterMenu = false;
            this.gvTranslationValues.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvTranslationValues.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvTranslationValues.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvTranslationValues.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvTranslationValues.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvTranslationValues.OptionsView.ShowGroupPanel = false;
            this.gvTranslationValues.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView_CustomDrawCell);
            // 
            // colTranslationValuesTranslation_ID
            // 
            this.colTranslationValuesTranslation_ID.FieldName = "Translation_ID";
            this.colTranslationValuesTranslation_ID.Name = "colTranslationValuesTranslation_ID";
            // 
            // colTranslationValuesProperty_ID
            // 
            this.colTranslationValuesProperty_ID.FieldName = "Property_ID";
            this.colTranslationValuesProperty_ID.Name = "colTranslationValuesProperty_ID";
            // 
            // colTranslationValuesValue
            // 
            resources.ApplyResources(this.colTranslationValuesValue, "colTranslationValuesValue");
            this.colTranslationValuesValue.ColumnEdit = this.edTranslationValuesValue;
            this.colTranslationValuesValue.FieldName = "Value";
            this.colTranslationValuesValue.Name = "colTranslationValuesValue";
            // 
            // edTranslationValuesValue
            // 
            this.edTranslationValuesValue.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.edTranslationValuesValue, "edTranslationValuesValue");
            this.edTranslationValuesValue.MaxLength = 1000;
            this.edTranslationValuesValue.Name = "edTranslationValuesValue";
            // 
            // colTranslationValuesOrigObject
            // 
            this.colTranslationValuesOrigObject.FieldName = "OrigObject";
            this.colTranslationValuesOrigObject.Name = "colTranslationValuesOrigObject";
            // 
            // btnTranslationValuesRemove
            // 
            resources.ApplyResources(this.btnTranslationValuesRemove, "btnTranslationValuesRemove");
            this.btnTranslationValuesRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslationValuesRemove.ImageOptions.Image")));
            this.btnTranslationValuesRemove.Name = "btnTranslationValuesRemove";
            this.btnTranslationValuesRemove.Click += new System.EventHandler(this.btnTranslationValuesRemove_Click);
            // 
            // edTranslationValuesNewValue
            // 
            resources.ApplyResources(this.edTranslationValuesNewValue, "edTranslationValuesNewValue");
            this.edTranslationValuesNewValue.Name = "edTranslationValuesNewValue";
            this.edTranslationValuesNewValue.Properties.MaxLength = 1000;
            // 
            // btnTranslationValuesAdd
            // 
            resources.ApplyResources(this.btnTranslationValuesAdd, "btnTranslationValuesAdd");
            this.btnTranslationValuesAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnTranslationValuesAdd.Appearance.Font")));
            this.btnTranslationValuesAdd.Appearance.Options.UseFont = true;
            this.btnTranslationValuesAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTranslationValuesAdd.ImageOptions.Image")));
            this.btnTranslationValuesAdd.Name = "btnTranslationValuesAdd";
            this.btnTranslationValuesAdd.Click += new System.EventHandler(this.btnTranslationValuesAdd_Click);
            // 
            // lblTranslationValuesNewValue
            // 
            resources.ApplyResources(this.lblTranslationValuesNewValue, "lblTranslationValuesNewValue");
            this.lblTranslationValuesNewValue.Name = "lblTranslationValuesNewValue";
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControlParamValidationCommand);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControlParamValidationTranslationValues);
            this.splitContainerControl1.SplitterPosition = 250;
            // 
            // groupControlParamValidationCommand
            // 
            this.groupControlParamValidationCommand.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlParamValidationCommand.AppearanceCaption.Font")));
            this.groupControlParamValidationCommand.AppearanceCaption.Options.UseFont = true;
            this.groupControlParamValidationCommand.Controls.Add(this.lblParamValidationCmdTimeout);
            this.groupControlParamValidationCommand.Controls.Add(this.lblParamValidationEscSequencehint);
            this.groupControlParamValidationCommand.Controls.Add(this.lblParamValidationEscSequence);
            this.groupControlParamValidationCommand.Controls.Add(this.edParamValidationEscSequence);
            this.groupControlParamValidationCommand.Controls.Add(this.lblParamValidationCmdTimeoutHint);
            this.groupControlParamValidationCommand.Controls.Add(this.edParamValidationCmdTimeout);
            this.groupControlParamValidationCommand.Controls.Add(this.panelControl3);
            this.groupControlParamValidationCommand.Controls.Add(this.btnParamValidationTest);
            resources.ApplyResources(this.groupControlParamValidationCommand, "groupControlParamValidationCommand");
            this.groupControlParamValidationCommand.Name = "groupControlParamValidationCommand";
            // 
            // lblParamValidationCmdTimeout
            // 
            resources.ApplyResources(this.lblParamValidationCmdTimeout, "lblParamValidationCmdTimeout");
            this.lblParamValidationCmdTimeout.Name = "lblParamValidationCmdTimeout";
            // 
            // lblParamValidationEscSequencehint
            // 
            resources.ApplyResources(this.lblParamValidationEscSequencehint, "lblParamValidationEscSequencehint");
            this.lblParamValidationEscSequencehint.Name = "lblParamValidationEscSequencehint";
            // 
            // lblParamValidationEscSequence
            // 
            resources.ApplyResources(this.lblParamValidationEscSequence, "lblParamValidationEscSequence");
            this.lblParamValidationEscSequence.Name = "lblParamValidationEscSequence";
            // 
            // edParamValidationEscSequence
            // 
            resources.ApplyResources(this.edParamValidationEscSequence, "edParamValidationEscSequence");
            this.edParamValidationEscSequence.Name = "edParamValidationEscSequence";
            this.edParamValidationEscSequence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edParamValidationEscSequence.Properties.Buttons"))))});
            this.edParamValidationEscSequence.Properties.Items.AddRange(new object[] {
            resources.GetString("edParamValidationEscSequence.Properties.Items"),
            resources.GetString("edParamValidationEscSequence.Properties.Items1"),
            resources.GetString("edParamValidationEscSequence.Properties.Items2")});
            this.edParamValidationEscSequence.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.edParamValidationEscSequence.SelectedIndexChanged += new System.EventHandler(this.edParamValidationEscSequence_SelectedIndexChanged);
            // 
            // lblParamValidationCmdTimeoutHint
            // 
            resources.ApplyResources(this.lblParamValidationCmdTimeoutHint, "lblParamValidationCmdTimeoutHint");
            this.lblParamValidationCmdTimeoutHint.Name = "lblParamValidationCmdTimeoutHint";
            // 
            // edParamValidationCmdTimeout
            // 
            resources.ApplyResources(this.edParamValidationCmdTimeout, "edParamValidationCmdTimeout");
            this.edParamValidationCmdTimeout.Name = "edParamValidationCmdTimeout";
            this.edParamValidationCmdTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edParamValidationCmdTimeout.Properties.IsFloatValue = false;
            this.edParamValidationCmdTimeout.Properties.Mask.EditMask = resources.GetString("edParamValidationCmdTimeout.Properties.Mask.EditMask");
            this.edParamValidationCmdTimeout.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.edParamValidationCmdTimeout.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edParamValidationCmdTimeout.Validating += new System.ComponentModel.CancelEventHandler(this.edParamValidationCmdTimeout_Validating);
            // 
            // btnParamValidationTest
            // 
            resources.ApplyResources(this.btnParamValidationTest, "btnParamValidationTest");
            this.btnParamValidationTest.ImageOptions.Image = global::SOLRALOR.Q7.ReportCreator.Properties.Resources.Check16x16;
            this.btnParamValidationTest.Name = "btnParamValidationTest";
            this.btnParamValidationTest.Click += new System.EventHandler(this.btnParamValidationTest_Click);
            // 
            // groupControlParamValidationTranslationValues
            // 
            this.groupControlParamValidationTranslationValues.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlParamValidationTranslationValues.AppearanceCaption.Font")));
            this.groupControlParamValidationTranslationValues.AppearanceCaption.Options.UseFont = true;
            this.groupControlParamValidationTranslationValues.Controls.Add(this.gcParamValidationTranslationValues);
            this.groupControlParamValidationTranslationValues.Controls.Add(this.btnParamValidationTranslValuesRemove);
            this.groupControlParamValidationTranslationValues.Controls.Add(this.edParamValidationTranslValuesNewValue);
            this.groupControlParamValidationTranslationValues.Controls.Add(this.btnParamValidationTranslValuesAdd);
            this.groupControlParamValidationTranslationValues.Controls.Add(this.lblParamValidationTranslValuesNewValue);
            resources.ApplyResources(this.groupControlParamValidationTranslationValues, "groupControlParamValidationTranslationValues");
            this.groupControlParamValidationTranslationValues.Name = "groupControlParamValidationTranslationValues";
            // 
            // gcParamValidationTranslationValues
            // 
            resources.ApplyResources(this.gcParamValidationTranslationValues, "gcParamValidationTranslationValues");
            gridLevelNode3.LevelTemplate = this.gvParamValidationTranslationTexts;
            gridLevelNode3.RelationName = "TranslationTexts";
            this.gcParamValidationTranslationValues.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.gcParamValidationTranslationValues.MainView = this.gvParamValidationTranslationValues;
            this.gcParamValidationTranslationValues.Name = "gcParamValidationTranslationValues";
            this.gcParamValidationTranslationValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit2});
            this.gcParamValidationTranslationValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvParamValidationTranslationTexts,
            this.gvParamValidationTranslationValues});
            // 
            // gvParamValidationTranslationTexts
            // 
            this.gvParamValidationTranslationTexts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gvParamValidationTranslationTexts.GridControl = this.gcParamValidationTranslationValues;
            this.gvParamValidationTranslationTexts.Name = "gvParamValidationTranslationTexts";
            this.gvParamValidationTranslationTexts.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationTexts.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationTexts.OptionsCustomization.AllowColumnMoving = false;
            this.gvParamValidationTranslationTexts.OptionsCustomization.AllowFilter = false;
            this.gvParamValidationTranslationTexts.OptionsCustomization.AllowGroup = false;
            this.gvParamValidationTranslationTexts.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParamValidationTranslationTexts.OptionsCustomization.AllowSort = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.EnableColumnMenu = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.EnableFooterMenu = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationTexts.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParamValidationTranslationTexts.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParamValidationTranslationTexts.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gvParamValidationTranslationTexts, "gvParamValidationTranslationTexts");
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "Translation_ID";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "LanguageID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn7.AppearanceCell.BackColor")));
            this.gridColumn7.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "LanguageName";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.ColumnEdit = this.repositoryItemTextEdit2;
            this.gridColumn8.FieldName = "Text";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.MaxLength = 1000;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // gvParamValidationTranslationValues
            // 
            this.gvParamValidationTranslationValues.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gvParamValidationTranslationValues.Appearance.Row.BackColor")));
            this.gvParamValidationTranslationValues.Appearance.Row.Options.UseBackColor = true;
            this.gvParamValidationTranslationValues.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gvParamValidationTranslationValues.GridControl = this.gcParamValidationTranslationValues;
            this.gvParamValidationTranslationValues.Name = "gvParamValidationTranslationValues";
            this.gvParamValidationTranslationValues.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationValues.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationValues.OptionsCustomization.AllowColumnMoving = false;
            this.gvParamValidationTranslationValues.OptionsCustomization.AllowFilter = false;
            this.gvParamValidationTranslationValues.OptionsCustomization.AllowGroup = false;
            this.gvParamValidationTranslationValues.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvParamValidationTranslationValues.OptionsCustomization.AllowSort = false;
            this.gvParamValidationTranslationValues.OptionsDetail.AllowZoomDetail = false;
            this.gvParamValidationTranslationValues.OptionsMenu.EnableColumnMenu = false;
            this.gvParamValidationTranslationValues.OptionsMenu.EnableFooterMenu = false;
            this.gvParamValidationTranslationValues.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvParamValidationTranslationValues.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gvParamValidationTranslationValues.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gvParamValidationTranslationValues.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvParamValidationTranslationValues.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvParamValidationTranslationValues.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Translation_ID";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "Property_ID";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.ColumnEdit = this.repositoryItemTextEdit3;
            this.gridColumn11.FieldName = "Value";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.MaxLength = 1000;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // gridColumn12
            // 
            this.gridColumn12.FieldName = "OrigObject";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // btnParamValidationTranslValuesRemove
            // 
            resources.ApplyResources(this.btnParamValidationTranslValuesRemove, "btnParamValidationTranslValuesRemove");
            this.btnParamValidationTranslValuesRemove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParamValidationTranslValuesRemove.ImageOptions.Image")));
            this.btnParamValidationTranslValuesRemove.Name = "btnParamValidationTranslValuesRemove";
            this.btnParamValidationTranslValuesRemove.Click += new System.EventHandler(this.btnParamValidationTranslValuesRemove_Click);
            // 
            // edParamValidationTranslValuesNewValue
            // 
            resources.ApplyResources(this.edParamValidationTranslValuesNewValue, "edParamValidationTranslValuesNewValue");
            this.edParamValidationTranslValuesNewValue.Name = "edParamValidationTranslValuesNewValue";
            this.edParamValidationTranslValuesNewValue.Properties.MaxLength = 1000;
            // 
            // btnParamValidationTranslValuesAdd
            // 
            resources.ApplyResources(this.btnParamValidationTranslValuesAdd, "btnParamValidationTranslValuesAdd");
            this.btnParamValidationTranslValuesAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnParamValidationTranslValuesAdd.Appearance.Font")));
            this.btnParamValidationTranslValuesAdd.Appearance.Options.UseFont = true;
            this.btnParamValidationTranslValuesAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnParamValidationTranslValuesAdd.ImageOptions.Image")));
            this.btnParamValidationTranslValuesAdd.Name = "btnParamValidationTranslValuesAdd";
            this.btnParamValidationTranslValuesAdd.Click += new System.EventHandler(this.btnParamValidationTranslValuesAdd_Click);
            // 
            // lblParamValidationTranslValuesNewValue
            // 
            resources.ApplyResources(this.lblParamValidationTranslValuesNewValue, "lblParamValidationTranslValuesNewValue");
            this.lblParamValidationTranslValuesNewValue.Name = "lblParamValidationTranslValuesNewValue";
            // 
            // groupControlNotes
            // 
            resources.ApplyResources(this.groupControlNotes, "groupControlNotes");
            this.groupControlNotes.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlNotes.AppearanceCaption.Font")));
            this.groupControlNotes.AppearanceCaption.Options.UseFont = true;
            this.groupControlNotes.Controls.Add(this.edNotes);
            this.groupControlNotes.Name = "groupControlNotes";
            // 
            // groupControlGeneral
            // 
            this.groupControlGeneral.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlGeneral.AppearanceCaption.Font")));
            this.groupControlGeneral.AppearanceCaption.Options.UseFont = true;
            this.groupControlGeneral.Controls.Add(this.lblGeneralID);
            this.groupControlGeneral.Controls.Add(this.edGeneralID);
            this.groupControlGeneral.Controls.Add(this.lblGeneralComment);
            this.groupControlGeneral.Controls.Add(this.edGeneralComment);
            resources.ApplyResources(this.groupControlGeneral, "groupControlGeneral");
            this.groupControlGeneral.Name = "groupControlGeneral";
            // 
            // lblGeneralID
            // 
            resources.ApplyResources(this.lblGeneralID, "lblGeneralID");
            this.lblGeneralID.Name = "lblGeneralID";
            // 
            // edGeneralID
            // 
            resources.ApplyResources(this.edGeneralID, "edGeneralID");
            this.edGeneralID.Name = "edGeneralID";
            this.edGeneralID.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("edGeneralID.Properties.AppearanceReadOnly.BackColor")));
            this.edGeneralID.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.edGeneralID.Properties.ReadOnly = true;
            // 
            // lblGeneralComment
            // 
            resources.ApplyResources(this.lblGeneralComment, "lblGeneralComment");
            this.lblGeneralComment.Name = "lblGeneralComment";
            // 
            // edGeneralComment
            // 
            resources.ApplyResources(this.edGeneralComment, "edGeneralComment");
            this.edGeneralComment.Name = "edGeneralComment";
            this.edGeneralComment.Properties.MaxLength = 1000;
            this.edGeneralComment.Properties.ValidateOnEnterKey = true;
            this.edGeneralComment.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            this.edGeneralComment.Validated += new System.EventHandler(this.edGeneralComment_Validated);
            // 
            // groupControlOtherDBSettings
            // 
            this.groupControlOtherDBSettings.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlOtherDBSettings.AppearanceCaption.Font")));
            this.groupControlOtherDBSettings.AppearanceCaption.Options.UseFont = true;
            this.groupControlOtherDBSettings.Controls.Add(this.edExtraSetting_ProgressCountAfterRows);
            this.groupControlOtherDBSettings.Controls.Add(this.lblExtraSetting_ProgressCountAfterRows);
            this.groupControlOtherDBSettings.Controls.Add(this.lblParameterDbPrefix);
            this.groupControlOtherDBSettings.Controls.Add(this.edParameterDbPrefix);
            resources.ApplyResources(this.groupControlOtherDBSettings, "groupControlOtherDBSettings");
            this.groupControlOtherDBSettings.Name = "groupControlOtherDBSettings";
            // 
            // edExtraSetting_ProgressCountAfterRows
            // 
            resources.ApplyResources(this.edExtraSetting_ProgressCountAfterRows, "edExtraSetting_ProgressCountAfterRows");
            this.edExtraSetting_ProgressCountAfterRows.Name = "edExtraSetting_ProgressCountAfterRows";
            this.edExtraSetting_ProgressCountAfterRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edExtraSetting_ProgressCountAfterRows.Properties.IsFloatValue = false;
            this.edExtraSetting_ProgressCountAfterRows.Properties.Mask.EditMask = resources.GetString("edExtraSetting_ProgressCountAfterRows.Properties.Mask.EditMask");
            this.edExtraSetting_ProgressCountAfterRows.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.edExtraSetting_ProgressCountAfterRows.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edExtraSetting_ProgressCountAfterRows.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            // 
            // lblExtraSetting_ProgressCountAfterRows
            // 
            resources.ApplyResources(this.lblExtraSetting_ProgressCountAfterRows, "lblExtraSetting_ProgressCountAfterRows");
            this.lblExtraSetting_ProgressCountAfterRows.Name = "lblExtraSetting_ProgressCountAfterRows";
            // 
            // lblParameterDbPrefix
            // 
            resources.ApplyResources(this.lblParameterDbPrefix, "lblParameterDbPrefix");
            this.lblParameterDbPrefix.Name = "lblParameterDbPrefix";
            // 
            // edParameterDbPrefix
            // 
            resources.ApplyResources(this.edParameterDbPrefix, "edParameterDbPrefix");
            this.edParameterDbPrefix.Name = "edParameterDbPrefix";
            this.edParameterDbPrefix.Properties.MaxLength = 1;
            this.edParameterDbPrefix.Properties.ReadOnly = true;
            this.edParameterDbPrefix.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            // 
            // groupControlTransactions
            // 
            this.groupControlTransactions.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlTransactions.AppearanceCaption.Font")));
            this.groupControlTransactions.AppearanceCaption.Options.UseFont = true;
            this.groupControlTransactions.Controls.Add(this.lblTransactionTimeoutSeconds);
            this.groupControlTransactions.Controls.Add(this.lblTransactionIsolationLevel);
            this.groupControlTransactions.Controls.Add(this.cbTransactionIsolationLevel);
            this.groupControlTransactions.Controls.Add(this.lblTransactionTimeoutSecondsHint);
            this.groupControlTransactions.Controls.Add(this.edTransactionTimeoutSeconds);
            this.groupControlTransactions.Controls.Add(this.cbxUseExplicitTransactions);
            resources.ApplyResources(this.groupControlTransactions, "groupControlTransactions");
            this.groupControlTransactions.Name = "groupControlTransactions";
            // 
            // lblTransactionTimeoutSeconds
            // 
            resources.ApplyResources(this.lblTransactionTimeoutSeconds, "lblTransactionTimeoutSeconds");
            this.lblTransactionTimeoutSeconds.Name = "lblTransactionTimeoutSeconds";
            // 
            // lblTransactionIsolationLevel
            // 
            resources.ApplyResources(this.lblTransactionIsolationLevel, "lblTransactionIsolationLevel");
            this.lblTransactionIsolationLevel.Name = "lblTransactionIsolationLevel";
            // 
            // cbTransactionIsolationLevel
            // 
            resources.ApplyResources(this.cbTransactionIsolationLevel, "cbTransactionIsolationLevel");
            this.cbTransactionIsolationLevel.Name = "cbTransactionIsolationLevel";
            this.cbTransactionIsolationLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbTransactionIsolationLevel.Properties.Buttons"))))});
            this.cbTransactionIsolationLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbTransactionIsolationLevel.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            // 
            // lblTransactionTimeoutSecondsHint
            // 
            resources.ApplyResources(this.lblTransactionTimeoutSecondsHint, "lblTransactionTimeoutSecondsHint");
            this.lblTransactionTimeoutSecondsHint.Name = "lblTransactionTimeoutSecondsHint";
            // 
            // edTransactionTimeoutSeconds
            // 
            resources.ApplyResources(this.edTransactionTimeoutSeconds, "edTransactionTimeoutSeconds");
            this.edTransactionTimeoutSeconds.Name = "edTransactionTimeoutSeconds";
            this.edTransactionTimeoutSeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edTransactionTimeoutSeconds.Properties.IsFloatValue = false;
            this.edTransactionTimeoutSeconds.Properties.Mask.EditMask = resources.GetString("edTransactionTimeoutSeconds.Properties.Mask.EditMask");
            this.edTransactionTimeoutSeconds.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.edTransactionTimeoutSeconds.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            // 
            // cbxUseExplicitTransactions
            // 
            resources.ApplyResources(this.cbxUseExplicitTransactions, "cbxUseExplicitTransactions");
            this.cbxUseExplicitTransactions.Name = "cbxUseExplicitTransactions";
            this.cbxUseExplicitTransactions.Properties.Caption = resources.GetString("cbxUseExplicitTransactions.Properties.Caption");
            this.cbxUseExplicitTransactions.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cbxUseExplicitTransactions.Properties.GlyphAlignment")));
            this.cbxUseExplicitTransactions.CheckedChanged += new System.EventHandler(this.cbxUseExplicitTransactions_CheckedChanged);
            this.cbxUseExplicitTransactions.Validating += new System.ComponentModel.CancelEventHandler(this.edSettings_Validating);
            // 
            // tcMain
            // 
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedTabPage = this.tpParameters;
            this.tcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpParameters,
            this.tpDataStructure,
            this.tpParamValidation,
            this.tpSettings});
            this.tcMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMain_SelectedPageChanged);
            // 
            // tpParameters
            // 
            this.tpParameters.Controls.Add(this.splitContainerControlParameters);
            this.tpParameters.Name = "tpParameters";
            resources.ApplyResources(this.tpParameters, "tpParameters");
            // 
            // tpDataStructure
            // 
            this.tpDataStructure.Controls.Add(this.splitContainerControlDataStructure);
            this.tpDataStructure.Name = "tpDataStructure";
            resources.ApplyResources(this.tpDataStructure, "tpDataStructure");
            // 
            // tpParamValidation
            // 
            this.tpParamValidation.Controls.Add(this.splitContainerControl1);
            this.tpParamValidation.Name = "tpParamValidation";
            resources.ApplyResources(this.tpParamValidation, "tpParamValidation");
            // 
            // tpSettings
            // 
            this.tpSettings.Controls.Add(this.groupControlNotes);
            this.tpSettings.Controls.Add(this.groupControlGeneral);
            this.tpSettings.Controls.Add(this.groupControlOtherDBSettings);
            this.tpSettings.Controls.Add(this.groupControlTransactions);
            this.tpSettings.Name = "tpSettings";
            resources.ApplyResources(this.tpSettings, "tpSettings");
            // 
            // ucDataProviderGen
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucDataProviderGen.Appearance.GradientMode")));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMain);
            this.Name = "ucDataProviderGen";
            this.Load += new System.EventHandler(this.ucDataProviderGen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlParameters)).EndInit();
            this.splitContainerControlParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamSettings)).EndInit();
            this.groupControlParamSettings.ResumeLayout(false);
            this.flowLayoutPanelParamSettings.ResumeLayout(false);
            this.flowLayoutPanelParamSettings.PerformLayout();
            this.flowLayoutPanelParameterDefault.ResumeLayout(false);
            this.flowLayoutPanelParameterDefault.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultNumeric.Properties)).EndInit();
            this.flowLayoutPanelString.ResumeLayout(false);
            this.flowLayoutPanelString.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsMaxInputLen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxParamSettingsEmptyToNull.Properties)).EndInit();
            this.flowLayoutPanelParamSettingsProposalMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbParamSettingsProposalMode.Properties)).EndInit();
            this.flowLayoutPanelParamSettingsProposalMode2.ResumeLayout(false);
            this.flowLayoutPanelParamSettingsProposalMode2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowMultiselect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxAllowEnterOtherValue.Properties)).EndInit();
            this.flowLayoutPanelParamSettingsHeightScale.ResumeLayout(false);
            this.flowLayoutPanelParamSettingsHeightScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsHeightScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsSQLCmdText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccbDependsOnParameters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEscapeSequence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCommandTimeout.Properties)).EndInit();
            this.menuDataClasses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCommand)).EndInit();
            this.pnlCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edCommand)).EndInit();
            this.menuRetrieveColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultDateTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamSettingsDefaultDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParamSettingsDefaultBool.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParametersName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParametersNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbParametersNewType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcParamSettings)).EndInit();
            this.tcParamSettings.ResumeLayout(false);
            this.tpParamTitles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcParamTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamTitles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamTitlesTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamTitlesHint)).EndInit();
            this.tpParamProposalsConstants.ResumeLayout(false);
            this.tpParamProposalsConstants.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsNewParamValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcParamProposalsConsts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamProposalsConstsDisplayNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsDisplayNamesText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamProposalsConsts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamProposalsConstsParamValue)).EndInit();
            this.tpParamProposalsSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlDataStructure)).EndInit();
            this.splitContainerControlDataStructure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlDataClasses)).EndInit();
            this.splitContainerControlDataClasses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupcontrolDataClasses)).EndInit();
            this.groupcontrolDataClasses.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlDataClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCommand)).EndInit();
            this.groupControlCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcProperties)).EndInit();
            this.tcProperties.ResumeLayout(false);
            this.tpDataProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcDataProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDataProperties_Boolean)).EndInit();
            this.tpComputedProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlComputedProperties)).EndInit();
            this.splitContainerControlComputedProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlComputedProperties)).EndInit();
            this.groupControlComputedProperties.ResumeLayout(false);
            this.groupControlComputedProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputedProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvComputedProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComputedPropertiesName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComputedPropertiesNewName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbComputedPropertiesNewBasedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTranslationValues)).EndInit();
            this.groupControlTranslationValues.ResumeLayout(false);
            this.groupControlTranslationValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTranslationValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslationTexts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationTextsText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTranslationValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationValuesValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTranslationValuesNewValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamValidationCommand)).EndInit();
            this.groupControlParamValidationCommand.ResumeLayout(false);
            this.groupControlParamValidationCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationEscSequence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationCmdTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParamValidationTranslationValues)).EndInit();
            this.groupControlParamValidationTranslationValues.ResumeLayout(false);
            this.groupControlParamValidationTranslationValues.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcParamValidationTranslationValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamValidationTranslationTexts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvParamValidationTranslationValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParamValidationTranslValuesNewValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlNotes)).EndInit();
            this.groupControlNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneral)).EndInit();
            this.groupControlGeneral.ResumeLayout(false);
            this.groupControlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edGeneralID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGeneralComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOtherDBSettings)).EndInit();
            this.groupControlOtherDBSettings.ResumeLayout(false);
            this.groupControlOtherDBSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edExtraSetting_ProgressCountAfterRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edParameterDbPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTransactions)).EndInit();
            this.groupControlTransactions.ResumeLayout(false);
            this.groupControlTransactions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTransactionIsolationLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTransactionTimeoutSeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxUseExplicitTransactions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMain)).EndInit();
            this.tcMain.ResumeLayout(false);
            this.tpParameters.ResumeLayout(false);
            this.tpDataStructure.ResumeLayout(false);
            this.tpParamValidation.ResumeLayout(false);
            this.tpSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
