/*
 * Shows the received overhead bytes and path signal label of a TU-3 low-order path, and lets the
 * user set the expected path signal label and PLM/UNEQ monitoring. Page_Load requests three
 * instrument interfaces named after the page path: OhStatistic, Statistic and Injection. Change
 * handlers are attached, and the controls first filled, only when all three requests succeed.
 * After that, each notification re-reads its own interface and refreshes the matching controls.
 * User edits are written to the Injection interface, and a COMException triggers a reload of the
 * controls from the instrument.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;



namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageTu3LowOrderPathOhRx.
	/// </summary>
	public class PageTu3LowOrderPathOhRx : PageHighOrderPathOhBase
	{
		/*private member*/
		private SuiTextBox8100 m_tbPathSignalLabel;
        /// <summary>
        /// Mirrors PlmMonitoringStatus of the injection interface; setInjectionRx sets it and a
        /// click writes it back.
        /// </summary>
        private SuiCheckBox8100     m_chkPlmpUneqp;

        /// <summary>
        /// Interface handles set in Page_Load. Each stays null if its own request, or an earlier
        /// one in the chain, fails. Dispose releases only the non-null ones.
        /// </summary>
        private InstrumentInterface m_tu3LopOhStatsRx;
        private InstrumentInterface m_tu3LopStatsRx;
        private InstrumentInterface m_tu3LopInjectionRx;

        /// <summary>
        /// Edits the Injection PathSignalLabel. The combo's list is refilled by loadInjectionRx
        /// each time the injection interface is reloaded.
        /// </summary>
        private SuiLabel8100		m_lblExpectedPathSignalLabel;
        private SuiComboBox8100		m_cbExpectedPathSignalLabel;

		/* Constructor / Destructor */
		/// <summary>
		/// Default Constructor.
		/// </summary>
		/// <returns></returns>
		public PageTu3LowOrderPathOhRx()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Parametrized Constructor.
		/// </summary>
		/// <param name="topFolderInstance"></param>
		/// <param name="PagePosIndex"></param>
		/// <returns></returns>
		public PageTu3LowOrderPathOhRx(TopFolder topFolderInstance,uint PagePosIndex) : base(topFolderInstance,PagePosIndex)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Each handler is detached before its interface is released, so no notification reaches
        /// the page for a released handle. The null checks cover a Page_Load that stopped partway
        /// through its chain of requests.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_tu3LopOhStatsRx != null)
                {
                    m_tu3LopOhStatsRx.NotifyObjectChanged -= new EventHandler(m_tu3LopOhStatsRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_tu3LopOhStatsRx);
                }
                if (m_tu3LopStatsRx != null)
                {
                    m_tu3LopStatsRx.NotifyObjectChanged -= new EventHandler(m_tu3LopStatsRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_tu3LopStatsRx);
                }
                if (m_tu3LopInjectionRx != null)
                {
                    m_tu3LopInjectionRx.NotifyObjectChanged -= new EventHandler(m_tu3LopInjectionRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_tu3LopInjectionRx);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbPathSignalLabel = new SuiTextBox8100();
            this.m_chkPlmpUneqp = new SuiCheckBox8100();
            this.m_lblExpectedPathSignalLabel = new SuiLabel8100();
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
            // 
            // m_lblC2
            // 
            this.m_lblC2.Name = "m_lblC2";
            // 
            // m_tbB3
            // 
            this.m_tbB3.Name = "m_tbB3";
            this.m_tbB3.ReadOnly = true;
            // 
            // m_lblB3
            // 
            this.m_lblB3.Name = "m_lblB3";
            // 
            // m_tbJ1
            // 
            this.m_tbJ1.Name = "m_tbJ1";
            this.m_tbJ1.ReadOnly = true;
            // 
            // m_tbF2
            // 
            this.m_tbF2.Name = "m_tbF2";
            this.m_tbF2.ReadOnly = true;
            // 
            // m_lblF2
            // 
            this.m_lblF2.Name = "m_lblF2";
            // 
            // m_tbG1
            // 
            this.m_tbG1.Name = "m_tbG1";
            this.m_tbG1.ReadOnly = true;
            // 
            // m_tbZ5
            // 
            this.m_tbZ5.Name = "m_tbZ5";
            this.m_tbZ5.ReadOnly = true;
            // 
            // m_lblZ5
            // 
            this.m_lblZ5.Name = "m_lblZ5";
            // 
            // m_tbZ4
            // 
            this.m_tbZ4.Name = "m_tbZ4";
            this.m_tbZ4.ReadOnly = true;
            // 
            // m_lblZ4
            // 
            this.m_lblZ4.Name = "m_lblZ4";
            // 
            // m_tbZ3
            // 
            this.m_tbZ3.Name = "m_tbZ3";
            this.m_tbZ3.ReadOnly = true;
            // 
            // m_lblZ3
            // 
            this.m_lblZ3.Name = "m_lblZ3";
            // 
            // m_tbH4
            // 
            this.m_tbH4.Name = "m_tbH4";
            this.m_tbH4.ReadOnly = true;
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
            // m_tbPathSignalLabel
            // 
            this.m_tbPathSignalLabel.Location = new System.Drawing.Point(292, 44);
            this.m_tbPathSignalLabel.Name = "m_tbPathSignalLabel";
            this.m_tbPathSignalLabel.ReadOnly = true;
            this.m_tbPathSignalLabel.Size = new System.Drawing.Size(350, 21);
            this.m_tbPathSignalLabel.TabIndex = 33;
            this.m_tbPathSignalLabel.Text = "";
            // 
            // m_chkPlmpUneqp
            // 
            this.m_chkPlmpUneqp.Location = new System.Drawing.Point(292, 120);
            this.m_chkPlmpUneqp.Name = "m_chkPlmpUneqp";
            this.m_chkPlmpUneqp.SettingElement = null;
            this.m_chkPlmpUneqp.Size = new System.Drawing.Size(256, 28);
            this.m_chkPlmpUneqp.TabIndex = 34;
            this.m_chkPlmpUneqp.Text = "PLM-P/UNEQ-P Enable";
            this.m_chkPlmpUneqp.Click += new System.EventHandler(this.m_chkPlmpUneqp_Click);
            // 
            // m_lblExpectedPathSignalLabel
            // 
            this.m_lblExpectedPathSignalLabel.Location = new System.Drawing.Point(292, 72);
            this.m_lblExpectedPathSignalLabel.Name = "m_lblExpectedPathSignalLabel";
            this.m_lblExpectedPathSignalLabel.Size = new System.Drawing.Size(212, 16);
            this.m_lblExpectedPathSignalLabel.TabIndex = 35;
            this.m_lblExpectedPathSignalLabel.Text = "Expected Path Signal Label";
            // 
            // m_cbExpectedPathSignalLabel
            // 
            this.m_cbExpectedPathSignalLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbExpectedPathSignalLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbExpectedPathSignalLabel.Enabled = false;
            this.m_cbExpectedPathSignalLabel.IntegralHeight = false;
            this.m_cbExpectedPathSignalLabel.ListItemHeight = 28;
            this.m_cbExpectedPathSignalLabel.Location = new System.Drawing.Point(292, 88);
            this.m_cbExpectedPathSignalLabel.Name = "m_cbExpectedPathSignalLabel";
            this.m_cbExpectedPathSignalLabel.SelectedIndexNoEvent = -1;
            this.m_cbExpectedPathSignalLabel.SettingElement = null;
            this.m_cbExpectedPathSignalLabel.Size = new System.Drawing.Size(350, 22);
            this.m_cbExpectedPathSignalLabel.TabIndex = 36;
            this.m_cbExpectedPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExpectedPathSignalLabel.Visible = false;
            this.m_cbExpectedPathSignalLabel.SelectionChangeCommitted += new System.EventHandler(this.m_cbExpectedPathSignalLabel_SelectionChangeCommitted);
            // 
            // PageTu3LowOrderPathOhRx
            // 
            this.Controls.Add(this.m_cbExpectedPathSignalLabel);
            this.Controls.Add(this.m_lblExpectedPathSignalLabel);
            this.Controls.Add(this.m_chkPlmpUneqp);
            this.Controls.Add(this.m_tbPathSignalLabel);
            this.Name = "PageTu3LowOrderPathOhRx";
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
		#endregion

        //----------------------------------------------------automation
        private void loadInjectionRx(ITu3InjectionRx injectionRx)
        {
            // Chooses the string-table prefix, so labels are translated with SDH or SONET wording
            // for this page path.
            bool isSdh = DataPathBuilder.IsSdh(this.PageInfo.PagePath);

            // For SONET this yields "SonetSdh.PathSignalLabel.Sonet" with no trailing dot, the
            // same prefix setStatisticRx builds.
            String pathStringTableKey = "SonetSdh.PathSignalLabel";
            if (!isSdh)
            {
                pathStringTableKey += ".Sonet";
            }

            // The instrument supplies the labels it currently allows; FillFromList translates each
            // one through the SonetSdhTranslator using the prefix built above.
            IPathSignalLabelList availablePathSignalLabels = injectionRx.GetAvailablePathSignalLabels();
            m_cbExpectedPathSignalLabel.FillFromList(availablePathSignalLabels, typeof(EPathSignalLabelSdh), ((Application8100)SuiBase.Instance).SonetSdhTranslator, pathStringTableKey);
        }

        /// <summary>
        /// Overhead bytes come from the instrument as decimal values and are shown in hexadecimal,
        /// or in binary when m_chkBinary is checked. For example, a byte of 26 is shown as 1A in
        /// hexadecimal mode.
        /// </summary>
        private void setOhStatisticRx(ITu3OhStatisticRx statsRx)
		{
			//get Page HexaDeca Value
			int numericBase = SuiConversion.BaseHexadecimal;
			int nbdigits = StringManipulations.Hexadecimal2Length;
			//If required Binary value
			if(m_chkBinary.Checked)
			{
				// Binary mode also switches to the digit count meant for binary text.
				numericBase = SuiConversion.BaseBinary;
				nbdigits = StringManipulations.Binary4x2Length;
			}

            m_tbB3.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteB3), SuiConversion.BaseDecimal, numericBase, nbdigits);
            m_tbC2.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteC2), SuiConversion.BaseDecimal, numericBase, nbdigits);
            m_tbF2.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteF2), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbG1.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteG1), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbH4.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteH4), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbJ1.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteJ1), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbZ3.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteZ3), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbZ4.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteZ4), SuiConversion.BaseDecimal, numericBase, nbdigits);
			m_tbZ5.Convert(statsRx.GetOhByte(EPathOhByte.EPathOhByteZ5), SuiConversion.BaseDecimal, numericBase, nbdigits);
            
            // The same statistics object is passed to the inherited helper, which sets the state
            // of the shared overhead controls.
            setInjectionCommonControlsStates(statsRx);
		}

        private void setStatisticRx(ITu3StatisticRx statsRx)
        {
            // Same SDH/SONET choice of prefix as in loadInjectionRx, so received and expected
            // labels use matching wording.
            bool isSdh = DataPathBuilder.IsSdh(this.PageInfo.PagePath);

            // For SONET this yields "SonetSdh.PathSignalLabel.Sonet"; the enum member name is appended.
            String pathStringTableKey = "SonetSdh.PathSignalLabel";
            if (!isSdh)
            {
                pathStringTableKey += ".Sonet";
            }

            // The received label is cast to int and looked up as a member of EPathSignalLabelSdh,
            // then translated under the chosen prefix.
            this.m_tbPathSignalLabel.Text = StringManipulations.GetStringFromEnumValue(typeof(EPathSignalLabelSdh), (int)statsRx.PathSignalLabel, ((Application8100)SuiBase.Instance).SonetSdhTranslator, pathStringTableKey);

            // The member state from the instrument decides how the text box and its label are
            // shown.
            EObjectState statisticRxPathSignalLabelState = statsRx.GetMemberState("PathSignalLabel");
            setControlsStates(statisticRxPathSignalLabelState, m_tbPathSignalLabel, m_lblPathSignalLabel);
        }

        private void setInjectionRx(ITu3InjectionRx injectionRx)
        {
            // The value is copied before the state, so the checkbox shows the instrument's current
            // setting whatever its state.
            m_chkPlmpUneqp.Checked = injectionRx.PlmMonitoringStatus;
            EObjectState checkBoxActivationState = injectionRx.GetMemberState("PlmMonitoringStatus");
            m_chkPlmpUneqp.ObjectState = checkBoxActivationState;

            // Called after loadInjectionRx, so the value being selected is already in the refilled
            // list.
            m_cbExpectedPathSignalLabel.SelectedEnumValue = injectionRx.PathSignalLabel;
            EObjectState cbExpectedPathSignalLabelState = injectionRx.GetMemberState("PathSignalLabel");
            setControlsStates(cbExpectedPathSignalLabelState, m_lblExpectedPathSignalLabel, m_cbExpectedPathSignalLabel);
        }
        //---------------------------------------------------------------------------

        private void updateOhStatisticRx(ITu3OhStatisticRx statsRx)
		{
			setOhStatisticRx(statsRx);
		}

        private void updateStatisticRx(ITu3StatisticRx statsRx)
        {
            setStatisticRx(statsRx);
        }

        private void updateInjectionRx(ITu3InjectionRx injectionRx)
        {
            // The list must be filled before setInjectionRx selects a value in it.
            loadInjectionRx(injectionRx);
            setInjectionRx(injectionRx);
        }


     /* automation callbacks */
        private void m_tu3LopOhStatsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            // Runs when the instrument reports a change to the overhead statistics. Once the page
            // is disposed, refreshing is skipped.
            try
            {
                if (!IsDisposed)
                {
                    updateOhStatisticRx((ITu3OhStatisticRx)m_tu3LopOhStatsRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // This might happen if IsDisposed is checked but the App is in process of shutting down
            }
        }

        /// <summary>
        /// Same pattern as the overhead handler, for the received path signal label.
        /// </summary>
        private void m_tu3LopStatsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateStatisticRx((ITu3StatisticRx)m_tu3LopStatsRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // This might happen if IsDisposed is checked but the App is in process of shutting down
            }
        }

        /// <summary>
        /// Same pattern, for the PLM monitoring flag and the expected label.
        /// </summary>
        private void m_tu3LopInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateInjectionRx((ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // This might happen if IsDisposed is checked but the App is in process of shutting down
            }
        }

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            // The base load runs first, so PageInfo and the inherited controls are ready before
            // they are used below.
            base.Page_Load(sender, e);

            // Picks SDH or SONET wording for the page's strings from the page path.
            LoadContextualStrings(Ralsanex.Protocol.SonetSdh.Instrument8100.DataPathBuilder.IsSdh(PageInfo.PagePath));

            // The requests are nested, so each one is made only if the one before it returned a
            // handle.
            m_tu3LopOhStatsRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "OhStatistic");
            if (m_tu3LopOhStatsRx != null)
            {
                m_tu3LopStatsRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
                if (m_tu3LopStatsRx != null)
                {
                    m_tu3LopInjectionRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Injection");
                    if (m_tu3LopInjectionRx != null)
                    {
                        // Handlers are attached only once all three handles exist. The explicit
                        // updates then fill the controls without waiting for the first
                        // notification.
                        m_tu3LopOhStatsRx.NotifyObjectChanged += new EventHandler(m_tu3LopOhStatsRx_NotifyObjectChanged);
                        m_tu3LopStatsRx.NotifyObjectChanged += new EventHandler(m_tu3LopStatsRx_NotifyObjectChanged);
                        m_tu3LopInjectionRx.NotifyObjectChanged += new EventHandler(m_tu3LopInjectionRx_NotifyObjectChanged);
                        updateOhStatisticRx((ITu3OhStatisticRx)m_tu3LopOhStatsRx.InterfaceInstance);
                        updateStatisticRx((ITu3StatisticRx)m_tu3LopStatsRx.InterfaceInstance);
                        updateInjectionRx((ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance);
                    }
                }
            }

            // set the binary settings
            m_chkBinary.SettingElement = GetSettingsElement("Tu3OhRx_Binary") as SettingElementBool;
            // If no stored binary setting exists, the checkbox keeps its designer default.
            if (m_chkBinary.SettingElement != null)
            {
                m_chkBinary.Checked = (bool)m_chkBinary.SettingElement.Value;
            }
        }
        
        /* UI Handler -------------------------------------------------*/
        private void m_chkPlmpUneqp_Click(object sender, EventArgs e)
        {
            // Writes the checkbox state to the instrument. If the instrument rejects it with a
            // COMException, updateInjectionRx reloads the checkbox and the combo from the
            // instrument's values, undoing the user's change.
            ITu3InjectionRx injectionRx = (ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance;

            try
            {
                injectionRx.PlmMonitoringStatus = m_chkPlmpUneqp.Checked;
            }
            catch (COMException)
            {
                updateInjectionRx(injectionRx);
            }
        }

        private void m_cbExpectedPathSignalLabel_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            ITu3InjectionRx injectionRx = (ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance;

            try
            {
                // The selected value is cast back to EPathSignalLabelSdh. On a COMException the
                // combo's list and selection are reloaded from the instrument, as in the checkbox
                // handler.
                injectionRx.PathSignalLabel = (EPathSignalLabelSdh)m_cbExpectedPathSignalLabel.SelectedEnumValue;
            }
            catch (COMException)
            {
                updateInjectionRx(injectionRx);
            }
        }

        /// <summary>
        /// Sets translated text for this page's own controls after the base page has loaded its
        /// strings.
        /// </summary>
        public override void LoadStrings()
        {
            // Fill the template from the application resources
            base.LoadStrings();

            // Replaces the designer's English caption with the translated string.
            m_chkPlmpUneqp.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.EnablePlmvUneqv");
            m_lblExpectedPathSignalLabel.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.ExpectedPathSignalLabel");
        }
    }
}
