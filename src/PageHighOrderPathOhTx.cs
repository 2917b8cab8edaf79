/*
 * Shows and edits the transmitted high-order path overhead bytes and the path signal label for the
 * instrument object found at the page path plus "OhInjection". Page_Load requests that object,
 * subscribes to its change notifications, restores the binary or hexadecimal display choice, and
 * then fills the page. updateOhInjection refills the label list and every field, and it runs on
 * load, on each change notification and after a rejected label. Edited bytes go through a virtual
 * keyboard whose validation callback converts the entry to decimal and writes it to the
 * instrument. Dispose detaches the handler and releases the object.
 */
using System;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageHighOrderPathOhTx : PageHighOrderPathOhBase
	{
		/// <summary>
		/// Created in InitializeComponent and starts hidden and disabled; setOhInjection later sets
		/// its state from the instrument's "PathSignalLabel" member state.
		/// </summary>
		private SuiComboBox8100 m_cbPathSignalLabel; 		
		/// <summary>
		/// Stays null until Page_Load requests it, and Dispose releases it. The handlers and
		/// keyboard setup below read InterfaceInstance from it without a null check, so they assume
		/// Page_Load has already run.
		/// </summary>
		InstrumentInterface m_hopOhInjection = null;
				
		#region constructors and destructors

		public PageHighOrderPathOhTx ()
		{
			InitializeComponent();
		}

		public PageHighOrderPathOhTx(TopFolder topFolderInstance, uint PagePosIndex):base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}	
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(m_hopOhInjection != null)
				{
					// The handler is detached before the release so that a later change
					// notification cannot reach this page.
					m_hopOhInjection.NotifyObjectChanged -= new EventHandler(m_hopOhInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_hopOhInjection);
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			m_cbPathSignalLabel = new SuiComboBox8100 ();
			m_gbPathOverhead.SuspendLayout ();
			SuspendLayout ();
			// 
			// m_gbPathOverhead
			// 
			m_gbPathOverhead.Name = "m_gbPathOverhead";
			m_gbPathOverhead.TabIndex = 1;
			// 
			// m_lblJ1
			// 
			m_lblJ1.Name = "m_lblJ1";
			m_lblJ1.TabIndex = 1;
			// 
			// m_lblG1
			// 
			m_lblG1.Name = "m_lblG1";
			m_lblG1.TabIndex = 4;
			// 
			// m_tbC2
			// 
			m_tbC2.Name = "m_tbC2";
			m_tbC2.TabIndex = 12;
			// 
			// m_lblC2
			// 
			m_lblC2.Name = "m_lblC2";
			m_lblC2.TabIndex = 3;
			// 
			// m_tbB3
			// 
			m_tbB3.Name = "m_tbB3";
			m_tbB3.TabIndex = 11;
			// 
			// m_lblB3
			// 
			m_lblB3.Name = "m_lblB3";
			m_lblB3.TabIndex = 2;
			// 
			// m_tbJ1
			// 
			m_tbJ1.Name = "m_tbJ1";
			m_tbJ1.TabIndex = 10;
			// 
			// m_tbF2
			// 
			m_tbF2.Name = "m_tbF2";
			m_tbF2.TabIndex = 14;
			// 
			// m_lblF2
			// 
			m_lblF2.Name = "m_lblF2";
			m_lblF2.TabIndex = 5;
			// 
			// m_tbG1
			// 
			m_tbG1.Name = "m_tbG1";
			m_tbG1.TabIndex = 13;
			// 
			// m_tbZ5
			// 
			m_tbZ5.Name = "m_tbZ5";
			m_tbZ5.TabIndex = 18;
			// 
			// m_lblZ5
			// 
			m_lblZ5.Name = "m_lblZ5";
			m_lblZ5.TabIndex = 9;
			// 
			// m_tbZ4
			// 
			m_tbZ4.Name = "m_tbZ4";
			m_tbZ4.TabIndex = 17;
			// 
			// m_lblZ4
			// 
			m_lblZ4.Name = "m_lblZ4";
			m_lblZ4.TabIndex = 8;
			// 
			// m_tbZ3
			// 
			m_tbZ3.Name = "m_tbZ3";
			m_tbZ3.TabIndex = 16;
			// 
			// m_lblZ3
			// 
			m_lblZ3.Name = "m_lblZ3";
			m_lblZ3.TabIndex = 7;
			// 
			// m_tbH4
			// 
			m_tbH4.Name = "m_tbH4";
			m_tbH4.TabIndex = 15;
			// 
			// m_lblH4
			// 
			m_lblH4.Name = "m_lblH4";
			m_lblH4.TabIndex = 6;
			// 
			// m_lblPathSignalLabel
			// 
			m_lblPathSignalLabel.Enabled = false;
			m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
			m_lblPathSignalLabel.TabIndex = 2;
			m_lblPathSignalLabel.Visible = false;
			// 
			// m_chkBinary
			// 
			m_chkBinary.Name = "m_chkBinary";
			m_chkBinary.TabIndex = 0;
			// 
			// m_bttnPanelConfig
			// 
			m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			m_bttnPanelConfig.TabIndex = 256;
			// 
			// m_SepTitle
			// 
			m_SepTitle.Name = "m_SepTitle";
			// 
			// m_cbPathSignalLabel
			// 
			m_cbPathSignalLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			m_cbPathSignalLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_cbPathSignalLabel.Enabled = false;
			m_cbPathSignalLabel.IntegralHeight = false;
			m_cbPathSignalLabel.ListItemHeight = 28;
			m_cbPathSignalLabel.Location = new System.Drawing.Point (292, 44);
			m_cbPathSignalLabel.Name = "m_cbPathSignalLabel";
			m_cbPathSignalLabel.SelectedIndexNoEvent = -1;
			m_cbPathSignalLabel.SettingElement = null;
			m_cbPathSignalLabel.Size = new System.Drawing.Size (350, 22);
			m_cbPathSignalLabel.TabIndex = 3;
			m_cbPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			m_cbPathSignalLabel.Visible = false;
			// SelectionChangeCommitted fires only when the user commits a choice. Setting
			// SelectedEnumValue or SelectedIndexNoEvent from code does not write back to the
			// instrument.
			m_cbPathSignalLabel.SelectionChangeCommitted += new System.EventHandler (m_cbPathSignalLabelSelection_SelectionChangeCommitted);
			// 
			// PageHighOrderPathOhTx
			// 
			Controls.Add (m_cbPathSignalLabel);
			Name = "PageHighOrderPathOhTx";
			// Each SetChildIndex(…, 0) moves that control to the front, so the last call wins and
			// m_bttnPanelConfig ends up frontmost.
			Controls.SetChildIndex (m_gbPathOverhead, 0);
			Controls.SetChildIndex (m_lblPathSignalLabel, 0);
			Controls.SetChildIndex (m_cbPathSignalLabel, 0);
			Controls.SetChildIndex (m_SepTitle, 0);
			Controls.SetChildIndex (m_bttnPanelConfig, 0);
			m_gbPathOverhead.ResumeLayout (false);
			ResumeLayout (false);
		}
		
		#endregion

		#region load and set injection contents

		private void loadOhInjection(IHighOrderOhInjection hopInjection)
		{
			// Picks the translator prefix for the label names. SDH keeps
			// "SonetSdh.PathSignalLabel", and SONET becomes "SonetSdh.PathSignalLabel.Sonet".
			bool isSdh = DataPathBuilder.IsSdh(PageInfo.PagePath);
			string psl_Resource = "SonetSdh.PathSignalLabel";
			if(!isSdh)
			{
				psl_Resource += ".Sonet";
			}
			
			IPathSignalLabelList _pslList = hopInjection.GetAvailablePathSignalLabels();
			// The list is always typed as EPathSignalLabelSdh; only the resource prefix differs
			// between SDH and SONET.
			m_cbPathSignalLabel.FillFromList(_pslList, typeof(EPathSignalLabelSdh), ((Application8100)Application8100.Instance).SonetSdhTranslator, psl_Resource);
		}
		
		private void setOhInjection(IHighOrderOhInjection hopOhInjection)
		{
			// Hexadecimal is the default base and length. The binary checkbox switches both values
			// and also reconfigures the input keyboards so that the entry format matches the
			// display.
			int _base = SuiConversion.BaseHexadecimal;
			int _length = StringManipulations.Hexadecimal2Length;
			if(m_chkBinary.Checked)
			{
				_base = SuiConversion.BaseBinary;
				_length = StringManipulations.Binary4x2Length;
				setVirtualKeyboardsBinary();
			}
			else
			{
				setVirtualKeyboardsHexa();
			}
			

			// The instrument returns each byte in decimal, and each byte is shown in the chosen
			// base using the length picked above. For example, 26 is shown as "1A" in hexadecimal
			// mode.
			m_tbB3.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathB3), SuiConversion.BaseDecimal, _base, _length);
			m_tbC2.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathC2), SuiConversion.BaseDecimal, _base, _length);
			m_tbF2.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathF2), SuiConversion.BaseDecimal, _base, _length);
			m_tbG1.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathG1), SuiConversion.BaseDecimal, _base, _length);
			m_tbH4.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathH4), SuiConversion.BaseDecimal, _base, _length);
			m_tbJ1.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathJ1), SuiConversion.BaseDecimal, _base, _length);
			m_tbZ3.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathZ3), SuiConversion.BaseDecimal, _base, _length);
			m_tbZ4.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathZ4), SuiConversion.BaseDecimal, _base, _length);
			m_tbZ5.Convert(hopOhInjection.GetOhByte(EPathOhByte.enPathZ5), SuiConversion.BaseDecimal, _base, _length);

			setInjectionCommonControlsStates(hopOhInjection);

			// The selection is set before its enabled and visible state is applied from the
			// instrument's member state.
			m_cbPathSignalLabel.SelectedEnumValue = hopOhInjection.PathSignalLabel;
			setControlsStates(hopOhInjection.GetMemberState("PathSignalLabel"), new ISuiControl8100[]{m_cbPathSignalLabel, m_lblPathSignalLabel});
		}
				
		/// <summary>
		/// Keeps the base-class display mode and the keyboard type in step whenever the binary
		/// choice changes.
		/// </summary>
		protected override void setMode()
		{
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
		
		private void updateOhInjection(IHighOrderOhInjection hopOhInjection)
		{
			// The label list must be filled first, because setOhInjection selects an enum value
			// that has to exist in the list.
			loadOhInjection(hopOhInjection);
			setOhInjection(hopOhInjection);
		}

		private void m_hopOhInjection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// A notification can arrive after the page has been disposed, so the refresh is
				// skipped in that case.
				if(IsDisposed == false)
				{
					updateOhInjection((IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance);
				}
			}
			catch(System.NullReferenceException)
			{
				// we lost the instrument connection and calling a uncast instance
				// as a result of the event notify object changed
			}
		}

		#endregion

		#region set input registry
        /// <summary>
        /// Each SuiInputTextBox8100 in the overhead group box carries an object array in Tag.
        /// Element 1 is the member name used to query limits, and element 0 is the EPathOhByte that
        /// hopMemberValidateProc writes. If the instrument instance is null, the limits are left
        /// unchanged.
        /// </summary>
        protected virtual void setVirtualKeyboardsBinary()
        {
            IHighOrderOhInjection _hopOhInjection = (IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance;
			foreach(Control c in m_gbPathOverhead.Controls)
			{
				if(c is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 _tb = (SuiInputTextBox8100)c;
					_tb.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
					_tb.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
					_tb.KeyboardType = KeyboardType.enBinary8;
					_tb.ValidationMethod = new ValidateFromExternalSourceCallback(hopMemberValidateProc);

					if(_hopOhInjection != null)
					{
						// The instrument gives the limits in decimal, and they are converted to
						// binary so that they match what the keyboard accepts.
						_tb.MinValue = SuiConversion.ConvertBase(_hopOhInjection.GetMemberMinValue(((System.Object[])_tb.Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
						_tb.MaxValue = SuiConversion.ConvertBase(_hopOhInjection.GetMemberMaxValue(((System.Object[])_tb.Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
					}
				}
			}
        }

        /// <summary>
        /// Same as setVirtualKeyboardsBinary, but it uses a two-digit hexadecimal keyboard and
        /// converts the limits to hexadecimal.
        /// </summary>
        protected virtual void setVirtualKeyboardsHexa()
        {
            IHighOrderOhInjection _hopOhInjection = (IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance;
			foreach(Control c in m_gbPathOverhead.Controls)
			{
				if(c is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 _tb = (SuiInputTextBox8100)c;
					_tb.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
					_tb.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
					_tb.KeyboardType = KeyboardType.enHexa2;
					_tb.ValidationMethod = new ValidateFromExternalSourceCallback(hopMemberValidateProc);

					if(_hopOhInjection != null)
					{
						_tb.MinValue = SuiConversion.ConvertBase(_hopOhInjection.GetMemberMinValue(((System.Object[])_tb.Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal);
						_tb.MaxValue = SuiConversion.ConvertBase(_hopOhInjection.GetMemberMaxValue(((System.Object[])_tb.Tag)[1].ToString()), SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal);
					}
				}
			}
        }

		/// <summary>
		/// The instrument decides whether an entry is valid. The value is written directly, and if
		/// the write is rejected the keyboard is told the entry is invalid.
		/// </summary>
		protected virtual void hopMemberValidateProc(object sender, ValidationArgs v)
		{
			IHighOrderOhInjection _hopOhInjection = (IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance;
			string _memberValue = string.Empty;
			// The entered text is in the display base, which is hexadecimal unless the binary
			// checkbox is checked.
			int _originBase = SuiConversion.BaseHexadecimal;
			if(m_chkBinary.Checked)
			{
				_originBase = SuiConversion.BaseBinary;
			}
			
			// The sender is the virtual keyboard. Its settings Tag holds the originating text box,
			// whose own Tag array gives the overhead byte to write.
			Object[] _attribs = (Object[])((SuiInputTextBox8100)((VirtualKeyboard)sender).KeyboardSettings.Tag).Tag;
			EPathOhByte _ohByte = (EPathOhByte)_attribs[0];
			// Converts to a decimal string for int.Parse. For example, hexadecimal "1A" or binary
			// "00011010" both become "26".
			_memberValue = SuiConversion.ConvertBase(v.EnteredValue, _originBase, SuiConversion.BaseDecimal);
			
			try
			{
				_hopOhInjection.SetOhByte(_ohByte, int.Parse(_memberValue));
				v.IsValid = true;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid entry. Please try again";
			}
		}
		
		#endregion

		protected override void Page_Load (object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// Selects SDH or SONET wording for the page from the page path.
			LoadContextualStrings(DataPathBuilder.IsSdh(PageInfo.PagePath));
			
			// The handler is attached right after the request, so later instrument changes refresh
			// the page.
			m_hopOhInjection = InstrumentInterface.Request (((Application8100)Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "OhInjection");
			m_hopOhInjection.NotifyObjectChanged += new EventHandler(m_hopOhInjection_NotifyObjectChanged);

			// Restores the stored display base. If this changes Checked,
			// m_chkBinary_CheckedChanged runs and stores the same value back.
			m_ohByteBinarySetting = (SettingElementBool)GetSettingsElement("HopOhTx_Binary");
			m_chkBinary.Checked = (bool)m_ohByteBinarySetting.Value;

			// The first fill of the list and fields happens only after the display base is known,
			// so values are shown in the right base.
			updateOhInjection((IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance);
		}
		
		private void m_cbPathSignalLabelSelection_SelectionChangeCommitted (object sender, EventArgs e)
		{
			IHighOrderOhInjection hopOhInjection = (IHighOrderOhInjection)m_hopOhInjection.InterfaceInstance;
			try
			{
				hopOhInjection.PathSignalLabel = (EPathSignalLabelSdh)m_cbPathSignalLabel.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateOhInjection(hopOhInjection);
			}
		}
		
		protected override void m_chkBinary_CheckedChanged(object sender, EventArgs e)
		{
			base.m_chkBinary_CheckedChanged (sender, e);
			// Saves the display base so that the next Page_Load restores it.
			m_ohByteBinarySetting.Value = m_chkBinary.Checked;
		}
	}
}
