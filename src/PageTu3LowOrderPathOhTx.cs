/*
 * Drives a transmit page that shows and edits the path overhead bytes B3, C2, F2, G1, H4, J1, Z3,
 * Z4 and Z5 and the path signal label of one instrument object. Page_Load requests that object at
 * the page path plus "OhInjection", subscribes to its change notifications and fills the page
 * through updateOhInjection, which runs again on every notification. Byte text boxes show values
 * in hexadecimal or, when the binary check box is set, in binary. Their virtual keyboards write
 * each accepted entry to the instrument through tu3MemberValidateProc. Every handler reads the
 * interface field set in Page_Load, so they rely on that method having run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageTu3LowOrderPathOhTx.
	/// </summary>
	public class PageTu3LowOrderPathOhTx : Ralsanex.Protocol.SonetSdh.Sui8100.PageHighOrderPathOhBase
	{
        /// <summary>
        /// Created hidden and disabled by the designer code. setOhInjection later sets its state
        /// from the instrument's "PathSignalLabel" member state.
        /// </summary>
        private SuiComboBox8100 m_cbPathSignalLabel;
        /// <summary>
        /// Requested in Page_Load and released in Dispose. The validation, keyboard and selection
        /// handlers cast its InterfaceInstance without checking the field for null.
        /// </summary>
        private InstrumentInterface m_tu3LopOhInjection;

		#region - Construction and destruction-

		/// <summary>
		/// Designer constructor; it passes nothing to the base page.
		/// </summary>
		public PageTu3LowOrderPathOhTx()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}

        /// <summary>
        /// Passes the owning folder and the page position to the base page before the designer
        /// controls are built.
        /// </summary>
        public PageTu3LowOrderPathOhTx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components and the instrument interface are released only on an explicit Dispose,
			// not on the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

                // Release interfaces 
                if (m_tu3LopOhInjection != null)
                {
                    // Unsubscribes before the release, so change notifications no longer reach
                    // this page once the interface is given back.
                    m_tu3LopOhInjection.NotifyObjectChanged -= new EventHandler(m_tu3LopOhInjection_NotifyObjectChanged);
                    InstrumentInterface.Release(m_tu3LopOhInjection);
                }
            }
			// The base page is disposed after this page's own resources.
			base.Dispose( disposing );
		}

		#endregion
		
		#region - Windows Form Designer generated code-
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_cbPathSignalLabel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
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
            // 
            // m_lblC2
            // 
            this.m_lblC2.Name = "m_lblC2";
            // 
            // m_tbB3
            // 
            this.m_tbB3.Name = "m_tbB3";
            // 
            // m_lblB3
            // 
            this.m_lblB3.Name = "m_lblB3";
            // 
            // m_tbJ1
            // 
            this.m_tbJ1.Name = "m_tbJ1";
            // 
            // m_tbF2
            // 
            this.m_tbF2.Name = "m_tbF2";
            // 
            // m_lblF2
            // 
            this.m_lblF2.Name = "m_lblF2";
            // 
            // m_tbG1
            // 
            this.m_tbG1.Name = "m_tbG1";
            // 
            // m_tbZ5
            // 
            this.m_tbZ5.Name = "m_tbZ5";
            // 
            // m_lblZ5
            // 
            this.m_lblZ5.Name = "m_lblZ5";
            // 
            // m_tbZ4
            // 
            this.m_tbZ4.Name = "m_tbZ4";
            // 
            // m_lblZ4
            // 
            this.m_lblZ4.Name = "m_lblZ4";
            // 
            // m_tbZ3
            // 
            this.m_tbZ3.Name = "m_tbZ3";
            // 
            // m_lblZ3
            // 
            this.m_lblZ3.Name = "m_lblZ3";
            // 
            // m_tbH4
            // 
            this.m_tbH4.Name = "m_tbH4";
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
            // m_cbPathSignalLabel
            // 
            this.m_cbPathSignalLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbPathSignalLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPathSignalLabel.Enabled = false;
            this.m_cbPathSignalLabel.IntegralHeight = false;
            this.m_cbPathSignalLabel.ListItemHeight = 28;
            this.m_cbPathSignalLabel.Location = new System.Drawing.Point(292, 44);
            this.m_cbPathSignalLabel.Name = "m_cbPathSignalLabel";
            this.m_cbPathSignalLabel.SelectedIndexNoEvent = -1;
            this.m_cbPathSignalLabel.SettingElement = null;
            this.m_cbPathSignalLabel.Size = new System.Drawing.Size(350, 22);
            this.m_cbPathSignalLabel.TabIndex = 0;
            this.m_cbPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbPathSignalLabel.Visible = false;
            this.m_cbPathSignalLabel.SelectionChangeCommitted += new System.EventHandler(this.m_cbPathSignalLabelSelection_SelectionChangeCommitted);
            // 
            // PageTu3LowOrderPathOhTx
            // 
            this.Controls.Add(this.m_cbPathSignalLabel);
            this.Name = "PageTu3LowOrderPathOhTx";
            this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
            this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_cbPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.ResumeLayout(false);

		}
		#endregion

        #region - Protected Methods -

        /// <summary>
        /// Fills the combo with the labels the instrument currently allows. The same SDH enum type
        /// is used for both standards; only the translation key prefix differs between them.
        /// </summary>
        private void loadOhInjection(ITu3OhInjection tu3Injection)
		{
			// Check for SDH or Sonet
			bool bIsSdh = DataPathBuilder.IsSdh(PageInfo.PagePath);
			// For an SDH path the key stays "SonetSdh.PathSignalLabel". For SONET it becomes
			// "SonetSdh.PathSignalLabel.Sonet".
			string sLabelName = "SonetSdh.PathSignalLabel";
			if (!bIsSdh)
				sLabelName += ".Sonet";

            // Fill Path SIgnal Label from state machine data
            IPathSignalLabelList avPathSignalLabels = tu3Injection.GetAvailablePathSignalLabels();

            // Item texts come from the application's SonetSdh translator under the chosen key
            // prefix.
            m_cbPathSignalLabel.FillFromList(avPathSignalLabels, typeof(EPathSignalLabelSdh),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator, sLabelName);
		}

        //---------------------------------------------------------------------

        private void setOhInjection(ITu3OhInjection tu3OhInjection)
        {
            // Hexadecimal is the default display; the binary check box switches both the base and
            // the field length.
            int nToDisplayBase = SuiConversion.BaseHexadecimal;
            int nDisplayLength = StringManipulations.Hexadecimal2Length;

            // Keyboards are reconfigured here as well, so their input type and limits match the
            // base the bytes are shown in.
            if (m_chkBinary.Checked)
            {
                nToDisplayBase = SuiConversion.BaseBinary;
                nDisplayLength = StringManipulations.Binary4x2Length;
                setVirtualKeyboardsBinary();
            }
            else
            {
                setVirtualKeyboardsHexa();
            }

            // GetOhByte returns a decimal value that is converted to the display base, e.g. 255
            // appears as FF in hexadecimal mode. The other bytes below follow the same pattern.
            m_tbB3.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.B3), 
                SuiConversion.BaseDecimal, 
                nToDisplayBase, 
                nDisplayLength);

            m_tbC2.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.C2),
                SuiConversion.BaseDecimal, 
                nToDisplayBase, 
                nDisplayLength);

            m_tbF2.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.F2),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            m_tbG1.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.G1),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            m_tbH4.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.H4),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            m_tbJ1.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.J1),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            m_tbZ3.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.Z3),
                SuiConversion.BaseDecimal,
                nToDisplayBase, nDisplayLength);

            m_tbZ4.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.Z4),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            m_tbZ5.Convert(
                tu3OhInjection.GetOhByte(EPathOhByte.Z5),
                SuiConversion.BaseDecimal,
                nToDisplayBase, 
                nDisplayLength);

            // Enabling and visibility of the byte controls come from the base page, using the
            // injection object's state.
            setInjectionCommonControlsStates(tu3OhInjection);

            // Setting the value in code does not raise SelectionChangeCommitted, so refreshing the
            // page does not write the label back to the instrument.
            m_cbPathSignalLabel.SelectedEnumValue = tu3OhInjection.PathSignalLabel;

            // The member state of the label decides how the combo and its caption are shown.
            EObjectState eState = tu3OhInjection.GetMemberState("PathSignalLabel");
            setControlsStates(eState, m_cbPathSignalLabel, m_lblPathSignalLabel);
        }

        //---------------------------------------------------------------------

        protected override void setMode()
		{
			// Switches the text box display and the keyboard type together, so typed values are
			// read in the base that is shown.
			if(m_chkBinary.Checked)
			{
				setBinaryMode();
                setVirtualKeyboardsBinary();
            }
			else
			{
				setHexaMode();
                setVirtualKeyboardsHexa();
            }
        }

        //---------------------------------------------------------------------

        private void updateOhInjection(ITu3OhInjection tu3OhInjection)
        {
            // Fill combo from state machine data
            loadOhInjection(tu3OhInjection);
            // copy needed state informations @ page level
            setOhInjection(tu3OhInjection);
        }

        #endregion


        #region - Event Handlers -

        /// <summary>
        /// Refreshes the whole page whenever the instrument object reports a change.
        /// </summary>
        private void m_tu3LopOhInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Notifications can still arrive after the form is disposed; the check skips the
                // refresh then.
                if (!IsDisposed)
                {
                    // A NullReferenceException during the refresh is swallowed below, leaving the
                    // page as it was.
                    updateOhInjection((ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        //---------------------------------------------------------------------

        protected virtual void setVirtualKeyboardsBinary()
        {
            // update keyboard
            ITu3OhInjection oTu3OhInj = (ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance;

            // Only direct children of the overhead group box are visited; input boxes elsewhere
            // keep their settings.
            foreach (Control oControl in m_gbPathOverhead.Controls)
            {
                if (oControl is SuiInputTextBox8100)
                {
                    // Each input box's Tag is an object array: index 0 holds its EPathOhByte, and
                    // index 1 holds the member name used for range queries.
                    SuiInputTextBox8100 tbInput = (SuiInputTextBox8100)oControl;

                    // Dialog label and title text come from the SonetSdh translator.
                    tbInput.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
                    tbInput.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");

                    // set the suitable keyboard type 
                    tbInput.KeyboardType = KeyboardType.Binary;
                    // handle validation
                    tbInput.ValidationMethod = tu3MemberValidateProc;

                    // Limits are set only when an interface instance exists. The decimal min and
                    // max from the instrument are converted to binary so the keyboard checks them
                    // in the base the user types.
                    if (oTu3OhInj != null)
                    {
                        tbInput.MinValue = SuiConversion.ConvertBase(
                            oTu3OhInj.GetMemberMinValue(((object[])(oControl).Tag)[1].ToString()),
                            SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

                        tbInput.MaxValue = SuiConversion.ConvertBase(
                            oTu3OhInj.GetMemberMaxValue(((object[])(oControl).Tag)[1].ToString()),
                            SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
                    }
                }
            }
        }

        //---------------------------------------------------------------------

        protected virtual void setVirtualKeyboardsHexa()
        {
            // Same as the binary setup, but with a hexadecimal keyboard and limits converted to
            // hexadecimal.
            ITu3OhInjection tu3InjInterface = (ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance;

            foreach (Control oControl in m_gbPathOverhead.Controls)
            {
                if (oControl is SuiInputTextBox8100)
                {
                    SuiInputTextBox8100 tbInput = (SuiInputTextBox8100)oControl;

                    tbInput.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
                    tbInput.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");

                    // set the suitable keyboard type 
                    tbInput.KeyboardType = KeyboardType.HexaDecimal;
                    // handle validation
                    tbInput.ValidationMethod = tu3MemberValidateProc;
                    // Without an interface instance the boxes keep whatever limits they had
                    // before.
                    if (tu3InjInterface != null)
                    {
                        tbInput.MinValue = SuiConversion.ConvertBase(
                            tu3InjInterface.GetMemberMinValue(((object[])(oControl).Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal);

                        tbInput.MaxValue = SuiConversion.ConvertBase(
                            tu3InjInterface.GetMemberMaxValue(((object[])(oControl).Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal);
                    }
                }
            }
        }

        //---------------------------------------------------------------------

        protected virtual void tu3MemberValidateProc(object sender, ValidationArgs v)
        {
            // Called by a virtual keyboard when the user confirms a value for one overhead byte.
            ITu3OhInjection tu3Inj = (ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance;
            string sValueToReturn = string.Empty;
            // The entered text is read in the base currently shown: binary when the check box is
            // set, otherwise hexadecimal.
            int nDisplayedBase = SuiConversion.BaseHexadecimal;
            if (m_chkBinary.Checked)
            {
                nDisplayedBase = SuiConversion.BaseBinary;
            }
            // The keyboard's settings Tag is the input text box, and that box's Tag array names
            // the byte being edited.
            object[] oSettingInfo =
                (object[])((SuiInputTextBox8100)(((VirtualKeyboard)sender).KeyboardSettings.Tag)).Tag;

            EPathOhByte ePathOhByte = (EPathOhByte)oSettingInfo[0];

            // Example: "1A" typed in hexadecimal mode becomes "26", and SetOhByte receives 26.
            sValueToReturn = SuiConversion.ConvertBase(v.EnteredValue, nDisplayedBase, SuiConversion.BaseDecimal);
            try
            {
                // The instrument receives the value immediately; the entry counts as valid only if
                // this call returns.
                tu3Inj.SetOhByte(ePathOhByte,
                int.Parse(sValueToReturn));

                v.IsValid = true;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A COM error from the instrument rejects the entry and keeps the dialog asking
                // for input.
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }

        /// <summary>
        /// Order matters here. The base load runs first, then the interface is requested and
        /// subscribed, the binary setting is bound, and only then is the page filled.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);

            // Load contextual strings
            LoadContextualStrings(DataPathBuilder.IsSdh(PageInfo.PagePath));

            // Load data from state machine in the page
            m_tu3LopOhInjection = 
                InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, 
                                            PageInfo.PagePath + "OhInjection");
            // From here on every change in the instrument object triggers a full page refresh.
            m_tu3LopOhInjection.NotifyObjectChanged += 
                new EventHandler(m_tu3LopOhInjection_NotifyObjectChanged);

            // The binary display choice is stored in the page setting "Tu3OhTx_Binary", so it
            // persists with the page settings.
            m_chkBinary.SettingElement = (SettingElementBool)GetSettingsElement("Tu3OhTx_Binary");
            m_chkBinary.Checked = (bool)m_chkBinary.SettingElement.Value;

			// Initial fill, using the mode just restored from the setting.
			updateOhInjection((ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance);
		}

		#endregion

        /// <summary>
        /// Runs only on a user selection and writes the chosen label to the instrument.
        /// </summary>
        private void m_cbPathSignalLabelSelection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ITu3OhInjection iTu3OhInj = (ITu3OhInjection)m_tu3LopOhInjection.InterfaceInstance;

            try
            {
                // The combo value is cast to the SDH enum, the type the combo was filled with.
                iTu3OhInj.PathSignalLabel = (EPathSignalLabelSdh)m_cbPathSignalLabel.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // When the instrument rejects the label, the page reloads from the instrument so
                // the combo shows the value actually in effect.
                updateOhInjection(iTu3OhInj);
            }
        }
    }
}
