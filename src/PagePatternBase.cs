/*
 * A Windows Forms base page for choosing a test pattern and editing one of ten user patterns,
 * shown in hexadecimal or binary. Page_Load requests the instrument's UserPattern interface,
 * subscribes to its change notification and fills the value box through updateConfiguration.
 * UpdateCommonConfiguration and each change notification re-run updateConfiguration.
 * setVirtualKeyboards sets the value box's mask, keyboard, limits and validation callback for the
 * current base, and that callback writes accepted values to the hardware. Derived pages override
 * the virtual handlers, and Dispose unsubscribes and releases the interface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.ReportGenerator;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Protocol.SonetSdh.Instrument8100;

using SuiDef = Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using HardDef = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PagePatternBase : PageBase8100
	{
		#region Components Declarator
		protected SuiInputTextBox8100 m_tbValue;
		protected SuiLabel8100 m_lblValue;
		protected SuiCheckBox8100 m_chkPatternNbBinary;
		protected SuiComboBox8100 m_cbPatternNb;
		protected SuiLabel8100 m_lblPatternNb;
		protected SuiComboBox8100 m_cbTestPattern;
		protected SuiLabel8100 m_lblTestPattern;
		protected SuiCheckBox8100 m_chkInvert;
		protected XSeparator m_sepUserPattern;
		protected SuiGroupBox8100 m_gbConfig;
		#endregion

		#region Fields & Properties

		/// <summary>
		/// Digit counts passed to Convert when the Binary box is toggled. 8 hex digits carry the
		/// same bits as 32 binary digits, so a value can be switched back and forth between the two
		/// forms.
		/// </summary>
		private readonly int m_binaryLength = 32;
		private readonly int m_hexadecimalLength = 8;

		/// <summary>
		/// Null until Page_Load. UpdateCommonConfiguration and the Binary box handler dereference
		/// it without a check, so they must not run before Page_Load.
		/// </summary>
		private InstrumentInterface m_userPatternConfiguration;
		protected SettingElementBool m_patternBinarySetting;

		private System.ComponentModel.Container components = null;

		#endregion
		#region Class Members


		public PagePatternBase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Puts the hexadecimal mask in place of the designer mask, so the value box starts in hex
		/// to match the unchecked Binary box.
		/// </summary>
		public PagePatternBase(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{

			InitializeComponent();


			m_tbValue.MaskString = StringManipulations.Hexadecimal4x2;


			// The item text is used as the pattern index for the hardware calls and as a
			// member-name suffix in setVirtualKeyboards, so it must stay numeric.
			m_cbPatternNb.Items.AddRange
				(new string[]{"1",
								 "2",
								 "3",
								 "4",
								 "5",
								 "6", 
								 "7" ,
								 "8",
							       "9",
							       "10"});
		

		
		}


		#endregion
		#region Dispose & Page_Load

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// m_userPatternConfiguration is set only in Page_Load, so a page that never
				// loaded has nothing to release here.
				if (m_userPatternConfiguration != null)
				{
					// The handler is removed before the release, so no notification reaches this
					// page once its interface is gone.
					m_userPatternConfiguration.NotifyObjectChanged -= new EventHandler(m_userPatternConfiguration_NotifyObjectChanged);
					InstrumentInterface.Release(m_userPatternConfiguration);
				}


			}
			base.Dispose(disposing);
		}

		protected override void Page_Load(System.Object sender, System.EventArgs e)
		{
			
			base.Page_Load(sender, e);
			
			// Only the UserPattern node of test 1 is requested.
			m_userPatternConfiguration = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance,
			        "/Instrument8100/Test[@id='1']/UserPattern");

			
			// The page subscribes before the first update, so a change that arrives after the
			// initial read still refreshes the box.
			m_userPatternConfiguration.NotifyObjectChanged += new EventHandler(m_userPatternConfiguration_NotifyObjectChanged);

			updateConfiguration((HardDef.IUserPatternConfiguration)m_userPatternConfiguration.InterfaceInstance);
		}




		#endregion



		#region Initialize Components
        /// <summary>
        /// Designer layout. The pattern-number combo, Binary box and value box start disabled. The
        /// default value text is 35 characters (four groups of 8 digits plus 3 spaces), which
        /// matches MaxLength.
        /// </summary>
        private void InitializeComponent()
        {
            m_gbConfig = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_sepUserPattern = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_chkInvert = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_cbTestPattern = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblTestPattern = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblValue = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_chkPatternNbBinary = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_cbPatternNb = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblPatternNb = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbValue = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_gbConfig.SuspendLayout();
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
            // m_gbConfig
            // 
            this.m_gbConfig.Controls.Add(this.m_sepUserPattern);
            this.m_gbConfig.Controls.Add(this.m_chkInvert);
            this.m_gbConfig.Controls.Add(this.m_cbTestPattern);
            this.m_gbConfig.Controls.Add(this.m_lblTestPattern);
            this.m_gbConfig.Controls.Add(this.m_lblValue);
            this.m_gbConfig.Controls.Add(this.m_chkPatternNbBinary);
            this.m_gbConfig.Controls.Add(this.m_cbPatternNb);
            this.m_gbConfig.Controls.Add(this.m_lblPatternNb);
            this.m_gbConfig.Controls.Add(this.m_tbValue);
            this.m_gbConfig.Location = new System.Drawing.Point(8, 20);
            this.m_gbConfig.Name = "m_gbConfig";
            this.m_gbConfig.Size = new System.Drawing.Size(316, 164);
            this.m_gbConfig.TabIndex = 1;
            this.m_gbConfig.TabStop = false;
            this.m_gbConfig.Text = "Configuration";
            // 
            // m_sepUserPattern
            // 
            this.m_sepUserPattern.Location = new System.Drawing.Point(12, 60);
            this.m_sepUserPattern.Name = "m_sepUserPattern";
            this.m_sepUserPattern.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepUserPattern.Size = new System.Drawing.Size(296, 16);
            this.m_sepUserPattern.TabIndex = 3;
            this.m_sepUserPattern.Text = "User Pattern";
            // 
            // m_chkInvert
            // 
            this.m_chkInvert.Location = new System.Drawing.Point(152, 28);
            this.m_chkInvert.Name = "m_chkInvert";
            this.m_chkInvert.SettingElement = null;
            this.m_chkInvert.Size = new System.Drawing.Size(116, 28);
            this.m_chkInvert.TabIndex = 2;
            this.m_chkInvert.Text = "Invert";
            this.m_chkInvert.Click += new System.EventHandler(this.m_chkInvert_Click);
            // 
            // m_cbTestPattern
            // 
            this.m_cbTestPattern.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbTestPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbTestPattern.IntegralHeight = false;
            this.m_cbTestPattern.ItemHeight = 15;
            this.m_cbTestPattern.ListItemHeight = 28;
            this.m_cbTestPattern.Location = new System.Drawing.Point(12, 32);
            this.m_cbTestPattern.Name = "m_cbTestPattern";
            this.m_cbTestPattern.SelectedIndexNoEvent = -1;
            this.m_cbTestPattern.SettingElement = null;
            this.m_cbTestPattern.Size = new System.Drawing.Size(116, 21);
            this.m_cbTestPattern.TabIndex = 1;
            this.m_cbTestPattern.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbTestPattern.SelectionChangeCommitted += new System.EventHandler(this.m_cbTestPattern_SelectionChangeCommitted);
            // 
            // m_lblTestPattern
            // 
            this.m_lblTestPattern.Location = new System.Drawing.Point(12, 16);
            this.m_lblTestPattern.Name = "m_lblTestPattern";
            this.m_lblTestPattern.Size = new System.Drawing.Size(72, 16);
            this.m_lblTestPattern.TabIndex = 0;
            this.m_lblTestPattern.Text = "Test Pattern";
            // 
            // m_lblValue
            // 
            this.m_lblValue.Location = new System.Drawing.Point(16, 116);
            this.m_lblValue.Name = "m_lblValue";
            this.m_lblValue.Size = new System.Drawing.Size(112, 16);
            this.m_lblValue.TabIndex = 6;
            this.m_lblValue.Text = "Value";
            // 
            // m_chkPatternNbBinary
            // 
            this.m_chkPatternNbBinary.Enabled = false;
            this.m_chkPatternNbBinary.Location = new System.Drawing.Point(232, 128);
            this.m_chkPatternNbBinary.Name = "m_chkPatternNbBinary";
            this.m_chkPatternNbBinary.SettingElement = null;
            this.m_chkPatternNbBinary.Size = new System.Drawing.Size(68, 28);
            this.m_chkPatternNbBinary.TabIndex = 8;
            this.m_chkPatternNbBinary.Text = "Binary";
            this.m_chkPatternNbBinary.CheckedChanged += new System.EventHandler(this.m_chkPatternNbBinary_CheckedChanged);
            // 
            // m_cbPatternNb
            // 
            this.m_cbPatternNb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbPatternNb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbPatternNb.Enabled = false;
            this.m_cbPatternNb.IntegralHeight = false;
            this.m_cbPatternNb.ItemHeight = 15;
            this.m_cbPatternNb.ListItemHeight = 28;
            this.m_cbPatternNb.Location = new System.Drawing.Point(16, 92);
            this.m_cbPatternNb.Name = "m_cbPatternNb";
            this.m_cbPatternNb.SelectedIndexNoEvent = -1;
            this.m_cbPatternNb.SettingElement = null;
            this.m_cbPatternNb.Size = new System.Drawing.Size(116, 21);
            this.m_cbPatternNb.TabIndex = 5;
            this.m_cbPatternNb.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbPatternNb.SelectionChangeCommitted += new System.EventHandler(this.m_cbPatternNb_SelectionChangeCommitted);
            // 
            // m_lblPatternNb
            // 
            this.m_lblPatternNb.Location = new System.Drawing.Point(16, 76);
            this.m_lblPatternNb.Name = "m_lblPatternNb";
            this.m_lblPatternNb.Size = new System.Drawing.Size(56, 16);
            this.m_lblPatternNb.TabIndex = 4;
            this.m_lblPatternNb.Text = "Pattern #";
            // 
            // m_tbValue
            // 
            this.m_tbValue.EditLabel = "";
            this.m_tbValue.Enabled = false;
            this.m_tbValue.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Interpreted;
            this.m_tbValue.Location = new System.Drawing.Point(16, 132);
            this.m_tbValue.MaskFormat = "0.00E-00";
            this.m_tbValue.MaskString = "X4{[bbbbbbbb]A1( )}";
            this.m_tbValue.MaxCharCount = 256;
            this.m_tbValue.MaxLength = 35;
            this.m_tbValue.MaxValue = null;
            this.m_tbValue.MinCharCount = 0;
            this.m_tbValue.MinValue = null;
            this.m_tbValue.Name = "m_tbValue";
            this.m_tbValue.SettingElement = null;
            this.m_tbValue.Size = new System.Drawing.Size(208, 21);
            this.m_tbValue.TabIndex = 7;
            this.m_tbValue.TabStop = false;
            this.m_tbValue.Text = "00000000 00000000 00000000 00000000";
            this.m_tbValue.ValidationMethod = null;
            // 
            // PagePatternBase
            // 
            this.Controls.Add(this.m_gbConfig);
            this.Name = "PagePatternBase";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbConfig, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbConfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion



		
        /// <summary>
        /// Does nothing unless the pattern-number combo is in a hardware or software object state
        /// and has a pattern selected (Page_Load of this class runs before the derived page selects
        /// one), so the pattern is neither read nor shown otherwise.
        /// </summary>
        private void updateConfiguration(HardDef.IUserPatternConfiguration confUserPattern)
		{
			
			HardDef.EObjectState state = m_cbPatternNb.ObjectState;
			if ((state.Equals(HardDef.EObjectState.eObjectState_Hardware) ||
				    state.Equals(HardDef.EObjectState.eObjectState_Software)) && m_cbPatternNb.SelectedItem != null)
			{                
				setVirtualKeyboards(confUserPattern);
                
				// The combo items are "1" to "10" and that text is passed to the hardware as the
				// pattern index.
				uint UserPattern = (uint) confUserPattern.GetUserPattern(int.Parse(m_cbPatternNb.SelectedItem.ToString()));
                
				// The uint cast above reinterprets the hardware's int, so -1 becomes 4294967295
				// and shows all bits set. Hex is the default base, and binary is used only when
				// the Binary box is checked.
				int OldBase = SuiConversion.BaseHexadecimal;
				int lengthToKeep = StringManipulations.Hexadecimal4x2Length;
                
				if (m_chkPatternNbBinary.Checked)
				{
					OldBase = SuiConversion.BaseBinary;
					lengthToKeep = StringManipulations.Binary8x4Length;
				}
                
				// Converts from decimal to the display base, with lengthToKeep as the digit length
				// for that format. For example, 255 converts to FF in hex or 11111111 in binary.
				string conversion = SuiConversion.ConvertBase(UserPattern.ToString(),
                    SuiConversion.BaseDecimal,
                    OldBase,
                    lengthToKeep);
				
				m_tbValue.Text = conversion;

			}
		}
		/// <summary>
		/// Does nothing until a test pattern is selected. The Binary box is enabled only for the
		/// user-pattern test pattern, and the value is then re-read from the hardware.
		/// </summary>
		protected void UpdateCommonConfiguration()
		{
			if (m_cbTestPattern.SelectedIndex != -1)
			{
				m_chkPatternNbBinary.Enabled = ((HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_UserPattern) ;
				updateConfiguration((HardDef.IUserPatternConfiguration)m_userPatternConfiguration.InterfaceInstance);
			}
		}
		/// <summary>
		/// Empty hook, wired to the test-pattern combo in InitializeComponent, for derived pages to
		/// override.
		/// </summary>
		protected virtual void m_cbTestPattern_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
		}

		protected virtual void m_chkInvert_Click(System.Object sender, System.EventArgs e)
		{
		}

		protected virtual void m_cbPatternNb_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			
		}

		

		/// <summary>
		/// This handler and the ones below it are not wired to any control in this class. They
		/// exist only as overridable hooks.
		/// </summary>
		protected virtual void m_cbAlarmType_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
		}

		protected virtual void m_btnAlarmGenerationOnOff_Click(System.Object sender, System.EventArgs e)
		{
		}

		protected virtual void m_cbManualErrorInjectionType_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
		}

		
		protected virtual void m_cbAutoErrorInjectionType_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
		}

		
		protected virtual void m_chkContinuous_Click(System.Object sender, System.EventArgs e)
		{
		}

		
		protected virtual void m_btnSend_Click(System.Object sender, System.EventArgs e)
		{
		}

		
		protected virtual void m_btnErrorInjectionOnOff_Click(System.Object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// The current text is captured before the mask is replaced, and Convert then rewrites it
		/// in the new base. Turning Binary on converts hex to 32 binary digits, and turning it off
		/// converts back to 8 hex digits.
		/// </summary>
		protected virtual void m_chkPatternNbBinary_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			if(m_chkPatternNbBinary.Checked)	
			{
				//Binary
				string currentValue = m_tbValue.Text;
				m_tbValue.MaskString = StringManipulations.Binary8x4;
				m_tbValue.Convert(currentValue,SuiConversion.BaseHexadecimal,SuiConversion.BaseBinary,m_binaryLength);


			}
			else
			{
				//Hexa
				string currentValue = m_tbValue.Text;
				m_tbValue.MaskString = StringManipulations.Hexadecimal4x2;

				m_tbValue.Convert(currentValue,SuiConversion.BaseBinary,SuiConversion.BaseHexadecimal,m_hexadecimalLength);

		
			}
			// Re-applies the keyboard, mask and limits for the new base. This reads
			// m_cbPatternNb.SelectedItem, so a pattern number must already be selected.
			setVirtualKeyboards((HardDef.IUserPatternConfiguration)m_userPatternConfiguration.InterfaceInstance);

		}
		/// <summary>
		/// Builds the member name from the combo text (for example "UserPattern3") to query the
		/// hardware limits for that pattern. It then sets the dialog texts, keyboard, mask, min/max
		/// strings and validation callback to match the Binary box.
		/// </summary>
		private void setVirtualKeyboards(HardDef.IUserPatternConfiguration patternConf)
		{
			m_tbValue.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterUserPattern");
			m_tbValue.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.UserPattern");
                
			string intermediaryString = "UserPattern" + m_cbPatternNb.SelectedItem.ToString();
                
			// Each limit is cast to int and then reinterpreted as uint, the same way the pattern
			// value is read, so negative limits map to high unsigned values.
			uint min = (uint)(int)patternConf.GetMemberMinValue(intermediaryString);
			uint max = (uint)(int)patternConf.GetMemberMaxValue(intermediaryString);

			// Binary is the starting default, and the else branch switches everything to hex.
			int BaseToUse = SuiConversion.BaseBinary;
			int ldef = StringManipulations.Binary8x4Length;
                
			if(m_chkPatternNbBinary.Checked)
			{
				m_tbValue.KeyboardType = KeyboardType.Binary;
				m_tbValue.MaskString = StringManipulations.Binary8x4;
			}
			else
			{
				m_tbValue.KeyboardType = KeyboardType.Hexadecimal;
				BaseToUse = SuiConversion.BaseHexadecimal;
				ldef = StringManipulations.Hexadecimal4x2Length;
				m_tbValue.MaskString = StringManipulations.Hexadecimal4x2;
			}

			// The limits are converted into the display base so the input box can compare them
			// with the entered text.
			m_tbValue.MinValue = SuiConversion.ConvertBase(min.ToString(),
                SuiConversion.BaseDecimal, 
                BaseToUse,
                ldef);
			m_tbValue.MaxValue = SuiConversion.ConvertBase(max.ToString(),
                SuiConversion.BaseDecimal,
                BaseToUse,
                ldef);
                
			m_tbValue.ValidationMethod=new ValidateFromExternalSourceCallback(userPatternValueValidateProc);
                


		}
		/// <summary>
		/// Converts the entered text from the current display base to decimal and writes it to the
		/// selected pattern. The unchecked int cast sends 4294967295 as -1.
		/// </summary>
		private void userPatternValueValidateProc(Object sender, ValidationArgs v)
		{
			//Get Base
			int BaseToUse = SuiConversion.BaseHexadecimal;
			if (m_chkPatternNbBinary.Checked)
			{
				BaseToUse = SuiConversion.BaseBinary;
			}
                
			uint newValueDecimal = uint.Parse(SuiConversion.ConvertBase(v.EnteredValue,
				BaseToUse,
				SuiConversion.BaseDecimal));
                
			// Only a COMException from the hardware write becomes an invalid result with a
			// message. The uint.Parse above is outside this try.
			try
			{
				HardDef.IUserPatternConfiguration confUserPattern =
					(HardDef.IUserPatternConfiguration)m_userPatternConfiguration.InterfaceInstance;
				confUserPattern.SetUserPattern(int.Parse(m_cbPatternNb.SelectedItem.ToString()), (int)newValueDecimal);
			}
			catch( System.Runtime.InteropServices.COMException )
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid Value. Try again.";
			}
		}
		/// <summary>
		/// Loads localized captions. updateInvertCheckboxText may later replace the Invert caption
		/// with a suffixed one.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbConfig.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");

			m_lblTestPattern.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.TestPattern");
			m_chkInvert.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
			m_sepUserPattern.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.UserPattern");
			m_lblPatternNb.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Pattern#");
			m_lblValue.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Value");
			m_chkPatternNbBinary.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Binary");

		}
		/// <summary>
		/// The notification may arrive after the page is disposed, so IsDisposed is checked before
		/// the interface is read.
		/// </summary>
		private void m_userPatternConfiguration_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{
					updateConfiguration((HardDef.IUserPatternConfiguration)m_userPatternConfiguration.InterfaceInstance);
				}
			}
			catch(NullReferenceException) //Sometimes there's a bug on fast page change
			{
			}
		}

		/// <summary>
		/// Appends the non-ITU suffix to the Invert caption only when Invert is checked and the
		/// test pattern is one of the nine listed PRBS/CRPAT/CSPAT patterns. In every other case
		/// the plain caption is used.
		/// </summary>
		protected void updateInvertCheckboxText()
		{
			
			if(m_chkInvert.Checked)
			{
				if((HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp11_1_SP ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp15_1_SP ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp20_1_SP1 ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp20_1_SP2 ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp23_1_SP ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_PRBS_2exp9_1_SP  ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_CRPAT              ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_CRPAT_2exp15_1      ||
					(HardDef.EPattern)m_cbTestPattern.SelectedEnumValue == HardDef.EPattern.ePattern_ITU_CSPAT    )
				{
					m_chkInvert.Text = Application8100.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert") + Application8100.Instance.ProtocolTranslator.GetString("Protocol.Presentation.NonITUSuffix");
				}
				else
				{
					m_chkInvert.Text = Application8100.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
				}

			}
			else
			{
				m_chkInvert.Text = Application8100.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
			}		
			
		}

	}
}
