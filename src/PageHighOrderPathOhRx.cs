/*
 * Shows the received high-order path overhead of one instrument path and lets the user set the
 * expected path signal label and PLM-P/UNEQ-P monitoring. Page_Load requests three instrument
 * interfaces whose paths are the page path plus "OhStatistic", "Statistic" and "Injection",
 * subscribes to each one's change notification, then fills the display once from each. Every
 * notification goes through an update method that rereads that interface into the controls, and
 * the injection path also rebuilds the expected-label list. User edits are written straight to the
 * injection interface, and a COMException from the instrument makes the page reload those controls
 * from it. The binary-display choice is kept in the "HopOhRx_Binary" setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Script.Recorder;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Protocol.SonetSdh.KernosControls;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

using XInstr = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Receive-side page on PageHighOrderPathOhBase; the overhead byte boxes, their captions, the
    /// binary checkbox and the path signal label caption are not declared here and are used through
    /// the base.
    /// </summary>
    public class PageHighOrderPathOhRx : PageHighOrderPathOhBase
    {
        /// <summary>
        /// Read-only display of the received path signal label; it starts hidden and disabled, and
        /// setStatisticRx hands it to setControlsStates with the member state.
        /// </summary>
        private SuiTextBox8100 m_tbPathSignalLabel;
        private SuiCheckBox8100 m_chkPlmpUneqp;

        //Instrument Objects
        InstrumentInterface m_hopOhStatsRx;
        InstrumentInterface m_hopStatsRx;
        InstrumentInterface m_hopInjectionRx;
        
        protected SuiLabel8100 m_lblExpectedPathSignalLabel;
        private SuiComboBox8100 m_cbExpectedPathSignalLabel;

        /// <summary>
        /// Builds the controls only; the other constructor also passes the folder and page position
        /// to the base.
        /// </summary>
        public PageHighOrderPathOhRx()
        {
            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
        }

		public PageHighOrderPathOhRx(TopFolder topFolderInstance, UInt32 PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			//
			// This call is required by the Windows Form Designer.
			//
			InitializeComponent();
		}

        /// <summary>
        /// Handlers are detached before each Release so no notification reaches an interface that
        /// has been released. Interfaces that Page_Load never requested are skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_hopOhStatsRx != null)
                {
                    m_hopOhStatsRx.NotifyObjectChanged -= new EventHandler(m_hopOhStatsRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_hopOhStatsRx);
                }
                if (m_hopStatsRx != null)
                {
                    m_hopStatsRx.NotifyObjectChanged -= new EventHandler(m_hopStatsRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_hopStatsRx);
                }
                if (m_hopInjectionRx != null)
                {
                    m_hopInjectionRx.NotifyObjectChanged -= new EventHandler(m_hopInjectionRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_hopInjectionRx);
                }
            }
            base.Dispose(disposing);
        }

        #region Initialize

        /// <summary>
        /// Marks every inherited overhead byte box read-only and out of the tab order, since
        /// receive values are only shown. Each SetChildIndex(…, 0) call moves a control to the
        /// front, so the last one, the expected-label combo, ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbPathSignalLabel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_chkPlmpUneqp = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_lblExpectedPathSignalLabel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbExpectedPathSignalLabel = new SuiComboBox8100();
            this.m_gbPathOverhead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbPathOverhead
            // 
            this.m_gbPathOverhead.Name = "m_gbPathOverhead";
            // 
            // m_lblJ1
            // 
            this.m_lblJ1.Name = "m_lblJ1";
            // 
            // m_lblG1
            // 
            this.m_lblG1.Name = "m_lblG1";
            // 
            // m_tbC2
            // 
            this.m_tbC2.Name = "m_tbC2";
            this.m_tbC2.ReadOnly = true;
            this.m_tbC2.TabStop = false;
            // 
            // m_lblC2
            // 
            this.m_lblC2.Name = "m_lblC2";
            // 
            // m_tbB3
            // 
            this.m_tbB3.Name = "m_tbB3";
            this.m_tbB3.ReadOnly = true;
            this.m_tbB3.TabStop = false;
            // 
            // m_lblB3
            // 
            this.m_lblB3.Name = "m_lblB3";
            // 
            // m_tbJ1
            // 
            this.m_tbJ1.Name = "m_tbJ1";
            this.m_tbJ1.ReadOnly = true;
            this.m_tbJ1.TabStop = false;
            // 
            // m_tbF2
            // 
            this.m_tbF2.Name = "m_tbF2";
            this.m_tbF2.ReadOnly = true;
            this.m_tbF2.TabStop = false;
            // 
            // m_lblF2
            // 
            this.m_lblF2.Name = "m_lblF2";
            // 
            // m_tbG1
            // 
            this.m_tbG1.Name = "m_tbG1";
            this.m_tbG1.ReadOnly = true;
            this.m_tbG1.TabStop = false;
            // 
            // m_tbZ5
            // 
            this.m_tbZ5.Name = "m_tbZ5";
            this.m_tbZ5.ReadOnly = true;
            this.m_tbZ5.TabStop = false;
            // 
            // m_lblZ5
            // 
            this.m_lblZ5.Name = "m_lblZ5";
            // 
            // m_tbZ4
            // 
            this.m_tbZ4.Name = "m_tbZ4";
            this.m_tbZ4.ReadOnly = true;
            this.m_tbZ4.TabStop = false;
            // 
            // m_lblZ4
            // 
            this.m_lblZ4.Name = "m_lblZ4";
            // 
            // m_tbZ3
            // 
            this.m_tbZ3.Name = "m_tbZ3";
            this.m_tbZ3.ReadOnly = true;
            this.m_tbZ3.TabStop = false;
            // 
            // m_lblZ3
            // 
            this.m_lblZ3.Name = "m_lblZ3";
            // 
            // m_tbH4
            // 
            this.m_tbH4.Name = "m_tbH4";
            this.m_tbH4.ReadOnly = true;
            this.m_tbH4.TabStop = false;
            // 
            // m_lblH4
            // 
            this.m_lblH4.Name = "m_lblH4";
            // 
            // m_lblPathSignalLabel
            // 
            this.m_lblPathSignalLabel.Enabled = false;
            this.m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
            this.m_lblPathSignalLabel.Visible = false;
            // 
            // m_tbPathSignalLabel
            // 
            this.m_tbPathSignalLabel.Enabled = false;
            this.m_tbPathSignalLabel.Location = new System.Drawing.Point(292, 44);
            this.m_tbPathSignalLabel.Name = "m_tbPathSignalLabel";
            this.m_tbPathSignalLabel.ReadOnly = true;
            this.m_tbPathSignalLabel.Size = new System.Drawing.Size(350, 21);
            this.m_tbPathSignalLabel.TabIndex = 3;
            this.m_tbPathSignalLabel.TabStop = false;
            this.m_tbPathSignalLabel.Text = "";
            this.m_tbPathSignalLabel.Visible = false;
            // 
            // m_chkBinary
            // 
            this.m_chkBinary.Name = "m_chkBinary";
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_chkPlmpUneqp
            // 
            this.m_chkPlmpUneqp.Location = new System.Drawing.Point(292, 120);
            this.m_chkPlmpUneqp.Name = "m_chkPlmpUneqp";
            this.m_chkPlmpUneqp.SettingElement = null;
            this.m_chkPlmpUneqp.Size = new System.Drawing.Size(212, 28);
            this.m_chkPlmpUneqp.TabIndex = 6;
            this.m_chkPlmpUneqp.Text = "PLM-P/UNEQ-P Enable";
            this.m_chkPlmpUneqp.Click += new System.EventHandler(this.m_chkPlmpUneqp_Click);
            // 
            // m_lblExpectedPathSignalLabel
            // 
            this.m_lblExpectedPathSignalLabel.Location = new System.Drawing.Point(292, 72);
            this.m_lblExpectedPathSignalLabel.Name = "m_lblExpectedPathSignalLabel";
            this.m_lblExpectedPathSignalLabel.Size = new System.Drawing.Size(212, 16);
            this.m_lblExpectedPathSignalLabel.TabIndex = 4;
            this.m_lblExpectedPathSignalLabel.Text = "Expected Path Signal Label";
            //
            // m_cbExpectedPathSignalLabel
            //
            this.m_cbExpectedPathSignalLabel.DrawMode = DrawMode.OwnerDrawVariable;
            this.m_cbExpectedPathSignalLabel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbExpectedPathSignalLabel.Enabled = false;
            this.m_cbExpectedPathSignalLabel.IntegralHeight = false;
            this.m_cbExpectedPathSignalLabel.ListItemHeight = 28;
            this.m_cbExpectedPathSignalLabel.Location = new System.Drawing.Point(292, 88);
            this.m_cbExpectedPathSignalLabel.Name = "m_cbExpectedPathSignalLabel";
            this.m_cbExpectedPathSignalLabel.SelectedIndexNoEvent = -1;
            this.m_cbExpectedPathSignalLabel.SettingElement = null;
            this.m_cbExpectedPathSignalLabel.Size = new System.Drawing.Size(350, 22);
            this.m_cbExpectedPathSignalLabel.TabIndex = 5;
            this.m_cbExpectedPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExpectedPathSignalLabel.Visible = false;
            this.m_cbExpectedPathSignalLabel.SelectionChangeCommitted += new EventHandler(m_cbExpectedPathSignalLabel_SelectionChangeCommitted);

            //
            // PageHighOrderPathOhRx
            //
            this.Controls.Add(this.m_cbExpectedPathSignalLabel);
            this.Controls.Add(this.m_lblExpectedPathSignalLabel);
            this.Controls.Add(this.m_chkPlmpUneqp);
            this.Controls.Add(this.m_tbPathSignalLabel);
            this.Name = "PageHighOrderPathOhRx";
            this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
            this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_tbPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_chkPlmpUneqp, 0);
            this.Controls.SetChildIndex(this.m_lblExpectedPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_cbExpectedPathSignalLabel, 0);
            this.m_gbPathOverhead.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }

        /// <summary>
        /// Refills the expected-label combo from the labels the instrument reports as available.
        /// The SDH enum type is passed for both SDH and SONET paths; only the translation key
        /// prefix differs.
        /// </summary>
        private void loadInjectionRx(XInstr.IHopInjectionRx injectionRx)
        {
            //Fill in Label list
            XInstr.IPathSignalLabelList availablePathSignalLabels = injectionRx.GetAvailablePathSignalLabels();

            String szMember = "SonetSdh.PathSignalLabel";
            // On a SONET path the prefix becomes "SonetSdh.PathSignalLabel.Sonet"; on SDH it stays
            // "SonetSdh.PathSignalLabel".
            if (!DataPathBuilder.IsSdh(this.PageInfo.PagePath))
                szMember += ".Sonet";

            this.m_cbExpectedPathSignalLabel.FillFromList(availablePathSignalLabels, typeof(XInstr.EPathSignalLabelSdh), ((Application8100)Application8100.Instance).SonetSdhTranslator, szMember); 
        }

        private void setOhStatisticRx(XInstr.IHighOrderOhStatisticRx statsRx)
        {
            // Every byte read below arrives as a decimal value and is converted to this base and
            // padded to this length: hexadecimal by default, binary when the binary box is
            // checked.
            int baseValue = SuiConversion.BaseHexadecimal;
            int length = StringManipulations.Hexadecimal2Length;            

            // Set the byte display mode
            if (this.m_chkBinary.Checked == true)
            {
                baseValue = SuiConversion.BaseBinary;
                length = StringManipulations.Binary4x2Length;
            }

            //Path signal Overhead
            this.m_tbB3.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_B3), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbC2.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_C2), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbF2.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_F2), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbG1.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_G1), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbH4.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_H4), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbJ1.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_J1), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbZ3.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_Z3), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbZ4.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_Z4), SuiConversion.BaseDecimal, baseValue, length);
            this.m_tbZ5.Convert(statsRx.GetOhByte(XInstr.EPathOhByte.ePathOb_Z5), SuiConversion.BaseDecimal, baseValue, length);

            // Enable or disable the controls
            setInjectionCommonControlsStates(statsRx);
        }

        /// <summary>
        /// Shows the received label as translated text, then lets the instrument's state for the
        /// "PathSignalLabel" member decide how the text box and its caption are shown.
        /// </summary>
        private void setStatisticRx(XInstr.IHopStatisticRx statsRx)
        {
            // Same key prefix as the expected label list above; the enum member name is appended.
            String szMember = "SonetSdh.PathSignalLabel";
            if (!DataPathBuilder.IsSdh(this.PageInfo.PagePath))
                szMember += ".Sonet";

            this.m_tbPathSignalLabel.Text = StringManipulations.GetStringFromEnumValue(typeof(XInstr.EPathSignalLabelSdh), (int)statsRx.PathSignalLabel, ((Application8100)Application8100.Instance).SonetSdhTranslator, szMember);

            XInstr.EObjectState eState = statsRx.GetMemberState("PathSignalLabel");
            setControlsStates(eState, this.m_tbPathSignalLabel, this.m_lblPathSignalLabel);
        }

        /// <summary>
        /// Each value is written to its control first, then that member's state from the instrument
        /// is applied to the same control.
        /// </summary>
        private void setInjectionRx(XInstr.IHopInjectionRx injectionRx)
        {
            XInstr.EObjectState eState;

            this.m_chkPlmpUneqp.Checked = injectionRx.PlmMonitoringStatus;
            eState = injectionRx.GetMemberState("PlmMonitoringStatus");
            this.m_chkPlmpUneqp.ObjectState = eState;

            // Setting the value from code does not raise SelectionChangeCommitted, so this does
            // not write the label back to the instrument.
            this.m_cbExpectedPathSignalLabel.SelectedEnumValue = injectionRx.PathSignalLabel;

            eState = injectionRx.GetMemberState("PathSignalLabel");
            setControlsStates(eState, this.m_lblExpectedPathSignalLabel, this.m_cbExpectedPathSignalLabel);
        }

        #endregion update display

        private void updateOhStatisticRx(XInstr.IHighOrderOhStatisticRx statsRx)
        {
            setOhStatisticRx(statsRx);
        }

        private void updateStatisticRx(XInstr.IHopStatisticRx statsRx)
        {
            this.setStatisticRx(statsRx);
        }

        /// <summary>
        /// The list is rebuilt before selecting, so the selection is made against the instrument's
        /// current set of available labels.
        /// </summary>
        private void updateInjectionRx(XInstr.IHopInjectionRx injectionRx)
        {
            this.loadInjectionRx(injectionRx); // load GUI
            this.setInjectionRx(injectionRx);
        }

        #region events

        /// <summary>
        /// Runs on each change notification from the overhead statistics interface. Nothing is
        /// refreshed once the page is disposed, and a NullReferenceException during the refresh is
        /// dropped, so the notification ends without error.
        /// </summary>
        private void m_hopOhStatsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try 
            {
                if (this.IsDisposed == false) 
                {
                    this.updateOhStatisticRx((XInstr.IHighOrderOhStatisticRx)m_hopOhStatsRx.InterfaceInstance);
                }
            }
            catch (System.NullReferenceException) 
            {
            }
        }

        /// <summary>
        /// Same pattern for the statistics interface, refreshing the received label.
        /// </summary>
        private void m_hopStatsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsDisposed == false)
                {
                    this.updateStatisticRx((XInstr.IHopStatisticRx)m_hopStatsRx.InterfaceInstance);
                }
            }
            catch (System.NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Same pattern for the injection interface, rebuilding the expected-label list and
        /// rereading the PLM and label values.
        /// </summary>
        private void m_hopInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsDisposed == false)
                {
                    this.updateInjectionRx((XInstr.IHopInjectionRx)m_hopInjectionRx.InterfaceInstance);
                }
            }
            catch (System.NullReferenceException)
            {
            }
        }

        #endregion

        #region Box Events

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);

            LoadContextualStrings(DataPathBuilder.IsSdh(PageInfo.PagePath));

            // Each interface path is the page path with a suffix, so a page path P gives P +
            // "OhStatistic". Subscribing before the first read below means a change raised after
            // that read is still caught.
            m_hopOhStatsRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, this.PageInfo.PagePath + "OhStatistic");
            m_hopOhStatsRx.NotifyObjectChanged += new EventHandler(m_hopOhStatsRx_NotifyObjectChanged);

            m_hopStatsRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, this.PageInfo.PagePath + "Statistic");
            m_hopStatsRx.NotifyObjectChanged += new EventHandler(m_hopStatsRx_NotifyObjectChanged);

            m_hopInjectionRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, this.PageInfo.PagePath + "Injection");
            m_hopInjectionRx.NotifyObjectChanged += new EventHandler(m_hopInjectionRx_NotifyObjectChanged);

            // Fills every control once from the instrument, as notifications only arrive on later
            // changes.
            this.updateOhStatisticRx((XInstr.IHighOrderOhStatisticRx)m_hopOhStatsRx.InterfaceInstance);
            this.updateStatisticRx((XInstr.IHopStatisticRx)m_hopStatsRx.InterfaceInstance);
            this.updateInjectionRx((XInstr.IHopInjectionRx)m_hopInjectionRx.InterfaceInstance);

            // Binary display
            this.m_ohByteBinarySetting = (SettingElementBool)this.GetSettingsElement("HopOhRx_Binary");
            // The setting is fetched before Checked is set because changing Checked raises
            // CheckedChanged, whose override writes back into this setting.
            this.m_chkBinary.Checked = (bool)this.m_ohByteBinarySetting.Value;
        }

        /// <summary>
        /// Writes the checkbox state to the instrument. On a COMException the injection view is
        /// reloaded, so the box shows the instrument's value again.
        /// </summary>
        private void m_chkPlmpUneqp_Click(object sender, System.EventArgs e)
        {
            XInstr.IHopInjectionRx injectionRx = (XInstr.IHopInjectionRx)m_hopInjectionRx.InterfaceInstance;

            try
            {
                injectionRx.PlmMonitoringStatus = this.m_chkPlmpUneqp.Checked;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjectionRx(injectionRx);
            }
        }

        /// <summary>
        /// Stores the binary-display choice in the setting fetched in Page_Load, so it is restored
        /// the next time the page loads.
        /// </summary>
        protected override void m_chkBinary_CheckedChanged(object sender, EventArgs e)
        {
            base.m_chkBinary_CheckedChanged(sender, e);

            this.m_ohByteBinarySetting.Value = this.m_chkBinary.Checked;
        }

        /// <summary>
        /// Raised only by a user choice, not by SelectedEnumValue set from code. The selected value
        /// is cast to the SDH enum for SONET paths as well, matching how the list was filled, and a
        /// COMException restores the instrument's values.
        /// </summary>
        private void m_cbExpectedPathSignalLabel_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            XInstr.IHopInjectionRx injectionRx = (XInstr.IHopInjectionRx)m_hopInjectionRx.InterfaceInstance;

            try
            {
                injectionRx.PathSignalLabel = (XInstr.EPathSignalLabelSdh)this.m_cbExpectedPathSignalLabel.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjectionRx(injectionRx);
            }
        }

        #endregion

        #region ISui

        /// <summary>
        /// The checkbox text uses an SDH or SONET key by path type, while the expected-label
        /// caption uses one key for both.
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();

            if (DataPathBuilder.IsSdh(PageInfo.PagePath) == true)
            {
                this.m_chkPlmpUneqp.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.EnablePlmpUneqp");
            }
            else
            {
                this.m_chkPlmpUneqp.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Sonet.EnablePlmpUneqp");
            }
            this.m_lblExpectedPathSignalLabel.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.ExpectedPathSignalLabel");
        }

        #endregion


    }
}
