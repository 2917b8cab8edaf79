/*
 * Receiver page for low order path overhead. Page_Load requests three instrument interfaces under
 * the page path (OhStatistic, Statistic and Injection), subscribes to their change notifications
 * and fills the controls once. After that, each notification re-reads its interface and refreshes
 * only its own controls. User edits to PLM monitoring and to the expected path signal label are
 * written back to the injection interface. If that write throws a COMException, the controls are
 * reloaded from the interface. Dispose detaches the handlers and then releases the interfaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Low order path overhead page for the receiver.
	/// </summary>
	public class PageLowOrderPathOhRx : PageLowOrderPathOhBase
	{
		private SuiTextBox8100 m_tbPathSignalLabel;
		private SuiCheckBox8100 m_chkPlmpUneqp;
		/// <summary>
		/// The three interfaces stay null until Page_Load requests them, which is why Dispose
		/// null-checks each one.
		/// </summary>
		private InstrumentInterface m_lopOhStatsRx;
		private InstrumentInterface m_lopStatsRx;
		private SuiComboBox8100 m_cbExpectedPathSignalLabel;
		/// <summary>
		/// Unlike the other controls, this label is protected, so derived pages can reach it.
		/// </summary>
		protected SuiLabel8100 m_lblExpectedPathSignalLabel;
		private InstrumentInterface m_injectionRx;

		/// <summary>
		/// Design Constructor, do not remove.
		/// </summary>
		public PageLowOrderPathOhRx()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
		}

		/// <summary>
		/// Run Time Constructor
		/// </summary>
		public PageLowOrderPathOhRx( TopFolder topFolderInstance, UInt32 PagePosIndex )
			: base( topFolderInstance, PagePosIndex )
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
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}

				// Handlers are detached first and the interfaces released afterwards; a page
				// disposed before Page_Load skips both steps.
				if( m_lopOhStatsRx != null ) m_lopOhStatsRx.NotifyObjectChanged -= new EventHandler( m_lopOhStatsRx_NotifyObjectChanged );
				if( m_lopStatsRx != null ) m_lopStatsRx.NotifyObjectChanged -= new EventHandler( m_lopStatsRx_NotifyObjectChanged );
				if( m_injectionRx != null ) m_injectionRx.NotifyObjectChanged -= new EventHandler( m_injectionRx_NotifyObjectChanged );

				if( m_lopOhStatsRx != null ) InstrumentInterface.Release( m_lopOhStatsRx );
				if( m_lopStatsRx != null ) InstrumentInterface.Release( m_lopStatsRx );
				if( m_injectionRx != null ) InstrumentInterface.Release( m_injectionRx );
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Designer-generated method.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tbPathSignalLabel = new SuiTextBox8100();
			this.m_chkPlmpUneqp = new SuiCheckBox8100();
			this.m_cbExpectedPathSignalLabel = new SuiComboBox8100();
			this.m_lblExpectedPathSignalLabel = new SuiLabel8100();
			this.m_gbPathOverhead.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_chkBinary
			// 
			this.m_chkBinary.Name = "m_chkBinary";
			// 
			// m_gbPathOverhead
			// 
			this.m_gbPathOverhead.Name = "m_gbPathOverhead";
			// 
			// m_lblPathSignalLabel
			// 
			this.m_lblPathSignalLabel.Enabled = false;
			this.m_lblPathSignalLabel.Name = "m_lblPathSignalLabel";
			this.m_lblPathSignalLabel.Visible = false;
			// 
			// m_tbZ7
			// 
			this.m_tbZ7.Name = "m_tbZ7";
			this.m_tbZ7.ReadOnly = true;
			this.m_tbZ7.TabStop = false;
			// 
			// m_lblZ7
			// 
			this.m_lblZ7.Name = "m_lblZ7";
			// 
			// m_tbZ6
			// 
			this.m_tbZ6.Name = "m_tbZ6";
			this.m_tbZ6.ReadOnly = true;
			this.m_tbZ6.TabStop = false;
			// 
			// m_lblZ6
			// 
			this.m_lblZ6.Name = "m_lblZ6";
			// 
			// m_tbV5
			// 
			this.m_tbV5.Name = "m_tbV5";
			this.m_tbV5.ReadOnly = true;
			this.m_tbV5.TabStop = false;
			// 
			// m_lblV5
			// 
			this.m_lblV5.Name = "m_lblV5";
			// 
			// m_tbJ2
			// 
			this.m_tbJ2.Name = "m_tbJ2";
			this.m_tbJ2.ReadOnly = true;
			this.m_tbJ2.TabStop = false;
			// 
			// m_lblJ2
			// 
			this.m_lblJ2.Name = "m_lblJ2";
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_tbPathSignalLabel
			// 
			this.m_tbPathSignalLabel.Location = new System.Drawing.Point(124, 44);
			this.m_tbPathSignalLabel.Name = "m_tbPathSignalLabel";
			this.m_tbPathSignalLabel.ReadOnly = true;
			this.m_tbPathSignalLabel.Size = new System.Drawing.Size(350, 21);
			this.m_tbPathSignalLabel.TabIndex = 3;
			this.m_tbPathSignalLabel.TabStop = false;
			this.m_tbPathSignalLabel.Text = "";
			this.m_tbPathSignalLabel.Visible = false;
			// 
			// m_chkPlmpUneqp
			// 
			this.m_chkPlmpUneqp.Location = new System.Drawing.Point(124, 116);
			this.m_chkPlmpUneqp.Name = "m_chkPlmpUneqp";
			this.m_chkPlmpUneqp.SettingElement = null;
			this.m_chkPlmpUneqp.Size = new System.Drawing.Size(212, 28);
			this.m_chkPlmpUneqp.TabIndex = 6;
			this.m_chkPlmpUneqp.Text = "Enable PLM-P/UNEQ-P";
			this.m_chkPlmpUneqp.Click += new System.EventHandler(this.m_chkPlmpUneqp_Click);
			// 
			// m_cbExpectedPathSignalLabel
			// 
			this.m_cbExpectedPathSignalLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbExpectedPathSignalLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbExpectedPathSignalLabel.Enabled = false;
			this.m_cbExpectedPathSignalLabel.IntegralHeight = false;
			this.m_cbExpectedPathSignalLabel.ListItemHeight = 28;
			this.m_cbExpectedPathSignalLabel.Location = new System.Drawing.Point(124, 88);
			this.m_cbExpectedPathSignalLabel.Name = "m_cbExpectedPathSignalLabel";
			this.m_cbExpectedPathSignalLabel.SelectedIndexNoEvent = -1;
			this.m_cbExpectedPathSignalLabel.SettingElement = null;
			this.m_cbExpectedPathSignalLabel.Size = new System.Drawing.Size(350, 22);
			this.m_cbExpectedPathSignalLabel.TabIndex = 5;
			this.m_cbExpectedPathSignalLabel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbExpectedPathSignalLabel.Visible = false;
			this.m_cbExpectedPathSignalLabel.SelectionChangeCommitted += new System.EventHandler(this.m_cbExpectedPathSignalLabel_SelectionChangeCommitted);
			// 
			// m_lblExpectedPathSignalLabel
			// 
			this.m_lblExpectedPathSignalLabel.Location = new System.Drawing.Point(124, 72);
			this.m_lblExpectedPathSignalLabel.Name = "m_lblExpectedPathSignalLabel";
			this.m_lblExpectedPathSignalLabel.Size = new System.Drawing.Size(212, 16);
			this.m_lblExpectedPathSignalLabel.TabIndex = 4;
			this.m_lblExpectedPathSignalLabel.Text = "Expected Path Signal Label";
			// 
			// PageLowOrderPathOhRx
			// 
			this.Controls.Add(this.m_cbExpectedPathSignalLabel);
			this.Controls.Add(this.m_lblExpectedPathSignalLabel);
			this.Controls.Add(this.m_chkPlmpUneqp);
			this.Controls.Add(this.m_tbPathSignalLabel);
			this.Name = "PageLowOrderPathOhRx";
			this.Controls.SetChildIndex(this.m_gbPathOverhead, 0);
			this.Controls.SetChildIndex(this.m_lblPathSignalLabel, 0);
			this.Controls.SetChildIndex(this.m_tbPathSignalLabel, 0);
			this.Controls.SetChildIndex(this.m_chkPlmpUneqp, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_lblExpectedPathSignalLabel, 0);
			this.Controls.SetChildIndex(this.m_cbExpectedPathSignalLabel, 0);
			this.m_gbPathOverhead.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region private Functions
		/// <summary>
		/// Refills the expected-label combo with the labels the instrument reports as available,
		/// translating each one through the SONET/SDH translator.
		/// </summary>
		void loadInjectionRx( ILopInjectionRx lopInjectionRx )
		{
			bool isSdh = DataPathBuilder.IsSdh( PageInfo.PagePath );

			// For SDH the prefix stays "SonetSdh.PathSignalLabel"; for SONET it becomes
			// "SonetSdh.PathSignalLabel.Sonet". The enum type is EVtSignalLabelSdh in both cases.
			string translatorSubString = @"SonetSdh.PathSignalLabel";
			if( !isSdh ) translatorSubString += ".Sonet";

			IPathSignalLabelList availablePathSignalLabelList = lopInjectionRx.GetAvailablePathSignalLabels();
			m_cbExpectedPathSignalLabel.FillFromList( availablePathSignalLabelList, typeof(EVtSignalLabelSdh), ((Application8100)SuiBase.Instance).SonetSdhTranslator, translatorSubString );
		}

		/// <summary>
		/// Shows the received J2, V5, Z6 and Z7 bytes in the base chosen by the binary checkbox.
		/// </summary>
		void setOhStatisticRx( ILowOrderOhStatisticRx statsRx )
		{
			int pathOhBase = SuiConversion.BaseHexadecimal;
			int pathOhlength = StringManipulations.Hexadecimal2Length;
			// Binary mode switches both the base and the padded width, so the two values always
			// change together.
			if ( m_chkBinary.Checked )
			{
				pathOhBase = SuiConversion.BaseBinary;
				pathOhlength = StringManipulations.Binary4x2Length;
			}

			// Each byte arrives as a decimal value and is converted to the display base, padded to
			// pathOhlength characters.
			m_tbJ2.Convert( statsRx.GetOhByte( ELowOrderOhByte.ELowOrderOhByte_J2 ), SuiConversion.BaseDecimal, pathOhBase, pathOhlength );
			m_tbV5.Convert( statsRx.GetOhByte( ELowOrderOhByte.ELowOrderOhByte_V5 ), SuiConversion.BaseDecimal, pathOhBase, pathOhlength );
			m_tbZ6.Convert( statsRx.GetOhByte( ELowOrderOhByte.ELowOrderOhByte_Z6 ), SuiConversion.BaseDecimal, pathOhBase, pathOhlength );
			m_tbZ7.Convert( statsRx.GetOhByte( ELowOrderOhByte.ELowOrderOhByte_Z7 ), SuiConversion.BaseDecimal, pathOhBase, pathOhlength );

			setLopCommonControlsStates( statsRx );
		}

		/// <summary>
		/// Shows the received path signal label as translated text, using the same SDH/SONET prefix
		/// rule as loadInjectionRx.
		/// </summary>
		void setStatisticRx( ILopStatisticRx statsRx )
		{
			bool isSdh = DataPathBuilder.IsSdh( PageInfo.PagePath );

			string translatorSubString = @"SonetSdh.PathSignalLabel";
			if( !isSdh ) translatorSubString += ".Sonet";

			m_tbPathSignalLabel.Text = StringManipulations.GetStringFromEnumValue( typeof(EVtSignalLabelSdh),
				(Int32)statsRx.PathSignalLabel,
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				translatorSubString );

			// The text box and its label start hidden in InitializeComponent; from here on, their
			// state follows the member state the interface reports for PathSignalLabel.
			EObjectState pathSignalLabelState = statsRx.GetMemberState("PathSignalLabel");
			setControlsStates( pathSignalLabelState, m_tbPathSignalLabel, m_lblPathSignalLabel );
		}

		/// <summary>
		/// Mirrors the injection settings: the PLM monitoring flag, the expected label and the
		/// member state of each.
		/// </summary>
		void setInjectionRx( ILopInjectionRx injectionRx )
		{
			m_chkPlmpUneqp.Checked = injectionRx.PlmMonitoringStatus;
			m_chkPlmpUneqp.ObjectState = injectionRx.GetMemberState("PlmMonitoringStatus");

			m_cbExpectedPathSignalLabel.SelectedEnumValue = injectionRx.PathSignalLabel;
			EObjectState pathSignalLabelState = injectionRx.GetMemberState("PathSignalLabel");
			setControlsStates( pathSignalLabelState, m_cbExpectedPathSignalLabel, m_lblExpectedPathSignalLabel );
		}

		void updateOhStatisticRx( ILowOrderOhStatisticRx statsRx )
		{
			setOhStatisticRx( statsRx );
		}

		void updateStatisticRx( ILopStatisticRx statsRx )
		{
			setStatisticRx( statsRx );
		}

		/// <summary>
		/// The list is refilled before the selection is set, so the expected label is chosen from
		/// the current set of available labels.
		/// </summary>
		void updateInjectionRx( ILopInjectionRx injectionRx )
		{
			loadInjectionRx( injectionRx );
			setInjectionRx( injectionRx );
		}
		#endregion

		#region Event Handlers
		void m_lopOhStatsRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			// Notifications are ignored once the page is disposed, and a NullReferenceException
			// raised during the refresh is caught and dropped; the other two handlers follow the
			// same pattern.
			try
			{
				if ( IsDisposed != true )
				{
					updateOhStatisticRx( (ILowOrderOhStatisticRx)m_lopOhStatsRx.InterfaceInstance );
				}
			}
			catch( NullReferenceException )
			{
			}
		}

		void m_lopStatsRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if ( IsDisposed != true )
				{
					updateStatisticRx( (ILopStatisticRx)m_lopStatsRx.InterfaceInstance );
				}
			}
			catch( NullReferenceException )
			{
			}
		}

		void m_injectionRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if ( IsDisposed != true )
				{
					updateInjectionRx( (ILopInjectionRx)m_injectionRx.InterfaceInstance );
				}
			}
			catch( NullReferenceException )
			{
			}
		}
		#endregion
		#region private override Function
		/// <summary>
		/// The order matters: the base load runs first, then the interfaces are requested and
		/// subscribed, then filled once, and the binary setting is read last.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load (sender, e);

			m_lopOhStatsRx = InstrumentInterface.Request( ((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + @"OhStatistic" );
			m_lopStatsRx = InstrumentInterface.Request( ((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + @"Statistic" );
			m_injectionRx = InstrumentInterface.Request( ((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + @"Injection" );

			m_lopOhStatsRx.NotifyObjectChanged += new EventHandler(m_lopOhStatsRx_NotifyObjectChanged);
			m_lopStatsRx.NotifyObjectChanged += new EventHandler(m_lopStatsRx_NotifyObjectChanged);
			m_injectionRx.NotifyObjectChanged += new EventHandler(m_injectionRx_NotifyObjectChanged);

			updateOhStatisticRx( (ILowOrderOhStatisticRx)m_lopOhStatsRx.InterfaceInstance );
			updateStatisticRx( (ILopStatisticRx)m_lopStatsRx.InterfaceInstance );
			updateInjectionRx( (ILopInjectionRx)m_injectionRx.InterfaceInstance );

			// settings
			m_ohByteBinarySetting = (SettingElementBool)GetSettingsElement( @"LopOhRx_Binary" );
			// The setting has to be assigned before this line, because changing Checked raises
			// CheckedChanged, and the override writes m_ohByteBinarySetting.
			m_chkBinary.Checked = (Boolean)m_ohByteBinarySetting.Value;
		}

		/// <summary>
		/// Writes the checkbox state to the instrument. If the write fails with a COMException, the
		/// injection values are reloaded, so the checkbox shows the instrument's value again.
		/// </summary>
		private void m_chkPlmpUneqp_Click(object sender, EventArgs e)
		{
			ILopInjectionRx injectionRx = (ILopInjectionRx)m_injectionRx.InterfaceInstance;
			try
			{
				injectionRx.PlmMonitoringStatus = m_chkPlmpUneqp.Checked;
			}
			catch( System.Runtime.InteropServices.COMException )
			{
				updateInjectionRx( injectionRx );
			}
		}

		/// <summary>
		/// After the base handler runs, the new choice is stored in the LopOhRx_Binary setting, so
		/// it is restored on the next load.
		/// </summary>
		protected override void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
			base.m_chkBinary_CheckedChanged (sender, e);
			m_ohByteBinarySetting.Value = m_chkBinary.Checked;
		}

		/// <summary>
		/// Sends the chosen label to the instrument, cast to EVtSignalLabelSdh. A COMException
		/// reloads the list and the selection.
		/// </summary>
		private void m_cbExpectedPathSignalLabel_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILopInjectionRx injectionRx = (ILopInjectionRx)m_injectionRx.InterfaceInstance;
			try
			{
				injectionRx.PathSignalLabel = (EVtSignalLabelSdh)m_cbExpectedPathSignalLabel.SelectedEnumValue;
			}
			catch( System.Runtime.InteropServices.COMException )
			{
				updateInjectionRx( injectionRx );
			}
		}

		/// <summary>
		/// Description: Load page strings
		/// \return: void
		/// </summary>
		public override void LoadStrings()
		{
			// The checkbox text uses an SDH key or a SONET key depending on the page path. The
			// expected-label caption uses one key for both.
			base.LoadStrings();

			bool isSdh = DataPathBuilder.IsSdh( PageInfo.PagePath );

			string plmp;
			if( isSdh )
				plmp = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.Path.EnablePlmvUneqv");
			else
				plmp = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.Path.Sonet.EnablePlmvUneqv");

			m_chkPlmpUneqp.Text = plmp;
			m_lblExpectedPathSignalLabel.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.Path.ExpectedPathSignalLabel");
		}
		#endregion
	}
}
