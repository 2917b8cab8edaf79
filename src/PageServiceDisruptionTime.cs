using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

// Importation Namespace UI
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

// Importation Namespace SUI
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Page built on PageBase8100, from which it uses m_bttnPanelConfig, m_SepTitle, PageInfo,
    /// GetSettingsElement and setControlsStates, none of which are declared in this class.
    /// </summary>
    public class PageServiceDisruptionTime : PageBase8100
    {
        /// <summary>
        /// Number formats for the test period and no-defect time, indexed by the integer value of
        /// the selected SuiConversion.TimeUnit, the same index used into
        /// ConvertFromMicroSecToTimeUnit. For example, "F1" shows 12.34 as "12.3". setMaskString
        /// derives the input mask from these strings, so changing one also changes how many
        /// decimals the user can type.
        /// </summary>
        public string[] DisplayAccordingToTimeUnit = new string[] {
                                                                      "F0", "F0", "F1", 
                                                                      "F4","F1"
                                                                  };// Default
        
        /// <summary>
        /// Formats for the five statistics times, indexed the same way as
        /// DisplayAccordingToTimeUnit. "F3" shows 1.25 as "1.250", and the last two entries use the
        /// exponential format from StringManipulations.
        /// </summary>
        public string[] DisplayStatAccordingToTimeUnit = new string[] {
                                                                         "F0", "F0", "F3", 
                                                                         StringManipulations.ExponentialFormatRx, StringManipulations.ExponentialFormatRx
                                                                      };// Default
        /// <summary>
        /// Lower bound given to the test period input box when the minute unit is selected, used in
        /// place of the instrument minimum divided by the unit factor.
        /// </summary>
        public const double MinimumTestPeriodUnitMinute = 0.1;
        /// <summary>
        /// Lower bound for the no-defect time box in the minute unit, used the same way as
        /// MinimumTestPeriodUnitMinute.
        /// </summary>
        public const double MinimumNoDefectTimeUnitMinute = 0.1;

        #region Instrument interface
        /// <summary>
        /// Integer value of the test period unit combo's TimeUnit, cached for indexing the
        /// conversion and format tables. It is set in Page_Load and on each unit change, and every
        /// use first checks it against the conversion table length.
        /// </summary>
        private int m_testPeriodUnitSelection;
        /// <summary>
        /// Cached TimeUnit index for the no-defect time, set and checked like
        /// m_testPeriodUnitSelection.
        /// </summary>
        private int m_noDefectTimeUnitSelection;
        /// <summary>
        /// Cached TimeUnit index for the statistics times, read by setStatsDisruptionTime.
        /// </summary>
        private int m_statsUnitSelection;
        /// <summary>
        /// Configuration interface requested in Page_Load and released in Dispose. The null checks
        /// there handle a request that returned null.
        /// </summary>
        private InstrumentInterface m_sdtConfigurationRx;
        /// <summary>
        /// Statistics interface, whose notifications refresh the alarm LEDs, the counts and the
        /// time boxes.
        /// </summary>
        private InstrumentInterface m_sdtStatisticRx;
        /// <summary>
        /// Injection interface, whose MeasurementStatus drives the On/Off button.
        /// </summary>
        private InstrumentInterface m_sdtInject;
        #endregion

        #region Controls
        private SuiGroupBox8100 m_gbParameters;
        private SuiInputTextBox8100 m_tbTestPeriod;
        private SuiLabel8100 m_lblNoDefectTime;
        private SuiLabel8100 m_lblTestPeriod;
        private SuiInputTextBox8100 m_tbNoDefectTime;
        private SuiGroupBox8100 m_gbStatistics;
        private SuiTextBox8100 m_tbSecondsServiceDisruption;
        private SuiLabel8100 m_lblSeconds;
        private SuiLabel8100 m_lblServiceDisruption;
        /// <summary>
        /// LED showing the disruption alarm's current state, drawn red when on.
        /// </summary>
        private SuiLed8100 m_ledCurrentServiceDisruption;
        /// <summary>
        /// LED showing the disruption alarm's history state, drawn yellow when on.
        /// </summary>
        private SuiLed8100 m_ledHistoryServiceDisruption;
        private SuiLabel8100 m_lblC;
        private SuiLabel8100 m_lblH;
        private SuiTextBox8100 m_tbDisruptionCount;
        /// <summary>
        /// Combo box that chooses the unit for the five statistics times. Its choice is stored in
        /// the setting SDT_ServiceDisruptionUnit.
        /// </summary>
        private SuiComboBox8100 m_tbStatsUnitSelection;
        private SuiLabel8100 m_lblTotal;
        private SuiLabel8100 m_lblAverage;
        private SuiLabel8100 m_lblLast;
        private SuiLabel8100 m_lblLongest;
        private SuiLabel8100 m_lblShortest;
        private SuiTextBox8100 m_tbTotal;
        private SuiTextBox8100 m_tbAverage;
        private SuiTextBox8100 m_tbLast;
        private SuiTextBox8100 m_tbLongest;
        private SuiTextBox8100 m_tbShortest;
        private SuiLabel8100 m_lblUnit;
        private SuiLabel8100 m_lblTotalDisruption;
        private SuiLabel8100 m_lblCount;
        /// <summary>
        /// LED button whose LED shows MeasurementStatus. A click inverts that status on the
        /// instrument.
        /// </summary>
        private SuiLedButton8100 m_btnOnOff;
        /// <summary>
        /// Unit combo for the test period, offering only milliseconds and seconds and stored in
        /// SDT_TestPeriodUnit.
        /// </summary>
        private SuiComboBox8100 m_cbTestPeriodUnit;
        /// <summary>
        /// Unit combo for the no-defect time, with the same choices and stored in
        /// SDT_NoDefectTimeUnit.
        /// </summary>
        private SuiComboBox8100 m_cbNoDefectTimeUnit;
        private SuiLabel8100 m_lblDefectSelection;
        private SuiLabel8100 m_lblLayer;
        /// <summary>
        /// Layer combo, refilled from the instrument's available layers on each configuration
        /// refresh.
        /// </summary>
        private SuiComboBox8100 m_cbLayer;
        /// <summary>
        /// Trigger combo, refilled from the instrument's available triggers on each configuration
        /// refresh.
        /// </summary>
        private SuiComboBox8100 m_cbDefectSelection;
        protected XSeparator m_sepDisruptionTime;
        #endregion

        /// <summary>
        /// Variables nécessaires au concepteur.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="topFolderInstance"></param>
        /// <param name="PagePosIndex"></param>
        public PageServiceDisruptionTime( TopFolder topFolderInstance, uint PagePosIndex)
            : base( topFolderInstance, PagePosIndex )
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
            
            /*********************/
            /* Application data  */
            /*********************/
            PageInventory.Instance();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Libère les ressource utilisées par l'application
            if( disposing )
            {
                // Each handler is removed before its interface is released, so the released
                // wrapper no longer holds a reference to this page's handler.
                if (m_sdtConfigurationRx != null)
                {
                    m_sdtConfigurationRx.NotifyObjectChanged -= new System.EventHandler(m_sdtConfigurationRx_NotifyObjectChanged);
                    // Pairs with the InstrumentInterface.Request call made in Page_Load.
                    InstrumentInterface.Release(m_sdtConfigurationRx);
                }

                if (m_sdtStatisticRx != null)
                {
                    m_sdtStatisticRx.NotifyObjectChanged -= new System.EventHandler(m_sdtStatisticRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_sdtStatisticRx);
                }

                if (m_sdtInject != null)
                {
                    m_sdtInject.NotifyObjectChanged -= new System.EventHandler(m_sdtInject_NotifyObjectChanged);
                    InstrumentInterface.Release(m_sdtInject);
                }

                // Container created by the designer; it is null unless designer components were
                // added to it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is disposed only after this page's own subscriptions and resources
            // are gone.
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur Windows Forms
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbParameters = new SuiGroupBox8100();
            this.m_cbDefectSelection = new SuiComboBox8100();
            this.m_cbLayer = new SuiComboBox8100();
            this.m_lblDefectSelection = new SuiLabel8100();
            this.m_lblLayer = new SuiLabel8100();
            this.m_cbNoDefectTimeUnit = new SuiComboBox8100();
            this.m_cbTestPeriodUnit = new SuiComboBox8100();
            this.m_btnOnOff = new SuiLedButton8100();
            this.m_tbTestPeriod = new SuiInputTextBox8100();
            this.m_lblNoDefectTime = new SuiLabel8100();
            this.m_lblTestPeriod = new SuiLabel8100();
            this.m_tbNoDefectTime = new SuiInputTextBox8100();
            this.m_gbStatistics = new SuiGroupBox8100();
            this.m_sepDisruptionTime = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_lblCount = new SuiLabel8100();
            this.m_tbSecondsServiceDisruption = new SuiTextBox8100();
            this.m_lblSeconds = new SuiLabel8100();
            this.m_lblServiceDisruption = new SuiLabel8100();
            this.m_ledCurrentServiceDisruption = new SuiLed8100();
            this.m_ledHistoryServiceDisruption = new SuiLed8100();
            this.m_lblC = new SuiLabel8100();
            this.m_lblH = new SuiLabel8100();
            this.m_lblTotalDisruption = new SuiLabel8100();
            this.m_tbDisruptionCount = new SuiTextBox8100();
            this.m_tbTotal = new SuiTextBox8100();
            this.m_tbLongest = new SuiTextBox8100();
            this.m_lblTotal = new SuiLabel8100();
            this.m_tbShortest = new SuiTextBox8100();
            this.m_lblLongest = new SuiLabel8100();
            this.m_tbStatsUnitSelection = new SuiComboBox8100();
            this.m_lblLast = new SuiLabel8100();
            this.m_lblShortest = new SuiLabel8100();
            this.m_tbLast = new SuiTextBox8100();
            this.m_tbAverage = new SuiTextBox8100();
            this.m_lblAverage = new SuiLabel8100();
            this.m_lblUnit = new SuiLabel8100();
            this.m_gbParameters.SuspendLayout();
            this.m_gbStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_bttnPanelConfig.TabIndex = 256;
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_gbParameters
            // 
            this.m_gbParameters.Controls.Add(this.m_cbDefectSelection);
            this.m_gbParameters.Controls.Add(this.m_cbLayer);
            this.m_gbParameters.Controls.Add(this.m_lblDefectSelection);
            this.m_gbParameters.Controls.Add(this.m_lblLayer);
            this.m_gbParameters.Controls.Add(this.m_cbNoDefectTimeUnit);
            this.m_gbParameters.Controls.Add(this.m_cbTestPeriodUnit);
            this.m_gbParameters.Controls.Add(this.m_btnOnOff);
            this.m_gbParameters.Controls.Add(this.m_tbTestPeriod);
            this.m_gbParameters.Controls.Add(this.m_lblNoDefectTime);
            this.m_gbParameters.Controls.Add(this.m_lblTestPeriod);
            this.m_gbParameters.Controls.Add(this.m_tbNoDefectTime);
            this.m_gbParameters.Location = new System.Drawing.Point(8, 20);
            this.m_gbParameters.Name = "m_gbParameters";
            this.m_gbParameters.Size = new System.Drawing.Size(220, 224);
            this.m_gbParameters.TabIndex = 1;
            this.m_gbParameters.TabStop = false;
            this.m_gbParameters.Text = "Configuration";
            // 
            // m_cbDefectSelection
            // 
            this.m_cbDefectSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbDefectSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbDefectSelection.IntegralHeight = false;
            this.m_cbDefectSelection.ListItemHeight = 28;
            this.m_cbDefectSelection.Location = new System.Drawing.Point(8, 75);
            this.m_cbDefectSelection.Name = "m_cbDefectSelection";
            this.m_cbDefectSelection.SelectedIndexNoEvent = -1;
            this.m_cbDefectSelection.SettingElement = null;
            this.m_cbDefectSelection.Size = new System.Drawing.Size(200, 22);
            this.m_cbDefectSelection.TabIndex = 3;
            this.m_cbDefectSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbDefectSelection.SelectionChangeCommitted += new System.EventHandler(this.m_cbDefectSelection_SelectionChangeCommitted);
            // 
            // m_cbLayer
            // 
            this.m_cbLayer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbLayer.IntegralHeight = false;
            this.m_cbLayer.ListItemHeight = 28;
            this.m_cbLayer.Location = new System.Drawing.Point(8, 33);
            this.m_cbLayer.Name = "m_cbLayer";
            this.m_cbLayer.SelectedIndexNoEvent = -1;
            this.m_cbLayer.SettingElement = null;
            this.m_cbLayer.Size = new System.Drawing.Size(200, 22);
            this.m_cbLayer.TabIndex = 1;
            this.m_cbLayer.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbLayer.SelectionChangeCommitted += new System.EventHandler(this.m_cbLayer_SelectionChangeCommitted);
            // 
            // m_lblDefectSelection
            // 
            this.m_lblDefectSelection.Location = new System.Drawing.Point(8, 59);
            this.m_lblDefectSelection.Name = "m_lblDefectSelection";
            this.m_lblDefectSelection.Size = new System.Drawing.Size(128, 16);
            this.m_lblDefectSelection.TabIndex = 2;
            this.m_lblDefectSelection.Text = "Defect Selection";
            // 
            // m_lblLayer
            // 
            this.m_lblLayer.Location = new System.Drawing.Point(8, 16);
            this.m_lblLayer.Name = "m_lblLayer";
            this.m_lblLayer.Size = new System.Drawing.Size(128, 16);
            this.m_lblLayer.TabIndex = 0;
            this.m_lblLayer.Text = "Layer";
            // 
            // m_cbNoDefectTimeUnit
            // 
            this.m_cbNoDefectTimeUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbNoDefectTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbNoDefectTimeUnit.IntegralHeight = false;
            this.m_cbNoDefectTimeUnit.ListItemHeight = 28;
            this.m_cbNoDefectTimeUnit.Location = new System.Drawing.Point(140, 157);
            this.m_cbNoDefectTimeUnit.Name = "m_cbNoDefectTimeUnit";
            this.m_cbNoDefectTimeUnit.SelectedIndexNoEvent = -1;
            this.m_cbNoDefectTimeUnit.SettingElement = null;
            this.m_cbNoDefectTimeUnit.Size = new System.Drawing.Size(68, 22);
            this.m_cbNoDefectTimeUnit.TabIndex = 9;
            this.m_cbNoDefectTimeUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbNoDefectTimeUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbNoDefectTimeUnit_SelectionChangeCommitted);
            // 
            // m_cbTestPeriodUnit
            // 
            this.m_cbTestPeriodUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbTestPeriodUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbTestPeriodUnit.IntegralHeight = false;
            this.m_cbTestPeriodUnit.ListItemHeight = 28;
            this.m_cbTestPeriodUnit.Location = new System.Drawing.Point(140, 117);
            this.m_cbTestPeriodUnit.Name = "m_cbTestPeriodUnit";
            this.m_cbTestPeriodUnit.SelectedIndexNoEvent = -1;
            this.m_cbTestPeriodUnit.SettingElement = null;
            this.m_cbTestPeriodUnit.Size = new System.Drawing.Size(68, 22);
            this.m_cbTestPeriodUnit.TabIndex = 6;
            this.m_cbTestPeriodUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbTestPeriodUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbTestPeriodUnit_SelectionChangeCommitted);
            // 
            // m_btnOnOff
            // 
            this.m_btnOnOff.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0 );
            this.m_btnOnOff.LedAutoOnOff = true;
            this.m_btnOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.RectangleLed;
            this.m_btnOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnOnOff.Location = new System.Drawing.Point(116, 188);
            this.m_btnOnOff.Name = "m_btnOnOff";
            this.m_btnOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnOnOff.TabIndex = 10;
            this.m_btnOnOff.Text = "On/Off";
            this.m_btnOnOff.TextMargins = new System.Drawing.Printing.Margins( 0, 10, 0, 0 );
            this.m_btnOnOff.Click += new System.EventHandler(this.m_btnOnOff_Click);
            // 
            // m_tbTestPeriod
            // 
            this.m_tbTestPeriod.EditLabel = "";
            this.m_tbTestPeriod.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Standard;
            this.m_tbTestPeriod.Location = new System.Drawing.Point(8, 117);
            this.m_tbTestPeriod.MaskFormat = "";
            this.m_tbTestPeriod.MaskString = "";
            this.m_tbTestPeriod.MaxCharCount = 256;
            this.m_tbTestPeriod.MaxValue = null;
            this.m_tbTestPeriod.MinCharCount = 0;
            this.m_tbTestPeriod.MinValue = null;
            this.m_tbTestPeriod.Name = "m_tbTestPeriod";
            this.m_tbTestPeriod.SettingElement = null;
            this.m_tbTestPeriod.Size = new System.Drawing.Size(128, 21);
            this.m_tbTestPeriod.TabIndex = 5;
            this.m_tbTestPeriod.Text = "";
            this.m_tbTestPeriod.ValidationMethod = null;
            // 
            // m_lblNoDefectTime
            // 
            this.m_lblNoDefectTime.Location = new System.Drawing.Point(8, 141);
            this.m_lblNoDefectTime.Name = "m_lblNoDefectTime";
            this.m_lblNoDefectTime.Size = new System.Drawing.Size(128, 16);
            this.m_lblNoDefectTime.TabIndex = 7;
            this.m_lblNoDefectTime.Text = "No Defect Time";
            // 
            // m_lblTestPeriod
            // 
            this.m_lblTestPeriod.Location = new System.Drawing.Point(8, 101);
            this.m_lblTestPeriod.Name = "m_lblTestPeriod";
            this.m_lblTestPeriod.Size = new System.Drawing.Size(128, 16);
            this.m_lblTestPeriod.TabIndex = 4;
            this.m_lblTestPeriod.Text = "Test Period";
            // 
            // m_tbNoDefectTime
            // 
            this.m_tbNoDefectTime.EditLabel = "";
            this.m_tbNoDefectTime.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Standard;
            this.m_tbNoDefectTime.Location = new System.Drawing.Point(8, 157);
            this.m_tbNoDefectTime.MaskFormat = "";
            this.m_tbNoDefectTime.MaskString = "";
            this.m_tbNoDefectTime.MaxCharCount = 256;
            this.m_tbNoDefectTime.MaxValue = null;
            this.m_tbNoDefectTime.MinCharCount = 0;
            this.m_tbNoDefectTime.MinValue = null;
            this.m_tbNoDefectTime.Name = "m_tbNoDefectTime";
            this.m_tbNoDefectTime.SettingElement = null;
            this.m_tbNoDefectTime.Size = new System.Drawing.Size(128, 21);
            this.m_tbNoDefectTime.TabIndex = 8;
            this.m_tbNoDefectTime.Text = "";
            this.m_tbNoDefectTime.ValidationMethod = null;
            // 
            // m_gbStatistics
            // 
            this.m_gbStatistics.Controls.Add(this.m_sepDisruptionTime);
            this.m_gbStatistics.Controls.Add(this.m_lblCount);
            this.m_gbStatistics.Controls.Add(this.m_tbSecondsServiceDisruption);
            this.m_gbStatistics.Controls.Add(this.m_lblSeconds);
            this.m_gbStatistics.Controls.Add(this.m_lblServiceDisruption);
            this.m_gbStatistics.Controls.Add(this.m_ledCurrentServiceDisruption);
            this.m_gbStatistics.Controls.Add(this.m_ledHistoryServiceDisruption);
            this.m_gbStatistics.Controls.Add(this.m_lblC);
            this.m_gbStatistics.Controls.Add(this.m_lblH);
            this.m_gbStatistics.Controls.Add(this.m_lblTotalDisruption);
            this.m_gbStatistics.Controls.Add(this.m_tbDisruptionCount);
            this.m_gbStatistics.Controls.Add(this.m_tbTotal);
            this.m_gbStatistics.Controls.Add(this.m_tbLongest);
            this.m_gbStatistics.Controls.Add(this.m_lblTotal);
            this.m_gbStatistics.Controls.Add(this.m_tbShortest);
            this.m_gbStatistics.Controls.Add(this.m_lblLongest);
            this.m_gbStatistics.Controls.Add(this.m_tbStatsUnitSelection);
            this.m_gbStatistics.Controls.Add(this.m_lblLast);
            this.m_gbStatistics.Controls.Add(this.m_lblShortest);
            this.m_gbStatistics.Controls.Add(this.m_tbLast);
            this.m_gbStatistics.Controls.Add(this.m_tbAverage);
            this.m_gbStatistics.Controls.Add(this.m_lblAverage);
            this.m_gbStatistics.Controls.Add(this.m_lblUnit);
            this.m_gbStatistics.Location = new System.Drawing.Point(232, 20);
            this.m_gbStatistics.Name = "m_gbStatistics";
            this.m_gbStatistics.Size = new System.Drawing.Size(536, 224);
            this.m_gbStatistics.TabIndex = 2;
            this.m_gbStatistics.TabStop = false;
            this.m_gbStatistics.Text = "Statistics";
            // 
            // m_sepDisruptionTime
            // 
            this.m_sepDisruptionTime.Location = new System.Drawing.Point(8, 28);
            this.m_sepDisruptionTime.Name = "m_sepDisruptionTime";
            this.m_sepDisruptionTime.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepDisruptionTime.Size = new System.Drawing.Size(216, 16);
            this.m_sepDisruptionTime.TabIndex = 32;
            this.m_sepDisruptionTime.Text = "Disruption Time";
            // 
            // m_lblCount
            // 
            this.m_lblCount.Location = new System.Drawing.Point(436, 68);
            this.m_lblCount.Name = "m_lblCount";
            this.m_lblCount.Size = new System.Drawing.Size(48, 16);
            this.m_lblCount.TabIndex = 31;
            this.m_lblCount.Text = "Count";
            // 
            // m_tbSecondsServiceDisruption
            // 
            this.m_tbSecondsServiceDisruption.Location = new System.Drawing.Point(436, 36);
            this.m_tbSecondsServiceDisruption.Name = "m_tbSecondsServiceDisruption";
            this.m_tbSecondsServiceDisruption.ReadOnly = true;
            this.m_tbSecondsServiceDisruption.Size = new System.Drawing.Size(80, 21);
            this.m_tbSecondsServiceDisruption.TabIndex = 6;
            this.m_tbSecondsServiceDisruption.TabStop = false;
            this.m_tbSecondsServiceDisruption.Text = "";
            // 
            // m_lblSeconds
            // 
            this.m_lblSeconds.Location = new System.Drawing.Point(436, 20);
            this.m_lblSeconds.Name = "m_lblSeconds";
            this.m_lblSeconds.Size = new System.Drawing.Size(48, 16);
            this.m_lblSeconds.TabIndex = 29;
            this.m_lblSeconds.Text = "Seconds";
            // 
            // m_lblServiceDisruption
            // 
            this.m_lblServiceDisruption.Location = new System.Drawing.Point(292, 40);
            this.m_lblServiceDisruption.Name = "m_lblServiceDisruption";
            this.m_lblServiceDisruption.Size = new System.Drawing.Size(136, 16);
            this.m_lblServiceDisruption.TabIndex = 28;
            this.m_lblServiceDisruption.Text = "Service Disruption";
            // 
            // m_ledCurrentServiceDisruption
            // 
            this.m_ledCurrentServiceDisruption.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentServiceDisruption.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentServiceDisruption.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.RectangleLed;
            this.m_ledCurrentServiceDisruption.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.ALARM_ST_FLAPPING;
            this.m_ledCurrentServiceDisruption.Location = new System.Drawing.Point(272, 40);
            this.m_ledCurrentServiceDisruption.Name = "m_ledCurrentServiceDisruption";
            this.m_ledCurrentServiceDisruption.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentServiceDisruption.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentServiceDisruption.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentServiceDisruption.TabIndex = 27;
            // 
            // m_ledHistoryServiceDisruption
            // 
            this.m_ledHistoryServiceDisruption.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryServiceDisruption.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryServiceDisruption.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.RectangleLed;
            this.m_ledHistoryServiceDisruption.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.ALARM_ST_FLAPPING;
            this.m_ledHistoryServiceDisruption.Location = new System.Drawing.Point(252, 40);
            this.m_ledHistoryServiceDisruption.Name = "m_ledHistoryServiceDisruption";
            this.m_ledHistoryServiceDisruption.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryServiceDisruption.OnColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(0)))));
            this.m_ledHistoryServiceDisruption.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryServiceDisruption.TabIndex = 26;
            // 
            // m_lblC
            // 
            this.m_lblC.Location = new System.Drawing.Point(272, 20);
            this.m_lblC.Name = "m_lblC";
            this.m_lblC.Size = new System.Drawing.Size(16, 16);
            this.m_lblC.TabIndex = 25;
            this.m_lblC.Text = "C";
            // 
            // m_lblH
            // 
            this.m_lblH.Location = new System.Drawing.Point(252, 20);
            this.m_lblH.Name = "m_lblH";
            this.m_lblH.Size = new System.Drawing.Size(16, 16);
            this.m_lblH.TabIndex = 24;
            this.m_lblH.Tag = "";
            this.m_lblH.Text = "H";
            // 
            // m_lblTotalDisruption
            // 
            this.m_lblTotalDisruption.Location = new System.Drawing.Point(292, 88);
            this.m_lblTotalDisruption.Name = "m_lblTotalDisruption";
            this.m_lblTotalDisruption.Size = new System.Drawing.Size(136, 15);
            this.m_lblTotalDisruption.TabIndex = 21;
            this.m_lblTotalDisruption.Text = "Total Disruption";
            // 
            // m_tbDisruptionCount
            // 
            this.m_tbDisruptionCount.Location = new System.Drawing.Point(436, 84);
            this.m_tbDisruptionCount.Name = "m_tbDisruptionCount";
            this.m_tbDisruptionCount.ReadOnly = true;
            this.m_tbDisruptionCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbDisruptionCount.TabIndex = 7;
            this.m_tbDisruptionCount.TabStop = false;
            this.m_tbDisruptionCount.Text = "N/A";
            // 
            // m_tbTotal
            // 
            this.m_tbTotal.Location = new System.Drawing.Point(108, 152);
            this.m_tbTotal.Name = "m_tbTotal";
            this.m_tbTotal.ReadOnly = true;
            this.m_tbTotal.Size = new System.Drawing.Size(112, 21);
            this.m_tbTotal.TabIndex = 4;
            this.m_tbTotal.TabStop = false;
            this.m_tbTotal.Text = "N/A";
            // 
            // m_tbLongest
            // 
            this.m_tbLongest.Location = new System.Drawing.Point(108, 72);
            this.m_tbLongest.Name = "m_tbLongest";
            this.m_tbLongest.ReadOnly = true;
            this.m_tbLongest.Size = new System.Drawing.Size(112, 21);
            this.m_tbLongest.TabIndex = 1;
            this.m_tbLongest.TabStop = false;
            this.m_tbLongest.Text = "N/A";
            // 
            // m_lblTotal
            // 
            this.m_lblTotal.Location = new System.Drawing.Point(12, 156);
            this.m_lblTotal.Name = "m_lblTotal";
            this.m_lblTotal.Size = new System.Drawing.Size(88, 15);
            this.m_lblTotal.TabIndex = 12;
            this.m_lblTotal.Text = "Total";
            // 
            // m_tbShortest
            // 
            this.m_tbShortest.Location = new System.Drawing.Point(108, 48);
            this.m_tbShortest.Name = "m_tbShortest";
            this.m_tbShortest.ReadOnly = true;
            this.m_tbShortest.Size = new System.Drawing.Size(112, 21);
            this.m_tbShortest.TabIndex = 0;
            this.m_tbShortest.TabStop = false;
            this.m_tbShortest.Text = "N/A";
            // 
            // m_lblLongest
            // 
            this.m_lblLongest.Location = new System.Drawing.Point(12, 76);
            this.m_lblLongest.Name = "m_lblLongest";
            this.m_lblLongest.Size = new System.Drawing.Size(88, 15);
            this.m_lblLongest.TabIndex = 9;
            this.m_lblLongest.Text = "Longest";
            // 
            // m_tbStatsUnitSelection
            // 
            this.m_tbStatsUnitSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_tbStatsUnitSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_tbStatsUnitSelection.IntegralHeight = false;
            this.m_tbStatsUnitSelection.ItemHeight = 15;
            this.m_tbStatsUnitSelection.ListItemHeight = 28;
            this.m_tbStatsUnitSelection.Location = new System.Drawing.Point(104, 180);
            this.m_tbStatsUnitSelection.Name = "m_tbStatsUnitSelection";
            this.m_tbStatsUnitSelection.SelectedIndexNoEvent = -1;
            this.m_tbStatsUnitSelection.SettingElement = null;
            this.m_tbStatsUnitSelection.Size = new System.Drawing.Size(56, 21);
            this.m_tbStatsUnitSelection.TabIndex = 5;
            this.m_tbStatsUnitSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_tbStatsUnitSelection.SelectionChangeCommitted += new System.EventHandler(this.m_tbStatsUnitSelection_SelectionChangeCommitted);
            // 
            // m_lblLast
            // 
            this.m_lblLast.Location = new System.Drawing.Point(12, 100);
            this.m_lblLast.Name = "m_lblLast";
            this.m_lblLast.Size = new System.Drawing.Size(88, 15);
            this.m_lblLast.TabIndex = 10;
            this.m_lblLast.Text = "Last";
            // 
            // m_lblShortest
            // 
            this.m_lblShortest.Location = new System.Drawing.Point(12, 52);
            this.m_lblShortest.Name = "m_lblShortest";
            this.m_lblShortest.Size = new System.Drawing.Size(88, 15);
            this.m_lblShortest.TabIndex = 8;
            this.m_lblShortest.Text = "Shortest";
            // 
            // m_tbLast
            // 
            this.m_tbLast.Location = new System.Drawing.Point(108, 96);
            this.m_tbLast.Name = "m_tbLast";
            this.m_tbLast.ReadOnly = true;
            this.m_tbLast.Size = new System.Drawing.Size(112, 21);
            this.m_tbLast.TabIndex = 2;
            this.m_tbLast.TabStop = false;
            this.m_tbLast.Text = "N/A";
            // 
            // m_tbAverage
            // 
            this.m_tbAverage.Location = new System.Drawing.Point(108, 120);
            this.m_tbAverage.Name = "m_tbAverage";
            this.m_tbAverage.ReadOnly = true;
            this.m_tbAverage.Size = new System.Drawing.Size(112, 21);
            this.m_tbAverage.TabIndex = 3;
            this.m_tbAverage.TabStop = false;
            this.m_tbAverage.Text = "N/A";
            // 
            // m_lblAverage
            // 
            this.m_lblAverage.Location = new System.Drawing.Point(12, 124);
            this.m_lblAverage.Name = "m_lblAverage";
            this.m_lblAverage.Size = new System.Drawing.Size(88, 15);
            this.m_lblAverage.TabIndex = 11;
            this.m_lblAverage.Text = "Average";
            // 
            // m_lblUnit
            // 
            this.m_lblUnit.Location = new System.Drawing.Point(12, 184);
            this.m_lblUnit.Name = "m_lblUnit";
            this.m_lblUnit.Size = new System.Drawing.Size(88, 16);
            this.m_lblUnit.TabIndex = 13;
            this.m_lblUnit.Text = "Unit";
            // 
            // PageServiceDisruptionTime
            // 
            this.Controls.Add(this.m_gbStatistics);
            this.Controls.Add(this.m_gbParameters);
            this.Name = "PageServiceDisruptionTime";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbParameters, 0);
            this.Controls.SetChildIndex(this.m_gbStatistics, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbParameters.ResumeLayout(false);
            this.m_gbStatistics.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Auto update methods
        #region First state methods
        /// <summary>
        /// Refills the layer and trigger combos from the lists the instrument reports as available,
        /// translated with keys built from two suffixes, then applies the Layer and Trigger member
        /// states. Refilling on every configuration change keeps the lists in step with the active
        /// data path.
        /// </summary>
        private void loadConfigurationRx(SdtConfigurationRx configRx)
        {
            ISdtLayerList validLayers = configRx.GetAvailableLayers();
            // Defaults for the translation key: international region and SONET node.
            string regionSuffix = ".International";
            string nodeSuffix = ".SONETNode";
            // The region suffix follows the application-wide SDH mode.
            if (((Application8100)SuiBase.Instance).SDHApplication)
            {
                regionSuffix = ".SDH";
            }
            // The active data path is read from the page's own interface instance, not from the
            // configRx argument.
            SdtConfigurationRx specificConfigRx = (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance;
            string activeDatapath = specificConfigRx.ActiveDataPath;
            bool isSDH = DataPathBuilder.IsSdh(activeDatapath);
            // The node suffix follows the data path. For example, an SDH application on a SONET
            // path gives "SonetSdh.SDT.Layer.SDH.SONETNode".
            if (isSDH)
            {
                nodeSuffix = ".SDHNode";
            }
            // The list, the enum type and the key prefix are given together, so each available
            // layer is shown with its translated text.
            m_cbLayer.FillFromList( validLayers, typeof(ESdtLayer), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.SDT.Layer" + regionSuffix + nodeSuffix );
            EObjectState state = configRx.GetMemberState( "Layer");
            this.setControlsStates( state, m_cbLayer, m_lblLayer );
  
            // Trigger keys use only the node suffix, for example
            // "SonetSdh.SDT.DefectSelection.SDHNode".
            ISdtTriggerList validTriggers = configRx.GetAvailableTriggers();
            m_cbDefectSelection.FillFromList( validTriggers, typeof(ESdtTrigger), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.SDT.DefectSelection" + nodeSuffix );
            EObjectState state1 = configRx.GetMemberState( "Trigger");
            this.setControlsStates( state1, m_cbDefectSelection, m_lblDefectSelection );
        }
        
        /// <summary>
        /// Mirrors the injection object on the button: the object state of "MeasurementStatus" and
        /// the LED lit while MeasurementStatus is true.
        /// </summary>
        private void setInjection(ISdtInjectionRx injection)
        {

            m_btnOnOff.ObjectState = injection.GetMemberState("MeasurementStatus");
            m_btnOnOff.LedValue = injection.MeasurementStatus;
        }

        /// <summary>
        /// Selects the instrument's current layer and trigger, then shows the test period and
        /// no-defect time. A null configuration leaves all controls untouched.
        /// </summary>
        private void setConfigurationRx(SdtConfigurationRx configRx)
        {
            if (configRx != null)
            {
                // A selection is made only when the combo has items. loadConfigurationRx runs
                // first, so an empty combo means the instrument reported no available layers.
                if (m_cbLayer.Items.Count > 0)
                {
                    ESdtLayer layer;
                    layer = configRx.Layer;
                    m_cbLayer.SelectedEnumValue = (ESdtLayer)configRx.Layer;
                }
                // Same guard for the trigger list.
                if (m_cbDefectSelection.Items.Count > 0)
                {
                    m_cbDefectSelection.SelectedEnumValue = (ESdtTrigger)configRx.Trigger;
                }
                setTestPeriod(configRx);
                setNoDefectTime(configRx);
            }
        }

        /// <summary>
        /// Shows the disruption alarm and counters, then the five duration statistics. A null
        /// statistics object leaves every control untouched.
        /// </summary>
        private void setStatisticsRx(SdtStatisticRx statsRx)
        {
            if (statsRx != null)
            {
                // One alarm feeds both LEDs and the seconds box.
                IAlarm servDisAlarm = statsRx.GetAlarm(ESdtAlarmType.SDT_ALARM_SERVICEDISRUPTION);
                m_ledCurrentServiceDisruption.LedState = servDisAlarm.CurrentState;
                m_ledHistoryServiceDisruption.LedState = servDisAlarm.HistoryState;
                // Concatenating with "" turns the number into text as it is, with no unit
                // conversion, unlike the time boxes.
                m_tbSecondsServiceDisruption.Text = "" + servDisAlarm.AlarmedSeconds;
                m_tbDisruptionCount.Text = "" + statsRx.TotalCount;
                EObjectState alarmState;
                // The single "ServiceDisruption" member state is applied to the seconds box, both
                // LEDs and the label.
                alarmState = statsRx.GetMemberState("ServiceDisruption");
                setControlsStates(alarmState, m_tbSecondsServiceDisruption, m_ledCurrentServiceDisruption, m_ledHistoryServiceDisruption, m_lblServiceDisruption);
                EObjectState totalCountState;
                totalCountState = statsRx.GetMemberState("TotalCount");
                // The count box and the "Total Disruption" label share the "TotalCount" state.
                setControlsStates(totalCountState, m_tbDisruptionCount, m_lblTotalDisruption);

                setStatsDisruptionTime(statsRx);
            }
        }
        #endregion

        #region On change update methods
        /// <summary>
        /// Shows the test period in the chosen unit and applies its member state to the box, its
        /// label and its unit combo. The value is only displayed and never written back.
        /// </summary>
        private void setTestPeriod(SdtConfigurationRx configRx)
        {
            if (configRx != null)
            {
                // When the index is out of range the text keeps its previous value, but the state
                // below is still applied.
                if (m_testPeriodUnitSelection >= 0 && m_testPeriodUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
                {
                    // A display refresh only shows the instrument's value; it writes nothing back.
                    // The division result is formatted with DisplayAccordingToTimeUnit, indexed by
                    // the same unit value as the conversion table, so both arrays must stay in the
                    // order of SuiConversion.TimeUnit.
                    m_tbTestPeriod.Text = (configRx.TestPeriod / SuiConversion.ConvertFromMicroSecToTimeUnit[m_testPeriodUnitSelection]).ToString(DisplayAccordingToTimeUnit[m_testPeriodUnitSelection]);
                }
                EObjectState periodState;
                periodState = configRx.GetMemberState("TestPeriod");
                setControlsStates(periodState, m_tbTestPeriod, m_lblTestPeriod);
                // The unit combo follows the text box's ReadOnly flag as it stands right after
                // setControlsStates, so it is enabled only when the box can be edited.
                m_cbTestPeriodUnit.Enabled = !m_tbTestPeriod.ReadOnly;
                // From the state, not from the box's Visible, which reads false while the page's
                // tab is not shown and would hide the unit for good.
                m_cbTestPeriodUnit.Visible = periodState != EObjectState.OBJECT_STATE_UNSUPPORTED;
            }
        }
		
 		/// <summary>
 		/// Same steps as setTestPeriod for the no-defect time, using its own unit index and the
 		/// "NoDefectTime" member state.
 		/// </summary>
 		private void setNoDefectTime(SdtConfigurationRx configRx)
		{
            if (configRx != null)
            {
                if (m_noDefectTimeUnitSelection >= 0 && m_noDefectTimeUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
                {
                    // Same rule as for the test period: the value is only shown.
                    m_tbNoDefectTime.Text = (configRx.NoDefectTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_noDefectTimeUnitSelection]).ToString(DisplayAccordingToTimeUnit[m_noDefectTimeUnitSelection]);
                }
                EObjectState periodState;
                periodState = configRx.GetMemberState("NoDefectTime");
                setControlsStates(periodState, m_tbNoDefectTime, m_lblNoDefectTime);
                // The unit combo can be changed only when the value box can be edited.
                m_cbNoDefectTimeUnit.Enabled = !m_tbNoDefectTime.ReadOnly;
                // The combo is hidden only for an unsupported member, checked against the state
                // rather than the box's visibility.
                m_cbNoDefectTimeUnit.Visible = periodState != EObjectState.OBJECT_STATE_UNSUPPORTED;
            }
		}

        /// <summary>
        /// Shows the five duration statistics in the unit chosen for statistics, then applies each
        /// member's state to its box and label. All five share the same divisor and format entry.
        /// </summary>
        private void setStatsDisruptionTime(SdtStatisticRx statsRx)
        {
            if (statsRx != null)
            {
                if (m_statsUnitSelection >= 0 && m_statsUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
                {
                    // A reading at or above the member's maximum M is shown as "> " followed by M
                    // in the current unit, not as the reading itself.
                    long shortestTimeMax = (long)statsRx.GetMemberMaxValue("ShortestTime");
                    if (statsRx.ShortestTime >= shortestTimeMax)
                        m_tbShortest.Text = "> " + (shortestTimeMax / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                    else
                        m_tbShortest.Text = (statsRx.ShortestTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);

                    // Same ceiling rule for the longest time.
                    long longestTimeMax = (long)statsRx.GetMemberMaxValue("LongestTime");
                    if (statsRx.LongestTime >= longestTimeMax)
                        m_tbLongest.Text = "> " + (longestTimeMax / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                    else
                        m_tbLongest.Text = (statsRx.LongestTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                    
                    // Same ceiling rule for the last time.
                    long lastTimeMax = (long)statsRx.GetMemberMaxValue("LastTime");
                    if (statsRx.LastTime >= lastTimeMax)
                        m_tbLast.Text = "> " + (lastTimeMax / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                    else
                        m_tbLast.Text = (statsRx.LastTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);

                    // Average and total are shown as read, with no ceiling check.
                    m_tbAverage.Text = (statsRx.AverageTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                    m_tbTotal.Text = (statsRx.TotalTime / SuiConversion.ConvertFromMicroSecToTimeUnit[m_statsUnitSelection]).ToString(DisplayStatAccordingToTimeUnit[m_statsUnitSelection]);
                }
                // States are applied even when the unit index was out of range and the texts were
                // not rewritten.
                EObjectState shortestState;
                shortestState = statsRx.GetMemberState("ShortestTime");
                setControlsStates(shortestState, m_tbShortest, m_lblShortest);

                EObjectState longestState;
                longestState = statsRx.GetMemberState("LongestTime");
                setControlsStates(longestState, m_tbLongest, m_lblLongest);

                 EObjectState lastState;
                 lastState = statsRx.GetMemberState("LastTime");
                 setControlsStates(lastState, m_tbLast, m_lblLast);

                 EObjectState averageState;
                 averageState = statsRx.GetMemberState("AverageTime");
                 setControlsStates(averageState, m_tbAverage, m_lblAverage);

                 EObjectState totalState;
                 totalState = statsRx.GetMemberState("TotalTime");
                 setControlsStates(totalState, m_tbTotal, m_lblTotal);
            }
        }
        #endregion
        #endregion
        
        #region OnChange methods
        /// <summary>
        /// Refresh entry point for injection changes, used by the notification handler, Page_Load
        /// and the On/Off error path.
        /// </summary>
        private void updateInjection(ISdtInjectionRx injection)
        {
            setInjection(injection);
        }

        /// <summary>
        /// The combos are reloaded before the selection is set, because setConfigurationRx selects
        /// only in combos that already have items.
        /// </summary>
        private void updateConfiguration(SdtConfigurationRx configRx)
        {
            loadConfigurationRx(configRx);
            setConfigurationRx(configRx);
        }

        /// <summary>
        /// Refresh entry point for statistics changes.
        /// </summary>
        private void updateStatistic(SdtStatisticRx statsRx)
        {
            setStatisticsRx(statsRx);
        }

        #region Instrument OnChange Event Receivers
        /// <summary>
        /// Runs on each injection change notification. The IsDisposed check drops notifications
        /// that arrive after disposal, and a NullReferenceException anywhere in the refresh is
        /// caught, so that refresh simply stops.
        /// </summary>
        private void m_sdtInject_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateInjection((ISdtInjectionRx)m_sdtInject.InterfaceInstance);
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Limits and masks are rebuilt before the values, so the input boxes follow the same
        /// configuration as the displayed values. A caught NullReferenceException ends the refresh
        /// silently.
        /// </summary>
        private void m_sdtConfigurationRx_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    setVirtualKeyboards((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
                    updateConfiguration((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// Statistics notifications are guarded the same way as the other two.
        /// </summary>
        private void m_sdtStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateStatistic((SdtStatisticRx)m_sdtStatisticRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException) { }
        }
        #endregion
        #endregion
        
        #region Events
        /// <summary>
        /// Sets up the units, restores them from settings, then connects to the instrument and
        /// refreshes every group once.
        /// </summary>
        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);
            /*************************/
            /* Services initialisées */
            /*************************/
            
            ArrayList timeUnit = new ArrayList();
            // Statistics can be shown in microseconds, milliseconds, seconds or minutes.
            timeUnit.Add( SuiConversion.TimeUnit.MICROSECOND );
            timeUnit.Add( SuiConversion.TimeUnit.MILLISECOND );
            timeUnit.Add( SuiConversion.TimeUnit.SECOND );
            timeUnit.Add( SuiConversion.TimeUnit.MINUTE );
            m_tbStatsUnitSelection.FillFromList( timeUnit, typeof(SuiConversion.TimeUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");

            ArrayList valueTimeUnit = new ArrayList();
            // The test period and no-defect time inputs offer only milliseconds and seconds.
            valueTimeUnit.Add(SuiConversion.TimeUnit.MILLISECOND);
            valueTimeUnit.Add(SuiConversion.TimeUnit.SECOND);

            m_cbTestPeriodUnit.FillFromList(valueTimeUnit, typeof(SuiConversion.TimeUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");
            m_cbNoDefectTimeUnit.FillFromList(valueTimeUnit, typeof(SuiConversion.TimeUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");
            // Each unit combo is bound to a persisted setting whose Value holds the TimeUnit as a
            // number.
            m_tbStatsUnitSelection.SettingElement = (SettingElementLong)GetSettingsElement("SDT_ServiceDisruptionUnit");
            m_cbTestPeriodUnit.SettingElement = (SettingElementLong)GetSettingsElement("SDT_TestPeriodUnit");
            m_cbNoDefectTimeUnit.SettingElement = (SettingElementLong)GetSettingsElement("SDT_NoDefectTimeUnit");
            
            // The saved units are restored into the combos before any value is displayed.
            m_tbStatsUnitSelection.SelectedEnumValue = (SuiConversion.TimeUnit)m_tbStatsUnitSelection.SettingElement.Value;
            m_cbTestPeriodUnit.SelectedEnumValue = (SuiConversion.TimeUnit)m_cbTestPeriodUnit.SettingElement.Value;
            m_cbNoDefectTimeUnit.SelectedEnumValue = (SuiConversion.TimeUnit)m_cbNoDefectTimeUnit.SettingElement.Value;

            // The cached indices must be set here, before the refreshes below divide by the
            // conversion table. Until then they hold 0.
            m_testPeriodUnitSelection = (int) m_cbTestPeriodUnit.SelectedEnumValue;
            m_noDefectTimeUnitSelection = (int) m_cbNoDefectTimeUnit.SelectedEnumValue;
            m_statsUnitSelection = (int)m_tbStatsUnitSelection.SelectedEnumValue;

            /**********************/
            /* Instrument service */
            /**********************/
            string path;
            // The page path is cut just after the slash before "/Test". For example,
            // "A/B/Test/Sdt" becomes "A/B/", which gives "A/B/SdtConfiguration". Without "/Test",
            // the whole page path is used as the prefix.
            int indextest = PageInfo.PagePath.IndexOf("/Test");
            if (indextest != -1)
                path = PageInfo.PagePath.Remove(indextest + 1, PageInfo.PagePath.Length - (indextest + 1));
            else path = PageInfo.PagePath;

            // All three interfaces are requested under the same prefix from the application's
            // instrument instance.
            m_sdtConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, path + "SdtConfiguration");
            m_sdtStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, path + "SdtStatistic");
            m_sdtInject = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, path + "SdtInjection");

            // Subscribing before the first refresh means later changes are reported, while the
            // direct calls fill the page now.
            if (m_sdtConfigurationRx != null)
            {
                m_sdtConfigurationRx.NotifyObjectChanged += new EventHandler(m_sdtConfigurationRx_NotifyObjectChanged);
                setVirtualKeyboards((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
                updateConfiguration((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
            }
            if (m_sdtStatisticRx != null)
            {
                m_sdtStatisticRx.NotifyObjectChanged += new EventHandler(m_sdtStatisticRx_NotifyObjectChanged);
                updateStatistic((SdtStatisticRx)m_sdtStatisticRx.InterfaceInstance);
            }
            if (m_sdtInject != null)
            {
                m_sdtInject.NotifyObjectChanged += new EventHandler(m_sdtInject_NotifyObjectChanged);
                updateInjection((ISdtInjectionRx)m_sdtInject.InterfaceInstance);
            }
            // The title is the display path of the active data path followed by the page title.
            if (m_sdtConfigurationRx != null)
            {
                PageInventoryBase inventory = PageInventoryBase.Instance();
                m_SepTitle.Text = inventory.GetDisplayPath(((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance).ActiveDataPath) + inventory.GetPageTitleString(PageInfo);
            }
        }

        #region Control events
        /// <summary>
        /// Writes the chosen layer to the instrument. If the instrument raises a COMException, the
        /// configuration is re-read so the combos and fields show its actual values again.
        /// </summary>
        private void m_cbLayer_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SdtConfigurationRx configRx = (SdtConfigurationRx) m_sdtConfigurationRx.InterfaceInstance;
            try
            {
                configRx.Layer = (ESdtLayer)m_cbLayer.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                configRx = (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance;
                updateConfiguration(configRx);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Writes the chosen trigger. If the instrument raises a COMException, the configuration is
        /// reloaded to restore the displayed selection.
        /// </summary>
        private void m_cbDefectSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SdtConfigurationRx configRx = (SdtConfigurationRx) m_sdtConfigurationRx.InterfaceInstance;
            try
            {
                configRx.Trigger = (ESdtTrigger)m_cbDefectSelection.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateConfiguration(configRx);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Changes only the display unit: the index is cached, the limits and mask are rebuilt, and
        /// the same instrument value is shown again. Nothing is written to the instrument.
        /// </summary>
        private void m_cbTestPeriodUnit_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_testPeriodUnitSelection = (int) m_cbTestPeriodUnit.SelectedEnumValue;
            if (m_sdtConfigurationRx != null)
            {
                setTestPeriodVirtualKeyboards( (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
                setTestPeriod( (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance );
            }
            Cursor.Current = Cursors.Default;
        }
         
        /// <summary>
        /// Same unit switch for the no-defect time, with no write to the instrument.
        /// </summary>
        private void m_cbNoDefectTimeUnit_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_noDefectTimeUnitSelection = (int) m_cbNoDefectTimeUnit.SelectedEnumValue;
            if (m_sdtConfigurationRx != null)
            {
                setNoDefectTimeVirtualKeyboards((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
                setNoDefectTime((SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Re-shows the five statistics times in the new unit from the current statistics object.
        /// </summary>
        private void m_tbStatsUnitSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            m_statsUnitSelection = (int) m_tbStatsUnitSelection.SelectedEnumValue;
            
            if (m_sdtStatisticRx != null)
            {
                setStatsDisruptionTime((SdtStatisticRx)m_sdtStatisticRx.InterfaceInstance);
            }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Inverts the instrument's MeasurementStatus. If the instrument raises a COMException, the
        /// button is reset from the instrument's state.
        /// </summary>
        private void m_btnOnOff_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ISdtInjectionRx injection = (ISdtInjectionRx)m_sdtInject.InterfaceInstance;
            try
            {
                injection.MeasurementStatus = !injection.MeasurementStatus;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(injection);
            }

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Virtual Keypad
        /// <summary>
        /// Prepares both input boxes: limits, masks and validation callbacks. Each call assigns a
        /// new callback, replacing the previous one.
        /// </summary>
        private void setVirtualKeyboards(SdtConfigurationRx config)
        {
            setTestPeriodVirtualKeyboards( config );
            m_tbTestPeriod.ValidationMethod = new ValidateFromExternalSourceCallback(testPeriodValidateProc);
            
            setNoDefectTimeVirtualKeyboards( config );
            m_tbNoDefectTime.ValidationMethod = new ValidateFromExternalSourceCallback( noDefectTimeValidateProc);
        }

        /// <summary>
        /// Sets the dialog texts and keyboard of the test period box, then its limits in the
        /// display unit and the mask built from them.
        /// </summary>
        private void setTestPeriodVirtualKeyboards(SdtConfigurationRx config)
        {
            m_tbTestPeriod.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTestPeriod");
            m_tbTestPeriod.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TestPeriod");
            m_tbTestPeriod.KeyboardType = KeyboardType.NumericAndX;
             
            if (m_testPeriodUnitSelection >= 0 && m_testPeriodUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
            {
                string strDisplay = DisplayAccordingToTimeUnit[m_testPeriodUnitSelection];
                // In the minute unit the minimum is the constant 0.1 rather than the instrument
                // minimum divided by the factor.
                if( m_testPeriodUnitSelection == (int)SuiConversion.TimeUnit.MINUTE)
                    m_tbTestPeriod.MinValue = MinimumTestPeriodUnitMinute.ToString(strDisplay);
                else
                    m_tbTestPeriod.MinValue = ((int) config.GetMemberMinValue("TestPeriod") / SuiConversion.ConvertFromMicroSecToTimeUnit[m_testPeriodUnitSelection]).ToString(strDisplay);
                // The maximum is formatted with the same format as the displayed value. For
                // example, with "F1" a converted maximum of 3600 becomes "3600.0", which then sets
                // the mask.
                m_tbTestPeriod.MaxValue = ((int) config.GetMemberMaxValue("TestPeriod") / SuiConversion.ConvertFromMicroSecToTimeUnit[m_testPeriodUnitSelection]).ToString(strDisplay);
                // Must follow the MaxValue assignment, because setMaskString reads MaxValue.
                setMaskString( m_tbTestPeriod, m_testPeriodUnitSelection);
            }
        }

        /// <summary>
        /// Same setup for the no-defect time box, using its own labels, unit index and member
        /// limits.
        /// </summary>
        private void setNoDefectTimeVirtualKeyboards(SdtConfigurationRx config)
        {
            m_tbNoDefectTime.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterNoDefectTime");
            m_tbNoDefectTime.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.NoDefectTime");
            m_tbNoDefectTime.KeyboardType = KeyboardType.NumericAndX;
             
            if (m_noDefectTimeUnitSelection >= 0 && m_noDefectTimeUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
            {
                string strDisplay = DisplayAccordingToTimeUnit[m_noDefectTimeUnitSelection];
                if (m_noDefectTimeUnitSelection == (int)SuiConversion.TimeUnit.MINUTE)
                    m_tbNoDefectTime.MinValue = MinimumNoDefectTimeUnitMinute.ToString(strDisplay);
                else
                    m_tbNoDefectTime.MinValue = ((int)config.GetMemberMinValue("NoDefectTime") / SuiConversion.ConvertFromMicroSecToTimeUnit[m_noDefectTimeUnitSelection]).ToString(strDisplay);
                m_tbNoDefectTime.MaxValue = ((int)config.GetMemberMaxValue("NoDefectTime") / SuiConversion.ConvertFromMicroSecToTimeUnit[m_noDefectTimeUnitSelection]).ToString(strDisplay);
                // Runs after MaxValue is set, because the mask is derived from that string.
                setMaskString(m_tbNoDefectTime, m_noDefectTimeUnitSelection);
            }
        }

        /// <summary>
        /// Builds an input mask from the maximum's text, with one "#" per integer digit and
        /// optional decimals, and picks the keyboard to match. An out-of-range unit leaves the mask
        /// empty.
        /// </summary>
        private void setMaskString( SuiInputTextBox8100 textControl, int unitSelection )
        {
            StringBuilder sb = new StringBuilder();
            if (unitSelection >= 0 && unitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
            {
                // A format without "E" gives a fixed-point mask. A format with "E" gives a
                // one-digit, "E-", two-digit exponential mask.
                if (DisplayAccordingToTimeUnit[unitSelection].IndexOf("E") == -1)
                {
                    string test = textControl.MaxValue.ToString();
                    int maxNumberOfInt;
                    int amountOfDecimal;
                    // The current culture's decimal separator splits the maximum into integer and
                    // decimal parts.
                    int separator = test.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    maxNumberOfInt = test.Length;
                    amountOfDecimal = 0;
                    if (separator != -1)
                    {
                        maxNumberOfInt = separator;
                        // For "3600.0", the separator is at index 4, so there are 4 integer digits
                        // and 6 - 4 - 1 = 1 decimal.
                        amountOfDecimal = test.Length - maxNumberOfInt - 1;
                    }
                    sb.Append("[");
                    for (int i = 0; i < maxNumberOfInt; i++)
                    {
                        sb.Append("#");
                    }
                    sb.Append("]");
                    // That example yields "[####]A0(.)[9]". Each decimal beyond the first adds a
                    // "#" in a trailing bracket group.
                    if (amountOfDecimal != 0)
                    {
                        textControl.KeyboardType = KeyboardType.NumericAndX;
                        sb.Append("A0(.)");
                        sb.Append("[9]");
                        if (amountOfDecimal > 1)
                        {
                            sb.Append("[");
                            for (int i = 0; i < amountOfDecimal - 1; i++)
                            {
                                sb.Append("#");
                            }
                            sb.Append("]");
                        }
                    }
                    else
                    {
                        // With no decimals, for example a maximum of "3600", the mask is "[####]"
                        // and the keyboard accepts only digits.
                        textControl.KeyboardType = KeyboardType.NumericOnly;
                    }
                }
                else
                {
                    textControl.KeyboardType = KeyboardType.NumericAndX; 
                    sb.Append("[9]A1(E-)[99]");
                }
            }
            textControl.MaskString = sb.ToString();
        }

        /// <summary>
        /// Called by the input box after the user enters a value. The entry is converted to
        /// microseconds and written directly to the instrument. A COMException from the instrument
        /// marks the entry invalid so the dialog stays open. A parse failure is flagged the same way.
        /// </summary>
        protected void testPeriodValidateProc( object sender, ValidationArgs v)
        {
            // The configuration instance is read anew at each validation.
            SdtConfigurationRx configRx = (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance;
            try
            {
                if (m_testPeriodUnitSelection >= 0 && m_testPeriodUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
                {
                    // The entry is parsed with the current culture, multiplied by the unit factor
                    // and truncated to int. For example, with a factor of 1000, an entry of 1.5 is
                    // written as 1500. An out-of-range unit index writes nothing and leaves the
                    // entry valid.
                    configRx.TestPeriod = (int)(double.Parse(v.EnteredValue.ToString()) * SuiConversion.ConvertFromMicroSecToTimeUnit[m_testPeriodUnitSelection]);
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // The instrument rejected the value, so the entry is marked invalid.
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
            catch (System.FormatException)
            {
                // The text could not be parsed as a number, so it gets the same error message.
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }
        /// <summary>
        /// Counterpart of testPeriodValidateProc that writes NoDefectTime, with the same conversion
        /// and error handling.
        /// </summary>
        protected void noDefectTimeValidateProc(object sender, ValidationArgs v)
        {
            SdtConfigurationRx configRx = (SdtConfigurationRx)m_sdtConfigurationRx.InterfaceInstance;
            try
            {
                if (m_noDefectTimeUnitSelection >= 0 && m_noDefectTimeUnitSelection < SuiConversion.ConvertFromMicroSecToTimeUnit.Length)
                {
                    configRx.NoDefectTime = (int)(double.Parse(v.EnteredValue.ToString()) * SuiConversion.ConvertFromMicroSecToTimeUnit[m_noDefectTimeUnitSelection]);
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }
#endregion 

        #endregion
        
        #region Translator methods
        /// <summary>
        /// Replaces the designer's default texts with translated strings from the protocol
        /// translator, after the base class has loaded its own strings.
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();

            Translator translator = SuiBase.Instance.ProtocolTranslator;

            m_gbParameters.Text = translator.GetString("Protocol.Common.Configuration" );
            m_lblLayer.Text = translator.GetString("Protocol.ServiceDisruptionTime.Configuration.Layer");
            m_lblDefectSelection.Text = translator.GetString("Protocol.ServiceDisruptionTime.Configuration.DefectSelection");
            m_lblTestPeriod.Text = translator.GetString("Protocol.ServiceDisruptionTime.Configuration.TestPeriod");
            m_lblNoDefectTime.Text = translator.GetString("Protocol.ServiceDisruptionTime.Configuration.NoDefectTime");
            m_btnOnOff.Text = translator.GetString("Protocol.Presentation.OnOff" );

            m_gbStatistics.Text = translator.GetString("Protocol.Common.Statistics" );
            m_lblC.Text = translator.GetString("Protocol.Statistics.C" );
            m_lblH.Text = translator.GetString("Protocol.Statistics.H" );
            m_lblSeconds.Text = translator.GetString("Protocol.Statistics.Seconds" );
            m_lblCount.Text = translator.GetString("Protocol.Statistics.Count" );
            m_lblServiceDisruption.Text = translator.GetString("Protocol.ServiceDisruptionTime.Statistics.ServiceDisruption" );
            m_lblTotalDisruption.Text = translator.GetString( "Protocol.ServiceDisruptionTime.Statistics.TotalDisruption" );

            m_sepDisruptionTime.Text = translator.GetString("Protocol.ServiceDisruptionTime.Statistics.DisruptionTime");
            m_lblShortest.Text = translator.GetString("Protocol.Statistics.Shortest");
            m_lblLongest.Text = translator.GetString("Protocol.Statistics.Longest");
            m_lblLast.Text = translator.GetString("Protocol.Statistics.Last");
            m_lblAverage.Text = translator.GetString("Protocol.Statistics.Average");
            m_lblTotal.Text = translator.GetString("Protocol.Statistics.Total");
            m_lblUnit.Text = translator.GetString("Protocol.Common.Unit");
        }
        #endregion
    }
}
