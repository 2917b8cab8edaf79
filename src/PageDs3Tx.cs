/*
 * Shows and edits the transmit settings of a DS3 signal on the instrument. Page_Load requests two
 * instrument interfaces, one for configuration and one for injection, from paths built on the page
 * path. It subscribes to their change notifications and fills the framing, alarm and error
 * controls from them. Each user action writes straight to the matching interface. When the
 * instrument rejects a write with a COMException, the page reloads that interface's lists and
 * values so the controls match the instrument again. Dispose relies on Page_Load having set both
 * interface fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ralsanex.Kernos.Globalization;

using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win.Sep.GUIUtils;
using Ralsanex.Kernos.UI.Controls.Win.Sep.Controls;
using Ralsanex.Kernos.UI.Controls.Win.Sep.DataValidation;
using Ralsanex.Kernos.UI.Controls.Win.GWin;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageDs3Tx.
	/// </summary>
	public class PageDs3Tx : PageDsnPdhTx
	{
		//
		// - The interfaces used by the page
		//
		private InstrumentInterface m_ds3ConfigurationTx;
		/// <summary>
		/// Along with m_ds3ConfigurationTx, this handle is requested in Page_Load and released in
		/// Dispose. Its InterfaceInstance is cast to the typed interface again at every use rather
		/// than cached.
		/// </summary>
		private InstrumentInterface m_ds3Injection;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//
		// - Architectural part
		//
		public PageDs3Tx( TopFolder topFolderInstance, uint PagePosIndex ) : base( topFolderInstance, PagePosIndex )
		{

			// The controls configured here are only renamed, given tab indices and titled, so they
			// must already exist when the base constructor returns.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Handlers are detached before the handles are released, so these handlers no longer
			// receive notifications for handles the page has given up.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Removing a newly built delegate works because delegates with the same target and
				// method compare equal.
				m_ds3ConfigurationTx.NotifyObjectChanged -= new EventHandler(m_ds3ConfigurationTx_NotifyObjectChanged);
				m_ds3Injection.NotifyObjectChanged -= new EventHandler(m_ds3Injection_NotifyObjectChanged);
				InstrumentInterface.Release(m_ds3ConfigurationTx);
				InstrumentInterface.Release(m_ds3Injection);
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
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.TabIndex = 2;
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			this.m_cbAlarmType.TabIndex = 1;
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.TabIndex = 0;
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.TabIndex = 1;
			// 
			// m_cbFraming
			// 
			this.m_cbFraming.Name = "m_cbFraming";
			this.m_cbFraming.TabIndex = 1;
			// 
			// m_lblFraming
			// 
			this.m_lblFraming.Name = "m_lblFraming";
			this.m_lblFraming.TabIndex = 0;
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.TabIndex = 3;
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
			this.m_tbAutoErrorInjectionRate.TabIndex = 3;
			// 
			// m_chkContinuous
			// 
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.TabIndex = 4;
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.TabIndex = 2;
			// 
			// m_cbAutoErrorInjectionType
			// 
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.TabIndex = 1;
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.TabIndex = 0;
			// 
			// m_tbManualErrorInjectionAmount
			// 
			this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
			this.m_tbManualErrorInjectionAmount.TabIndex = 10;
			// 
			// m_lblManualErrorInjectionAmount
			// 
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.TabIndex = 9;
			// 
			// m_cbManualErrorInjectionType
			// 
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.TabIndex = 8;
			// 
			// m_lblManualErrorInjectionType
			// 
			this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
			this.m_lblManualErrorInjectionType.TabIndex = 7;
			// 
			// m_btnAlarmGenerationOnOff
			// 
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.TabIndex = 2;
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 5;
			// 
			// m_btnSend
			// 
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.TabIndex = 11;
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 256;
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Text = "Ds3 Tx";
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// PageDs3Tx
			// 
			this.Name = "PageDs3Tx";
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		//
		// - SuiBridge methods
		//
		private void loadConfigurationTx( IDs3ConfigurationTx ds3ConfigTx )
		{

			// FillFromList receives the instrument's list, the enum type that gives its values
			// meaning, the application's SonetSdhTranslator and a text key.
			IFramingList frmList = (IFramingList)ds3ConfigTx.GetAvailableFramings();
			m_cbFraming.FillFromList( frmList, typeof(EDs3Framing), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.Ds3" );

		}

		private void loadInjection( IDs3Injection ds3Injection )
		{

			IAlarmTypeList atList = ds3Injection.GetAvailableAlarmTypes();
			m_cbAlarmType.FillFromList( atList, typeof(EDs3AlarmType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Alarms.Ds3" );
			// Manual and automated error types are fetched separately by generation mode, so each
			// combo box holds the types offered for its own mode, although both use EDs3ErrorType
			// and the same text key.
			IErrorTypeList etListManual = ds3Injection.GetAvailableErrorTypes( EErrorGenerationMode.eeManualGeneration );
			m_cbManualErrorInjectionType.FillFromList( etListManual, typeof(EDs3ErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Ds3" );
			IErrorTypeList etListAutomatic = ds3Injection.GetAvailableErrorTypes( EErrorGenerationMode.eeAutomatedGeneration );
			m_cbAutoErrorInjectionType.FillFromList( etListAutomatic, typeof(EDs3ErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Ds3" );

		}

		private void setConfigurationTx( IDs3ConfigurationTx ds3ConfigTx )
		{

			// The combo box selects the framing the instrument currently reports, then the base
			// helper sets the states of the shared configuration controls.
			m_cbFraming.SelectedEnumValue = ds3ConfigTx.Framing;
			setConfigurationCommonControlsStates(ds3ConfigTx);

		}

		private void setInjection( IDs3Injection ds3Injection )
		{

			// Each control then copies one instrument property. The automated rate is shown with
			// ExponentialFormatTx, while the manual amount uses the default integer text.
			setVirtualKeyboards(ds3Injection);
			m_cbAlarmType.SelectedEnumValue = ds3Injection.AlarmType;
			m_btnAlarmGenerationOnOff.LedValue = ds3Injection.AlarmGenerationStatus;
			m_cbManualErrorInjectionType.SelectedEnumValue = ds3Injection.GetErrorType( EErrorGenerationMode.eeManualGeneration );
			m_cbAutoErrorInjectionType.SelectedEnumValue = ds3Injection.GetErrorType( EErrorGenerationMode.eeAutomatedGeneration );
			m_tbManualErrorInjectionAmount.Text = ds3Injection.AmountOfManualErrors.ToString();
			m_tbAutoErrorInjectionRate.Text = ds3Injection.AutomatedErrorRate.ToString( StringManipulations.ExponentialFormatTx );
			m_chkContinuous.Checked = ds3Injection.AutomatedErrorContinuousModeStatus;
			m_btnAutoErrorInjectionOnOff.LedValue = ds3Injection.AutomatedErrorGenerationStatus;
			setInjectionCommonControlsStates(ds3Injection);

		}

		private void updateConfigurationTx( IDs3ConfigurationTx ds3ConfigTx )
		{

			// The lists are refilled before the current values are selected, so the selection is
			// made against the choices the instrument offers now.
			loadConfigurationTx(ds3ConfigTx);
			setConfigurationTx(ds3ConfigTx);

		}

		private void updateInjection( IDs3Injection ds3Injection )
		{

			loadInjection( ds3Injection );
			setInjection(ds3Injection);

		}

		//
		// - Base overrides
		//
		protected override void Page_Load(object sender, EventArgs e)
		{
			//
			// - Call base implementation
			//
			base.Page_Load(sender, e);
			//
			// - Create interfaces
			//
			m_ds3ConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Configuration");
			// Both paths append a fixed suffix to PageInfo.PagePath, so this page only works where
			// the instrument exposes Configuration and Injection objects under its own path.
			m_ds3Injection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Injection");
			//
			// - Handle changes notifications
			//
			m_ds3ConfigurationTx.NotifyObjectChanged += new EventHandler(m_ds3ConfigurationTx_NotifyObjectChanged);
			// The subscriptions are made before the first fill, so a change that arrives while the
			// page is loading still causes a refresh.
			m_ds3Injection.NotifyObjectChanged += new EventHandler(m_ds3Injection_NotifyObjectChanged);
			//
			// - Fill SEP elements
			//
			updateConfigurationTx((IDs3ConfigurationTx)m_ds3ConfigurationTx.InterfaceInstance);
			updateInjection((IDs3Injection)m_ds3Injection.InterfaceInstance);

		}

		//
		// - Events received from SEP controls
		//
		#region Events received from SEP controls
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IDs3ConfigurationTx ds3ConfigTx = (IDs3ConfigurationTx)m_ds3ConfigurationTx.InterfaceInstance;
			try
			{
				// If the instrument refuses the new framing, updateConfigurationTx re-reads it, so
				// the combo box falls back to the value actually in effect.
				ds3ConfigTx.Framing = (EDs3Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateConfigurationTx(ds3ConfigTx);
			}

		}

		protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				ds3Injection.AlarmType = (EDs3AlarmType)m_cbAlarmType.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				ds3Injection.SetErrorType( EErrorGenerationMode.eeManualGeneration, (EDs3ErrorType)m_cbManualErrorInjectionType.SelectedEnumValue );
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				ds3Injection.SetErrorType( EErrorGenerationMode.eeAutomatedGeneration, (EDs3ErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue );
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		protected override void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				// The new status is the inverse of what the instrument reports, not of the LED, so
				// the button always toggles the real state. For example, a reported true writes
				// false. The LED itself changes only on the next updateInjection.
				ds3Injection.AlarmGenerationStatus = !ds3Injection.AlarmGenerationStatus;
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		protected override void m_btnSend_Click(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				// The error sent uses the manual type and amount already stored on the instrument
				// by the selection handler and manualErrorAmountValidateProc.
				ds3Injection.SendManualError();
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		protected override void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				// The checkbox's Checked state after the click is written as the new continuous
				// mode.
				ds3Injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}

		/// <summary>
		/// Works like the alarm button: reads the automated generation status from the instrument
		/// and writes its inverse.
		/// </summary>
		protected override void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				ds3Injection.AutomatedErrorGenerationStatus = !ds3Injection.AutomatedErrorGenerationStatus;
			}
			catch (COMException)
			{
				updateInjection(ds3Injection);
			}

		}
		#endregion

		//
		// - Events received from SUI Engine
		//
		#region Events received from SUI Engine
		private void m_ds3ConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			// The IsDisposed check skips notifications that arrive after the page has been
			// disposed. A NullReferenceException during the refresh is swallowed, leaving the
			// controls as they were.
			try
			{
				if ( !this.IsDisposed )
				{
					updateConfigurationTx((IDs3ConfigurationTx)m_ds3ConfigurationTx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{}
		}

		/// <summary>
		/// Refreshes the whole injection group, both its lists and its values, whichever injection
		/// property changed.
		/// </summary>
		private void m_ds3Injection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if ( !this.IsDisposed )
				{
					updateInjection((IDs3Injection)m_ds3Injection.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{}
		}
		#endregion

		protected override void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			// The entered text is parsed and written to the instrument in one step, so a value
			// counts as valid only if the instrument accepts it.
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				// A FormatException or OverflowException from Int32.Parse fails the validation
				// just like a refusal from the instrument.
				ds3Injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
			}
			catch (FormatException)
			{
				// All three failures set the same message, so the user cannot tell a parse error
				// from a rejection by the instrument.
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		protected override void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			// Double.Parse uses the current culture, so the decimal separator the user types must
			// match it. For example, "1E-06" becomes 0.000001 before it is sent as the automated
			// rate.
			IDs3Injection ds3Injection = (IDs3Injection)m_ds3Injection.InterfaceInstance;
			try
			{
				ds3Injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch (FormatException)
			{
				// A text that does not parse, or a rate the instrument refuses, marks the entry
				// invalid and leaves the instrument's rate unchanged.
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
	}
}
