/*
 * Transmit page for low-order path overhead. On load it requests an instrument interface for the
 * page path plus "OhInjection", subscribes to its change notification, restores the binary or hex
 * display choice from a saved setting, then fills the controls. Every refresh goes through
 * updateOhInjection, which rebuilds the signal label list and then shows J2, V5, Z6 and Z7 in the
 * chosen base. User edits go back to the instrument through the virtual keyboard validation
 * callback and the combo box commit handler. On dispose the handler is detached and the interface
 * released.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using System.Drawing;
using Ralsanex.Protocol.Design;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using System.Resources;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
#endregion

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageLowOrderPathOhTx : PageLowOrderPathOhBase
	{
		#region Class Members
		private SuiComboBox8100 m_cbPathSignalLabel;
		/// <summary>
		/// Set in Page_Load and null before it, so Dispose checks it before detaching and
		/// releasing.
		/// </summary>
		private InstrumentInterface m_lopOhInjection;
		#endregion

		#region Constructor & Cleanup
		public PageLowOrderPathOhTx()
		{
			InitializeComponent();

		}

		public PageLowOrderPathOhTx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();

		}

		protected override void Dispose( bool disposing ) 
		{
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }

                // The handler is detached before the interface is released, so this page receives
                // no more notifications from it.
                if (m_lopOhInjection != null)
                {
                    m_lopOhInjection.NotifyObjectChanged -= new EventHandler(m_lopOhInjection_NotifyObjectChanged);
                    InstrumentInterface.Release(m_lopOhInjection);
                }
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            m_cbPathSignalLabel = new SuiComboBox8100();
            this.m_gbPathOverhead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_chkBinary
            // 
            this.m_chkBinary.Name = "m_chkBinary";
            // 
            // m_gbPathOverhead
            // 
            this.m_gbPathOverhead.Name = "m_gbPathOverhead";
            // 
            // m_lblPathSignalLabel
            // 
            this.m_lblPathSignalLabel.Enabled = false;
            this.m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
            this.m_lblPathSignalLabel.Visible = false;
            // 
            // m_tbZ7
            // 
            this.m_tbZ7.Name = "m_tbZ7";
            // 
            // m_lblZ7
            // 
            this.m_lblZ7.Name = "m_lblZ7";
            // 
            // m_tbZ6
            // 
            this.m_tbZ6.Name = "m_tbZ6";
            // 
            // m_lblZ6
            // 
            this.m_lblZ6.Name = "m_lblZ6";
            // 
            // m_tbV5
            // 
            this.m_tbV5.Name = "m_tbV5";
            // 
            // m_lblV5
            // 
            this.m_lblV5.Name = "m_lblV5";
            // 
            // m_tbJ2
            // 
            this.m_tbJ2.Name = "m_tbJ2";
            // 
            // m_lblJ2
            // 
            this.m_lblJ2.Name = "m_lblJ2";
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
            this.m_cbPathSignalLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbPathSignalLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPathSignalLabel.Enabled = false;
            this.m_cbPathSignalLabel.IntegralHeight = false;
            this.m_cbPathSignalLabel.ListItemHeight = 28;
            this.m_cbPathSignalLabel.Location = new System.Drawing.Point(124, 44);
            this.m_cbPathSignalLabel.Name = "m_cbPathSignalLabel";
            this.m_cbPathSignalLabel.SelectedIndexNoEvent = -1;
            this.m_cbPathSignalLabel.SettingElement = null;
            this.m_cbPathSignalLabel.Size = new System.Drawing.Size(350, 22);
            this.m_cbPathSignalLabel.TabIndex = 3;
            this.m_cbPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbPathSignalLabel.Visible = false;
            this.m_cbPathSignalLabel.SelectionChangeCommitted += new System.EventHandler(this.m_cbPathSignalLabelSelection_SelectionChangeCommitted);
            // 
            // PageLowOrderPathOhTx
            // 
            this.Controls.Add(this.m_cbPathSignalLabel);
            this.Name = "PageLowOrderPathOhTx";
            this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
            this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_cbPathSignalLabel, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbPathOverhead.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods
		private void loadOhInjection(ILowOrderOhInjection lopOhInjection)
		{
			// The path decides the string table: a SONET path uses
			// "SonetSdh.PathSignalLabel.Sonet", an SDH path uses "SonetSdh.PathSignalLabel". The
			// item values are EVtSignalLabelSdh in both cases.
			bool isSdh = DataPathBuilder.IsSdh(PageInfo.PagePath);
			
			string stringTableRoot = "SonetSdh.PathSignalLabel";
			if (!isSdh)
				stringTableRoot += ".Sonet";

			IPathSignalLabelList pathSignalLabelList = lopOhInjection.GetAvailablePathSignalLabels();
			m_cbPathSignalLabel.FillFromList(pathSignalLabelList, typeof(EVtSignalLabelSdh), ((Application8100)SuiBase.Instance).SonetSdhTranslator, stringTableRoot);
		}

		private void setOhInjection(ILowOrderOhInjection lopOhInjection)
		{
			// The instrument returns bytes in decimal. They are shown as fixed-width hex by
			// default, or as fixed-width binary when the binary box is checked. The keyboards are
			// switched to the same base so that entries and limits agree with the display.
			int base1 = SuiConversion.BaseHexadecimal;
			int length = StringManipulations.Hexadecimal2Length;

			if (m_chkBinary.Checked)
			{
				base1 = SuiConversion.BaseBinary;
				length = StringManipulations.Binary4x2Length;
				setVirtualKeyboardsBinary();
			}
			else
				setVirtualKeyboardsHexa();

			m_tbJ2.Convert(lopOhInjection.GetOhByte(ELowOrderOhByte.LOP_OH_BYTE_J2), SuiConversion.BaseDecimal, base1, length);
			m_tbV5.Convert(lopOhInjection.GetOhByte(ELowOrderOhByte.LOP_OH_BYTE_V5), SuiConversion.BaseDecimal, base1, length);
			m_tbZ6.Convert(lopOhInjection.GetOhByte(ELowOrderOhByte.LOP_OH_BYTE_Z6), SuiConversion.BaseDecimal, base1, length);
			m_tbZ7.Convert(lopOhInjection.GetOhByte(ELowOrderOhByte.LOP_OH_BYTE_Z7), SuiConversion.BaseDecimal, base1, length);

			setLopCommonControlsStates(lopOhInjection);

			// The selection is set after loadOhInjection has filled the list, so the value can
			// match an item. The member state then sets whether the combo box and its label can be
			// used.
			m_cbPathSignalLabel.SelectedEnumValue = lopOhInjection.PathSignalLabel;
			EObjectState pathSignalLabelState = lopOhInjection.GetMemberState("PathSignalLabel");
			setControlsStates(pathSignalLabelState, m_cbPathSignalLabel, m_lblPathSignalLabel);
		}

		/// <summary>
		/// Called when the display mode changes. It switches both the text box format and the
		/// keyboard type, keeping input in step with what is shown.
		/// </summary>
		protected override void setMode()
		{
			if (m_chkBinary.Checked)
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

		private void updateOhInjection(ILowOrderOhInjection lopOhInjection)
		{
			// The list must be filled before setOhInjection selects a value in it.
			loadOhInjection(lopOhInjection);
			setOhInjection(lopOhInjection);
		}
		#endregion

		#region Event Handlers
		private void m_lopOhInjection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Notifications that arrive after the page is disposed are ignored. A
				// NullReferenceException raised during the refresh is caught, and the controls
				// keep their previous contents.
				if (!IsDisposed)
				{
					updateOhInjection((ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}

        /// <summary>
        /// Expects Page_Load to have requested the interface. Each input box's Tag is an object
        /// array: element 0 is the byte enum and element 1 is the member name used to look up
        /// limits. The decimal limits are converted to 8-digit binary. If the interface instance is
        /// null, the limits are left as they were.
        /// </summary>
        protected virtual void setVirtualKeyboardsBinary()
        {
			ILowOrderOhInjection lopOHInjection = 
				(ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance;	

			foreach(Control control in this.m_gbPathOverhead.Controls)
			{
				if (control is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 oh_byte = (SuiInputTextBox8100)control;
					oh_byte.EditLabel = 
						((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
					oh_byte.InputDialogTitle = 
						((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
					oh_byte.KeyboardType = KeyboardType.KeypadBinary;
					oh_byte.ValidationMethod = 
						new ValidateFromExternalSourceCallback(lopMemberValidateProc);

					if (null != lopOHInjection)
					{
						oh_byte.MinValue = SuiConversion.ConvertBase(lopOHInjection.GetMemberMinValue(((object[])oh_byte.Tag)[1].ToString()), 
							SuiConversion.BaseDecimal, SuiConversion.BaseBinary, 
							StringManipulations.Binary8Length);
						oh_byte.MaxValue = SuiConversion.ConvertBase(lopOHInjection.GetMemberMaxValue(((object[])oh_byte.Tag)[1].ToString()),  
							SuiConversion.BaseDecimal,  SuiConversion.BaseBinary, 
							StringManipulations.Binary8Length);
					}

				}
			}
        }

        /// <summary>
        /// Same as the binary variant, but it uses the hex keypad and converts the limits to hex
        /// with no fixed width.
        /// </summary>
        protected virtual void setVirtualKeyboardsHexa()
        {
			ILowOrderOhInjection lopOHInjection = 
				(ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance;		

			foreach(Control control in this.m_gbPathOverhead.Controls)
			{
				if (control is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 oh_byte = (SuiInputTextBox8100)control;
					oh_byte.EditLabel = 
						((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");	
					oh_byte.InputDialogTitle = 
						((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
					oh_byte.KeyboardType = KeyboardType.KeypadHexa;	
					oh_byte.ValidationMethod = 
						new ValidateFromExternalSourceCallback(lopMemberValidateProc);

					if (null != lopOHInjection)
					{
					    oh_byte.MinValue = 
						    SuiConversion.ConvertBase(lopOHInjection.GetMemberMinValue(((object[])oh_byte.Tag)[1].ToString()), 
						    SuiConversion.BaseDecimal,  SuiConversion.BaseHexadecimal);
					    oh_byte.MaxValue = 
						    SuiConversion.ConvertBase(lopOHInjection.GetMemberMaxValue(((object[])oh_byte.Tag)[1].ToString()), 
						    SuiConversion.BaseDecimal,  SuiConversion.BaseHexadecimal);
					}
				}
			}
        }

		/// <summary>
		/// The sender is the virtual keyboard, and its settings Tag holds the text box being
		/// edited. The entry is converted from the current base to decimal, so binary "00001111"
		/// becomes "15" and is written as SetOhByte(byte, 15). If the instrument rejects it with a
		/// COMException, the entry is marked invalid and the keyboard shows the error message.
		/// </summary>
		protected virtual void lopMemberValidateProc(object sender, ValidationArgs v)
		{
			ILowOrderOhInjection lopOHInjection = 
				(ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance;
			
			string enteredValue = string.Empty;
			int userBase = SuiConversion.BaseHexadecimal;
			if (m_chkBinary.Checked) 
			userBase = SuiConversion.BaseBinary;		

			Ralsanex.Kernos.UI.VirtualKeyboard.VirtualKeyboard keyboard = 
				(Ralsanex.Kernos.UI.VirtualKeyboard.VirtualKeyboard)sender;
			SuiInputTextBox8100 ohByte = 
				(SuiInputTextBox8100)keyboard.KeyboardSettings.Tag; 

			object[] tag = (object[])ohByte.Tag;
			ELowOrderOhByte lopOhByte = 
				(ELowOrderOhByte)tag[0];

			enteredValue = v.EnteredValue.ToString();
			enteredValue = SuiConversion.ConvertBase(v.EnteredValue, userBase, SuiConversion.BaseDecimal);

			try
			{				
				lopOHInjection.SetOhByte(lopOhByte, int.Parse(enteredValue));
				v.IsValid = true;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid entry. Please try again";
			}
		}
		#endregion

		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// The base load runs first, because PageInfo.PagePath is needed just below.
			base.Page_Load (sender, e);

			m_lopOhInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "OhInjection");
			m_lopOhInjection.NotifyObjectChanged += new EventHandler(m_lopOhInjection_NotifyObjectChanged);

			// The setting is fetched before Checked is assigned. Changing Checked can raise
			// m_chkBinary_CheckedChanged, which writes to this setting.
			m_ohByteBinarySetting = (SettingElementBool)
				GetSettingsElement("LopOhTx_Binary");
			m_chkBinary.Checked = (bool)m_ohByteBinarySetting.Value;

			updateOhInjection((ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance);
		}

		/// <summary>
		/// Writes the chosen label to the instrument. On a COMException the page reloads from the
		/// instrument, so the combo box shows the value that is actually set.
		/// </summary>
		private void m_cbPathSignalLabelSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILowOrderOhInjection lopOhInjection = 
				(ILowOrderOhInjection)m_lopOhInjection.InterfaceInstance;

			try
			{
				lopOhInjection.PathSignalLabel = 
						(EVtSignalLabelSdh)m_cbPathSignalLabel.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateOhInjection(lopOhInjection);
			}
		}

		protected override void m_chkBinary_CheckedChanged(object sender, EventArgs e)
		{
			base.m_chkBinary_CheckedChanged (sender, e);
			// Stores the choice in "LopOhTx_Binary" so that Page_Load restores it next time.
			m_ohByteBinarySetting.Value = m_chkBinary.Checked;
		}

	}
}
