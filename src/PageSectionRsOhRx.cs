using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.VirtualKeyboard;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Class for Regenerator Section Overhead Rx page.
    /// Extends the Regenerator Section Overhead page with Rx specific statistics and controls.
    /// </summary>
    public class PageSectionRsOhRx : PageSectionRsOhBase
    {

        private InstrumentInterface m_rsStatsRx;




        /// <summary>
        /// Construct Regenerator Section Overhead Rx page.
        /// Initializes the page objects and parent main page.
        /// </summary>
        public PageSectionRsOhRx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct Regenerator Section Overhead Rx page.
        /// Initializes the page objects and parent main page.
        /// </summary>
        /// <param name="topFolderInstance">Parent folder.</param>
        /// <param name="PagePosIndex">Page index in the parent folder display.</param>
        public PageSectionRsOhRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean used ressources.
        /// </summary>
        /// <param name="disposing">Whether ressources should be released or not.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_rsStatsRx != null)
                {
                    // Detach before release so no further notification reaches the disposed page.
                    this.m_rsStatsRx.NotifyObjectChanged -= new System.EventHandler(this.m_rsStatsRx_NotifyObjectChanged);
                    InstrumentInterface.Release(this.m_rsStatsRx);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Callback for the Load event for the page.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);
            // Keys differ from the Tx page, so each page remembers its own display base and
            // timeslot. Both settings must be set before fillTimeslots, which reads and writes the
            // timeslot setting.
            this.m_ohByteBinarySetting = (SettingElementBool)GetSettingsElement("SectionOhRx_Binary");
            this.m_selectedTimeslotSetting = (SettingElementInt64)GetSettingsElement("SectionOhRx_Timeslot");
            fillTimeslots();
            // Restored after the timeslot is bound. If this changes the box, the CheckedChanged
            // override writes the same value back to the setting.
            m_chkBinary.Checked = (bool)m_ohByteBinarySetting.Value;
        }
        /// <summary>
        /// Internal method to fill the Rx statistic in the regenerator Section Overhead page.
        /// </summary>
        /// <param name="ohStatsRx"></param>
        private void setStatisticRx(IRegeneratorSectionOhStatisticRx ohStatsRx)
        {
            // Hex by default, binary when the box is checked. Each received byte comes in as a
            // decimal value and is converted to that base with a fixed digit count.
            int formatTo = SuiConversion.BaseHexadecimal;
            int length = StringManipulations.Hexadecimal2Length;
            if (m_chkBinary.Checked)
            {
                formatTo = SuiConversion.BaseBinary;
                length = StringManipulations.Binary4x2Length;
            }
            this.m_tbA1.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteA1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbA2.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteA2), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbB1.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteB1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD1.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD2.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD2), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD3.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD3), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbE1.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteE1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbF1.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteF1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbJ0.Convert(ohStatsRx.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteJ0), SuiConversion.BaseDecimal, formatTo, length);

            setSectionCommonControlsStates(ohStatsRx);
        }

        /// <summary>
        /// Internal method to update the Rx statistics.
        /// </summary>
        /// <param name="ohStatsRx">Instantiation of the Rx Statistics.</param>
        private void updateStatisticRx(IRegeneratorSectionOhStatisticRx ohStatsRx)
        {
            setStatisticRx(ohStatsRx);
        }
        /// <summary>
        /// Generated function to construct items on the page.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // Call parent's suspend layout
            //
            this.m_gbSectionOverhead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_chkBinary
            // 
            this.m_chkBinary.Name = "m_chkBinary";
            // 
            // m_gbSectionOverhead
            // 
            this.m_gbSectionOverhead.Name = "m_gbSectionOverhead";
            // 
            // m_tbD3
            // 
            this.m_tbD3.Name = "m_tbD3";
            this.m_tbD3.ReadOnly = true;
            this.m_tbD3.TabStop = false;
            // 
            // m_lblD3
            // 
            this.m_lblD3.Name = "m_lblD3";
            // 
            // m_tbD2
            // 
            this.m_tbD2.Name = "m_tbD2";
            this.m_tbD2.ReadOnly = true;
            this.m_tbD2.TabStop = false;
            // 
            // m_lblD2
            // 
            this.m_lblD2.Name = "m_lblD2";
            // 
            // m_tbD1
            // 
            this.m_tbD1.Name = "m_tbD1";
            this.m_tbD1.ReadOnly = true;
            this.m_tbD1.TabStop = false;
            // 
            // m_lblD1
            // 
            this.m_lblD1.Name = "m_lblD1";
            // 
            // m_tbF1
            // 
            this.m_tbF1.Name = "m_tbF1";
            this.m_tbF1.ReadOnly = true;
            this.m_tbF1.TabStop = false;
            // 
            // m_lblF1
            // 
            this.m_lblF1.Name = "m_lblF1";
            // 
            // m_tbE1
            // 
            this.m_tbE1.Name = "m_tbE1";
            this.m_tbE1.ReadOnly = true;
            this.m_tbE1.TabStop = false;
            // 
            // m_lblE1
            // 
            this.m_lblE1.Name = "m_lblE1";
            // 
            // m_tbB1
            // 
            this.m_tbB1.Name = "m_tbB1";
            this.m_tbB1.ReadOnly = true;
            this.m_tbB1.TabStop = false;
            // 
            // m_lblB1
            // 
            this.m_lblB1.Name = "m_lblB1";
            // 
            // m_tbJ0
            // 
            this.m_tbJ0.Name = "m_tbJ0";
            this.m_tbJ0.ReadOnly = true;
            this.m_tbJ0.TabStop = false;
            // 
            // m_lblJ0Z0
            // 
            this.m_lblJ0Z0.Name = "m_lblJ0Z0";
            // 
            // m_tbA2
            // 
            this.m_tbA2.Name = "m_tbA2";
            this.m_tbA2.ReadOnly = true;
            this.m_tbA2.TabStop = false;
            // 
            // m_lblA2
            // 
            this.m_lblA2.Name = "m_lblA2";
            // 
            // m_tbA1
            // 
            this.m_tbA1.Name = "m_tbA1";
            this.m_tbA1.ReadOnly = true;
            this.m_tbA1.TabStop = false;
            // 
            // m_lblA1
            // 
            this.m_lblA1.Name = "m_lblA1";
            // 
            // m_lblTimeslotSelection
            // 
            this.m_lblTimeslotSelection.Name = "m_lblTimeslotSelection";
            // 
            // m_cbTimeslot
            // 
            this.m_cbTimeslot.Name = "m_cbTimeslot";
            this.m_cbTimeslot.Size = new System.Drawing.Size(144, 22);
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // PageSectionRsOhRx
            // 
            this.Name = "PageSectionRsOhRx";
            //
            // Call parent's resume layout
            //
            this.m_gbSectionOverhead.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Call back method to synchronize the Rx regenerator section overhead statistics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_rsStatsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Change notifications can still arrive after the page is disposed; they are
                // ignored then. A NullReferenceException during the refresh is swallowed, which
                // drops that refresh.
                if (!IsDisposed)
                {
                    IRegeneratorSectionOhStatisticRx rsStats = (IRegeneratorSectionOhStatisticRx)m_rsStatsRx.InterfaceInstance;
                    updateStatisticRx(rsStats);
                }
            }
            catch (NullReferenceException) { }
        }


        /// <summary>
        /// Overriden method to add extra handling to checkbox change event.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void m_chkBinary_CheckedChanged(object sender, EventArgs e)
        {
            base.m_chkBinary_CheckedChanged(sender, e);
            m_ohByteBinarySetting.Value = m_chkBinary.Checked;
        }

        /// <summary>
        /// Internal method to fill the Section Timeslot Selection Combo box with the timeslot information
        /// </summary>
        private void fillTimeslots()
        {
            int noOfTimeslots = Application8100.GetNumberOfTimeslotsFromDatapath(((PageInfo)PageInfo).PagePath);

            for (int i = 1; i <= noOfTimeslots; i++)
            {
                m_cbTimeslot.Items.Add(i.ToString());
            }
            // With no timeslots nothing is selected, no interface is requested and m_rsStatsRx
            // stays null.
            if (m_cbTimeslot.Items.Count > 0)
            {
                long setVal = (long)m_selectedTimeslotSetting.Value;
                // Items are the strings "1" to N, so the stored timeslot is looked up as an
                // invariant string. If the data path now has fewer timeslots than the stored one,
                // the first timeslot is selected instead.
                if (m_cbTimeslot.Items.Contains(setVal.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                {
                    m_cbTimeslot.SelectedItem = setVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    m_cbTimeslot.SelectedIndex = 0;
                }
                // Setting the selection from code does not raise SelectionChangeCommitted, so the
                // handler is called directly to request the interface for the initial timeslot.
                this.m_cbTimeslot_SelectionChangeCommitted(this, null);
            }
            if (m_rsStatsRx != null)
            {
                IRegeneratorSectionOhStatisticRx rsStats = (IRegeneratorSectionOhStatisticRx)m_rsStatsRx.InterfaceInstance;
                this.updateStatisticRx(rsStats);
            }
        }
        /// <summary>
        /// Overriden method to add extra checks to the selection change event.
        /// </summary>
        /// <param name="sender">Event Emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void m_cbTimeslot_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Unhook and release the previous timeslot's interface first. Then only one timeslot
            // ever raises change events into this page, and the old one does not stay requested.
            if (m_rsStatsRx != null)
            {
                this.m_rsStatsRx.NotifyObjectChanged -= new System.EventHandler(this.m_rsStatsRx_NotifyObjectChanged);
                SonetSdh.Instrument8100.InstrumentInterface.Release(this.m_rsStatsRx);
            }
            // Binds the page to the statistics of the selected timeslot; for timeslot 3 the path
            // is the page path followed by RsOhStatistic[@timeslot='3']. Subscribing right after
            // the request keeps the fields following later changes.
            this.m_rsStatsRx = SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, ((PageInfo)PageInfo).PagePath + "RsOhStatistic" + String.Format("[@timeslot='{0}']", m_cbTimeslot.SelectedItem));
            this.m_rsStatsRx.NotifyObjectChanged += new System.EventHandler(this.m_rsStatsRx_NotifyObjectChanged);
            IRegeneratorSectionOhStatisticRx rsStats = (IRegeneratorSectionOhStatisticRx)m_rsStatsRx.InterfaceInstance;
            updateStatisticRx(rsStats);

            // The items added by fillTimeslots are plain numbers, so both parses read the same
            // timeslot that is stored and exposed through SelectedTimeslot.
            m_selectedTimeslotSetting.Value = Int64.Parse(m_cbTimeslot.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            SelectedTimeslot = Int32.Parse(m_cbTimeslot.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);

        }
    }
}
