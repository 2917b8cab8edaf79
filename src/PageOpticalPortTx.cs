/*
 * Runs a Windows Forms page for the transmit side of an optical port, showing laser status, output
 * presence, detected wavelength and alarm generation settings, and writing user changes back to
 * the instrument. Page_Load requests three instrument interfaces under the page path, subscribes
 * to their change notifications and then fills the controls from them. Each notification reruns
 * the matching update method. Each user handler writes to its interface and, on a COMException,
 * reloads the affected controls from the instrument. Dispose unsubscribes the handlers and then
 * releases the interfaces.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Description résumée de PageOpticalPortTx.
	/// </summary>
	public class PageOpticalPortTx : PageBase8100
	{
		protected SuiGroupBox8100 m_gbAlarmGeneration;
		protected SuiComboBox8100 m_cbAlarmType;
		protected SuiLabel8100 m_lblAlarmType;
		protected SuiTextBox8100 m_tbWavelength;
		protected SuiLabel8100 m_lblWavelength;
		protected SuiGroupBox8100 m_gbConfiguration;
		protected SuiCheckBox8100 m_chkLaserOn;
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiLabel8100 m_lblOutputPresence;
		private SuiGroupBox8100 m_gbSignalAnalysis;
		protected SuiPresenceLed8100 m_ledOutputPresence;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Interface vers les objets de l'instrument
		/// </summary>
		protected InstrumentInterface m_opticalConnectorConfigurationTx;
		/// <summary>
		/// Wraps the injection object; its InterfaceInstance is cast to IOpticalConnectorInjection
		/// wherever it is read.
		/// </summary>
		protected InstrumentInterface m_opticalConnectorInjection;
		/// <summary>
		/// Wraps the transmit statistics object; its InterfaceInstance is cast to
		/// IOpticalConnectorStatisticTx, and the page only reads from it.
		/// </summary>
		protected InstrumentInterface m_opticalConnectorStatisticsTx;

		/// <summary>
		/// Constructor
		/// </summary>
		public PageOpticalPortTx()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public PageOpticalPortTx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance,uint PagePosIndex)
			:base(topFolderInstance,PagePosIndex)
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The handlers and interfaces are released only when disposing is true; a call with
			// false goes straight to base.Dispose.
			if( disposing )
			{
        if(components != null)
        {
          components.Dispose();
        }
				// Handlers are removed before the interfaces are released so no notification
				// reaches this page once its interfaces are gone. These fields are only set in
				// Page_Load, so each one is skipped when the page was never loaded.
				if(m_opticalConnectorConfigurationTx!=null) m_opticalConnectorConfigurationTx.NotifyObjectChanged-=new EventHandler(m_opticalConnectorConfigurationTx_NotifyObjectChanged);
				if(m_opticalConnectorInjection!=null) m_opticalConnectorInjection.NotifyObjectChanged-=new EventHandler(m_opticalConnectorInjection_NotifyObjectChanged);
                if(m_opticalConnectorStatisticsTx!=null) m_opticalConnectorStatisticsTx.NotifyObjectChanged-=new EventHandler(m_opticalConnectorStatisticsTx_NotifyObjectChanged);
				//Free the instrument interface
				if(m_opticalConnectorConfigurationTx!=null) InstrumentInterface.Release(m_opticalConnectorConfigurationTx);
				if(m_opticalConnectorInjection!=null) InstrumentInterface.Release(m_opticalConnectorInjection);
				if(m_opticalConnectorStatisticsTx!=null) InstrumentInterface.Release(m_opticalConnectorStatisticsTx);
			}
			// The base class is disposed after this page's interfaces are released.
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmGeneration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_btnAlarmGenerationOnOff = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLedButton8100();
			this.m_cbAlarmType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblAlarmType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbWavelength = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblWavelength = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_chkLaserOn = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
			this.m_gbSignalAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_ledOutputPresence = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiPresenceLed8100();
			this.m_lblOutputPresence = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbSignalAnalysis.SuspendLayout();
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
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
			this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(152, 24);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(260, 64);
			this.m_gbAlarmGeneration.TabIndex = 3;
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
			this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(164, 28);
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
			// m_tbWavelength
			// 
			this.m_tbWavelength.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbWavelength.Location = new System.Drawing.Point(12, 68);
			this.m_tbWavelength.Name = "m_tbWavelength";
			this.m_tbWavelength.Size = new System.Drawing.Size(120, 21);
			this.m_tbWavelength.TabIndex = 3;
			this.m_tbWavelength.Text = "";
			// 
			// m_lblWavelength
			// 
			this.m_lblWavelength.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblWavelength.Location = new System.Drawing.Point(12, 52);
			this.m_lblWavelength.Name = "m_lblWavelength";
			this.m_lblWavelength.Size = new System.Drawing.Size(120, 16);
			this.m_lblWavelength.TabIndex = 2;
			this.m_lblWavelength.Text = "Wavelength (nm)";
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_chkLaserOn);
			this.m_gbConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_gbConfiguration.Location = new System.Drawing.Point(8, 24);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(140, 48);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "Configuration";
			// 
			// m_chkLaserOn
			// 
			this.m_chkLaserOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_chkLaserOn.Location = new System.Drawing.Point(12, 16);
			this.m_chkLaserOn.Name = "m_chkLaserOn";
			this.m_chkLaserOn.SettingElement = null;
			this.m_chkLaserOn.Size = new System.Drawing.Size(124, 28);
			this.m_chkLaserOn.TabIndex = 0;
			this.m_chkLaserOn.Text = "Laser On";
			this.m_chkLaserOn.Click += new System.EventHandler(this.m_chkLaserOn_Click);
			// 
			// m_gbSignalAnalysis
			// 
			this.m_gbSignalAnalysis.Controls.Add(this.m_ledOutputPresence);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblOutputPresence);
			this.m_gbSignalAnalysis.Controls.Add(this.m_tbWavelength);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblWavelength);
			this.m_gbSignalAnalysis.Location = new System.Drawing.Point(8, 76);
			this.m_gbSignalAnalysis.Name = "m_gbSignalAnalysis";
			this.m_gbSignalAnalysis.Size = new System.Drawing.Size(140, 100);
			this.m_gbSignalAnalysis.TabIndex = 2;
			this.m_gbSignalAnalysis.TabStop = false;
			this.m_gbSignalAnalysis.Text = "Signal Analysis";
			// 
			// m_ledOutputPresence
			// 
			this.m_ledOutputPresence.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOutputPresence.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOutputPresence.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledOutputPresence.Location = new System.Drawing.Point(12, 26);
			this.m_ledOutputPresence.Name = "m_ledOutputPresence";
			this.m_ledOutputPresence.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_ledOutputPresence.OnColor = System.Drawing.Color.Lime;
			this.m_ledOutputPresence.Size = new System.Drawing.Size(16, 16);
			this.m_ledOutputPresence.TabIndex = 0;
			// 
			// m_lblOutputPresence
			// 
			this.m_lblOutputPresence.Location = new System.Drawing.Point(32, 20);
			this.m_lblOutputPresence.Name = "m_lblOutputPresence";
			this.m_lblOutputPresence.Size = new System.Drawing.Size(100, 28);
			this.m_lblOutputPresence.TabIndex = 1;
			this.m_lblOutputPresence.Text = "Output Presence";
			this.m_lblOutputPresence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PageOpticalPortTx
			// 
			this.Controls.Add(this.m_gbSignalAnalysis);
			this.Controls.Add(this.m_gbConfiguration);
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Name = "PageOpticalPortTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbSignalAnalysis, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbSignalAnalysis.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Load strings
		/// </summary>
		public override void LoadStrings()
		{
			// Keys under Protocol.* come from the shared ProtocolTranslator. SonetSdh.* keys come
			// from SonetSdhTranslator, which needs SuiBase.Instance cast to Application8100; that
			// cast throws InvalidCastException if the instance is any other type.
			this.m_gbConfiguration.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			this.m_lblWavelength.Text=((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Configuration.Wavelength");
			this.m_chkLaserOn.Text=((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Configuration.LaserOn");
			
			// Texts are grouped by the box they belong to: configuration, signal analysis, then
			// alarm generation.
			this.m_gbSignalAnalysis.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.SignalAnalysis");
			this.m_lblOutputPresence.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.SignalAnalysis.OutputPresence");
			
			this.m_gbAlarmGeneration.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			this.m_lblAlarmType.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			this.m_btnAlarmGenerationOnOff.Text=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
		}

		private void loadInjection(IOpticalConnectorInjection optConnInjection)
		{
			// The available alarm types are asked of the instrument, so the list can change
			// between updates. They are passed with the EOpticalConnAlarmTypeRx enum type, the
			// SONET/SDH translator and the key prefix to FillFromList.
			IAlarmTypeList optConnAlarmTypeRx=optConnInjection.GetAvailableAlarmTypes();
			this.m_cbAlarmType.FillFromList(
				optConnAlarmTypeRx,
				typeof(EOpticalConnAlarmTypeRx),
				((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator,
				"SonetSdh.OpticalPort.Alarms");
		}

		private void setConfigurationTxFromInstrument(IOpticalConnectorConfigurationTx optConnConfigurationTx)
		{
			// The value and its state are read separately; the state is looked up by the string
			// "LaserStatus", which names the property read on the line above.
			this.m_chkLaserOn.Checked=optConnConfigurationTx.LaserStatus;
			this.m_chkLaserOn.ObjectState=optConnConfigurationTx.GetMemberState("LaserStatus");
		}

		private void setInjectionFromInstrument(IOpticalConnectorInjection optConnInjection)
		{
			// The selection is set through SelectedEnumValue and the LED through LedValue, both
			// straight from the instrument's current values.
			this.m_cbAlarmType.SelectedEnumValue=optConnInjection.AlarmType;
			this.m_btnAlarmGenerationOnOff.LedValue=optConnInjection.AlarmGenerationStatus;
			
			// One state drives both the type label and its combo box, while the on/off button
			// takes its own state from AlarmGenerationStatus.
			EObjectState eState=optConnInjection.GetMemberState("AlarmType");
			this.setControlsStates(eState,this.m_lblAlarmType,this.m_cbAlarmType);
			this.m_btnAlarmGenerationOnOff.ObjectState=optConnInjection.GetMemberState("AlarmGenerationStatus");
		}

		private void setStatisticsTxFromInstrument(IOpticalConnectorStatisticTx optConnStatsTx)
		{
			// The LED shows OutputStatus, and its state is shared with the output presence label.
			this.m_ledOutputPresence.Value=optConnStatsTx.OutputStatus;
			EObjectState eState=optConnStatsTx.GetMemberState("OutputStatus");
			this.setControlsStates(eState,this.m_ledOutputPresence,this.m_lblOutputPresence);
			// The detected wavelength is turned into text by casting it to int and looking up that
			// value in ELaserWavelength, translated under the "SonetSdh.Configuration.Wavelength"
			// key.
			this.m_tbWavelength.Text=StringManipulations.GetStringFromEnumValue(
				typeof(ELaserWavelength),
				(int)optConnStatsTx.LaserWavelengthDetected,
				((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator,
				"SonetSdh.Configuration.Wavelength");
			eState=optConnStatsTx.GetMemberState("LaserWavelength");
			this.setControlsStates(eState,this.m_lblWavelength,this.m_tbWavelength);
		}

		private void updateConfiguration(IOpticalConnectorConfigurationTx optConnConfiguration)
		{
			// Configuration holds only the laser check box, so updating it is a straight reload
			// from the instrument.
			this.setConfigurationTxFromInstrument(optConnConfiguration);
		}

		private void updateInjection(IOpticalConnectorInjection optConnInjection)
		{
			// The combo box is refilled from the instrument's available types before the selection
			// is set, so the selected value is applied to the current list and not to a stale one.
			this.loadInjection(optConnInjection);
			this.setInjectionFromInstrument(optConnInjection);
		}

		private void updateStatistics(IOpticalConnectorStatisticTx statsTx)
		{
			this.setStatisticsTxFromInstrument(statsTx);
		}

		/// <summary>
		/// Load data models
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// The base load runs first; the three paths below are base.PageInfo.PagePath with a
			// suffix appended, so a page path P gives P+"Configuration", P+"Injection" and
			// P+"Statistic".
			base.Page_Load(sender,e);

			//get the instrument interfaces for data models
			this.m_opticalConnectorConfigurationTx=InstrumentInterface.Request(
				((Application8100)SuiBase.Instance).InstrumentInstance,
				base.PageInfo.PagePath+"Configuration"
				);

			// These fields are assigned here and nowhere else, which is why Dispose checks each
			// one for null.
			this.m_opticalConnectorInjection=InstrumentInterface.Request(
				((Application8100)SuiBase.Instance).InstrumentInstance,
				base.PageInfo.PagePath+"Injection"
				);

			this.m_opticalConnectorStatisticsTx=InstrumentInterface.Request(
				((Application8100)SuiBase.Instance).InstrumentInstance,
				base.PageInfo.PagePath+"Statistic"
				);

			//subscribe to modifications made by the instrument
			this.m_opticalConnectorConfigurationTx.NotifyObjectChanged+=new EventHandler(this.m_opticalConnectorConfigurationTx_NotifyObjectChanged);
			this.m_opticalConnectorInjection.NotifyObjectChanged+=new EventHandler(this.m_opticalConnectorInjection_NotifyObjectChanged);
			this.m_opticalConnectorStatisticsTx.NotifyObjectChanged+=new EventHandler(this.m_opticalConnectorStatisticsTx_NotifyObjectChanged);

			// Controls are filled only after all three subscriptions exist, so a change reported
			// after this point reaches the page through a handler. Injection is filled last.
			this.updateConfiguration((IOpticalConnectorConfigurationTx)this.m_opticalConnectorConfigurationTx.InterfaceInstance);
			this.updateStatistics((IOpticalConnectorStatisticTx)this.m_opticalConnectorStatisticsTx.InterfaceInstance);
			this.updateInjection((IOpticalConnectorInjection)this.m_opticalConnectorInjection.InterfaceInstance);
		}

		#region Événements
		/// <summary>
		/// Sends the check box's current Checked value to the instrument as LaserStatus.
		/// </summary>
		private void m_chkLaserOn_Click(object sender, System.EventArgs e)
		{
			IOpticalConnectorConfigurationTx optConnConfigurationTx=
				(IOpticalConnectorConfigurationTx)this.m_opticalConnectorConfigurationTx.InterfaceInstance;
			try
			{
				optConnConfigurationTx.LaserStatus=this.m_chkLaserOn.Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// On a rejected write, the box is reloaded from the instrument, so it shows the
				// value the instrument kept instead of the one the user clicked.
				this.updateConfiguration(optConnConfigurationTx);
			}
			// Restore the previous state because the error dialog doesn't entering an OnLeave
		}

		/// <summary>
		/// Runs only on a committed user choice, not when SelectedEnumValue is set in code, and
		/// sends the chosen enum value as AlarmType.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IOpticalConnectorInjection optConnInjection=
				(IOpticalConnectorInjection)this.m_opticalConnectorInjection.InterfaceInstance;
			try
			{
				optConnInjection.AlarmType=(EOpticalConnAlarmTypeRx)this.m_cbAlarmType.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// Reloading injection refills the type list and resets the selection and button
				// from the instrument after a refused value.
				this.updateInjection(optConnInjection);
			}
			// Restore the previous state because the error dialog doesn't entering an OnLeave
		}

		private void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			IOpticalConnectorInjection optConnInjection=
				(IOpticalConnectorInjection)this.m_opticalConnectorInjection.InterfaceInstance;
			try
			{
				// The new value is the negation of the instrument's current status, not of the
				// LED, so a status of true is written as false whatever the LED shows.
				optConnInjection.AlarmGenerationStatus=!optConnInjection.AlarmGenerationStatus;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// On failure, the LED and selection are reset from the instrument.
				this.updateInjection(optConnInjection);
			}
		}

		private void m_opticalConnectorConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Notifications are ignored once the page is disposed. A NullReferenceException
				// raised during the update is caught and dropped, so it does not propagate back to
				// the instrument object that raised the event.
				if(!this.IsDisposed) this.updateConfiguration((IOpticalConnectorConfigurationTx)this.m_opticalConnectorConfigurationTx.InterfaceInstance);
			}
			catch(System.NullReferenceException)
			{
			}
		}

		private void m_opticalConnectorStatisticsTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same guard as the configuration handler, here reloading the output presence LED
				// and wavelength box.
				if(!this.IsDisposed) this.updateStatistics((IOpticalConnectorStatisticTx)this.m_opticalConnectorStatisticsTx.InterfaceInstance);
			}
			catch(System.NullReferenceException)
			{
			}
		}

		private void m_opticalConnectorInjection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same guard; this update also refills the alarm type list, because the available
				// types are read again on each notification.
				if(!this.IsDisposed) this.updateInjection((IOpticalConnectorInjection)this.m_opticalConnectorInjection.InterfaceInstance);
			}
			catch(System.NullReferenceException)
			{
			}
		}
		#endregion
	}
}
