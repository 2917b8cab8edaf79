/*
 * Builds a Windows Forms page that shows line (multiplex section) overhead bytes as editable
 * boxes, along with APS labels, a timeslot selector and a Binary check box. The full constructor
 * gives every input box in the line overhead group a two-digit hexadecimal mask. It also tags each
 * box with an EMultiplexSectionOhByte value and a member name string. Toggling Binary runs
 * setMode, which swaps each box's mask and converts its text between hexadecimal and binary.
 * setLineMultiplexCommonControlsStates looks up each member's state on an IBaseObject by those
 * same name strings and applies it to the box and label pair. LoadStrings and loadApsStrings
 * replace the designer captions with translated text, and the SDH or SONET wording and the APS
 * switching mode decide which text is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// PageLineMultiplexOhBase : the MultiplexOh base page view Class of the SonetSdh Protocol
	/// </summary>
	public class PageLineMultiplexOhBase: PageBase8100
    {
        #region Protected vars

        /// <summary>
        /// Its SelectionChangeCommitted event goes to m_cbTimeslot_SelectionChangeCommitted, which
        /// does nothing at this level.
        /// </summary>
        protected SuiComboBox8100 m_cbTimeslot;
        protected SuiLabel8100 m_lblTimeslotSelection;
        /// <summary>
        /// Unchecked means the overhead boxes hold hexadecimal text, and checked means binary text.
        /// Each CheckedChanged event converts every box once, so the box's state and the text
        /// format must stay in step.
        /// </summary>
        protected SuiCheckBox8100 m_chkBinary;

		/// <summary>
		/// setBinaryMode, setHexaMode and the constructor's mask loop all walk this group's
		/// Controls collection. A SuiInputTextBox8100 placed in this group is therefore masked and
		/// converted along with the others, while one placed elsewhere is not.
		/// </summary>
		protected SuiGroupBox8100 m_gbLineOverhead;
			protected SuiInputTextBox8100 m_tbD12;
			protected SuiLabel8100 m_lblD12;
			protected SuiInputTextBox8100 m_tbD11;
			protected SuiLabel8100 m_lblD11;
			protected SuiInputTextBox8100 m_tbD10;
			protected SuiLabel8100 m_lblD10;
			protected SuiInputTextBox8100 m_tbD9;
			protected SuiLabel8100 m_lblD9;
			protected SuiInputTextBox8100 m_tbD8;
			protected SuiLabel8100 m_lblD8;
			protected SuiInputTextBox8100 m_tbD7;
			protected SuiLabel8100 m_lblD7;
		
		protected SuiGroupBox8100 m_gbAps;
			protected SuiLabel8100 m_lblSwitchingMode;
			protected SuiLabel8100 m_lblRequest;
			protected SuiLabel8100 m_lblChannel;
			protected SuiLabel8100 m_lblProtectedChannel;
			protected SuiLabel8100 m_lblArchitecture;
			protected SuiLabel8100 m_lblOperationMode;

		protected SuiLabel8100 m_lblB2;
		protected SuiLabel8100 m_lblH1;

		protected SuiInputTextBox8100 m_tbD5;

		protected SuiLabel8100 m_lblD5;
		protected SuiInputTextBox8100 m_tbD4;

		protected SuiLabel8100 m_lblD4;
		protected SuiInputTextBox8100 m_tbK1;

		protected SuiLabel8100 m_lblK1;
		protected SuiInputTextBox8100 m_tbH2;

		protected SuiLabel8100 m_lblH2;
		protected SuiInputTextBox8100 m_tbM0OrM1Z2;

		protected SuiLabel8100 m_lblM0orM1Z2;
		protected SuiInputTextBox8100 m_tbS1Z1;

		protected SuiLabel8100 m_lblS1Z1;
		protected SuiInputTextBox8100 m_tbD6;
		
		protected SuiLabel8100 m_lblD6;
		protected SuiInputTextBox8100 m_tbK2;

		protected SuiLabel8100 m_lblK2;
		protected SuiInputTextBox8100 m_tbH3;

		protected SuiLabel8100 m_lblH3;
		protected SuiInputTextBox8100 m_tbE2;

		protected SuiLabel8100 m_lblE2;
		protected SuiInputTextBox8100 m_tbB2;
        protected SuiLabel8100 m_lblSyncMessaging;
		protected Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepK1;
		protected Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepK2;

		#endregion (Vars)


	    /// <summary>
	    /// Although it is declared outside the vars region, this box is added to m_gbLineOverhead
	    /// and tagged like the others, so it takes part in mask changes and state updates.
	    /// </summary>
	    protected SuiInputTextBox8100 m_tbH1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;
		/// <summary>
		/// This combo box sits inside the APS group, but the code here never fills it with items or
		/// wires any event to it.
		/// </summary>
		protected SuiComboBox8100 m_cbSwitchingMode;
		protected SuiLabel8100 m_lblSsBits;

		protected Ralsanex.Protocol.Design.Sui.SettingElementBool m_ohByteBinarySetting;
        protected Ralsanex.Protocol.Design.Sui.SettingElementInt64 m_selectedTimeslotSetting;

		#region Constructors

		/// <summary>
		/// This constructor only creates the controls. It sets no hexadecimal mask and no Tag, so
		/// the boxes keep the empty MaskString set in InitializeComponent.
		/// </summary>
		public PageLineMultiplexOhBase() 
        {
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

		/// <summary>
		/// InitializeComponent must run before the loop and the Tag assignments below, because they
		/// read fields that it creates.
		/// </summary>
		public PageLineMultiplexOhBase(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex) 
        {
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();

			// This sets the starting mask to hexadecimal, which matches the Binary box being
			// unchecked at first. Only SuiInputTextBox8100 children are changed, and labels and
			// the other controls in the group are skipped.
			foreach (Control ctrl in m_gbLineOverhead.Controls)
			{
				if (ctrl is SuiInputTextBox8100)
					((SuiInputTextBox8100) ctrl).MaskString = StringManipulations.Hexadecimal2;
			}

			// Each Tag is a two-element array holding the enum value first and the member name
			// second. The name strings match the ones queried in
			// setLineMultiplexCommonControlsStates.
			m_tbB2.Tag			= new object[] {EMultiplexSectionOhByte.OhByteB2, "OhByteB2"};
			m_tbD10.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD10, "OhByteD10"};
			m_tbD11.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD11, "OhByteD11"};
			m_tbD12.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD12, "OhByteD12"};
			m_tbD4.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD4, "OhByteD4"};
			m_tbD5.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD5, "OhByteD5"};
			m_tbD6.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD6, "OhByteD6"};
			m_tbD7.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD7, "OhByteD7"};
			m_tbD8.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD8, "OhByteD8"};
			m_tbD9.Tag			= new object[] {EMultiplexSectionOhByte.OhByteD9, "OhByteD9"};
			m_tbE2.Tag			= new object[] {EMultiplexSectionOhByte.OhByteE2, "OhByteE2"};
			m_tbH1.Tag			= new object[] {EMultiplexSectionOhByte.OhByteH1, "OhByteH1"};
			m_tbH2.Tag			= new object[] {EMultiplexSectionOhByte.OhByteH2, "OhByteH2"};
			m_tbH3.Tag			= new object[] {EMultiplexSectionOhByte.OhByteH3, "OhByteH3"};
			m_tbK1.Tag			= new object[] {EMultiplexSectionOhByte.OhByteK1, "OhByteK1"};
			m_tbK2.Tag			= new object[] {EMultiplexSectionOhByte.OhByteK2, "OhByteK2"};
			// The box and label are named S1Z1, but the enum value and member name are OhByteZ1S1.
			// Searching by one spelling will not find the other.
			m_tbS1Z1.Tag		= new object[] {EMultiplexSectionOhByte.OhByteZ1S1, "OhByteZ1S1"};
			m_tbM0OrM1Z2.Tag	= new object[] {EMultiplexSectionOhByte.OhByteZ2M0M1, "OhByteZ2M0M1"};

        }

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing argument releases the components container. Both paths still
			// reach base.Dispose.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbLineOverhead = new SuiGroupBox8100();
			this.m_tbE2 = new SuiInputTextBox8100();
			this.m_lblE2 = new SuiLabel8100();
			this.m_tbM0OrM1Z2 = new SuiInputTextBox8100();
			this.m_lblM0orM1Z2 = new SuiLabel8100();
			this.m_tbS1Z1 = new SuiInputTextBox8100();
			this.m_lblS1Z1 = new SuiLabel8100();
			this.m_tbD12 = new SuiInputTextBox8100();
			this.m_lblD12 = new SuiLabel8100();
			this.m_tbD11 = new SuiInputTextBox8100();
			this.m_lblD11 = new SuiLabel8100();
			this.m_tbD10 = new SuiInputTextBox8100();
			this.m_lblD10 = new SuiLabel8100();
			this.m_tbD9 = new SuiInputTextBox8100();
			this.m_lblD9 = new SuiLabel8100();
			this.m_tbD8 = new SuiInputTextBox8100();
			this.m_lblD8 = new SuiLabel8100();
			this.m_tbD7 = new SuiInputTextBox8100();
			this.m_lblD7 = new SuiLabel8100();
			this.m_tbD6 = new SuiInputTextBox8100();
			this.m_lblD6 = new SuiLabel8100();
			this.m_tbD5 = new SuiInputTextBox8100();
			this.m_lblD5 = new SuiLabel8100();
			this.m_tbD4 = new SuiInputTextBox8100();
			this.m_lblD4 = new SuiLabel8100();
			this.m_tbK2 = new SuiInputTextBox8100();
			this.m_lblK2 = new SuiLabel8100();
			this.m_tbK1 = new SuiInputTextBox8100();
			this.m_lblK1 = new SuiLabel8100();
			this.m_tbB2 = new SuiInputTextBox8100();
			this.m_lblB2 = new SuiLabel8100();
			this.m_tbH3 = new SuiInputTextBox8100();
			this.m_lblH3 = new SuiLabel8100();
			this.m_tbH2 = new SuiInputTextBox8100();
			this.m_lblH2 = new SuiLabel8100();
			this.m_tbH1 = new SuiInputTextBox8100();
			this.m_lblH1 = new SuiLabel8100();
			this.m_chkBinary = new SuiCheckBox8100();
			this.m_cbTimeslot = new SuiComboBox8100();
			this.m_lblTimeslotSelection = new SuiLabel8100();
			this.m_lblSsBits = new SuiLabel8100();

			this.m_gbAps = new SuiGroupBox8100();
			this.m_sepK1 = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_lblSwitchingMode = new SuiLabel8100();
			this.m_lblRequest= new SuiLabel8100();
			this.m_lblChannel = new SuiLabel8100();			
			this.m_lblOperationMode = new SuiLabel8100();
			this.m_lblArchitecture  = new SuiLabel8100();
			this.m_lblProtectedChannel = new SuiLabel8100();
			this.m_sepK2 = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_cbSwitchingMode = new SuiComboBox8100();

			this.m_lblSyncMessaging = new SuiLabel8100();
			this.m_gbLineOverhead.SuspendLayout();
			this.m_gbAps.SuspendLayout();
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
			// m_gbLineOverhead
			// 
			this.m_gbLineOverhead.Controls.Add(this.m_tbE2);
			this.m_gbLineOverhead.Controls.Add(this.m_tbM0OrM1Z2);
			this.m_gbLineOverhead.Controls.Add(this.m_tbS1Z1);
			this.m_gbLineOverhead.Controls.Add(this.m_lblS1Z1);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD12);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD12);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD11);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD11);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD10);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD10);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD9);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD9);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD8);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD8);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD7);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD7);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD6);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD6);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD5);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD5);
			this.m_gbLineOverhead.Controls.Add(this.m_tbD4);
			this.m_gbLineOverhead.Controls.Add(this.m_lblD4);
			this.m_gbLineOverhead.Controls.Add(this.m_tbK2);
			this.m_gbLineOverhead.Controls.Add(this.m_lblK2);
			this.m_gbLineOverhead.Controls.Add(this.m_tbK1);
			this.m_gbLineOverhead.Controls.Add(this.m_lblK1);
			this.m_gbLineOverhead.Controls.Add(this.m_tbB2);
			this.m_gbLineOverhead.Controls.Add(this.m_lblB2);
			this.m_gbLineOverhead.Controls.Add(this.m_tbH3);
			this.m_gbLineOverhead.Controls.Add(this.m_lblH3);
			this.m_gbLineOverhead.Controls.Add(this.m_tbH2);
			this.m_gbLineOverhead.Controls.Add(this.m_lblH2);
			this.m_gbLineOverhead.Controls.Add(this.m_tbH1);
			this.m_gbLineOverhead.Controls.Add(this.m_lblH1);
			this.m_gbLineOverhead.Controls.Add(this.m_chkBinary);
			this.m_gbLineOverhead.Controls.Add(this.m_cbTimeslot);
			this.m_gbLineOverhead.Controls.Add(this.m_lblE2);
			this.m_gbLineOverhead.Controls.Add(this.m_lblM0orM1Z2);
			this.m_gbLineOverhead.Controls.Add(this.m_lblTimeslotSelection);
			this.m_gbLineOverhead.Location = new System.Drawing.Point(4, 20);
			this.m_gbLineOverhead.Name = "m_gbLineOverhead";
			this.m_gbLineOverhead.Size = new System.Drawing.Size(372, 228);
			this.m_gbLineOverhead.TabIndex = 1;
			this.m_gbLineOverhead.TabStop = false;
			this.m_gbLineOverhead.Text = "Line Overhead";
			// 
			// m_tbE2
			//
			this.m_tbE2.EditLabel = "";
			this.m_tbE2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbE2.Location = new System.Drawing.Point(304, 200);
			this.m_tbE2.MaskFormat = "0.00E-00";
			this.m_tbE2.MaskString = "";
			this.m_tbE2.MaxCharCount = 256;
			this.m_tbE2.MaxLength = 32000;
			this.m_tbE2.MaxValue = null;
			this.m_tbE2.MinCharCount = 0;
			this.m_tbE2.MinValue = null;
			this.m_tbE2.Name = "m_tbE2";
            this.m_tbE2.SettingElement = null;
			this.m_tbE2.Size = new System.Drawing.Size(60, 21);
			this.m_tbE2.TabIndex = 38;
			this.m_tbE2.Text = "";
			this.m_tbE2.ValidationMethod = null;
			// 
			// m_lblE2
			//
			this.m_lblE2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblE2.Location = new System.Drawing.Point(264, 204);
			this.m_lblE2.Name = "m_lblE2";
			this.m_lblE2.Size = new System.Drawing.Size(40, 16);
			this.m_lblE2.TabIndex = 20;
			this.m_lblE2.Text = "E2";
			// 
			// m_tbM0OrM1Z2
			//
			this.m_tbM0OrM1Z2.EditLabel = "";
			this.m_tbM0OrM1Z2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbM0OrM1Z2.Location = new System.Drawing.Point(180, 200);
			this.m_tbM0OrM1Z2.MaskFormat = "0.00E-00";
			this.m_tbM0OrM1Z2.MaskString = "";
			this.m_tbM0OrM1Z2.MaxCharCount = 256;
			this.m_tbM0OrM1Z2.MaxLength = 32000;
			this.m_tbM0OrM1Z2.MaxValue = null;
			this.m_tbM0OrM1Z2.MinCharCount = 0;
			this.m_tbM0OrM1Z2.MinValue = null;
			this.m_tbM0OrM1Z2.Name = "m_tbM0OrM1Z2";
            this.m_tbM0OrM1Z2.SettingElement = null;
			this.m_tbM0OrM1Z2.Size = new System.Drawing.Size(60, 21);
			this.m_tbM0OrM1Z2.TabIndex = 32;
			this.m_tbM0OrM1Z2.Text = "";
			this.m_tbM0OrM1Z2.ValidationMethod = null;
			// 
			// m_lblM0orM1Z2
			//
			this.m_lblM0orM1Z2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblM0orM1Z2.Location = new System.Drawing.Point(112, 204);
			this.m_lblM0orM1Z2.Name = "m_lblM0orM1Z2";
			this.m_lblM0orM1Z2.Size = new System.Drawing.Size(68, 16);
			this.m_lblM0orM1Z2.TabIndex = 14;
			this.m_lblM0orM1Z2.Text = "M0 or M1/Z2";
			// 
			// m_tbS1Z1
			//
			this.m_tbS1Z1.EditLabel = "";
			this.m_tbS1Z1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbS1Z1.Location = new System.Drawing.Point(52, 200);
			this.m_tbS1Z1.MaskFormat = "0.00E-00";
			this.m_tbS1Z1.MaskString = "";
			this.m_tbS1Z1.MaxCharCount = 256;
			this.m_tbS1Z1.MaxLength = 32000;
			this.m_tbS1Z1.MaxValue = null;
			this.m_tbS1Z1.MinCharCount = 0;
			this.m_tbS1Z1.MinValue = null;
			this.m_tbS1Z1.Name = "m_tbS1Z1";
            this.m_tbS1Z1.SettingElement = null;
			this.m_tbS1Z1.Size = new System.Drawing.Size(60, 21);
			this.m_tbS1Z1.TabIndex = 26;
			this.m_tbS1Z1.Text = "";
			this.m_tbS1Z1.ValidationMethod = null;
			// 
			// m_lblS1Z1
			//
			this.m_lblS1Z1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblS1Z1.Location = new System.Drawing.Point(16, 204);
			this.m_lblS1Z1.Name = "m_lblS1Z1";
			this.m_lblS1Z1.Size = new System.Drawing.Size(36, 16);
			this.m_lblS1Z1.TabIndex = 8;
			this.m_lblS1Z1.Text = "S1/Z1";
			// 
			// m_tbD12
			//
			this.m_tbD12.EditLabel = "";
			this.m_tbD12.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD12.Location = new System.Drawing.Point(304, 172);
			this.m_tbD12.MaskFormat = "0.00E-00";
			this.m_tbD12.MaskString = "";
			this.m_tbD12.MaxCharCount = 256;
			this.m_tbD12.MaxLength = 32000;
			this.m_tbD12.MaxValue = null;
			this.m_tbD12.MinCharCount = 0;
			this.m_tbD12.MinValue = null;
			this.m_tbD12.Name = "m_tbD12";
            this.m_tbD12.SettingElement = null;
			this.m_tbD12.Size = new System.Drawing.Size(60, 21);
			this.m_tbD12.TabIndex = 37;
			this.m_tbD12.Text = "";
			this.m_tbD12.ValidationMethod = null;
			// 
			// m_lblD12
			//
			this.m_lblD12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD12.Location = new System.Drawing.Point(264, 176);
			this.m_lblD12.Name = "m_lblD12";
			this.m_lblD12.Size = new System.Drawing.Size(40, 16);
			this.m_lblD12.TabIndex = 19;
			this.m_lblD12.Text = "D12";
			// 
			// m_tbD11
			//
			this.m_tbD11.EditLabel = "";
			this.m_tbD11.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD11.Location = new System.Drawing.Point(180, 172);
			this.m_tbD11.MaskFormat = "0.00E-00";
			this.m_tbD11.MaskString = "";
			this.m_tbD11.MaxCharCount = 256;
			this.m_tbD11.MaxLength = 32000;
			this.m_tbD11.MaxValue = null;
			this.m_tbD11.MinCharCount = 0;
			this.m_tbD11.MinValue = null;
			this.m_tbD11.Name = "m_tbD11";
            this.m_tbD11.SettingElement = null;
			this.m_tbD11.Size = new System.Drawing.Size(60, 21);
			this.m_tbD11.TabIndex = 31;
			this.m_tbD11.Text = "";
			this.m_tbD11.ValidationMethod = null;
			// 
			// m_lblD11
			//
			this.m_lblD11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD11.Location = new System.Drawing.Point(144, 176);
			this.m_lblD11.Name = "m_lblD11";
			this.m_lblD11.Size = new System.Drawing.Size(36, 16);
			this.m_lblD11.TabIndex = 13;
			this.m_lblD11.Text = "D11";
			// 
			// m_tbD10
			//
			this.m_tbD10.EditLabel = "";
			this.m_tbD10.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD10.Location = new System.Drawing.Point(52, 172);
			this.m_tbD10.MaskFormat = "0.00E-00";
			this.m_tbD10.MaskString = "";
			this.m_tbD10.MaxCharCount = 256;
			this.m_tbD10.MaxLength = 32000;
			this.m_tbD10.MaxValue = null;
			this.m_tbD10.MinCharCount = 0;
			this.m_tbD10.MinValue = null;
			this.m_tbD10.Name = "m_tbD10";
            this.m_tbD10.SettingElement = null;
			this.m_tbD10.Size = new System.Drawing.Size(60, 21);
			this.m_tbD10.TabIndex = 25;
			this.m_tbD10.Text = "";
			this.m_tbD10.ValidationMethod = null;
			// 
			// m_lblD10
			//
			this.m_lblD10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD10.Location = new System.Drawing.Point(16, 176);
			this.m_lblD10.Name = "m_lblD10";
			this.m_lblD10.Size = new System.Drawing.Size(36, 16);
			this.m_lblD10.TabIndex = 7;
			this.m_lblD10.Text = "D10";
			// 
			// m_tbD9
			//
			this.m_tbD9.EditLabel = "";
			this.m_tbD9.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD9.Location = new System.Drawing.Point(304, 144);
			this.m_tbD9.MaskFormat = "0.00E-00";
			this.m_tbD9.MaskString = "";
			this.m_tbD9.MaxCharCount = 256;
			this.m_tbD9.MaxLength = 32000;
			this.m_tbD9.MaxValue = null;
			this.m_tbD9.MinCharCount = 0;
			this.m_tbD9.MinValue = null;
			this.m_tbD9.Name = "m_tbD9";
            this.m_tbD9.SettingElement = null;
			this.m_tbD9.Size = new System.Drawing.Size(60, 21);
			this.m_tbD9.TabIndex = 36;
			this.m_tbD9.Text = "";
			this.m_tbD9.ValidationMethod = null;
			// 
			// m_lblD9
			//
			this.m_lblD9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD9.Location = new System.Drawing.Point(264, 148);
			this.m_lblD9.Name = "m_lblD9";
			this.m_lblD9.Size = new System.Drawing.Size(40, 16);
			this.m_lblD9.TabIndex = 18;
			this.m_lblD9.Text = "D9";
			// 
			// m_tbD8
			//
			this.m_tbD8.EditLabel = "";
			this.m_tbD8.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD8.Location = new System.Drawing.Point(180, 144);
			this.m_tbD8.MaskFormat = "0.00E-00";
			this.m_tbD8.MaskString = "";
			this.m_tbD8.MaxCharCount = 256;
			this.m_tbD8.MaxLength = 32000;
			this.m_tbD8.MaxValue = null;
			this.m_tbD8.MinCharCount = 0;
			this.m_tbD8.MinValue = null;
			this.m_tbD8.Name = "m_tbD8";
            this.m_tbD8.SettingElement = null;
			this.m_tbD8.Size = new System.Drawing.Size(60, 21);
			this.m_tbD8.TabIndex = 30;
			this.m_tbD8.Text = "";
			this.m_tbD8.ValidationMethod = null;
			// 
			// m_lblD8
			//
			this.m_lblD8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD8.Location = new System.Drawing.Point(144, 148);
			this.m_lblD8.Name = "m_lblD8";
			this.m_lblD8.Size = new System.Drawing.Size(36, 16);
			this.m_lblD8.TabIndex = 12;
			this.m_lblD8.Text = "D8";
			// 
			// m_tbD7
			//
			this.m_tbD7.EditLabel = "";
			this.m_tbD7.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD7.Location = new System.Drawing.Point(52, 144);
			this.m_tbD7.MaskFormat = "0.00E-00";
			this.m_tbD7.MaskString = "";
			this.m_tbD7.MaxCharCount = 256;
			this.m_tbD7.MaxLength = 32000;
			this.m_tbD7.MaxValue = null;
			this.m_tbD7.MinCharCount = 0;
			this.m_tbD7.MinValue = null;
			this.m_tbD7.Name = "m_tbD7";
            this.m_tbD7.SettingElement = null;
			this.m_tbD7.Size = new System.Drawing.Size(60, 21);
			this.m_tbD7.TabIndex = 24;
			this.m_tbD7.Text = "";
			this.m_tbD7.ValidationMethod = null;
			// 
			// m_lblD7
			//
			this.m_lblD7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD7.Location = new System.Drawing.Point(16, 148);
			this.m_lblD7.Name = "m_lblD7";
			this.m_lblD7.Size = new System.Drawing.Size(36, 16);
			this.m_lblD7.TabIndex = 6;
			this.m_lblD7.Text = "D7";
			// 
			// m_tbD6
			//
			this.m_tbD6.EditLabel = "";
			this.m_tbD6.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD6.Location = new System.Drawing.Point(304, 116);
			this.m_tbD6.MaskFormat = "0.00E-00";
			this.m_tbD6.MaskString = "";
			this.m_tbD6.MaxCharCount = 256;
			this.m_tbD6.MaxLength = 32000;
			this.m_tbD6.MaxValue = null;
			this.m_tbD6.MinCharCount = 0;
			this.m_tbD6.MinValue = null;
			this.m_tbD6.Name = "m_tbD6";
            this.m_tbD6.SettingElement = null;
			this.m_tbD6.Size = new System.Drawing.Size(60, 21);
			this.m_tbD6.TabIndex = 35;
			this.m_tbD6.Text = "";
			this.m_tbD6.ValidationMethod = null;
			// 
			// m_lblD6
			//
			this.m_lblD6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD6.Location = new System.Drawing.Point(264, 120);
			this.m_lblD6.Name = "m_lblD6";
			this.m_lblD6.Size = new System.Drawing.Size(40, 16);
			this.m_lblD6.TabIndex = 17;
			this.m_lblD6.Text = "D6";
			// 
			// m_tbD5
			//
			this.m_tbD5.EditLabel = "";
			this.m_tbD5.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD5.Location = new System.Drawing.Point(180, 116);
			this.m_tbD5.MaskFormat = "0.00E-00";
			this.m_tbD5.MaskString = "";
			this.m_tbD5.MaxCharCount = 256;
			this.m_tbD5.MaxLength = 32000;
			this.m_tbD5.MaxValue = null;
			this.m_tbD5.MinCharCount = 0;
			this.m_tbD5.MinValue = null;
			this.m_tbD5.Name = "m_tbD5";
            this.m_tbD5.SettingElement = null;
			this.m_tbD5.Size = new System.Drawing.Size(60, 21);
			this.m_tbD5.TabIndex = 29;
			this.m_tbD5.Text = "";
			this.m_tbD5.ValidationMethod = null;
			// 
			// m_lblD5
			//
			this.m_lblD5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD5.Location = new System.Drawing.Point(144, 120);
			this.m_lblD5.Name = "m_lblD5";
			this.m_lblD5.Size = new System.Drawing.Size(36, 16);
			this.m_lblD5.TabIndex = 11;
			this.m_lblD5.Text = "D5";
			// 
			// m_tbD4
			//
			this.m_tbD4.EditLabel = "";
			this.m_tbD4.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbD4.Location = new System.Drawing.Point(52, 116);
			this.m_tbD4.MaskFormat = "0.00E-00";
			this.m_tbD4.MaskString = "";
			this.m_tbD4.MaxCharCount = 256;
			this.m_tbD4.MaxLength = 32000;
			this.m_tbD4.MaxValue = null;
			this.m_tbD4.MinCharCount = 0;
			this.m_tbD4.MinValue = null;
			this.m_tbD4.Name = "m_tbD4";
            this.m_tbD4.SettingElement = null;
			this.m_tbD4.Size = new System.Drawing.Size(60, 21);
			this.m_tbD4.TabIndex = 23;
			this.m_tbD4.Text = "";
			this.m_tbD4.ValidationMethod = null;
			// 
			// m_lblD4
			//
			this.m_lblD4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblD4.Location = new System.Drawing.Point(16, 120);
			this.m_lblD4.Name = "m_lblD4";
			this.m_lblD4.Size = new System.Drawing.Size(36, 16);
			this.m_lblD4.TabIndex = 5;
			this.m_lblD4.Text = "D4";
			// 
			// m_tbK2
			//
			this.m_tbK2.EditLabel = "";
			this.m_tbK2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbK2.Location = new System.Drawing.Point(304, 88);
			this.m_tbK2.MaskFormat = "0.00E-00";
			this.m_tbK2.MaskString = "";
			this.m_tbK2.MaxCharCount = 256;
			this.m_tbK2.MaxLength = 32000;
			this.m_tbK2.MaxValue = null;
			this.m_tbK2.MinCharCount = 0;
			this.m_tbK2.MinValue = null;
			this.m_tbK2.Name = "m_tbK2";
            this.m_tbK2.SettingElement = null;
			this.m_tbK2.Size = new System.Drawing.Size(60, 21);
			this.m_tbK2.TabIndex = 34;
			this.m_tbK2.Text = "";
			this.m_tbK2.ValidationMethod = null;
			// 
			// m_lblK2
			//
			this.m_lblK2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblK2.Location = new System.Drawing.Point(264, 92);
			this.m_lblK2.Name = "m_lblK2";
			this.m_lblK2.Size = new System.Drawing.Size(40, 16);
			this.m_lblK2.TabIndex = 16;
			this.m_lblK2.Text = "K2";
			// 
			// m_tbK1
			//
			this.m_tbK1.EditLabel = "";
			this.m_tbK1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbK1.Location = new System.Drawing.Point(180, 88);
			this.m_tbK1.MaskFormat = "0.00E-00";
			this.m_tbK1.MaskString = "";
			this.m_tbK1.MaxCharCount = 256;
			this.m_tbK1.MaxLength = 32000;
			this.m_tbK1.MaxValue = null;
			this.m_tbK1.MinCharCount = 0;
			this.m_tbK1.MinValue = null;
			this.m_tbK1.Name = "m_tbK1";
            this.m_tbK1.SettingElement = null;
			this.m_tbK1.Size = new System.Drawing.Size(60, 21);
			this.m_tbK1.TabIndex = 28;
			this.m_tbK1.Text = "";
			this.m_tbK1.ValidationMethod = null;
			// 
			// m_lblK1
			//
			this.m_lblK1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblK1.Location = new System.Drawing.Point(144, 92);
			this.m_lblK1.Name = "m_lblK1";
			this.m_lblK1.Size = new System.Drawing.Size(36, 16);
			this.m_lblK1.TabIndex = 10;
			this.m_lblK1.Text = "K1";
			// 
			// m_tbB2
			//
			this.m_tbB2.EditLabel = "";
			this.m_tbB2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbB2.Location = new System.Drawing.Point(52, 88);
			this.m_tbB2.MaskFormat = "0.00E-00";
			this.m_tbB2.MaskString = "";
			this.m_tbB2.MaxCharCount = 256;
			this.m_tbB2.MaxLength = 32000;
			this.m_tbB2.MaxValue = null;
			this.m_tbB2.MinCharCount = 0;
			this.m_tbB2.MinValue = null;
			this.m_tbB2.Name = "m_tbB2";
            this.m_tbB2.SettingElement = null;
			this.m_tbB2.Size = new System.Drawing.Size(60, 21);
			this.m_tbB2.TabIndex = 22;
			this.m_tbB2.Text = "";
			this.m_tbB2.ValidationMethod = null;
			// 
			// m_lblB2
			//
			this.m_lblB2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblB2.Location = new System.Drawing.Point(16, 92);
			this.m_lblB2.Name = "m_lblB2";
			this.m_lblB2.Size = new System.Drawing.Size(36, 16);
			this.m_lblB2.TabIndex = 4;
			this.m_lblB2.Text = "B2";
			// 
			// m_tbH3
			//
			this.m_tbH3.EditLabel = "";
			this.m_tbH3.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbH3.Location = new System.Drawing.Point(304, 60);
			this.m_tbH3.MaskFormat = "0.00E-00";
			this.m_tbH3.MaskString = "";
			this.m_tbH3.MaxCharCount = 256;
			this.m_tbH3.MaxLength = 32000;
			this.m_tbH3.MaxValue = null;
			this.m_tbH3.MinCharCount = 0;
			this.m_tbH3.MinValue = null;
			this.m_tbH3.Name = "m_tbH3";
            this.m_tbH3.SettingElement = null;
			this.m_tbH3.Size = new System.Drawing.Size(60, 21);
			this.m_tbH3.TabIndex = 33;
			this.m_tbH3.Text = "";
			this.m_tbH3.ValidationMethod = null;
			// 
			// m_lblH3
			//
			this.m_lblH3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblH3.Location = new System.Drawing.Point(264, 64);
			this.m_lblH3.Name = "m_lblH3";
			this.m_lblH3.Size = new System.Drawing.Size(40, 16);
			this.m_lblH3.TabIndex = 15;
			this.m_lblH3.Text = "H3";
			// 
			// m_tbH2
			//
			this.m_tbH2.EditLabel = "";
			this.m_tbH2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbH2.Location = new System.Drawing.Point(180, 60);
			this.m_tbH2.MaskFormat = "0.00E-00";
			this.m_tbH2.MaskString = "";
			this.m_tbH2.MaxCharCount = 256;
			this.m_tbH2.MaxLength = 32000;
			this.m_tbH2.MaxValue = null;
			this.m_tbH2.MinCharCount = 0;
			this.m_tbH2.MinValue = null;
			this.m_tbH2.Name = "m_tbH2";
            this.m_tbH2.SettingElement = null;
			this.m_tbH2.Size = new System.Drawing.Size(60, 21);
			this.m_tbH2.TabIndex = 27;
			this.m_tbH2.Text = "";
			this.m_tbH2.ValidationMethod = null;
			// 
			// m_lblH2
			//
			this.m_lblH2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblH2.Location = new System.Drawing.Point(144, 64);
			this.m_lblH2.Name = "m_lblH2";
			this.m_lblH2.Size = new System.Drawing.Size(36, 16);
			this.m_lblH2.TabIndex = 9;
			this.m_lblH2.Text = "H2";
			// 
			// m_tbH1
			//
			this.m_tbH1.EditLabel = "";
			this.m_tbH1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.SmallNumerical;
			this.m_tbH1.Location = new System.Drawing.Point(52, 60);
			this.m_tbH1.MaskFormat = "0.00E-00";
			this.m_tbH1.MaskString = "";
			this.m_tbH1.MaxCharCount = 256;
			this.m_tbH1.MaxLength = 32000;
			this.m_tbH1.MaxValue = null;
			this.m_tbH1.MinCharCount = 0;
			this.m_tbH1.MinValue = null;
			this.m_tbH1.Name = "m_tbH1";
            this.m_tbH1.SettingElement = null;
			this.m_tbH1.Size = new System.Drawing.Size(60, 21);
			this.m_tbH1.TabIndex = 21;
			this.m_tbH1.Text = "";
			this.m_tbH1.ValidationMethod = null;
			// 
			// m_lblH1
			//
			this.m_lblH1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.m_lblH1.Location = new System.Drawing.Point(16, 64);
			this.m_lblH1.Name = "m_lblH1";
			this.m_lblH1.Size = new System.Drawing.Size(36, 16);
			this.m_lblH1.TabIndex = 3;
			this.m_lblH1.Text = "H1";
			// 
			// m_chkBinary
			//
			this.m_chkBinary.Location = new System.Drawing.Point(272, 28);
			this.m_chkBinary.Name = "m_chkBinary";
            this.m_chkBinary.SettingElement = null;
			this.m_chkBinary.Size = new System.Drawing.Size(92, 28);
			this.m_chkBinary.TabIndex = 2;
			this.m_chkBinary.Text = "Binary";
			this.m_chkBinary.CheckedChanged += new System.EventHandler(this.m_chkBinary_CheckedChanged);
			// 
			// m_cbTimeslot
			//
			this.m_cbTimeslot.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbTimeslot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbTimeslot.IntegralHeight = false;
			this.m_cbTimeslot.ListItemHeight = 28;
			this.m_cbTimeslot.Location = new System.Drawing.Point(12, 32);
			this.m_cbTimeslot.Name = "m_cbTimeslot";
			this.m_cbTimeslot.SelectedIndexNoEvent = -1;
            this.m_cbTimeslot.SettingElement = null;
			this.m_cbTimeslot.Size = new System.Drawing.Size(144, 22);
			this.m_cbTimeslot.TabIndex = 1;
			this.m_cbTimeslot.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbTimeslot.SelectionChangeCommitted += new System.EventHandler(this.m_cbTimeslot_SelectionChangeCommitted);
			// 
			// m_lblTimeslotSelection
			//
			this.m_lblTimeslotSelection.Location = new System.Drawing.Point(12, 16);
			this.m_lblTimeslotSelection.Name = "m_lblTimeslotSelection";
			this.m_lblTimeslotSelection.Size = new System.Drawing.Size(144, 16);
			this.m_lblTimeslotSelection.TabIndex = 0;
			this.m_lblTimeslotSelection.Text = "Timeslot";
			// 
			// m_lblSsBits
			//
			this.m_lblSsBits.Location = new System.Drawing.Point(380, 20);
			this.m_lblSsBits.Name = "m_lblSsBits";
			this.m_lblSsBits.Size = new System.Drawing.Size(84, 16);
			this.m_lblSsBits.TabIndex = 2;
			this.m_lblSsBits.Text = "SS Bits (H1)";
			// 
			// m_gbAps
			// 
			this.m_gbAps.Controls.Add(m_sepK1);
			this.m_gbAps.Controls.Add(this.m_lblSwitchingMode);
			this.m_gbAps.Controls.Add(this.m_lblRequest);
			this.m_gbAps.Controls.Add(this.m_lblChannel);
			this.m_gbAps.Controls.Add(this.m_lblOperationMode);
			this.m_gbAps.Controls.Add(this.m_lblArchitecture);
			this.m_gbAps.Controls.Add(this.m_lblProtectedChannel);
			this.m_gbAps.Controls.Add(this.m_sepK2);
			this.m_gbAps.Controls.Add(this.m_cbSwitchingMode);
			this.m_gbAps.Location = new System.Drawing.Point(380, 64);
			this.m_gbAps.Name = "m_gbAps";
			this.m_gbAps.Size = new System.Drawing.Size(392, 184);
			this.m_gbAps.TabIndex = 4;
			this.m_gbAps.TabStop = false;
			this.m_gbAps.Text = "APS";
			// 
			// m_sepK1
			// 
			this.m_sepK1.Location = new System.Drawing.Point(12, 60);	
			this.m_sepK1.Name = "m_sepK1";
			this.m_sepK1.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepK1.Size = new System.Drawing.Size(372, 16);
			this.m_sepK1.TabIndex = 2;
			this.m_sepK1.Text = "K1";
			// 
			// m_lblSwitchingMode
			//
			this.m_lblSwitchingMode.Location = new System.Drawing.Point(12, 16);
			this.m_lblSwitchingMode.Name = "m_lblSwitchingMode";
			this.m_lblSwitchingMode.Size = new System.Drawing.Size(116, 16);
			this.m_lblSwitchingMode.TabIndex = 0;
			this.m_lblSwitchingMode.Text = "Switching Mode";
			// 
			// m_lblRequest
			//
			this.m_lblRequest.Location = new System.Drawing.Point(16, 76);
			this.m_lblRequest.Name = "m_lblRequest";
			this.m_lblRequest.Size = new System.Drawing.Size(112, 16);
			this.m_lblRequest.TabIndex = 3;
			this.m_lblRequest.Text = "Request";
			// 
			// m_lblChannel
			//
			this.m_lblChannel.Location = new System.Drawing.Point(264, 76);
			this.m_lblChannel.Name = "m_lblChannel";
			this.m_lblChannel.Size = new System.Drawing.Size(112, 16);
			this.m_lblChannel.TabIndex = 4;
			this.m_lblChannel.Text = "Channel";
			// 
			// m_lblOperationMode
			//
			this.m_lblOperationMode.Location = new System.Drawing.Point(236, 136);
			this.m_lblOperationMode.Name = "m_lblOperationMode";
			this.m_lblOperationMode.Size = new System.Drawing.Size(112, 16);
			this.m_lblOperationMode.TabIndex = 8;
			this.m_lblOperationMode.Text = "Operation Mode";
			// 
			// m_lblArchitecture
			//
			this.m_lblArchitecture.Location = new System.Drawing.Point(140, 136);
			this.m_lblArchitecture.Name = "m_lblArchitecture";
			this.m_lblArchitecture.Size = new System.Drawing.Size(84, 16);
			this.m_lblArchitecture.TabIndex = 7;
			this.m_lblArchitecture.Text = "Architecture";
			// 
			// m_lblProtectedChannel
			//
			this.m_lblProtectedChannel.Location = new System.Drawing.Point(16, 136);
			this.m_lblProtectedChannel.Name = "m_lblProtectedChannel";
			this.m_lblProtectedChannel.Size = new System.Drawing.Size(112, 16);
			this.m_lblProtectedChannel.TabIndex = 6;
			this.m_lblProtectedChannel.Text = "Protected Channel";
			// 
			// m_sepK2
			// 
			this.m_sepK2.Location = new System.Drawing.Point(12, 120);		
			this.m_sepK2.Name = "m_sepK2";
			this.m_sepK2.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;		
			this.m_sepK2.Size = new System.Drawing.Size(372, 16);
			this.m_sepK2.TabIndex = 5;
			this.m_sepK2.Text = "K2";
			// 
			// m_cbSwitchingMode
			//
			this.m_cbSwitchingMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbSwitchingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSwitchingMode.IntegralHeight = false;
			this.m_cbSwitchingMode.ListItemHeight = 28;
			this.m_cbSwitchingMode.Location = new System.Drawing.Point(12, 32);
			this.m_cbSwitchingMode.Name = "m_cbSwitchingMode";
			this.m_cbSwitchingMode.SelectedIndexNoEvent = -1;
            this.m_cbSwitchingMode.SettingElement = null;
			this.m_cbSwitchingMode.Size = new System.Drawing.Size(244, 22);
			this.m_cbSwitchingMode.TabIndex = 1;
			this.m_cbSwitchingMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// m_lblSyncMessaging
			// 
			this.m_lblSyncMessaging.Location = new System.Drawing.Point(480, 20);
			this.m_lblSyncMessaging.Name = "m_lblSyncMessaging";
			this.m_lblSyncMessaging.Size = new System.Drawing.Size(268, 16);
			this.m_lblSyncMessaging.TabIndex = 3;
			this.m_lblSyncMessaging.Text = "Synchronization Status Message (S1)";

			// 
			// PageLineMultiplexOhBase
			// 
			this.Controls.Add(this.m_lblSyncMessaging);
			this.Controls.Add(this.m_gbAps);
			this.Controls.Add(this.m_gbLineOverhead);
			this.Controls.Add(this.m_lblSsBits);
			this.Name = "PageLineMultiplexOhBase";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_lblSsBits, 0);
			this.Controls.SetChildIndex(this.m_gbLineOverhead, 0);
			this.Controls.SetChildIndex(this.m_gbAps, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_lblSyncMessaging, 0);
			this.m_gbLineOverhead.ResumeLayout(false);
			this.m_gbAps.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// This picks the conversion direction from the check box's current state. It is virtual,
		/// so a derived page can replace it, and the CheckedChanged handler calls whatever override
		/// is in effect.
		/// </summary>
		protected virtual void setMode()
		{			
			if (m_chkBinary.Checked)			
				setBinaryMode();
			else			
				setHexaMode();
		}

		/// <summary>
		/// This assumes every overhead box currently holds hexadecimal text. For example, a box
		/// showing A5 (decimal 165) is converted to the bits 10100101.
		/// </summary>
		protected void setBinaryMode()
		{
            foreach (Control ctrl in m_gbLineOverhead.Controls)
            {
                if (ctrl is SuiInputTextBox8100)
                {
                    // The text is read before MaskString is replaced, so the value converted is
                    // the one entered under the old hexadecimal mask.
                    string toConvert = ctrl.Text;
                    SuiInputTextBox8100 tb = (SuiInputTextBox8100)ctrl;
                    tb.MaskString = StringManipulations.Binary4x2;

                    tb.Convert(toConvert,
                        SuiConversion.BaseHexadecimal,
                        SuiConversion.BaseBinary,
                        StringManipulations.Binary4x2Length);
                }
            }
		}

		/// <summary>
		/// This is the reverse of setBinaryMode and assumes every box currently holds binary text.
		/// Running it while the boxes still hold hexadecimal would treat hexadecimal digits as base
		/// 2 input.
		/// </summary>
		protected void setHexaMode()
		{			
			foreach (Control ctrl in m_gbLineOverhead.Controls)
			{
                if (ctrl is SuiInputTextBox8100)
                {
                    // As in setBinaryMode, the text is captured before the mask switches back to
                    // Hexadecimal2.
                    string toConvert = ctrl.Text;
                    SuiInputTextBox8100 tb = (SuiInputTextBox8100)ctrl;
                    tb.MaskString = StringManipulations.Hexadecimal2;

                    tb.Convert(toConvert, 
                        SuiConversion.BaseBinary,
                        SuiConversion.BaseHexadecimal,
                        StringManipulations.Hexadecimal2Length);
				}
			}
		}

		/// <summary>
		/// Each overhead byte's state is fetched by member name and applied to its box and label
		/// through setControlsStates. There are eighteen pairs, the same set that the constructor
		/// tags.
		/// </summary>
		protected void setLineMultiplexCommonControlsStates(IBaseObject baseObject)
		{
			EObjectState stateOhByteB2	= baseObject.GetMemberState("OhByteB2");
			setControlsStates(stateOhByteB2, m_tbB2, m_lblB2);

			EObjectState stateOhByteD10	= baseObject.GetMemberState("OhByteD10");
			setControlsStates(stateOhByteD10,  m_tbD10, m_lblD10);

			EObjectState stateOhByteD11	= baseObject.GetMemberState("OhByteD11");
			setControlsStates(stateOhByteD11, m_tbD11, m_lblD11);

			EObjectState stateOhByteD12	= baseObject.GetMemberState("OhByteD12");
			setControlsStates(stateOhByteD12, m_tbD12, m_lblD12);

			EObjectState stateOhByteD4 = baseObject.GetMemberState("OhByteD4");
			setControlsStates(stateOhByteD4, m_tbD4, m_lblD4);

			EObjectState stateOhByteD5 = baseObject.GetMemberState("OhByteD5");
			setControlsStates(stateOhByteD5, m_tbD5, m_lblD5);

			EObjectState stateOhByteD6 = baseObject.GetMemberState("OhByteD6");
			setControlsStates(stateOhByteD6, m_tbD6, m_lblD6);

			EObjectState stateOhByteD7 = baseObject.GetMemberState("OhByteD7");
			setControlsStates(stateOhByteD7, m_tbD7, m_lblD7);

			EObjectState stateOhByteD8 = baseObject.GetMemberState("OhByteD8");
			setControlsStates(stateOhByteD8, m_tbD8, m_lblD8);

			EObjectState stateOhByteD9 = baseObject.GetMemberState("OhByteD9");
			setControlsStates(stateOhByteD9, m_tbD9, m_lblD9);

			EObjectState stateOhByteE2	= baseObject.GetMemberState("OhByteE2");
			setControlsStates(stateOhByteE2, m_tbE2, m_lblE2);

			EObjectState stateOhByteH1 = baseObject.GetMemberState("OhByteH1");
			setControlsStates(stateOhByteH1, m_tbH1, m_lblH1);

			EObjectState stateOhByteH2 = baseObject.GetMemberState("OhByteH2");
			setControlsStates(stateOhByteH2, m_tbH2, m_lblH2);

			EObjectState stateOhByteH3 = baseObject.GetMemberState("OhByteH3");
			setControlsStates(stateOhByteH3, m_tbH3, m_lblH3);

			EObjectState stateOhByteK1 = baseObject.GetMemberState("OhByteK1");
			setControlsStates(stateOhByteK1, m_tbK1, m_lblK1);

			EObjectState stateOhByteK2 = baseObject.GetMemberState("OhByteK2");
			setControlsStates(stateOhByteK2, m_tbK2, m_lblK2);

			EObjectState stateOhByteZ1S1 = baseObject.GetMemberState("OhByteZ1S1");
			setControlsStates(stateOhByteZ1S1, m_tbS1Z1, m_lblS1Z1);

			// The M0 or M1/Z2 controls are driven by the member named OhByteZ2M0M1, which lists
			// the parts in a different order from the field names.
			EObjectState stateOhByteZ2M0M1 = baseObject.GetMemberState("OhByteZ2M0M1");
			setControlsStates(stateOhByteZ2M0M1, m_tbM0OrM1Z2, m_lblM0orM1Z2);
		}

		/// <summary>
		/// A change of the check box triggers exactly one conversion pass through setMode.
		/// </summary>
		protected virtual void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
			setMode();
		}

		/// <summary>
		/// This is left empty here and is virtual, so a timeslot change has no effect unless an
		/// override supplies one.
		/// </summary>
		protected virtual void m_cbTimeslot_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}

		public override void LoadStrings()
		{
			// The page path decides between the SDH and SONET captions for the overhead group
			// title. The other captions below use a single key each.
			bool isSdh = DataPathBuilder.IsSdh(PageInfo.PagePath);
			if (isSdh)
			{
				m_gbLineOverhead.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.LineOverhead");
			}
			else
			{
				m_gbLineOverhead.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.SONET.LineOverhead");
			}

			// These APS captions use the linear-mode keys. loadApsStrings may later replace the
			// Channel, Protected Channel and Architecture labels with ring-mode text.
			m_lblSwitchingMode.Text		= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.SwitchingMode");
			m_lblChannel.Text		= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.Channel");
			m_lblArchitecture.Text	= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.Architecture");
			m_lblProtectedChannel.Text	= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.ProtectedChannel");
			m_lblOperationMode.Text	= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.OperationMode");
			m_lblSyncMessaging.Text	= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.SyncMessaging");
			m_lblRequest.Text		= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.Request");
			m_lblTimeslotSelection.Text	= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Common.Timeslot");
			m_gbAps.Text            = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Aps.Aps");
			m_lblE2.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.E2"); 
			m_lblM0orM1Z2.Text		= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.M0");
			m_lblS1Z1.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.S1");
			m_lblD12.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D12");
			m_lblD11.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D11");
			m_lblD10.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D10");
			m_lblD9.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D9");
			m_lblD8.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D8");
			m_lblD7.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D7");
			m_lblD6.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D6");
			m_lblD5.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D5");
			m_lblD4.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.D4");
			// The K1 and K2 separators in the APS group and the K1 and K2 byte labels share one
			// translation key each, so they always show the same text.
			m_sepK2.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.K2");
			m_lblK2.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.K2");
			m_sepK1.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.K1");
			m_lblK1.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.K1");
			m_lblB2.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.B2");
			m_lblH3.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.H3");
			m_lblH2.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.H2");
			m_lblH1.Text			= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Line.Overhead.H1");                                    
			// This caption comes from the protocol-wide translator instead of the SonetSdh
			// translator that every other string here uses.
			m_chkBinary.Text		= Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Binary");
			m_lblSsBits.Text		= ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.SsBits");
		}

		/// <summary>
		/// This relabels three APS fields for the given switching mode and writes a suffix into
		/// toConcatenate for the caller to use. For Ring, the Channel label shows the destination
		/// node id text and toConcatenate becomes ".Ring". Any mode other than Linear or Ring
		/// leaves both the labels and toConcatenate unchanged.
		/// </summary>
		protected void loadApsStrings(EApsSwitchingMode switchingMode, ref string toConcatenate)
		{
			// The translator is fetched once into a local so both branches use the same instance.
			Translator sonetSdhTranslator = ((Application8100)Application8100.Instance).SonetSdhTranslator;
			if (switchingMode == EApsSwitchingMode.Linear)
			{
				m_lblChannel.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.Channel");
				m_lblProtectedChannel.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.ProtectedChannel");
				m_lblArchitecture.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.Architecture");
				toConcatenate = ".Linear";
			}
			else if (switchingMode == EApsSwitchingMode.Ring)
			{
				m_lblChannel.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.DestinationNodeId");
				m_lblProtectedChannel.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.SourceNodeId");
				m_lblArchitecture.Text = sonetSdhTranslator.GetString("SonetSdh.Line.Aps.BridgeRequest");
				toConcatenate = ".Ring";
			}
		}
    }
}
