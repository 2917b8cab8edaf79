/*
 * Shows the four low-order path overhead bytes J2, V5, Z6 and Z7 as input boxes inside one group
 * box, with a Binary check box that switches every box between two-digit hexadecimal and binary
 * entry. The boxes start in hexadecimal. Each toggle converts the current text into the other base
 * and swaps the input mask. Derived pages call setLopCommonControlsStates with an object whose
 * member states enable or disable each box and its label. LoadStrings captions Z7 and Z6 as K4 and
 * N2 on SDH paths.
 */
#region Usings

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Kernos.Globalization;
#endregion

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageLowOrderPathOhBase : PageBase8100
	{
		#region Data Members
		protected SuiCheckBox8100 m_chkBinary;
		protected SuiGroupBox8100 m_gbPathOverhead;
		protected SuiLabel8100 m_lblPathSignalLabel;
		protected SuiInputTextBox8100 m_tbZ7;
		protected SuiLabel8100 m_lblZ7;
		protected SuiInputTextBox8100 m_tbZ6;
		protected SuiLabel8100 m_lblZ6;
		protected SuiInputTextBox8100 m_tbV5;
		protected SuiLabel8100 m_lblV5;
		protected SuiInputTextBox8100 m_tbJ2;
		protected SuiLabel8100 m_lblJ2;

		protected SettingElementBool m_ohByteBinarySetting;

		protected System.ComponentModel.Container components = null;
		#endregion

		#region Construction / Destruction
		public PageLowOrderPathOhBase()
		{
			// Required for Designer support
			InitializeComponent();
		}

		public PageLowOrderPathOhBase( TopFolder topFolderInstance, UInt32 PagePosIndex ) : base(topFolderInstance, PagePosIndex)
		{

			// Required for Designer support
			InitializeComponent();

			// The page starts in hexadecimal because the Binary check box is unchecked by default,
			// so every input box in the group box gets the two-digit hex mask here.
			foreach (Control ctrl in m_gbPathOverhead.Controls)
			{
				if (ctrl is SuiInputTextBox8100)
				{
					((SuiInputTextBox8100)ctrl).MaskString = StringManipulations.Hexadecimal2;
				}
			}


			// Each Tag pairs the enum value for the byte with its member name. These names are the
			// same strings that setLopCommonControlsStates queries.
			m_tbJ2.Tag = new object[2]{ELowOrderOhByte.OhByteJ2, "OhByteJ2"};
			m_tbV5.Tag = new object[2]{ELowOrderOhByte.OhByteV5, "OhByteV5"};
			m_tbZ6.Tag = new object[2]{ELowOrderOhByte.OhByteZ6N2, "OhByteZ6N2"};
			m_tbZ7.Tag = new object[2]{ELowOrderOhByte.OhByteZ7Z4, "OhByteZ7Z4"};

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows.Forms Designer generated code
		private void InitializeComponent()
		{
			this.m_gbPathOverhead = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbZ7 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblZ7 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbZ6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblZ6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbV5 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblV5 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbJ2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblJ2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_chkBinary = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
			this.m_lblPathSignalLabel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbPathOverhead.SuspendLayout();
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
			// m_gbPathOverhead
			// 
			this.m_gbPathOverhead.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.m_tbZ7,
																						this.m_lblZ7,
																						this.m_tbZ6,
																						this.m_lblZ6,
																						this.m_tbV5,
																						this.m_lblV5,
																						this.m_tbJ2,
																						this.m_lblJ2,
																						this.m_chkBinary});
			this.m_gbPathOverhead.Location = new System.Drawing.Point(4, 20);
			this.m_gbPathOverhead.Name = "m_gbPathOverhead";
			this.m_gbPathOverhead.Size = new System.Drawing.Size(116, 160);
			this.m_gbPathOverhead.TabIndex = 1;
			this.m_gbPathOverhead.TabStop = false;
			this.m_gbPathOverhead.Text = "Path Overhead";
			// 
			// m_tbZ7
			// 
			this.m_tbZ7.EditLabel = "";
			this.m_tbZ7.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.MPS12;
			this.m_tbZ7.Location = new System.Drawing.Point(48, 128);
			this.m_tbZ7.MaskFormat = "";
			this.m_tbZ7.MaskString = "";
			this.m_tbZ7.MaxCharCount = 256;
			this.m_tbZ7.MaxLength = 32000;
			this.m_tbZ7.MaxValue = null;
			this.m_tbZ7.MinCharCount = 0;
			this.m_tbZ7.MinValue = null;
			this.m_tbZ7.Name = "m_tbZ7";
			this.m_tbZ7.SettingElement = null;
			this.m_tbZ7.Size = new System.Drawing.Size(60, 21);
			this.m_tbZ7.TabIndex = 4;
			this.m_tbZ7.Text = "";
			this.m_tbZ7.ValidationMethod = null;
			// 
			// m_lblZ7
			// 
			this.m_lblZ7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblZ7.Location = new System.Drawing.Point(12, 132);
			this.m_lblZ7.Name = "m_lblZ7";
			this.m_lblZ7.Size = new System.Drawing.Size(36, 16);
			this.m_lblZ7.TabIndex = 8;
			this.m_lblZ7.Text = "Z7";
			// 
			// m_tbZ6
			// 
			this.m_tbZ6.EditLabel = "";
			this.m_tbZ6.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.MPS12;
			this.m_tbZ6.Location = new System.Drawing.Point(48, 100);
			this.m_tbZ6.MaskFormat = "";
			this.m_tbZ6.MaskString = "";
			this.m_tbZ6.MaxCharCount = 256;
			this.m_tbZ6.MaxLength = 32000;
			this.m_tbZ6.MaxValue = null;
			this.m_tbZ6.MinCharCount = 0;
			this.m_tbZ6.MinValue = null;
			this.m_tbZ6.Name = "m_tbZ6";
			this.m_tbZ6.SettingElement = null;
			this.m_tbZ6.Size = new System.Drawing.Size(60, 21);
			this.m_tbZ6.TabIndex = 3;
			this.m_tbZ6.Text = "";
			this.m_tbZ6.ValidationMethod = null;
			// 
			// m_lblZ6
			// 
			this.m_lblZ6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblZ6.Location = new System.Drawing.Point(12, 104);
			this.m_lblZ6.Name = "m_lblZ6";
			this.m_lblZ6.Size = new System.Drawing.Size(36, 16);
			this.m_lblZ6.TabIndex = 7;
			this.m_lblZ6.Text = "Z6";
			// 
			// m_tbV5
			// 
			this.m_tbV5.EditLabel = "";
			this.m_tbV5.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.MPS12;
			this.m_tbV5.Location = new System.Drawing.Point(48, 44);
			this.m_tbV5.MaskFormat = "";
			this.m_tbV5.MaskString = "";
			this.m_tbV5.MaxCharCount = 256;
			this.m_tbV5.MaxLength = 32000;
			this.m_tbV5.MaxValue = null;
			this.m_tbV5.MinCharCount = 0;
			this.m_tbV5.MinValue = null;
			this.m_tbV5.Name = "m_tbV5";
			this.m_tbV5.SettingElement = null;
			this.m_tbV5.Size = new System.Drawing.Size(60, 21);
			this.m_tbV5.TabIndex = 1;
			this.m_tbV5.Text = "";
			this.m_tbV5.ValidationMethod = null;
			// 
			// m_lblV5
			// 
			this.m_lblV5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblV5.Location = new System.Drawing.Point(12, 48);
			this.m_lblV5.Name = "m_lblV5";
			this.m_lblV5.Size = new System.Drawing.Size(36, 16);
			this.m_lblV5.TabIndex = 5;
			this.m_lblV5.Text = "V5";
			// 
			// m_tbJ2
			// 
			this.m_tbJ2.EditLabel = "";
			this.m_tbJ2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.MPS12;
			this.m_tbJ2.Location = new System.Drawing.Point(48, 72);
			this.m_tbJ2.MaskFormat = "";
			this.m_tbJ2.MaskString = "";
			this.m_tbJ2.MaxCharCount = 256;
			this.m_tbJ2.MaxLength = 32000;
			this.m_tbJ2.MaxValue = null;
			this.m_tbJ2.MinCharCount = 0;
			this.m_tbJ2.MinValue = null;
			this.m_tbJ2.Name = "m_tbJ2";
			this.m_tbJ2.SettingElement = null;
			this.m_tbJ2.Size = new System.Drawing.Size(60, 21);
			this.m_tbJ2.TabIndex = 2;
			this.m_tbJ2.Text = "";
			this.m_tbJ2.ValidationMethod = null;
			// 
			// m_lblJ2
			// 
			this.m_lblJ2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblJ2.Location = new System.Drawing.Point(12, 76);
			this.m_lblJ2.Name = "m_lblJ2";
			this.m_lblJ2.Size = new System.Drawing.Size(36, 16);
			this.m_lblJ2.TabIndex = 6;
			this.m_lblJ2.Text = "J2";
			// 
			// m_chkBinary
			// 
			this.m_chkBinary.Location = new System.Drawing.Point(12, 16);
			this.m_chkBinary.Name = "m_chkBinary";
			this.m_chkBinary.SettingElement = null;
			this.m_chkBinary.Size = new System.Drawing.Size(92, 28);
			this.m_chkBinary.TabIndex = 0;
			this.m_chkBinary.Text = "Binary";
			this.m_chkBinary.CheckedChanged += new System.EventHandler(this.m_chkBinary_CheckedChanged);
			// 
			// m_lblPathSignalLabel
			// 
			this.m_lblPathSignalLabel.Location = new System.Drawing.Point(124, 28);
			this.m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
			this.m_lblPathSignalLabel.Size = new System.Drawing.Size(100, 13);
			this.m_lblPathSignalLabel.TabIndex = 2;
			this.m_lblPathSignalLabel.Text = "Path Signal Label";
			// 
			// PageLowOrderPathOhBase
			// 
			this.Controls.Add(this.m_lblPathSignalLabel);
			this.Controls.Add(this.m_gbPathOverhead);
			this.Name = "PageLowOrderPathOhBase";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
			this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbPathOverhead.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Other methods
		/// <summary>
		/// Switches on the check box state after it has changed, so the boxes always follow the
		/// state they are currently in. It is virtual so derived pages can extend the switch.
		/// </summary>
		protected virtual void setMode()
		{
			if( m_chkBinary.Checked )
			{
				setBinaryMode();
			}
			else
			{
				setHexaMode();
			}
		}
		/// <summary>
		/// Expects each box to hold hexadecimal text. For example, A5 becomes the bits 10100101,
		/// padded to Binary4x2Length.
		/// </summary>
		protected void setBinaryMode()
		{
			String FormerText;
			foreach(Control ctrl in m_gbPathOverhead.Controls) 
			{
				if (ctrl is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 Box = (SuiInputTextBox8100) ctrl;
					// The text is read before the mask is swapped so the conversion starts from
					// the value entered under the old mask.
					FormerText = ctrl.Text;
					Box.MaskString = StringManipulations.Binary4x2;
					Box.Text = SuiConversion.ConvertBase(FormerText, SuiConversion.BaseHexadecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
				}
			}
		}
		/// <summary>
		/// This is the reverse of setBinaryMode. It expects binary text and produces a two-digit
		/// hex value padded to Hexadecimal2Length.
		/// </summary>
		protected void setHexaMode()
		{
			String FormerText;
			foreach( Control ctrl in m_gbPathOverhead.Controls )
			{
				if( ctrl is SuiInputTextBox8100 )
				{
					SuiInputTextBox8100 tb = (SuiInputTextBox8100) ctrl;
					FormerText = tb.Text;
					tb.MaskString = StringManipulations.Hexadecimal2;
					tb.Text = SuiConversion.ConvertBase(FormerText, SuiConversion.BaseBinary, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal2Length);
				}
			}
		}

		/// <summary>
		/// Applies one member state to each box and label pair. The Z6 and Z7 boxes use the
		/// combined names OhByteZ6N2 and OhByteZ7Z4 because they stay the same controls whether
		/// they are captioned Z6/Z7 or N2/K4.
		/// </summary>
		protected void setLopCommonControlsStates(IBaseObject baseObject)
		{
			EObjectState stateControl = baseObject.GetMemberState("OhByteJ2");
			setControlsStates(stateControl, m_tbJ2, m_lblJ2);
			stateControl = baseObject.GetMemberState("OhByteV5");
			setControlsStates(stateControl, m_tbV5, m_lblV5);
			stateControl = baseObject.GetMemberState("OhByteZ6N2");
			setControlsStates(stateControl, m_tbZ6, m_lblZ6);
			stateControl = baseObject.GetMemberState("OhByteZ7Z4");
			setControlsStates(stateControl, m_tbZ7, m_lblZ7);
		}
		#endregion

		#region Events
		/// <summary>
		/// This handler is attached in InitializeComponent, so each change to the check box
		/// converts every box once.
		/// </summary>
		protected virtual void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
			this.setMode();
		}
		#endregion
		#region Language
		public override void LoadStrings()
		{

			this.m_gbPathOverhead.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.PathOverhead");

			this.m_lblV5.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.V5");
			this.m_lblJ2.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.J2");
			this.m_chkBinary.Text = SuiBase.Instance.ProtocolTranslator.GetString( "Protocol.Presentation.Binary" );
			this.m_lblPathSignalLabel.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.PathSignalLabel");

			// Only the captions change between SDH and SONET paths. The controls and their tagged
			// member names stay the same.
			if( DataPathBuilder.IsSdh( PageInfo.PagePath ) )
			{
				this.m_lblZ7.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.K4");
				this.m_lblZ6.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.N2");
			}
			else
			{	
				this.m_lblZ7.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.Z7");
				this.m_lblZ6.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.Z6");
			}

		}
		#endregion
	}
}
