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
    /// Class for Regenerator Section Overhead Tx page.
    /// Extends the Regenerator section overhead with Tx specific controls.
    /// </summary>
    public class PageSectionRsOhTx : PageSectionRsOhBase
    {

        private InstrumentInterface m_rsOhInjection;


        /// <summary>
        /// Construct Regenerator Section Overhead Tx page.
        /// Initializes the page objects and parent main page.
        /// </summary>
        public PageSectionRsOhTx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct Regenerator Section Overhead Tx page.
        /// Initializes the page objects and parent main page.
        /// </summary>
        /// <param name="topFolderInstance">Parent folder.</param>
        /// <param name="PagePosIndex">Page index in the parent folder display.</param>
        public PageSectionRsOhTx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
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
                if (m_rsOhInjection != null)
                {
                    // Detach before release so no further notification reaches the disposed page.
                    this.m_rsOhInjection.NotifyObjectChanged -= new System.EventHandler(this.m_rsOhInjection_NotifyObjectChanged);
                    InstrumentInterface.Release(this.m_rsOhInjection);
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Generated function to construct items on the page.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // PageSectionRsOhTx
            // 
            this.Name = "PageSectionRsOhTx";
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);

        }

        /// <summary>
        /// Callback for the Load event for the page.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);
            // Keys are separate from the Rx page. They must be read before fillTimeslots, which
            // uses the timeslot setting, and before Checked is restored, since the CheckedChanged
            // override writes the binary setting.
            this.m_ohByteBinarySetting = (SettingElementBool)GetSettingsElement("SectionOhTx_Binary");
            this.m_selectedTimeslotSetting = (SettingElementInt64)GetSettingsElement("SectionOhTx_Timeslot");
            fillTimeslots();
            // Set after a timeslot is bound because the CheckedChanged override reads
            // m_rsOhInjection.
            m_chkBinary.Checked = (bool)m_ohByteBinarySetting.Value;
        }


        /// <summary>
        /// Internal method to set injection and controls of the regenerator section overhead page.
        /// Convert the value of the interface org the instrument to use.
        /// </summary>
        /// <param name="ohInjection">Instantiation of the overhead injection.</param>
        private void setInjection(IRegeneratorSectionOhInjection ohInjection)
        {
            // The keyboards are set up on every update, so their limits follow the instrument's
            // current values for this timeslot.
            setVirtualKeyboards(ohInjection);
            setSectionCommonControlsStates(ohInjection);
            int formatTo = SuiConversion.BaseHexadecimal;
            int length = StringManipulations.Hexadecimal2Length;
            if (m_chkBinary.Checked)
            {
                formatTo = SuiConversion.BaseBinary;
                length = StringManipulations.Binary4x2Length;
            }
            this.m_tbA1.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteA1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbA2.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteA2), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbB1.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteB1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD1.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD2.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD2), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbD3.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteD3), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbE1.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteE1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbF1.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteF1), SuiConversion.BaseDecimal, formatTo, length);
            this.m_tbJ0.Convert(ohInjection.GetOhByte(ERegeneratorSectionOhByte.kRegeneratorSectionOhByteJ0), SuiConversion.BaseDecimal, formatTo, length);
        }

        /// <summary>
        /// Internal method to update the regenerator section overhead injection page.
        /// </summary>
        /// <param name="ohInjection">Instantiation of the overhead injection.</param>
        private void updateInjection(IRegeneratorSectionOhInjection ohInjection)
        {
            setInjection(ohInjection);
        }



        /// <summary>
        /// Call back method to synchronize the regenerator section overhead injection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_rsOhInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Notifications arriving after disposal are ignored, and a NullReferenceException
                // during the refresh drops that refresh.
                if (!IsDisposed)
                {
                    IRegeneratorSectionOhInjection rsOhInjection = (IRegeneratorSectionOhInjection)m_rsOhInjection.InterfaceInstance;
                    updateInjection(rsOhInjection);
                }
            }
            catch (NullReferenceException) { }
        }

        /// <summary>
        /// method to update the virtual keyboards based on the selection of the checkbox to display overhead in Binary
        /// </summary>
        private void setVirtualKeyboards(IRegeneratorSectionOhInjection injection)
        {
            SuiInputTextBox8100 ucControl;
            int valueBaseFrom;
            int length;
            // Only SuiInputTextBox8100 children of the overhead group box are configured; labels
            // and other controls are skipped.
            foreach (Control ctrl in m_gbSectionOverhead.Controls)
            {
                if (ctrl is SuiInputTextBox8100)
                {
                    ucControl = (SuiInputTextBox8100)ctrl;
                    ucControl.EditLabel = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
                    ucControl.InputDialogTitle = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
                    valueBaseFrom = 0;
                    length = 0;
                    // Keyboard type, mask, base and digit count are all chosen from the checkbox
                    // together, so typed digits are read in the base they are shown in.
                    if (m_chkBinary.Checked)
                    {
                        ucControl.KeyboardType = Kernos.UI.VirtualKeyboard.KeyboardType.kBinary4x2;
                        ucControl.MaskString = StringManipulations.Binary4x2;
                        valueBaseFrom = SuiConversion.BaseBinary;
                        length = StringManipulations.Binary4x2Length;
                    }
                    else
                    {
                        ucControl.KeyboardType = Kernos.UI.VirtualKeyboard.KeyboardType.kHexadecimal2;
                        ucControl.MaskString = StringManipulations.Hexadecimal2;
                        valueBaseFrom = SuiConversion.BaseHexadecimal;
                        length = StringManipulations.Hexadecimal2Length;
                    }
                    ucControl.ValidationMethod = ohValidateProc;
                    if (injection != null)
                    {
                        // The instrument gives the limits in decimal. They are converted to the
                        // displayed base and digit count so the keyboard compares them with what
                        // is typed. With a null injection the previous limits stay in place.
                        ucControl.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue(((object[])((Control)ucControl).Tag)[1].ToString()), SuiConversion.BaseDecimal, valueBaseFrom, length);
                        ucControl.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue(((object[])((Control)ucControl).Tag)[1].ToString()), SuiConversion.BaseDecimal, valueBaseFrom, length);
                    }
                }
            }
        }

        /// <summary>
        /// Method extending the virtual keyboard callback to validate the entry from outside the validation scope of the virtual keyboard.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="v"></param>
        private void ohValidateProc(object sender, ValidationArgs v)
        {
            // Assumes a timeslot has been selected, so m_rsOhInjection is set.
            IRegeneratorSectionOhInjection rsOhInjection = (IRegeneratorSectionOhInjection)m_rsOhInjection.InterfaceInstance;

            string str = string.Empty;
            int valueBaseFrom = SuiConversion.BaseHexadecimal;
            if (m_chkBinary.Checked)
                valueBaseFrom = SuiConversion.BaseBinary;
            // The keyboard's settings Tag holds the input text box being edited, and that box's
            // Tag is an object array. Element 0 is the ERegeneratorSectionOhByte to write, and
            // element 1 is the member name used for the limits in setVirtualKeyboards.
            object[] infos = (object[])((SuiInputTextBox8100)((VirtualKeyboard)sender).KeyboardSettings.Tag).Tag;
            ERegeneratorSectionOhByte param = (ERegeneratorSectionOhByte)infos[0];
            // The entered text is in the displayed base and is turned into decimal before being
            // parsed. For example, hex 1F and binary 00011111 both become 31.
            str = SuiConversion.ConvertBase(v.EnteredValue, valueBaseFrom, SuiConversion.BaseDecimal);
            try
            {
                // Validation writes the byte to the instrument straight away. A COMException from
                // the write marks the entry invalid so the keyboard shows the message. Other
                // exceptions are not caught here.
                rsOhInjection.SetOhByte(param, Int32.Parse(str));
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }

        /// <summary>
        /// Overriden method to add extra handling to checkbox change event.
        /// </summary>
        /// <param name="sender">Event emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void m_chkBinary_CheckedChanged(object sender, EventArgs e)
        {
            base.m_chkBinary_CheckedChanged(sender, e);
            // Keyboards are reconfigured on every base change so masks and limits follow the new
            // base. This reads m_rsOhInjection when a timeslot object has been requested, and
            // passes null otherwise.
            setVirtualKeyboards(m_rsOhInjection != null ? (IRegeneratorSectionOhInjection)m_rsOhInjection.InterfaceInstance : null);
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
            if (m_cbTimeslot.Items.Count > 0)
            {
                long setVal = (long)m_selectedTimeslotSetting.Value;
                // Falls back to the first timeslot when the stored one is not offered on this data
                // path. With no timeslots nothing is bound and m_rsOhInjection stays null.
                if (m_cbTimeslot.Items.Contains(setVal.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                {
                    m_cbTimeslot.SelectedItem = setVal.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    m_cbTimeslot.SelectedIndex = 0;
                }
                // Selecting from code does not raise SelectionChangeCommitted, so the handler is
                // called directly to bind the initial timeslot.
                this.m_cbTimeslot_SelectionChangeCommitted(this, null);
            }
            if (m_rsOhInjection != null)
            {
                IRegeneratorSectionOhInjection rsOhInjection = (IRegeneratorSectionOhInjection)m_rsOhInjection.InterfaceInstance;
                this.updateInjection(rsOhInjection);
            }

        }
        /// <summary>
        /// Overriden method to add extra checks to the selection change event.
        /// </summary>
        /// <param name="sender">Event Emitter.</param>
        /// <param name="e">Event arguments.</param>
        protected override void m_cbTimeslot_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Unhook and release the previous timeslot's object before requesting the next one, so
            // it no longer raises change events into this page.
            if (m_rsOhInjection != null)
            {
                this.m_rsOhInjection.NotifyObjectChanged -= new System.EventHandler(this.m_rsOhInjection_NotifyObjectChanged);
                SonetSdh.Instrument8100.InstrumentInterface.Release(this.m_rsOhInjection);
            }
            // Binds the page to the injection object of the selected timeslot; for timeslot 2 the
            // path ends in RsOhInjection[@timeslot='2']. The previous object was released above,
            // so only one stays subscribed.
            this.m_rsOhInjection = SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, ((PageInfo)PageInfo).PagePath + "RsOhInjection" + String.Format("[@timeslot='{0}']", m_cbTimeslot.SelectedItem));
            this.m_rsOhInjection.NotifyObjectChanged += new System.EventHandler(this.m_rsOhInjection_NotifyObjectChanged);
            IRegeneratorSectionOhInjection rsOhInjection = (IRegeneratorSectionOhInjection)m_rsOhInjection.InterfaceInstance;
            this.updateInjection(rsOhInjection);

            m_selectedTimeslotSetting.Value = Int64.Parse(m_cbTimeslot.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);
            SelectedTimeslot = Int32.Parse(m_cbTimeslot.SelectedItem.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
