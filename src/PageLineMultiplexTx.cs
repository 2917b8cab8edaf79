/*
 * Lets the user drive multiplex-section alarm generation and manual and automated error injection
 * on an instrument through an IMultiplexSectionInjection object. Page_Load requests an
 * InstrumentInterface for the page path plus "MsInjection" and subscribes to its change
 * notification. It then fills the page through updateInjection: loadInjection fills the combo
 * lists, then setInjection copies the current values and member states into the controls. Each
 * control event pushes its change to the instrument, and a COMException makes the page re-read the
 * instrument so the controls show what it actually holds. Dispose unsubscribes and releases the
 * interface that Page_Load acquired.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Both constructors build the controls through InitializeComponent. Instrument data is only
	/// bound later, in Page_Load.
	/// </summary>
	public class PageLineMultiplexTx : PageBase8100
	{
		#region UI Controls

		protected SuiGroupBox8100 m_gbAlarmGeneration;
        protected SuiComboBox8100 m_cbAlarmType;
        protected SuiLabel8100 m_lblAlarmType;
        protected SuiGroupBox8100 m_gbErrorInjection;
        protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
        protected SuiCheckBox8100 m_chkContinuous;
        protected SuiLabel8100 m_lblAutoErrorInjectionRate;
        protected SuiComboBox8100 m_cbAutoErrorInjectionType;
        protected SuiLabel8100 m_lblAutoErrorInjectionType;
		protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
		protected SuiLabel8100 m_lblManualErrorInjectionAmount;
		protected SuiComboBox8100 m_cbManualErrorInjectionType;
		protected SuiLabel8100 m_lblManualErrorInjectionType;
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
        protected SuiButton8100 m_btnSend;
		private XSeparator m_sepManual;
		private XSeparator m_sepAuto;

		#endregion

		/// <summary>
		/// Holds the interface handle. It stays null until Page_Load runs, and every event handler
		/// casts its InterfaceInstance, so the handlers rely on Page_Load having run first.
		/// </summary>
		private InstrumentInterface		m_msInjection;

		private Container components = null;

		public PageLineMultiplexTx() 
		{
			InitializeComponent();
		}

		public PageLineMultiplexTx(TopFolder topFolderInstance, uint PagePosIndex) : 
			base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}
		
		// Clean up any resources being used.
		protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				if (components != null) 
					components.Dispose();

				// Unsubscribing before the release stops a late change notification from reaching
				// a page that is being torn down. m_msInjection is only assigned in Page_Load,
				// so it is still null if the page never loaded.
				if (m_msInjection != null)
				{
					m_msInjection.NotifyObjectChanged -= new EventHandler(m_msInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_msInjection);
				}
			}
			base.Dispose(disposing);
		}

		private void loadInjection(IMultiplexSectionInjection injection)
		{
			// These prefixes are passed to FillFromList along with the translator. For a non-SDH
			// page path, ".Sonet" is appended, so the alarm prefix becomes
			// "SonetSdh.Alarms.MultiplexSection.Sonet".
			StringBuilder loggerPath = new StringBuilder("SonetSdh.Alarms.MultiplexSection");
			StringBuilder loggerErrorPath = new StringBuilder("SonetSdh.Errors.MultiplexSection");
			if(!DataPathBuilder.IsSdh(base.PageInfo.PagePath))
			{
				loggerPath.Append(".Sonet");
				loggerErrorPath.Append(".Sonet");
			}

			// The combo is filled from the list the instrument reports as available, not from the
			// whole enum. Each entry is typed as EMultiplexSectionAlarmType.
			IAlarmTypeList lAlarmTypeList = injection.GetAvailableAlarmTypes();
			this.m_cbAlarmType.FillFromList(lAlarmTypeList,
				typeof(EMultiplexSectionAlarmType),
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				loggerPath.ToString());
		

			// Manual and automated modes each get their own list from the instrument. Both lists
			// are mapped onto EMultiplexSectionErrorType.
			IErrorTypeList lErrorTypeListManual = injection.GetAvailableErrorTypes(EErrorGenerationMode.EErrorGenerationMode_Manual);
			this.m_cbManualErrorInjectionType.FillFromList(lErrorTypeListManual,
				typeof(EMultiplexSectionErrorType),
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				loggerErrorPath.ToString());

			IErrorTypeList lErrorTypeListAuto = injection.GetAvailableErrorTypes(EErrorGenerationMode.EErrorGenerationMode_Automated);
			this.m_cbAutoErrorInjectionType.FillFromList(lErrorTypeListAuto,
				typeof(EMultiplexSectionErrorType),
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				loggerErrorPath.ToString());
		}

		/// <summary>
		/// Copies each current value into its control. It pairs that value with GetMemberState for
		/// the same member name, which drives the control's and label's state through
		/// setControlsStates. The member names are plain strings and must match the names the
		/// injection object uses.
		/// </summary>
		private void setInjection(IMultiplexSectionInjection injection)
		{
			//Set all virtual keyboards with their default values only at the page-load.
			setVirtualKeyboards(injection);

			this.m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
			//sets the alarm generation
			EObjectState lafState = injection.GetMemberState("AlarmType");
			setControlsStates(lafState, m_cbAlarmType, m_lblAlarmType);

			this.m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
			this.m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");
			
			//sets the manual error injection settings
			this.m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.EErrorGenerationMode_Manual);
			EObjectState lmeState = injection.GetMemberState("ManualErrorType");
			setControlsStates(lmeState, m_cbManualErrorInjectionType, m_lblManualErrorInjectionType);

			//sets the automated error injection settings
			this.m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.EErrorGenerationMode_Automated);
			EObjectState laeState = injection.GetMemberState("AutomatedErrorType");
			setControlsStates(laeState, m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType);

			this.m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();							
			EObjectState lmieState = injection.GetMemberState("AmountOfManualErrors");
			setControlsStates(lmieState, m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount);
							
			// Uses the same ExponentialFormatTx format that setVirtualKeyboards applies to the
			// rate bounds, so the text and its limits read alike.
			this.m_tbAutoErrorInjectionRate.Text = injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);							
			EObjectState laerState = injection.GetMemberState("AutomatedErrorRate");
			setControlsStates(laerState, m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate);

			this.m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;	
			this.m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

			this.m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;	
			this.m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");
			
			this.m_btnSend.ObjectState = injection.GetMemberState("SendManualError");
		}

		/// <summary>
		/// Sets up the input dialogs for the two text boxes: mask, translated labels, keyboard
		/// type, validation callback, and min/max taken from the instrument. It is virtual, so a
		/// derived page can replace this setup. The keyboard types set here replace the
		/// DecimalKeyboard set in InitializeComponent.
		/// </summary>
		protected virtual void setVirtualKeyboards(IMultiplexSectionInjection injection)
		{
			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.IntegerKeyboard;
			// The validation callback writes straight to the instrument, so accepting an entry
			// also commits it.
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");
				
			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.RateKeyboard;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
			// The rate bounds are cast to double and formatted exponentially. The amount bounds
			// above are assigned as returned.
			m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
		}

		/// <summary>
		/// The lists are filled before setInjection sets SelectedEnumValue, so the values it
		/// selects are among the combo items.
		/// </summary>
		private void updateInjection(IMultiplexSectionInjection injection)
		{								
			loadInjection(injection);			
			setInjection(injection);
		}

		#region Designer Generated Code

		/// <summary>
		/// The texts set here are replaced by LoadStrings. The masks and keyboard types set here
		/// are replaced by setVirtualKeyboards.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmGeneration = new SuiGroupBox8100();
			this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
			this.m_cbAlarmType = new SuiComboBox8100();
			this.m_lblAlarmType = new SuiLabel8100();
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_sepAuto = new XSeparator();
			this.m_sepManual = new XSeparator();
			this.m_btnSend = new SuiButton8100();
			this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
			this.m_cbManualErrorInjectionType = new SuiComboBox8100();
			this.m_lblManualErrorInjectionType = new SuiLabel8100();
			this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
			this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
			this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
			this.m_lblAutoErrorInjectionType = new SuiLabel8100();
			this.m_chkContinuous = new SuiCheckBox8100();
			this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
			this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 0x100;
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
			this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(4, 24);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(420, 64);
			this.m_gbAlarmGeneration.TabIndex = 1;
			this.m_gbAlarmGeneration.TabStop = false;
			this.m_gbAlarmGeneration.Text = "Alarm Generation";
			// 
			// m_btnAlarmGenerationOnOff
			// 
			this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Regular;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(324, 28);
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmGenerationOnOff.TabIndex = 2;
			this.m_btnAlarmGenerationOnOff.Text = "On/Off";
			this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbAlarmType.IntegralHeight = false;
			this.m_cbAlarmType.ItemHeight = 15;
			this.m_cbAlarmType.ListItemHeight = 28;
			this.m_cbAlarmType.Location = new System.Drawing.Point(12, 32);
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			this.m_cbAlarmType.SelectedIndexNoEvent = -1;
			this.m_cbAlarmType.SettingElement = null;
			this.m_cbAlarmType.Size = new System.Drawing.Size(136, 21);
			this.m_cbAlarmType.TabIndex = 1;
			this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.Size = new System.Drawing.Size(128, 16);
			this.m_lblAlarmType.TabIndex = 0;
			this.m_lblAlarmType.Text = "Type";
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
			this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
			this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
			this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
			this.m_gbErrorInjection.Location = new System.Drawing.Point(4, 96);
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.Size = new System.Drawing.Size(420, 140);
			this.m_gbErrorInjection.TabIndex = 2;
			this.m_gbErrorInjection.TabStop = false;
			this.m_gbErrorInjection.Text = "Error Injection";
			// 
			// m_sepAuto
			// 
			this.m_sepAuto.Location = new System.Drawing.Point(12, 76);
			this.m_sepAuto.Name = "m_sepAuto";
			this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepAuto.Size = new System.Drawing.Size(400, 16);
			this.m_sepAuto.TabIndex = 6;
			this.m_sepAuto.Text = "Automated";
			// 
			// m_sepManual
			// 
			this.m_sepManual.Location = new System.Drawing.Point(12, 16);
			this.m_sepManual.Name = "m_sepManual";
			this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepManual.Size = new System.Drawing.Size(400, 16);
			this.m_sepManual.TabIndex = 0;
			this.m_sepManual.Text = "Manual";
			// 
			// m_btnSend
			// 
			this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Location = new System.Drawing.Point(324, 44);
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.Size = new System.Drawing.Size(88, 28);
			this.m_btnSend.TabIndex = 5;
			this.m_btnSend.Text = "Send";
			this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
			// 
			// m_lblManualErrorInjectionAmount
			// 
			this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 32);
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
			this.m_lblManualErrorInjectionAmount.TabIndex = 3;
			this.m_lblManualErrorInjectionAmount.Text = "Amount";
			// 
			// m_cbManualErrorInjectionType
			// 
			this.m_cbManualErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbManualErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbManualErrorInjectionType.IntegralHeight = false;
			this.m_cbManualErrorInjectionType.ItemHeight = 15;
			this.m_cbManualErrorInjectionType.ListItemHeight = 28;
			this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(16, 48);
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbManualErrorInjectionType.SettingElement = null;
			this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbManualErrorInjectionType.TabIndex = 2;
			this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_lblManualErrorInjectionType
			// 
			this.m_lblManualErrorInjectionType.Location = new System.Drawing.Point(16, 32);
			this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
			this.m_lblManualErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblManualErrorInjectionType.TabIndex = 1;
			this.m_lblManualErrorInjectionType.Tag = "\"";
			this.m_lblManualErrorInjectionType.Text = "Type";
			// 
			// m_tbManualErrorInjectionAmount
			// 
			this.m_tbManualErrorInjectionAmount.EditLabel = "";
			this.m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.DecimalKeyboard;
			this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 48);
			this.m_tbManualErrorInjectionAmount.MaskFormat = "0.00E-00";
			this.m_tbManualErrorInjectionAmount.MaskString = "";
			this.m_tbManualErrorInjectionAmount.MaxCharCount = 256;
			this.m_tbManualErrorInjectionAmount.MaxValue = null;
			this.m_tbManualErrorInjectionAmount.MinCharCount = 0;
			this.m_tbManualErrorInjectionAmount.MinValue = null;
			this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
			this.m_tbManualErrorInjectionAmount.SettingElement = null;
			this.m_tbManualErrorInjectionAmount.Size = new System.Drawing.Size(56, 21);
			this.m_tbManualErrorInjectionAmount.TabIndex = 4;
			this.m_tbManualErrorInjectionAmount.Text = "";
			this.m_tbManualErrorInjectionAmount.ValidationMethod = null;
			// 
			// m_cbAutoErrorInjectionType
			// 
			this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbAutoErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbAutoErrorInjectionType.IntegralHeight = false;
			this.m_cbAutoErrorInjectionType.ItemHeight = 15;
			this.m_cbAutoErrorInjectionType.ListItemHeight = 28;
			this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(16, 108);
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbAutoErrorInjectionType.SettingElement = null;
			this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbAutoErrorInjectionType.TabIndex = 8;
			this.m_cbAutoErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.EditLabel = "";
			this.m_tbAutoErrorInjectionRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.DecimalKeyboard;
			this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 108);
			this.m_tbAutoErrorInjectionRate.MaskFormat = "0.00E-00";
			this.m_tbAutoErrorInjectionRate.MaskString = "";
			this.m_tbAutoErrorInjectionRate.MaxCharCount = 256;
			this.m_tbAutoErrorInjectionRate.MaxValue = null;
			this.m_tbAutoErrorInjectionRate.MinCharCount = 0;
			this.m_tbAutoErrorInjectionRate.MinValue = null;
			this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
			this.m_tbAutoErrorInjectionRate.SettingElement = null;
			this.m_tbAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 21);
			this.m_tbAutoErrorInjectionRate.TabIndex = 10;
			this.m_tbAutoErrorInjectionRate.Text = "";
			this.m_tbAutoErrorInjectionRate.ValidationMethod = null;
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(16, 92);
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblAutoErrorInjectionType.TabIndex = 7;
			this.m_lblAutoErrorInjectionType.Tag = "\"";
			this.m_lblAutoErrorInjectionType.Text = "Type";
			// 
			// m_chkContinuous
			// 
			this.m_chkContinuous.Location = new System.Drawing.Point(188, 108);
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.SettingElement = null;
			this.m_chkContinuous.Size = new System.Drawing.Size(120, 24);
			this.m_chkContinuous.TabIndex = 11;
			this.m_chkContinuous.Text = "Continuous";
			this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Regular;
			this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(324, 104);
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
			this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
			this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 92);
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
			this.m_lblAutoErrorInjectionRate.TabIndex = 9;
			this.m_lblAutoErrorInjectionRate.Text = "Rate";
			// 
			// PageLineMultiplexTx
			// 
			this.Controls.Add(this.m_gbErrorInjection);
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Name = "PageLineMultiplexTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region UI Events

        /// <summary>
        /// Refreshes the whole page, lists included, whenever the instrument object reports a
        /// change.
        /// </summary>
        private void m_msInjection_NotifyObjectChanged(object sender, System.EventArgs e)
        {			
			try
			{
				// Skips the refresh for a page that has already been disposed.
				if(!IsDisposed)
				{
					updateInjection((IMultiplexSectionInjection)m_msInjection.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
				return;	
			}
        }

		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// The interface is keyed by this page's path with "MsInjection" appended. It is paired
			// with InstrumentInterface.Release in Dispose.
			m_msInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "MsInjection");
			m_msInjection.NotifyObjectChanged += new EventHandler(m_msInjection_NotifyObjectChanged);
							
			// The first fill runs after subscribing, so the page starts from the instrument's
			// current values.
			updateInjection((IMultiplexSectionInjection)m_msInjection.InterfaceInstance);
		}
		
		private void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
		{
			// Toggles by reading the current status and writing back its inverse.
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
				injection.AlarmGenerationStatus = !injection.AlarmGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// On a COMException, re-reads the instrument so the LED and states go back to what
				// the instrument holds instead of what was clicked.
				setInjection(injection);
			}
		}

        private void m_btnSend_Click(object sender, EventArgs e)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
				// Takes no arguments, so it acts on whatever amount and manual type the instrument
				// already holds from the validation and combo handlers.
				injection.SendManualError();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				setInjection(injection);
			}
		}		
			
		private void m_btnAutoErrorInjectionOnOff_Click(object sender, EventArgs e)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
                injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				setInjection(injection);
			}
		}

		private void m_chkContinuous_Click(object sender, EventArgs e)
        {
            IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
                // Writes the checkbox's Checked value as it stands when Click is handled.
                injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				setInjection(injection);
			}
        }		

		private void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
				// If the instrument rejects the type, the handler calls updateInjection rather
				// than setInjection, so the lists are refilled as well as the selection.
				injection.AlarmType = (EMultiplexSectionAlarmType)this.m_cbAlarmType.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(injection);
			}		
		}
		
		protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
				injection.SetErrorType(EErrorGenerationMode.EErrorGenerationMode_Manual,
					(EMultiplexSectionErrorType)this.m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(injection);
			}		
		}

		protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;
			try
			{
				injection.SetErrorType(EErrorGenerationMode.EErrorGenerationMode_Automated,
					(EMultiplexSectionErrorType)this.m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(injection);
			}		
		}		
		
		/// <summary>
		/// Validation works by writing the value straight to the instrument. Acceptance commits it,
		/// and a COMException marks the entry invalid. Parse errors (FormatException,
		/// OverflowException) mark it invalid the same way.
		/// </summary>
		protected void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;		
			try
			{
				// For example, "12" parses to 12 and is written. "1.5" throws FormatException, and
				// "3000000000" exceeds Int32 and throws OverflowException. In each failure case
				// the entry is marked invalid without touching the instrument.
				injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		
		protected void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
		    IMultiplexSectionInjection injection = (IMultiplexSectionInjection)m_msInjection.InterfaceInstance;		
			try
			{
                // Double.Parse uses the current culture, so an entry such as "1.00E-03" is read as
                // 0.001 under a culture with '.' as the decimal separator. Only COMException and
                // FormatException are caught here.
                injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}

		}
		
		#endregion

		/// <summary>
		/// Replaces the designer texts with strings from ProtocolTranslator. The
		/// "Protocol.Common.Type" key is shared by all three Type labels.
		/// </summary>
		public override void LoadStrings()
		{
			// Resources Strings Loading for Peek Language Implementation
			this.m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			this.m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			this.m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			this.m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			this.m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			this.m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
			this.m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
			this.m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			this.m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			this.m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			this.m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
			this.m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			this.m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			// End of Resources Strings Loading for Peek Language Implementation
		}
	}
}
