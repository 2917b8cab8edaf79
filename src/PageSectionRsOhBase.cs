/*
 * Builds a Windows Forms page that shows the regenerator section overhead bytes (A1, A2, B1,
 * D1–D3, E1, F1 and J0/Z0) as masked input boxes inside one group box. Construction gives every
 * box a two-hex-digit mask and a tag pairing an ERegeneratorSectionOhByte value with the member
 * name of that byte. setSectionCommonControlsStates looks up those same member names on a base
 * object to drive each box and its label. The Binary checkbox switches every input box between
 * hexadecimal and binary, converting its current text. LoadStrings and the SelectedTimeslot setter
 * localize the labels, and the timeslot combo handler is an empty virtual hook.
 */
using System;
using System.Text;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.Services.Persistency;
using Persist = Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Kernos.UI.Controls.Win;
using Microsoft.Win32;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageSectionRsOhBase : PageBase8100
	{
		#region Constructors

		/// <summary>
		/// Builds the controls only; unlike the other constructor it sets no masks and no tags.
		/// </summary>
		public PageSectionRsOhBase()
		{
			InitializeComponent();
		}

		public PageSectionRsOhBase(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
			
			//Set Mask to all text boxes.
			foreach (System.Windows.Forms.Control ctrl in m_gbSectionOverhead.Controls)
			{
				// Only direct children of the group box that are XMaskTextbox instances get the
				// "[hh]" mask; labels, the checkbox and the combo are skipped.
				if (ctrl is XMaskTextbox)
				{
					(ctrl as XMaskTextbox).MaskString = "[hh]";
				}
			}

			//Set controls tags with OhBytes
			m_tbA1.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhA1, "OhByteA1" };
			m_tbA2.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhA2, "OhByteA2" };
			m_tbB1.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhB1, "OhByteB1" };
			m_tbD1.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhD1, "OhByteD1" };
			m_tbD2.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhD2, "OhByteD2" };
			m_tbD3.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhD3, "OhByteD3" };
			m_tbE1.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhE1, "OhByteE1" };
			m_tbF1.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhF1, "OhByteF1" };
			// One box serves both J0 and Z0, so it carries the combined J0Z0 enum value and member
			// name.
			m_tbJ0.Tag = new object[] { ERegeneratorSectionOhByte.EReg_SectionOhJ0Z0, "OhByteJ0Z0" };
		}
		#endregion

		#region Fields

		/// <summary>
		/// Starts at 0, so setting SelectedTimeslot to 0 before any other value changes nothing and
		/// leaves the label text as it was.
		/// </summary>
		private int m_selectedTimeslot = 0;

		protected System.ComponentModel.Container components = null;

		//Controls

		protected SuiCheckBox8100 m_chkBinary;
		protected SuiGroupBox8100 m_gbSectionOverhead;
		protected SuiInputTextBox8100 m_tbD3;
		protected SuiLabel8100 m_lblD3;
		protected SuiInputTextBox8100 m_tbD2;
		protected SuiLabel8100 m_lblD2;
		protected SuiInputTextBox8100 m_tbD1;
		protected SuiLabel8100 m_lblD1;
		protected SuiInputTextBox8100 m_tbF1;
		protected SuiLabel8100 m_lblF1;
		protected SuiInputTextBox8100 m_tbE1;
		protected SuiLabel8100 m_lblE1;
		protected SuiInputTextBox8100 m_tbB1;
		protected SuiLabel8100 m_lblB1;
		protected SuiInputTextBox8100 m_tbJ0;
		protected SuiLabel8100 m_lblJ0Z0;
		protected SuiInputTextBox8100 m_tbA2;
		protected SuiLabel8100 m_lblA2;
		protected SuiInputTextBox8100 m_tbA1;
		protected SuiLabel8100 m_lblA1;
		protected SuiLabel8100 m_lblTimeslotSelection;
		protected SuiComboBox8100 m_cbTimeslot;

		// Used to store the changing selected timeslot
		protected int SelectedTimeslot
		{
			set
			{
				// The setter is write-only and acts only on a real change. For example, 1 shows
				// the J0 text and 2 shows the Z0 text; setting 2 again does nothing.
				if (m_selectedTimeslot != value)
				{
					m_selectedTimeslot = value;

					if (m_selectedTimeslot == 1)
					{
						m_lblJ0Z0.Text = (Ralsanex.Protocol.Design.Sui.SuiBase.Instance as Application8100)
							.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.J0");
					}
					else
					{
						m_lblJ0Z0.Text = (Ralsanex.Protocol.Design.Sui.SuiBase.Instance as Application8100)
							.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.Z0");
					}
				}
			}
		}

		//SettingElements

		protected SettingElementBool m_ohByteBinarySetting;
		protected SettingElementInt64 m_selectedTimeslotSetting;

		#endregion

		#region Cleanup
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbSectionOverhead = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbD3 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblD3 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbD2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblD2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbD1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblD1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbF1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblF1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbE1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblE1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbB1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblB1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbJ0 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblJ0Z0 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbA2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblA2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbA1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblA1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblTimeslotSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_chkBinary = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
			this.m_cbTimeslot = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_gbSectionOverhead.SuspendLayout();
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
			// m_gbSectionOverhead
			// 
			this.m_gbSectionOverhead.Controls.Add(this.m_tbD3);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblD3);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbD2);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblD2);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbD1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblD1);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbF1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblF1);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbE1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblE1);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbB1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblB1);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbJ0);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblJ0Z0);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbA2);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblA2);
			this.m_gbSectionOverhead.Controls.Add(this.m_tbA1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblA1);
			this.m_gbSectionOverhead.Controls.Add(this.m_lblTimeslotSelection);
			this.m_gbSectionOverhead.Controls.Add(this.m_chkBinary);
			this.m_gbSectionOverhead.Controls.Add(this.m_cbTimeslot);
			this.m_gbSectionOverhead.Location = new System.Drawing.Point(8, 20);
			this.m_gbSectionOverhead.Name = "m_gbSectionOverhead";
			this.m_gbSectionOverhead.Size = new System.Drawing.Size(372, 152);
			this.m_gbSectionOverhead.TabIndex = 1;
			this.m_gbSectionOverhead.TabStop = false;
			this.m_gbSectionOverhead.Text = "Section Overhead";
			// 
			// m_tbD3
			// 
			this.m_tbD3.EditLabel = "";
			this.m_tbD3.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbD3.Location = new System.Drawing.Point(304, 120);
			this.m_tbD3.MaskFormat = "";
			this.m_tbD3.MaskString = "";
			this.m_tbD3.MaxCharCount = 256;
			this.m_tbD3.MaxLength = 32000;
			this.m_tbD3.MaxValue = null;
			this.m_tbD3.MinCharCount = 0;
			this.m_tbD3.MinValue = null;
			this.m_tbD3.Name = "m_tbD3";
			this.m_tbD3.SettingElement = null;
			this.m_tbD3.Size = new System.Drawing.Size(60, 21);
			this.m_tbD3.TabIndex = 20;
			this.m_tbD3.Text = "";
			this.m_tbD3.ValidationMethod = null;
			// 
			// m_lblD3
			// 
			this.m_lblD3.Location = new System.Drawing.Point(264, 124);
			this.m_lblD3.Name = "m_lblD3";
			this.m_lblD3.Size = new System.Drawing.Size(40, 16);
			this.m_lblD3.TabIndex = 19;
			this.m_lblD3.Text = "D3";
			// 
			// m_tbD2
			// 
			this.m_tbD2.EditLabel = "";
			this.m_tbD2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbD2.Location = new System.Drawing.Point(176, 120);
			this.m_tbD2.MaskFormat = "";
			this.m_tbD2.MaskString = "";
			this.m_tbD2.MaxCharCount = 256;
			this.m_tbD2.MaxLength = 32000;
			this.m_tbD2.MaxValue = null;
			this.m_tbD2.MinCharCount = 0;
			this.m_tbD2.MinValue = null;
			this.m_tbD2.Name = "m_tbD2";
			this.m_tbD2.SettingElement = null;
			this.m_tbD2.Size = new System.Drawing.Size(60, 21);
			this.m_tbD2.TabIndex = 18;
			this.m_tbD2.Text = "";
			this.m_tbD2.ValidationMethod = null;
			// 
			// m_lblD2
			// 
			this.m_lblD2.Location = new System.Drawing.Point(136, 124);
			this.m_lblD2.Name = "m_lblD2";
			this.m_lblD2.Size = new System.Drawing.Size(40, 16);
			this.m_lblD2.TabIndex = 17;
			this.m_lblD2.Text = "D2";
			// 
			// m_tbD1
			// 
			this.m_tbD1.EditLabel = "";
			this.m_tbD1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbD1.Location = new System.Drawing.Point(52, 120);
			this.m_tbD1.MaskFormat = "";
			this.m_tbD1.MaskString = "";
			this.m_tbD1.MaxCharCount = 256;
			this.m_tbD1.MaxLength = 32000;
			this.m_tbD1.MaxValue = null;
			this.m_tbD1.MinCharCount = 0;
			this.m_tbD1.MinValue = null;
			this.m_tbD1.Name = "m_tbD1";
			this.m_tbD1.SettingElement = null;
			this.m_tbD1.Size = new System.Drawing.Size(60, 21);
			this.m_tbD1.TabIndex = 16;
			this.m_tbD1.Text = "";
			this.m_tbD1.ValidationMethod = null;
			// 
			// m_lblD1
			// 
			this.m_lblD1.Location = new System.Drawing.Point(16, 124);
			this.m_lblD1.Name = "m_lblD1";
			this.m_lblD1.Size = new System.Drawing.Size(40, 16);
			this.m_lblD1.TabIndex = 15;
			this.m_lblD1.Text = "D1";
			// 
			// m_tbF1
			// 
			this.m_tbF1.EditLabel = "";
			this.m_tbF1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbF1.Location = new System.Drawing.Point(304, 92);
			this.m_tbF1.MaskFormat = "";
			this.m_tbF1.MaskString = "";
			this.m_tbF1.MaxCharCount = 256;
			this.m_tbF1.MaxLength = 32000;
			this.m_tbF1.MaxValue = null;
			this.m_tbF1.MinCharCount = 0;
			this.m_tbF1.MinValue = null;
			this.m_tbF1.Name = "m_tbF1";
			this.m_tbF1.SettingElement = null;
			this.m_tbF1.Size = new System.Drawing.Size(60, 21);
			this.m_tbF1.TabIndex = 14;
			this.m_tbF1.Text = "";
			this.m_tbF1.ValidationMethod = null;
			// 
			// m_lblF1
			// 
			this.m_lblF1.Location = new System.Drawing.Point(264, 96);
			this.m_lblF1.Name = "m_lblF1";
			this.m_lblF1.Size = new System.Drawing.Size(40, 16);
			this.m_lblF1.TabIndex = 13;
			this.m_lblF1.Text = "F1";
			// 
			// m_tbE1
			// 
			this.m_tbE1.EditLabel = "";
			this.m_tbE1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbE1.Location = new System.Drawing.Point(176, 92);
			this.m_tbE1.MaskFormat = "";
			this.m_tbE1.MaskString = "";
			this.m_tbE1.MaxCharCount = 256;
			this.m_tbE1.MaxLength = 32000;
			this.m_tbE1.MaxValue = null;
			this.m_tbE1.MinCharCount = 0;
			this.m_tbE1.MinValue = null;
			this.m_tbE1.Name = "m_tbE1";
			this.m_tbE1.SettingElement = null;
			this.m_tbE1.Size = new System.Drawing.Size(60, 21);
			this.m_tbE1.TabIndex = 12;
			this.m_tbE1.Text = "";
			this.m_tbE1.ValidationMethod = null;
			// 
			// m_lblE1
			// 
			this.m_lblE1.Location = new System.Drawing.Point(136, 96);
			this.m_lblE1.Name = "m_lblE1";
			this.m_lblE1.Size = new System.Drawing.Size(40, 16);
			this.m_lblE1.TabIndex = 11;
			this.m_lblE1.Text = "E1";
			// 
			// m_tbB1
			// 
			this.m_tbB1.EditLabel = "";
			this.m_tbB1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbB1.Location = new System.Drawing.Point(52, 92);
			this.m_tbB1.MaskFormat = "";
			this.m_tbB1.MaskString = "";
			this.m_tbB1.MaxCharCount = 256;
			this.m_tbB1.MaxLength = 32000;
			this.m_tbB1.MaxValue = null;
			this.m_tbB1.MinCharCount = 0;
			this.m_tbB1.MinValue = null;
			this.m_tbB1.Name = "m_tbB1";
			this.m_tbB1.SettingElement = null;
			this.m_tbB1.Size = new System.Drawing.Size(60, 21);
			this.m_tbB1.TabIndex = 10;
			this.m_tbB1.Text = "";
			this.m_tbB1.ValidationMethod = null;
			// 
			// m_lblB1
			// 
			this.m_lblB1.Location = new System.Drawing.Point(16, 96);
			this.m_lblB1.Name = "m_lblB1";
			this.m_lblB1.Size = new System.Drawing.Size(40, 16);
			this.m_lblB1.TabIndex = 9;
			this.m_lblB1.Text = "B1";
			// 
			// m_tbJ0
			// 
			this.m_tbJ0.EditLabel = "";
			this.m_tbJ0.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbJ0.Location = new System.Drawing.Point(304, 64);
			this.m_tbJ0.MaskFormat = "";
			this.m_tbJ0.MaskString = "";
			this.m_tbJ0.MaxCharCount = 256;
			this.m_tbJ0.MaxLength = 32000;
			this.m_tbJ0.MaxValue = null;
			this.m_tbJ0.MinCharCount = 0;
			this.m_tbJ0.MinValue = null;
			this.m_tbJ0.Name = "m_tbJ0";
			this.m_tbJ0.SettingElement = null;
			this.m_tbJ0.Size = new System.Drawing.Size(60, 21);
			this.m_tbJ0.TabIndex = 8;
			this.m_tbJ0.Text = "";
			this.m_tbJ0.ValidationMethod = null;
			// 
			// m_lblJ0Z0
			// 
			this.m_lblJ0Z0.Location = new System.Drawing.Point(264, 68);
			this.m_lblJ0Z0.Name = "m_lblJ0Z0";
			this.m_lblJ0Z0.Size = new System.Drawing.Size(40, 16);
			this.m_lblJ0Z0.TabIndex = 7;
			this.m_lblJ0Z0.Text = "J0/Z0";
			// 
			// m_tbA2
			// 
			this.m_tbA2.EditLabel = "";
			this.m_tbA2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbA2.Location = new System.Drawing.Point(176, 64);
			this.m_tbA2.MaskFormat = "";
			this.m_tbA2.MaskString = "";
			this.m_tbA2.MaxCharCount = 256;
			this.m_tbA2.MaxLength = 32000;
			this.m_tbA2.MaxValue = null;
			this.m_tbA2.MinCharCount = 0;
			this.m_tbA2.MinValue = null;
			this.m_tbA2.Name = "m_tbA2";
			this.m_tbA2.SettingElement = null;
			this.m_tbA2.Size = new System.Drawing.Size(60, 21);
			this.m_tbA2.TabIndex = 6;
			this.m_tbA2.Text = "";
			this.m_tbA2.ValidationMethod = null;
			// 
			// m_lblA2
			// 
			this.m_lblA2.Location = new System.Drawing.Point(136, 68);
			this.m_lblA2.Name = "m_lblA2";
			this.m_lblA2.Size = new System.Drawing.Size(40, 16);
			this.m_lblA2.TabIndex = 5;
			this.m_lblA2.Text = "A2";
			// 
			// m_tbA1
			// 
			this.m_tbA1.EditLabel = "";
			this.m_tbA1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.None;
			this.m_tbA1.Location = new System.Drawing.Point(52, 64);
			this.m_tbA1.MaskFormat = "";
			this.m_tbA1.MaskString = "";
			this.m_tbA1.MaxCharCount = 256;
			this.m_tbA1.MaxLength = 32000;
			this.m_tbA1.MaxValue = null;
			this.m_tbA1.MinCharCount = 0;
			this.m_tbA1.MinValue = null;
			this.m_tbA1.Name = "m_tbA1";
			this.m_tbA1.SettingElement = null;
			this.m_tbA1.Size = new System.Drawing.Size(60, 21);
			this.m_tbA1.TabIndex = 4;
			this.m_tbA1.Text = "";
			this.m_tbA1.ValidationMethod = null;
			// 
			// m_lblA1
			// 
			this.m_lblA1.Location = new System.Drawing.Point(16, 68);
			this.m_lblA1.Name = "m_lblA1";
			this.m_lblA1.Size = new System.Drawing.Size(40, 16);
			this.m_lblA1.TabIndex = 3;
			this.m_lblA1.Text = "A1";
			// 
			// m_lblTimeslotSelection
			// 
			this.m_lblTimeslotSelection.Location = new System.Drawing.Point(12, 16);
			this.m_lblTimeslotSelection.Name = "m_lblTimeslotSelection";
			this.m_lblTimeslotSelection.Size = new System.Drawing.Size(144, 16);
			this.m_lblTimeslotSelection.TabIndex = 0;
			this.m_lblTimeslotSelection.Text = "Timeslot";
			// 
			// m_chkBinary
			// 
			this.m_chkBinary.Location = new System.Drawing.Point(176, 28);
			this.m_chkBinary.Name = "m_chkBinary";
			this.m_chkBinary.SettingElement = null;
			this.m_chkBinary.Size = new System.Drawing.Size(96, 28);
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
			// PageSectionRsOhBase
			// 
			this.Controls.Add(this.m_gbSectionOverhead);
			this.Name = "PageSectionRsOhBase";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbSectionOverhead, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbSectionOverhead.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation

		/// <summary>
		/// The first loop runs in both modes and sets the edit label and dialog title on every
		/// input box. The second pass then converts the box contents.
		/// </summary>
		protected virtual void m_chkBinary_CheckedChanged(object sender, EventArgs e)
		{
			foreach (System.Windows.Forms.Control ctrl in m_gbSectionOverhead.Controls)
			{
				if (ctrl is SuiInputTextBox8100)
				{
					((SuiInputTextBox8100)ctrl).EditLabel =
						(Ralsanex.Protocol.Design.Sui.SuiBase.Instance as Application8100)
						.SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");

					((SuiInputTextBox8100)ctrl).InputDialogTitle = 
						(Ralsanex.Protocol.Design.Sui.SuiBase.Instance as Application8100)
						.SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");
				}
			}

			// Checked switches the boxes from hexadecimal to binary with the Binary4x2 mask;
			// unchecked converts back with the Hexadecimal2 mask. Each branch assumes the text is
			// currently in the other base.
			if (m_chkBinary.Checked)
			{
				foreach (System.Windows.Forms.Control ctrl in m_gbSectionOverhead.Controls)
				{
					if (ctrl is SuiInputTextBox8100)
					{
						// The text is read before the mask is replaced so that Convert starts from
						// the value the box showed in the previous base.
						string strRecentData = ctrl.Text;
						(ctrl as XMaskTextbox).MaskString =
							Ralsanex.Protocol.Services.Presentation.StringManipulations.Binary4x2;

						(ctrl as SuiInputTextBox8100).Convert(strRecentData,
							Ralsanex.Protocol.Services.Presentation.SuiConversion.BaseHexadecimal,
							Ralsanex.Protocol.Services.Presentation.SuiConversion.BaseBinary,
							Ralsanex.Protocol.Services.Presentation.StringManipulations.Binary4x2Length);
						
					}
				}
			}
			else
			{
				foreach (System.Windows.Forms.Control ctrl in m_gbSectionOverhead.Controls)
				{
					if (ctrl is SuiInputTextBox8100)
					{
						string strRecentData = ctrl.Text;
						(ctrl as XMaskTextbox).MaskString =
							Ralsanex.Protocol.Services.Presentation.StringManipulations.Hexadecimal2;
						(ctrl as SuiInputTextBox8100).Convert(strRecentData,
							Ralsanex.Protocol.Services.Presentation.SuiConversion.BaseBinary,
							Ralsanex.Protocol.Services.Presentation.SuiConversion.BaseHexadecimal,
							Ralsanex.Protocol.Services.Presentation.StringManipulations.Hexadecimal2Length);
					}
				}
			}
		}

		/// <summary>
		/// For each of the nine overhead bytes, this looks up the member state by the same name
		/// stored in the box's tag and passes it with the box and its label to setControlsStates.
		/// The base object must not be null.
		/// </summary>
		protected void setSectionCommonControlsStates(IBaseObject baseObject)
		{
			// A1
			setControlsStates(baseObject.GetMemberState("OhByteA1"),
				m_tbA1, m_lblA1);

			// A2
			setControlsStates(baseObject.GetMemberState("OhByteA2"),
				m_tbA2, m_lblA2);

			// B1
			setControlsStates(baseObject.GetMemberState("OhByteB1"),
				m_tbB1, m_lblB1);

			// D1
			setControlsStates(baseObject.GetMemberState("OhByteD1"),
				m_tbD1, m_lblD1);

			// D2
			setControlsStates(baseObject.GetMemberState("OhByteD2"),
				m_tbD2, m_lblD2);

			// D3
			setControlsStates(baseObject.GetMemberState("OhByteD3"),
				m_tbD3, m_lblD3);

			// E1
			setControlsStates(baseObject.GetMemberState("OhByteE1"),
				m_tbE1, m_lblE1);

			// F1
			setControlsStates(baseObject.GetMemberState("OhByteF1"),
				m_tbF1, m_lblF1);

			// J0/Z0
			setControlsStates(baseObject.GetMemberState("OhByteJ0Z0"),
				m_tbJ0, m_lblJ0Z0);
		}

		/// <summary>
		/// Applies translated texts to the group box and all labels. The group title depends on
		/// whether the page path is SDH or SONET.
		/// </summary>
		public override void LoadStrings()
		{
			// Check if SDH path
			bool boolisSDH =
				DataPathBuilder.IsSdh(PageInfo.PagePath);

			// Non-SDH paths use the SONET-specific title key; SDH paths use the generic one.
			if (!boolisSDH)
			{
				m_gbSectionOverhead.Text = (Application8100.Instance as Application8100)
					.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.SONET.SectionOverhead");
			}
			else
			{
				m_gbSectionOverhead.Text = (Application8100.Instance as Application8100)
					.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.SectionOverhead");
			}
			m_lblD3.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.D3");
			m_lblD2.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.D2");
			m_lblD1.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.D1");
			m_lblF1.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.F1");
			m_lblE1.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.E1");
			m_lblB1.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.B1");
			// This always sets the J0 text and does not touch m_selectedTimeslot. A later
			// SelectedTimeslot set to the value already stored will therefore not switch the label
			// to Z0.
			m_lblJ0Z0.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.J0");
			m_lblA2.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.A2");
			m_lblA1.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Section.Overhead.A1");
			m_lblTimeslotSelection.Text = (Application8100.Instance as Application8100)
				.SonetSdhTranslator.GetString("SonetSdh.Common.Timeslot");
		}

		/// <summary>
		/// Empty in this class. The combo's SelectionChangeCommitted event is wired here, so a
		/// derived page must override this for a timeslot choice to have any effect.
		/// </summary>
		protected virtual void m_cbTimeslot_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}
		#endregion
	}
}
