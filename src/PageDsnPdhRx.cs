/*
 * Builds a receive page for DSn/PDH signals as a form with three group boxes: a framing selector
 * in Configuration, and column-header labels for Error Analysis and Alarm Analysis. Both
 * constructors run InitializeComponent, and LoadStrings later overwrites the designer's text with
 * translated strings. The framing selection handler is empty and virtual, so subclasses react to
 * framing changes. Subclasses also get two helpers: one gives the framing label and combo the
 * object's "Framing" member state, and one shows a spare-bit value as fixed-width binary text.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using System;

    /// <summary>
    /// Receive page for DSn/PDH signals.
    /// </summary>
    public class PageDsnPdhRx : PageBase8100
    {
        protected SuiGroupBox8100 m_gbConfiguration;
        protected SuiComboBox8100 m_cbFraming;

        protected SuiLabel8100 m_lblFraming;

        /// <summary>
        /// Error Analysis header labels, laid out left to right as H (x 12), C (32), Seconds (148),
        /// Count (232) and Rate (316).
        /// </summary>
        protected SuiLabel8100 m_lblErrorAnalysisRate;
        protected SuiLabel8100 m_lblErrorAnalysisCount;
        protected SuiLabel8100 m_lblErrorAnalysisSeconds;
        protected SuiLabel8100 m_lblErrorAnalysisC;
        protected SuiLabel8100 m_lblErrorAnalysisH;
        protected SuiGroupBox8100 m_gbAlarmAnalysis;
        /// <summary>
        /// Alarm Analysis headers use the same H and C positions as Error Analysis, followed by
        /// Seconds at x 124.
        /// </summary>
        protected SuiLabel8100 m_lblAlarmAnalysisC;
        protected SuiLabel8100 m_lblAlarmAnalysisH;
        protected SuiGroupBox8100 m_gbErrorAnalysis;
        protected SuiLabel8100 m_lblAlarmAnalysisSeconds;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public PageDsnPdhRx()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first, and InitializeComponent then sets names on the
        /// inherited m_bttnPanelConfig and m_SepTitle, so those controls must already exist when it
        /// runs.
        /// </summary>
        public PageDsnPdhRx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called through Dispose(); the finalizer
            // path goes straight to the base.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Component initialization
		/// <summary>
		/// Each SetChildIndex(…, 0) moves a control to the front, so the last one called (alarm
		/// analysis) ends up frontmost; layout stays suspended until all children are placed.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_gbConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_cbFraming = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblFraming = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbErrorAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_lblErrorAnalysisRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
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
            // m_gbConfiguration
            // 
            this.m_gbConfiguration.Controls.Add(this.m_cbFraming);
            this.m_gbConfiguration.Controls.Add(this.m_lblFraming);
            this.m_gbConfiguration.Location = new System.Drawing.Point(4, 24);
            this.m_gbConfiguration.Name = "m_gbConfiguration";
            this.m_gbConfiguration.Size = new System.Drawing.Size(152, 64);
            this.m_gbConfiguration.TabIndex = 1;
            this.m_gbConfiguration.TabStop = false;
            this.m_gbConfiguration.Text = "Configuration";
            // 
            // m_cbFraming
            // 
            this.m_cbFraming.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbFraming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFraming.IntegralHeight = false;
            this.m_cbFraming.ItemHeight = 15;
            this.m_cbFraming.ListItemHeight = 28;
            this.m_cbFraming.Location = new System.Drawing.Point(12, 32);
            this.m_cbFraming.Name = "m_cbFraming";
            this.m_cbFraming.SelectedIndexNoEvent = -1;
            this.m_cbFraming.SettingElement = null;
            this.m_cbFraming.Size = new System.Drawing.Size(132, 21);
            this.m_cbFraming.TabIndex = 1;
            this.m_cbFraming.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbFraming.SelectionChangeCommitted += new System.EventHandler(this.m_cbFraming_SelectionChangeCommitted);
            // 
            // m_lblFraming
            // 
            this.m_lblFraming.Location = new System.Drawing.Point(12, 16);
            this.m_lblFraming.Name = "m_lblFraming";
            this.m_lblFraming.Size = new System.Drawing.Size(128, 16);
            this.m_lblFraming.TabIndex = 0;
            this.m_lblFraming.Text = "Framing";
            // 
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
            this.m_gbErrorAnalysis.Location = new System.Drawing.Point(160, 24);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 112);
            this.m_gbErrorAnalysis.TabIndex = 2;
            this.m_gbErrorAnalysis.TabStop = false;
            this.m_gbErrorAnalysis.Text = "Error Analysis";
            // 
            // m_lblErrorAnalysisRate
            // 
            this.m_lblErrorAnalysisRate.Location = new System.Drawing.Point(316, 16);
            this.m_lblErrorAnalysisRate.Name = "m_lblErrorAnalysisRate";
            this.m_lblErrorAnalysisRate.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisRate.TabIndex = 4;
            this.m_lblErrorAnalysisRate.Text = "Rate";
            // 
            // m_lblErrorAnalysisCount
            // 
            this.m_lblErrorAnalysisCount.Location = new System.Drawing.Point(232, 16);
            this.m_lblErrorAnalysisCount.Name = "m_lblErrorAnalysisCount";
            this.m_lblErrorAnalysisCount.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisCount.TabIndex = 3;
            this.m_lblErrorAnalysisCount.Text = "Count";
            // 
            // m_lblErrorAnalysisSeconds
            // 
            this.m_lblErrorAnalysisSeconds.Location = new System.Drawing.Point(148, 16);
            this.m_lblErrorAnalysisSeconds.Name = "m_lblErrorAnalysisSeconds";
            this.m_lblErrorAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisSeconds.TabIndex = 2;
            this.m_lblErrorAnalysisSeconds.Text = "Seconds";
            // 
            // m_lblErrorAnalysisC
            // 
            this.m_lblErrorAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblErrorAnalysisC.Name = "m_lblErrorAnalysisC";
            this.m_lblErrorAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisC.TabIndex = 1;
            this.m_lblErrorAnalysisC.Text = "C";
            // 
            // m_lblErrorAnalysisH
            // 
            this.m_lblErrorAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblErrorAnalysisH.Name = "m_lblErrorAnalysisH";
            this.m_lblErrorAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisH.TabIndex = 0;
            this.m_lblErrorAnalysisH.Tag = "";
            this.m_lblErrorAnalysisH.Text = "H";
            // 
            // m_gbAlarmAnalysis
            // 
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(568, 24);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 64);
            this.m_gbAlarmAnalysis.TabIndex = 3;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_lblAlarmAnalysisC
            // 
            this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
            this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisC.TabIndex = 1;
            this.m_lblAlarmAnalysisC.Text = "C";
            // 
            // m_lblAlarmAnalysisH
            // 
            this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
            this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisH.TabIndex = 0;
            this.m_lblAlarmAnalysisH.Tag = "";
            this.m_lblAlarmAnalysisH.Text = "H";
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(124, 16);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // PageDsnPdhRx
            // 
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Controls.Add(this.m_gbConfiguration);
            this.Name = "PageDsnPdhRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.m_gbConfiguration.ResumeLayout(false);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// m_cbFraming_SelectionChangeCommitted to be overridden in the derived classes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
        }



        /// <summary>
        /// setConfigurationCommonControlsStates method -
        /// updates controls states
        /// </summary>
        /// <param name="baseObject">IBaseObject interface object</param>
        protected void setConfigurationCommonControlsStates(Instrument8100.Interop.IBaseObject baseObject)
        {
            // The label and the combo read the same member state, so both change state together
            // whenever the framing setting does.
            m_lblFraming.ObjectState = baseObject.GetMemberState("Framing");
            m_cbFraming.ObjectState = baseObject.GetMemberState("Framing");
        }



        /// <summary>
        /// fillSpareBitsTextBox method -
        /// fills spare bits textbox
        /// </summary>
        /// <param name="textBox">SuiTextBox8100 object</param>
        /// <param name="spareBitValue">integer value - spare bit value</param>
        /// <param name="maxValue">integer value - maximum value</param>
        protected void fillSpareBitsTextBox(SuiTextBox8100 textBox, int spareBitValue, int maxValue)
        {
            // Bit width is floor(log(maxValue)) + 1 in base BaseBinary; taking that as 2, maxValue
            // 7 gives 2 + 1 = 3 bits and maxValue 15 gives 4.
            int numBits = (int)Math.Log(maxValue, Services.Presentation.SuiConversion.BaseBinary) + 1;
            // The decimal value is written as binary text padded to numBits digits.
            textBox.Convert(spareBitValue, Services.Presentation.SuiConversion.BaseDecimal, Services.Presentation.SuiConversion.BaseBinary, numBits, true);
        }



        /// <summary>
        /// LoadStrings method
        /// loads the strings according to the current language
        ///  </summary>
        public override void LoadStrings()
        {

            m_gbConfiguration.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
            // The framing text comes from the SONET/SDH translator, which needs the cast; the cast
            // throws if the instance isn't an Application8100.
            m_lblFraming.Text = ((Application8100)(Design.Sui.SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.Common.Framing");

            m_gbErrorAnalysis.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
            m_gbAlarmAnalysis.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");

            // Shared headers are looked up once and applied to both analysis boxes.
            string hLabel = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisH.Text = hLabel;
            m_lblErrorAnalysisH.Text = hLabel;

            string cLabel = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisC.Text = cLabel;
            m_lblErrorAnalysisC.Text = cLabel;

            string secondsLabel = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
            m_lblErrorAnalysisSeconds.Text = secondsLabel;
            m_lblAlarmAnalysisSeconds.Text = secondsLabel;

            m_lblErrorAnalysisCount.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblErrorAnalysisRate.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
        }
    }
}
