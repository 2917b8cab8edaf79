/*
 * Builds a page with a "Path Overhead" group box of nine input boxes, each with a label, plus a
 * Binary check box and a path signal label caption. The constructor gives every input box in the
 * group a hexadecimal mask and tags each with an object array pairing an EPathOhByte value with a
 * member name string. Toggling the check box runs setMode, which converts every box's text between
 * hexadecimal and binary and swaps its mask to match. setInjectionCommonControlsStates looks up
 * each byte's state on a base object, using the same name strings as the tags. LoadStrings sets
 * the fixed captions, while LoadContextualStrings sets the Z3, Z4 and Z5 captions depending on SDH
 * or not.
 */
using System;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Base class PageHighOrderPathOhBase
	/// </summary>
	public class PageHighOrderPathOhBase : PageBase8100
	{

    #region Members

    protected SuiGroupBox8100 m_gbPathOverhead;
    protected SuiLabel8100 m_lblJ1;
    protected SuiLabel8100 m_lblG1;
    protected SuiInputTextBox8100 m_tbC2;
    protected SuiLabel8100 m_lblC2;
    protected SuiInputTextBox8100 m_tbB3;
    protected SuiLabel8100 m_lblB3;
    protected SuiInputTextBox8100 m_tbJ1;
    protected SuiInputTextBox8100 m_tbF2;
    protected SuiLabel8100 m_lblF2;
    protected SuiInputTextBox8100 m_tbG1;
    protected SuiInputTextBox8100 m_tbZ5;
    protected SuiLabel8100 m_lblZ5;
    protected SuiInputTextBox8100 m_tbZ4;
    protected SuiLabel8100 m_lblZ4;
    protected SuiInputTextBox8100 m_tbZ3;
    protected SuiLabel8100 m_lblZ3;
    protected SuiInputTextBox8100 m_tbH4;
    protected SuiLabel8100 m_lblH4;
    protected SuiLabel8100 m_lblPathSignalLabel;
    protected SuiCheckBox8100 m_chkBinary;
    protected SettingElementBool m_ohByteBinarySetting;
    /// <summary>
    /// Disposed in Dispose only when non-null.
    /// </summary>
    protected System.ComponentModel.Container components = null;

    #endregion

    #region Constructors

		/// <summary>
		/// Parameterless constructor that only builds the controls; no masks or tags are set here.
		/// </summary>
		public PageHighOrderPathOhBase()
		{
			// This call is required by the Windows.Forms Designer
			InitializeComponent();
		}

    public PageHighOrderPathOhBase(TopFolder topFolderInstance, uint PagePosIndex) :
      base(topFolderInstance, PagePosIndex)
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      // Must run after InitializeComponent so the group's controls exist; the type test skips the
      // labels and the Binary check box.
      foreach (Control ctl in m_gbPathOverhead.Controls)
      {
        if (ctl is SuiInputTextBox8100)
        {
          ((SuiInputTextBox8100)ctl).MaskString = StringManipulations.Hexadecimal2;
        }
      }

      // Each tag pairs the enum value with the member name string that
      // setInjectionCommonControlsStates passes to GetMemberState, so the two sets of strings must
      // stay identical; Z3, Z4 and Z5 use combined names such as "OhByteZ3F3".
      m_tbB3.Tag = new object[] { EPathOhByte.ePAYHP_OhByteB3, "OhByteB3" };
      m_tbC2.Tag = new object[] { EPathOhByte.ePAYHP_OhByteC2, "OhByteC2" };
      m_tbF2.Tag = new object[] { EPathOhByte.ePAYHP_OhByteF2, "OhByteF2" };
      m_tbG1.Tag = new object[] { EPathOhByte.ePAYHP_OhByteG1, "OhByteG1" };
      m_tbH4.Tag = new object[] { EPathOhByte.ePAYHP_OhByteH4, "OhByteH4" };
      m_tbJ1.Tag = new object[] { EPathOhByte.ePAYHP_OhByteJ1, "OhByteJ1" };
      m_tbZ3.Tag = new object[] { EPathOhByte.ePAYHP_OhByteZ3, "OhByteZ3F3" };
      m_tbZ4.Tag = new object[] { EPathOhByte.ePAYHP_OhByteZ4, "OhByteZ4K3" };
      m_tbZ5.Tag = new object[] { EPathOhByte.ePAYHP_OhByteZ5, "OhByteZ5N1" };
    }

    #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer code never assigns components, so it is disposed only if something else
			// has set it.
			if( disposing &&  (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.m_gbPathOverhead = new SuiGroupBox8100();
      this.m_tbZ5 = new SuiInputTextBox8100();
      this.m_lblZ5 = new SuiLabel8100();
      this.m_tbZ4 = new SuiInputTextBox8100();
      this.m_lblZ4 = new SuiLabel8100();
      this.m_tbZ3 = new SuiInputTextBox8100();
      this.m_lblZ3 = new SuiLabel8100();
      this.m_tbH4 = new SuiInputTextBox8100();
      this.m_lblH4 = new SuiLabel8100();
      this.m_tbF2 = new SuiInputTextBox8100();
      this.m_lblF2 = new SuiLabel8100();
      this.m_tbG1 = new SuiInputTextBox8100();
      this.m_lblG1 = new SuiLabel8100();
      this.m_tbC2 = new SuiInputTextBox8100();
      this.m_lblC2 = new SuiLabel8100();
      this.m_tbB3 = new SuiInputTextBox8100();
      this.m_lblB3 = new SuiLabel8100();
      this.m_tbJ1 = new SuiInputTextBox8100();
      this.m_lblJ1 = new SuiLabel8100();
      this.m_chkBinary = new SuiCheckBox8100();
      this.m_lblPathSignalLabel = new SuiLabel8100();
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
      this.m_gbPathOverhead.Controls.Add(this.m_tbZ5);
      this.m_gbPathOverhead.Controls.Add(this.m_lblZ5);
      this.m_gbPathOverhead.Controls.Add(this.m_tbZ4);
      this.m_gbPathOverhead.Controls.Add(this.m_lblZ4);
      this.m_gbPathOverhead.Controls.Add(this.m_tbZ3);
      this.m_gbPathOverhead.Controls.Add(this.m_lblZ3);
      this.m_gbPathOverhead.Controls.Add(this.m_tbH4);
      this.m_gbPathOverhead.Controls.Add(this.m_lblH4);
      this.m_gbPathOverhead.Controls.Add(this.m_tbF2);
      this.m_gbPathOverhead.Controls.Add(this.m_lblF2);
      this.m_gbPathOverhead.Controls.Add(this.m_tbG1);
      this.m_gbPathOverhead.Controls.Add(this.m_lblG1);
      this.m_gbPathOverhead.Controls.Add(this.m_tbC2);
      this.m_gbPathOverhead.Controls.Add(this.m_lblC2);
      this.m_gbPathOverhead.Controls.Add(this.m_tbB3);
      this.m_gbPathOverhead.Controls.Add(this.m_lblB3);
      this.m_gbPathOverhead.Controls.Add(this.m_tbJ1);
      this.m_gbPathOverhead.Controls.Add(this.m_lblJ1);
      this.m_gbPathOverhead.Controls.Add(this.m_chkBinary);
      this.m_gbPathOverhead.Location = new System.Drawing.Point(4, 20);
      this.m_gbPathOverhead.Name = "m_gbPathOverhead";
      this.m_gbPathOverhead.Size = new System.Drawing.Size(280, 192);
      this.m_gbPathOverhead.TabIndex = 1;
      this.m_gbPathOverhead.TabStop = false;
      this.m_gbPathOverhead.Text = "Path Overhead";
      // 
      // m_tbZ5
      // 
      this.m_tbZ5.EditLabel = "";
      this.m_tbZ5.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbZ5.Location = new System.Drawing.Point(176, 132);
      this.m_tbZ5.MaskFormat = "";
      this.m_tbZ5.MaskString = "";
      this.m_tbZ5.MaxCharCount = 256;
      this.m_tbZ5.MaxLength = 32000;
      this.m_tbZ5.MaxValue = null;
      this.m_tbZ5.MinCharCount = 0;
      this.m_tbZ5.MinValue = null;
      this.m_tbZ5.Name = "m_tbZ5";
      this.m_tbZ5.SettingElement = null;
      this.m_tbZ5.Size = new System.Drawing.Size(60, 21);
      this.m_tbZ5.TabIndex = 9;
      this.m_tbZ5.Text = "";
      this.m_tbZ5.ValidationMethod = null;
      // 
      // m_lblZ5
      // 
      this.m_lblZ5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblZ5.Location = new System.Drawing.Point(140, 136);
      this.m_lblZ5.Name = "m_lblZ5";
      this.m_lblZ5.Size = new System.Drawing.Size(36, 16);
      this.m_lblZ5.TabIndex = 35;
      this.m_lblZ5.Text = "Z5";
      // 
      // m_tbZ4
      // 
      this.m_tbZ4.EditLabel = "";
      this.m_tbZ4.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbZ4.Location = new System.Drawing.Point(176, 104);
      this.m_tbZ4.MaskFormat = "";
      this.m_tbZ4.MaskString = "";
      this.m_tbZ4.MaxCharCount = 256;
      this.m_tbZ4.MaxLength = 32000;
      this.m_tbZ4.MaxValue = null;
      this.m_tbZ4.MinCharCount = 0;
      this.m_tbZ4.MinValue = null;
      this.m_tbZ4.Name = "m_tbZ4";
      this.m_tbZ4.SettingElement = null;
      this.m_tbZ4.Size = new System.Drawing.Size(60, 21);
      this.m_tbZ4.TabIndex = 8;
      this.m_tbZ4.Text = "";
      this.m_tbZ4.ValidationMethod = null;
      // 
      // m_lblZ4
      // 
      this.m_lblZ4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblZ4.Location = new System.Drawing.Point(140, 108);
      this.m_lblZ4.Name = "m_lblZ4";
      this.m_lblZ4.Size = new System.Drawing.Size(36, 16);
      this.m_lblZ4.TabIndex = 33;
      this.m_lblZ4.Text = "Z4";
      // 
      // m_tbZ3
      // 
      this.m_tbZ3.EditLabel = "";
      this.m_tbZ3.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbZ3.Location = new System.Drawing.Point(176, 76);
      this.m_tbZ3.MaskFormat = "";
      this.m_tbZ3.MaskString = "";
      this.m_tbZ3.MaxCharCount = 256;
      this.m_tbZ3.MaxLength = 32000;
      this.m_tbZ3.MaxValue = null;
      this.m_tbZ3.MinCharCount = 0;
      this.m_tbZ3.MinValue = null;
      this.m_tbZ3.Name = "m_tbZ3";
      this.m_tbZ3.SettingElement = null;
      this.m_tbZ3.Size = new System.Drawing.Size(60, 21);
      this.m_tbZ3.TabIndex = 7;
      this.m_tbZ3.Text = "";
      this.m_tbZ3.ValidationMethod = null;
      // 
      // m_lblZ3
      // 
      this.m_lblZ3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblZ3.Location = new System.Drawing.Point(140, 80);
      this.m_lblZ3.Name = "m_lblZ3";
      this.m_lblZ3.Size = new System.Drawing.Size(36, 16);
      this.m_lblZ3.TabIndex = 31;
      this.m_lblZ3.Text = "Z3";
      // 
      // m_tbH4
      // 
      this.m_tbH4.EditLabel = "";
      this.m_tbH4.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbH4.Location = new System.Drawing.Point(176, 48);
      this.m_tbH4.MaskFormat = "";
      this.m_tbH4.MaskString = "";
      this.m_tbH4.MaxCharCount = 256;
      this.m_tbH4.MaxLength = 32000;
      this.m_tbH4.MaxValue = null;
      this.m_tbH4.MinCharCount = 0;
      this.m_tbH4.MinValue = null;
      this.m_tbH4.Name = "m_tbH4";
      this.m_tbH4.SettingElement = null;
      this.m_tbH4.Size = new System.Drawing.Size(60, 21);
      this.m_tbH4.TabIndex = 6;
      this.m_tbH4.Text = "";
      this.m_tbH4.ValidationMethod = null;
      // 
      // m_lblH4
      // 
      this.m_lblH4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblH4.Location = new System.Drawing.Point(140, 52);
      this.m_lblH4.Name = "m_lblH4";
      this.m_lblH4.Size = new System.Drawing.Size(36, 16);
      this.m_lblH4.TabIndex = 29;
      this.m_lblH4.Text = "H4";
      // 
      // m_tbF2
      // 
      this.m_tbF2.EditLabel = "";
      this.m_tbF2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbF2.Location = new System.Drawing.Point(48, 160);
      this.m_tbF2.MaskFormat = "";
      this.m_tbF2.MaskString = "";
      this.m_tbF2.MaxCharCount = 256;
      this.m_tbF2.MaxLength = 32000;
      this.m_tbF2.MaxValue = null;
      this.m_tbF2.MinCharCount = 0;
      this.m_tbF2.MinValue = null;
      this.m_tbF2.Name = "m_tbF2";
      this.m_tbF2.SettingElement = null;
      this.m_tbF2.Size = new System.Drawing.Size(60, 21);
      this.m_tbF2.TabIndex = 5;
      this.m_tbF2.Text = "";
      this.m_tbF2.ValidationMethod = null;
      // 
      // m_lblF2
      // 
      this.m_lblF2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblF2.Location = new System.Drawing.Point(12, 164);
      this.m_lblF2.Name = "m_lblF2";
      this.m_lblF2.Size = new System.Drawing.Size(36, 16);
      this.m_lblF2.TabIndex = 27;
      this.m_lblF2.Text = "F2";
      // 
      // m_tbG1
      // 
      this.m_tbG1.EditLabel = "";
      this.m_tbG1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbG1.Location = new System.Drawing.Point(48, 132);
      this.m_tbG1.MaskFormat = "";
      this.m_tbG1.MaskString = "";
      this.m_tbG1.MaxCharCount = 256;
      this.m_tbG1.MaxLength = 32000;
      this.m_tbG1.MaxValue = null;
      this.m_tbG1.MinCharCount = 0;
      this.m_tbG1.MinValue = null;
      this.m_tbG1.Name = "m_tbG1";
      this.m_tbG1.SettingElement = null;
      this.m_tbG1.Size = new System.Drawing.Size(60, 21);
      this.m_tbG1.TabIndex = 4;
      this.m_tbG1.Text = "";
      this.m_tbG1.ValidationMethod = null;
      // 
      // m_lblG1
      // 
      this.m_lblG1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblG1.Location = new System.Drawing.Point(12, 136);
      this.m_lblG1.Name = "m_lblG1";
      this.m_lblG1.Size = new System.Drawing.Size(36, 16);
      this.m_lblG1.TabIndex = 21;
      this.m_lblG1.Text = "G1";
      // 
      // m_tbC2
      // 
      this.m_tbC2.EditLabel = "";
      this.m_tbC2.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbC2.Location = new System.Drawing.Point(48, 104);
      this.m_tbC2.MaskFormat = "";
      this.m_tbC2.MaskString = "";
      this.m_tbC2.MaxCharCount = 256;
      this.m_tbC2.MaxLength = 32000;
      this.m_tbC2.MaxValue = null;
      this.m_tbC2.MinCharCount = 0;
      this.m_tbC2.MinValue = null;
      this.m_tbC2.Name = "m_tbC2";
      this.m_tbC2.SettingElement = null;
      this.m_tbC2.Size = new System.Drawing.Size(60, 21);
      this.m_tbC2.TabIndex = 3;
      this.m_tbC2.Text = "";
      this.m_tbC2.ValidationMethod = null;
      // 
      // m_lblC2
      // 
      this.m_lblC2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblC2.Location = new System.Drawing.Point(12, 108);
      this.m_lblC2.Name = "m_lblC2";
      this.m_lblC2.Size = new System.Drawing.Size(36, 16);
      this.m_lblC2.TabIndex = 12;
      this.m_lblC2.Text = "C2";
      // 
      // m_tbB3
      // 
      this.m_tbB3.EditLabel = "";
      this.m_tbB3.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbB3.Location = new System.Drawing.Point(48, 76);
      this.m_tbB3.MaskFormat = "";
      this.m_tbB3.MaskString = "";
      this.m_tbB3.MaxCharCount = 256;
      this.m_tbB3.MaxLength = 32000;
      this.m_tbB3.MaxValue = null;
      this.m_tbB3.MinCharCount = 0;
      this.m_tbB3.MinValue = null;
      this.m_tbB3.Name = "m_tbB3";
      this.m_tbB3.SettingElement = null;
      this.m_tbB3.Size = new System.Drawing.Size(60, 21);
      this.m_tbB3.TabIndex = 2;
      this.m_tbB3.Text = "";
      this.m_tbB3.ValidationMethod = null;
      // 
      // m_lblB3
      // 
      this.m_lblB3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblB3.Location = new System.Drawing.Point(12, 80);
      this.m_lblB3.Name = "m_lblB3";
      this.m_lblB3.Size = new System.Drawing.Size(36, 16);
      this.m_lblB3.TabIndex = 6;
      this.m_lblB3.Text = "B3";
      // 
      // m_tbJ1
      // 
      this.m_tbJ1.EditLabel = "";
      this.m_tbJ1.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Full;
      this.m_tbJ1.Location = new System.Drawing.Point(48, 48);
      this.m_tbJ1.MaskFormat = "";
      this.m_tbJ1.MaskString = "";
      this.m_tbJ1.MaxCharCount = 256;
      this.m_tbJ1.MaxLength = 32000;
      this.m_tbJ1.MaxValue = null;
      this.m_tbJ1.MinCharCount = 0;
      this.m_tbJ1.MinValue = null;
      this.m_tbJ1.Name = "m_tbJ1";
      this.m_tbJ1.SettingElement = null;
      this.m_tbJ1.Size = new System.Drawing.Size(60, 21);
      this.m_tbJ1.TabIndex = 1;
      this.m_tbJ1.Text = "";
      this.m_tbJ1.ValidationMethod = null;
      // 
      // m_lblJ1
      // 
      this.m_lblJ1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_lblJ1.Location = new System.Drawing.Point(12, 52);
      this.m_lblJ1.Name = "m_lblJ1";
      this.m_lblJ1.Size = new System.Drawing.Size(36, 16);
      this.m_lblJ1.TabIndex = 0;
      this.m_lblJ1.Text = "J1";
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
      this.m_lblPathSignalLabel.Location = new System.Drawing.Point(292, 28);
      this.m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
      this.m_lblPathSignalLabel.Size = new System.Drawing.Size(212, 16);
      this.m_lblPathSignalLabel.TabIndex = 2;
      this.m_lblPathSignalLabel.Text = "Path Signal Label (C2)";
      // 
      // PageHighOrderPathOhBase
      // 
      this.Controls.Add(this.m_lblPathSignalLabel);
      this.Controls.Add(this.m_gbPathOverhead);
      this.Name = "PageHighOrderPathOhBase";
      this.Size = new System.Drawing.Size(782, 249);
      this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
      this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
      this.Controls.SetChildIndex(this.m_SepTitle, 0);
      this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
      this.m_gbPathOverhead.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #region Events executors

    /// <summary>
    /// Wired to CheckedChanged in InitializeComponent; virtual so derived pages can extend what a
    /// toggle does.
    /// </summary>
    protected virtual void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
    {
      setMode();
    }

    #endregion

    #endregion

    /// <summary>
    /// Checked selects binary display and unchecked selects hexadecimal, applied to every input box
    /// in the group at once.
    /// </summary>
    protected virtual void setMode()
    {
      if (m_chkBinary.Checked)
        setBinaryMode();
      else
        setHexaMode();
    }

    /// <summary>
    /// Assumes the boxes hold hexadecimal text, as set by the constructor or setHexaMode; each
    /// box's text is read first, then its mask is replaced and the old text is converted from base
    /// 16 to base 2 with Binary4x2Length as the length.
    /// </summary>
    protected void setBinaryMode()
    {
      string oldText;
      SuiInputTextBox8100 currentSuiInputTextBox;
      foreach (Control ctrl in m_gbPathOverhead.Controls)
      {
        if (ctrl is SuiInputTextBox8100)
        {
          oldText = ctrl.Text;
          currentSuiInputTextBox = (SuiInputTextBox8100)ctrl;
          currentSuiInputTextBox.MaskString = StringManipulations.Binary4x2;
          currentSuiInputTextBox.Convert(oldText, SuiConversion.BaseHexadecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
        }
      }
    }

    /// <summary>
    /// Mirror of setBinaryMode: the text read from each box is treated as binary and converted back
    /// to base 16 with Hexadecimal2Length as the length, after the mask is restored to
    /// Hexadecimal2.
    /// </summary>
    protected void setHexaMode()
    {
      string oldText;
      SuiInputTextBox8100 currentSuiInputTextBox;
      foreach (Control ctrl in m_gbPathOverhead.Controls)
      {
        if (ctrl is SuiInputTextBox8100)
        {
          oldText = ctrl.Text;
          currentSuiInputTextBox = (SuiInputTextBox8100)ctrl;
          currentSuiInputTextBox.MaskString = StringManipulations.Hexadecimal2;
          currentSuiInputTextBox.Convert(oldText, SuiConversion.BaseBinary, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal2Length);
        }
      }
    }

    /// <summary>
    /// Each lookup applies one member's state to its input box and label together, so a byte field
    /// and its caption always share a state.
    /// </summary>
    protected void setInjectionCommonControlsStates(IBaseObject baseObject)
    {
      EObjectState ohByteB3State = baseObject.GetMemberState("OhByteB3");
      setControlsStates(ohByteB3State, m_tbB3, m_lblB3);

      EObjectState ohByteC2State = baseObject.GetMemberState("OhByteC2");
      setControlsStates(ohByteC2State, m_tbC2, m_lblC2);

      EObjectState ohByteF2State = baseObject.GetMemberState("OhByteF2");
      setControlsStates(ohByteF2State, m_tbF2, m_lblF2);

      EObjectState ohByteG1State = baseObject.GetMemberState("OhByteG1");
      setControlsStates(ohByteG1State, m_tbG1, m_lblG1);

      EObjectState ohByteH4State = baseObject.GetMemberState("OhByteH4");
      setControlsStates(ohByteH4State, m_tbH4, m_lblH4);

      EObjectState ohByteJ1State = baseObject.GetMemberState("OhByteJ1");
      setControlsStates(ohByteJ1State, m_tbJ1, m_lblJ1);

      EObjectState ohByteZ3State = baseObject.GetMemberState("OhByteZ3F3");
      setControlsStates(ohByteZ3State, m_tbZ3, m_lblZ3);

      EObjectState ohByteZ4State = baseObject.GetMemberState("OhByteZ4K3");
      setControlsStates(ohByteZ4State, m_tbZ4, m_lblZ4);

      EObjectState ohByteZ5State = baseObject.GetMemberState("OhByteZ5N1");
      setControlsStates(ohByteZ5State, m_tbZ5, m_lblZ5);
    }

    /// <summary>
    /// Every caption except the Binary check box comes from the SonetSdh translator through a cast
    /// of SuiBase.Instance to Application8100; the Z3, Z4 and Z5 labels are left to
    /// LoadContextualStrings.
    /// </summary>
    public override void LoadStrings()
    {
      // Path Overhead
      m_gbPathOverhead.Text= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.PathOverhead");
      
      m_lblH4.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.H4");
      m_lblF2.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.F2");
      m_lblG1.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.G1");
      
      m_lblC2.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.C2");
      m_lblB3.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.B3");
      m_lblJ1.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.J1");
      //Path Signal label
      m_lblPathSignalLabel.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.PathSignalLabelC2");
      //Binary
      m_chkBinary.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Binary");
    }

    /// <summary>
    /// For example, isSdh true labels the Z5, Z4 and Z3 boxes N1, K3 and F3, and false labels them
    /// Z5, Z4 and Z3; the member names behind them stay the same either way.
    /// </summary>
    protected void LoadContextualStrings(bool isSdh)
    {
      if (isSdh)
      {
        m_lblZ5.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.N1");
        m_lblZ4.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.K3");
        m_lblZ3.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.F3");
      }
      else
      {
        m_lblZ5.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.Z5");
        m_lblZ4.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.Z4");
        m_lblZ3.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Path.Overhead.Z3");
      }
    }
	}
}
