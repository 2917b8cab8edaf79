/*
 * Shows and edits the DS1 transmit settings of the instrument: framing, alarm generation, and
 * manual and automatic error injection. Page_Load requests two instrument objects under this
 * page's path, subscribes to their change notifications, then fills each combo with the choices
 * the instrument offers before selecting the current values. User actions write straight to the
 * instrument interface. When the instrument throws a COMException, the affected group is reloaded
 * so the controls go back to the instrument's actual state. Change notifications run the same
 * reload, and Dispose unsubscribes before releasing both objects.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageDs1Tx.
	/// </summary>
	public class PageDs1Tx : PageDsnPdhTx
	{
		/// <summary>
		/// Instrument object for the "Configuration" node under this page's path. It stays null
		/// until Page_Load runs, which is why Dispose checks it before use.
		/// </summary>
		private InstrumentInterface m_ds1ConfigurationTx;
		private InstrumentInterface m_ds1Injection;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PageDs1Tx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Handlers are detached before the objects are released so that a late
				// notification cannot reach a page that is being torn down.
				if (m_ds1ConfigurationTx != null)
					m_ds1ConfigurationTx.NotifyObjectChanged -= new EventHandler(m_ds1ConfigurationTx_NotifyObjectChanged);
				if (m_ds1Injection != null)
					m_ds1Injection.NotifyObjectChanged -= new EventHandler(m_ds1Injection_NotifyObjectChanged);

				// Each object obtained through InstrumentInterface.Request in Page_Load is handed
				// back here once.
				if (m_ds1ConfigurationTx != null)
					InstrumentInterface.Release(m_ds1ConfigurationTx);
				if (m_ds1Injection != null)
					InstrumentInterface.Release(m_ds1Injection);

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
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = false;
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
			this.m_SepTitle.Name = "m_SepTitle";
			//
			// PageDs1Tx
			//
			this.Name = "PageDs1Tx";
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Fills the framing combo with only the framings the instrument currently allows, mapped
		/// to EDs1Framing and translated under the "SonetSdh.Framing.Ds1" prefix. The cast of
		/// SuiBase.Instance requires the running application to be an Application8100.
		/// </summary>
		private void loadConfigurationTx(IDs1ConfigurationTx ds1ConfigTx)
		{
			IFramingList framings = ds1ConfigTx.GetAvailableFramings();

			m_cbFraming.FillFromList(framings, typeof(EDs1Framing),
				((Application8100)( SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Framing.Ds1");
		}

		private void loadInjection(IDs1Injection ds1Injection)
		{
			IAlarmTypeList alarmTypes = ds1Injection.GetAvailableAlarmTypes();
			m_cbAlarmType.FillFromList(alarmTypes, typeof(EDs1AlarmType),
				((Application8100)( SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Alarms.Ds1");

			// Error types are queried once per generation mode, because the manual and automatic
			// combos are each filled from their own list.
			IErrorTypeList errorTypes = ds1Injection.GetAvailableErrorTypes(EErrorGenerationMode.eErrorGenerationManual);
			m_cbManualErrorInjectionType.FillFromList(errorTypes, typeof(EDs1ErrorType),
				((Application8100)( SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Errors.Ds1");


			errorTypes = ds1Injection.GetAvailableErrorTypes(EErrorGenerationMode.eErrorGenerationAutomatic);
			m_cbAutoErrorInjectionType.FillFromList(errorTypes, typeof(EDs1ErrorType),
				((Application8100)( SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Errors.Ds1");
		}

		/// <summary>
		/// Selects the framing the instrument reports, then lets the base class set the state of
		/// the shared controls from the same object.
		/// </summary>
		private void setConfigurationTx(IDs1ConfigurationTx ds1ConfigTx)
		{
			m_cbFraming.SelectedEnumValue = ds1ConfigTx.Framing;

			//common controls setting
			setConfigurationCommonControlsStates(ds1ConfigTx);
		}

		private void setInjection(IDs1Injection ds1Injection)
		{
			setVirtualKeyboards(ds1Injection);

			m_cbAlarmType.SelectedEnumValue = ds1Injection.AlarmType;
			m_btnAlarmGenerationOnOff.LedValue = ds1Injection.AlarmGenerationStatus;

			m_cbManualErrorInjectionType.SelectedEnumValue
				= ds1Injection.GetErrorType(EErrorGenerationMode.eErrorGenerationManual);
			m_cbAutoErrorInjectionType.SelectedEnumValue
				= ds1Injection.GetErrorType(EErrorGenerationMode.eErrorGenerationAutomatic);

			// The manual amount is shown as a plain integer, while the automatic rate uses the
			// exponential transmit format that the rate validator parses back.
			m_tbManualErrorInjectionAmount.Text = ds1Injection.AmountOfManualErrors.ToString();
			m_tbAutoErrorInjectionRate.Text = ds1Injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);

			m_chkContinuous.Checked = ds1Injection.AutomatedErrorContinuousModeStatus;
			m_btnAutoErrorInjectionOnOff.LedValue = ds1Injection.AutomatedErrorGenerationStatus;
			
			//common controls setting
			setInjectionCommonControlsStates(ds1Injection);
		}

		/// <summary>
		/// Loading runs before setting so that the combo already holds the instrument's current
		/// choices when the current value is selected.
		/// </summary>
		private void updateConfigurationTx(IDs1ConfigurationTx ds1ConfigTx)
		{
			this.loadConfigurationTx(ds1ConfigTx);
			this.setConfigurationTx(ds1ConfigTx);
		}

		private void updateInjection(IDs1Injection ds1Injection)
		{
			this.loadInjection(ds1Injection);
			this.setInjection(ds1Injection);
		}


		/// <summary>
		/// The base page load runs first; the instrument objects are requested only after that.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			m_ds1ConfigurationTx
				= InstrumentInterface.Request(((Application8100)( SuiBase.Instance)).InstrumentInstance,
					PageInfo.PagePath + "Configuration");

			m_ds1Injection
				= InstrumentInterface.Request(((Application8100)( SuiBase.Instance)).InstrumentInstance,
				PageInfo.PagePath + "Injection");

			// Subscription happens before the first update, so a change the instrument reports
			// while the page is still filling is also applied.
			m_ds1ConfigurationTx.NotifyObjectChanged += new EventHandler(m_ds1ConfigurationTx_NotifyObjectChanged);
			m_ds1Injection.NotifyObjectChanged += new EventHandler(m_ds1Injection_NotifyObjectChanged);

			updateConfigurationTx((IDs1ConfigurationTx)m_ds1ConfigurationTx.InterfaceInstance);
			updateInjection((IDs1Injection)m_ds1Injection.InterfaceInstance);
		}

		/// <summary>
		/// Writes the chosen framing to the instrument. If the instrument rejects it with a
		/// COMException, the whole configuration group is reloaded and the combo shows the framing
		/// the instrument kept.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, EventArgs e) 
		{
			IDs1ConfigurationTx ds1ConfigTx = (IDs1ConfigurationTx)m_ds1ConfigurationTx.InterfaceInstance;
			try
			{
				ds1ConfigTx.Framing = (EDs1Framing)m_cbFraming.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateConfigurationTx(ds1ConfigTx);
			}
		}

		/// <summary>
		/// Handlers in the injection group follow the same pattern: write one value, and on a
		/// COMException rebuild every injection control from the instrument.
		/// </summary>
		protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				ds1Injection.AlarmType = (EDs1AlarmType)m_cbAlarmType.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}

		protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				ds1Injection.SetErrorType(EErrorGenerationMode.eErrorGenerationManual,
					(EDs1ErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}

		protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				ds1Injection.SetErrorType(EErrorGenerationMode.eErrorGenerationAutomatic,
					(EDs1ErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}

		protected override void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				// The new status is the inverse of the instrument's current value, not of the
				// button's LED. A button out of sync with the instrument still toggles the real
				// state.
				ds1Injection.AlarmGenerationStatus = !ds1Injection.AlarmGenerationStatus;

			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}
		protected override void m_btnSend_Click(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				// The manual error type and amount must already be stored on the instrument,
				// through the type combo handler and manualErrorAmountValidateProc, because
				// nothing is passed here.
				ds1Injection.SendManualError();
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}

		protected override void m_chkContinuous_Click(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				// Uses the checkbox state after the click has toggled it.
				ds1Injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}

		protected override void m_btnAutoErrorInjectionOnOff_Click(object sender, EventArgs e)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				
				// Toggles from the instrument's value, just like the alarm button.
				ds1Injection.AutomatedErrorGenerationStatus = !ds1Injection.AutomatedErrorGenerationStatus;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(ds1Injection);
			}
		}




		private void m_ds1ConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Notifications can still arrive after the page has been disposed; the IsDisposed
				// check skips those. A NullReferenceException during the refresh is swallowed
				// instead of being raised into the notifier.
				if(!IsDisposed)
				{
					updateConfigurationTx((IDs1ConfigurationTx)m_ds1ConfigurationTx.InterfaceInstance);
				}
			} 
			catch (NullReferenceException) 
			{
				//silently ignore
			} 
		}

		/// <summary>
		/// This is the injection counterpart of the configuration refresh and refreshes every
		/// injection control.
		/// </summary>
		private void m_ds1Injection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{
					updateInjection((IDs1Injection)m_ds1Injection.InterfaceInstance);
				}
			} 
			catch (NullReferenceException) 
			{
				//silently ignore
			} 
		}

		/// <summary>
		/// The entered text is parsed as an Int32 and written to the instrument. For example, "12"
		/// is stored, while "1.5" fails with FormatException and marks the entry invalid.
		/// </summary>
		protected override void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				// An instrument rejection or a value that is not a whole number marks the
				// entry invalid.
				ds1Injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		protected override void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			IDs1Injection ds1Injection = (IDs1Injection)m_ds1Injection.InterfaceInstance;
			try
			{
				// Double.Parse with default styles accepts exponent notation, so an entry such as
				// "1E-3" is written as 0.001. A rejection by the instrument marks the entry
				// invalid with the same message as a parse failure.
				ds1Injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
	}
}
