/*
 * Shows live error performance statistics for one selected standard, for a near end and a far end,
 * on a settings page. When the page loads, fillcbStandard probes each listed standard on the
 * instrument and offers only those with an active near or far statistic. selectSavedStandard then
 * restores the stored list position. requestEpmsInstrumentInterface holds one near and one far
 * interface for the chosen standard, subscribes to their change notifications and fills the two
 * groups at once. Every later notification refills them through the update methods, choosing
 * another standard stores its index and repeats that request, and Dispose drops the held
 * interfaces.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Ralsanex.Protocol.Design;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Indicates a page of the Setting User Interface.
    /// </summary>
    public partial class PagePerformanceMonitoring : PageBase8100
    {
        #region Membres

        #region NotifyInstrument

        /// <summary>
        /// Held for the currently selected standard only. Each requestEpmsInstrumentInterface call
        /// replaces it, and it is unsubscribed and released there and in Dispose. It stays null
        /// until a standard has been requested.
        /// </summary>
        protected InstrumentInterface m_epmsStatisticRxNearEnd = null;
        protected InstrumentInterface m_epmsStatisticRxFarEnd = null;

        #endregion

        #region Settings

        /// <summary>
        /// Stores the position in the filtered combo box list, not in m_allAvailableEpmsStandard.
        /// It must be fetched before fillcbStandard runs, because selectSavedStandard reads its
        /// Value.
        /// </summary>
        protected SettingElementLong m_epmsStandardSelectionSetting;

        #endregion

        #region Internal members
        /// <summary>
        /// Candidate standard names in probe order. Each name is used both as the std value in the
        /// instrument path and as the suffix of its translation key.
        /// </summary>
        protected System.Collections.ArrayList m_allAvailableEpmsStandard = new System.Collections.ArrayList();

        #endregion

        #endregion

        #region Object Life Cycle

        /// <summary>
        /// Builds only the controls. The standard list stays empty, so on this path the combo box
        /// would receive no entries.
        /// </summary>
        public PagePerformanceMonitoring()
        {
            InitializeComponent();
        }

        public PagePerformanceMonitoring( TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();

            #region EPMS Standard Initialization

            // Eleven candidates. fillcbStandard keeps only the ones whose statistics are active,
            // so this order is the order shown to the user.
            m_allAvailableEpmsStandard.Add("G821");
            m_allAvailableEpmsStandard.Add("G826Ism");
            m_allAvailableEpmsStandard.Add("G826Oosm");
            m_allAvailableEpmsStandard.Add("G828Ism");
            m_allAvailableEpmsStandard.Add("G828Oosm");
            m_allAvailableEpmsStandard.Add("G829Ism");
            m_allAvailableEpmsStandard.Add("G829Oosm");
            m_allAvailableEpmsStandard.Add("M2100Ism");
            m_allAvailableEpmsStandard.Add("M2100Oosm");
            m_allAvailableEpmsStandard.Add("M2101Ism");
            m_allAvailableEpmsStandard.Add("M2101Oosm");

            #endregion
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Each subscription is removed before its release so the handler is no longer
                // attached to a released interface. Removing a freshly built delegate works
                // because delegates compare equal by target and method.
                if (m_epmsStatisticRxNearEnd != null)
                {
                    m_epmsStatisticRxNearEnd.NotifyObjectChanged -= new EventHandler(m_epmsStatisticRxNearEnd_NotifyObjectChanged);
                    InstrumentInterface.Release(m_epmsStatisticRxNearEnd);
                }
                if (m_epmsStatisticRxFarEnd != null)
                {
                    m_epmsStatisticRxFarEnd.NotifyObjectChanged -= new EventHandler(m_epmsStatisticRxFarEnd_NotifyObjectChanged);
                    InstrumentInterface.Release(m_epmsStatisticRxFarEnd);
                }
            }

            // Base disposal runs last, after this page's own resources are freed.
            base.Dispose(disposing);
        }

        #endregion

        #region Page Events

        /// <summary>
        /// Specific Event handlers access
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            // Base loading runs first so that GetSettingsElement below can resolve the page's
            // settings.
            base.Page_Load(sender, e);

            #region  EPMS Standard Selection Initialization

            // This must precede fillcbStandard, which ends in selectSavedStandard reading this
            // setting; reversing the two would dereference a null setting.
            m_epmsStandardSelectionSetting = (SettingElementLong)GetSettingsElement( "Epms_Standard" );
			fillcbStandard();

			// With no standard offered nothing is selected: nothing is requested and both groups
			// are hidden, as for an end that cannot be requested.
			if(m_cbStandard.SelectedItem != null)
			{
				requestEpmsInstrumentInterface();
			}
			else
			{
				this.m_gbNearEnd.Visible = false;
				this.m_gbFarEnd.Visible = false;
			}

			#endregion

        }

        #endregion

        #region Internal methodes

        /// <summary>
		/// Display values of EpmsStatisticsRx from Near end
		/// We use a setStatisticsRxNearEnd specific methode because of the Cast method
		/// </summary>
		private void setStatisticsRxNearEnd(Interop.IEpmsStatisticRx statsRx)
		{
			// Rafraichis les informations du Module StatisticsRx
			try
			{
				// The whole group is hidden only while the statistic object reports OFF. Any other
				// state, including UNSPECIFIED, shows it.
				Interop.EObjectState EpmsStatRxState = statsRx.GetObjectState();
				if(EpmsStatRxState == Interop.EObjectState.OFF)
				{
					// La résultat n'est pas valide (éteint) on inhibe l'affichage
					this.m_gbNearEnd.Visible = false;
				}
				else
				{
					// Mise à jour de l'affichage
					this.m_gbNearEnd.Visible = true;
					
					// Counts use the default format, while the ratio values Bber, Esr, Sesr and
					// Sepi use ExponentialFormatRx.
					this.m_tbAsNearEnd.Text = statsRx.As.ToString();
					this.m_tbBbeNearEnd.Text = statsRx.Bbe.ToString();
					this.m_tbBberNearEnd.Text = statsRx.Bber.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbEcNearEnd.Text = statsRx.Ec.ToString();
					this.m_tbEfsNearEnd.Text = statsRx.Efs.ToString();
					this.m_tbEsNearEnd.Text = statsRx.Es.ToString();
					this.m_tbEsrNearEnd.Text = statsRx.Esr.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbSesNearEnd.Text = statsRx.Ses.ToString();
					this.m_tbSesrNearEnd.Text = statsRx.Sesr.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbUasNearEnd.Text = statsRx.Uas.ToString();
					// Dm, Sep and Sepi exist only on the near-end group; the far-end refresh omits
					// them.
					this.m_tbDmNearEnd.Text = statsRx.Dm.ToString();
					this.m_tbSepNearEnd.Text = statsRx.Sep.ToString();
					this.m_tbSepiNearEnd.Text = statsRx.Sepi.ToString(StringManipulations.ExponentialFormatRx);

					// Each member's state is read by name and passed, with its label and text box,
					// to setControlsStates. The names must match the member names the instrument
					// object exposes.
					Interop.EObjectState EcState = statsRx.GetMemberState( "Ec" );
					setControlsStates( EcState , this.m_lblEcNearEnd , this.m_tbEcNearEnd );

					Interop.EObjectState EsState = statsRx.GetMemberState( "Es" );
					setControlsStates( EsState , this.m_lblEsNearEnd , this.m_tbEsNearEnd );

					Interop.EObjectState SesState = statsRx.GetMemberState( "Ses" );
					setControlsStates( SesState , this.m_lblSesNearEnd , this.m_tbSesNearEnd );

					Interop.EObjectState EfsState = statsRx.GetMemberState( "Efs" );
					setControlsStates( EfsState , this.m_lblEfsNearEnd , this.m_tbEfsNearEnd );

					Interop.EObjectState AsState = statsRx.GetMemberState( "As" );
					setControlsStates( AsState , this.m_lblAsNearEnd , this.m_tbAsNearEnd );

					Interop.EObjectState UasState = statsRx.GetMemberState( "Uas" );
					setControlsStates( UasState , this.m_lblUasNearEnd , this.m_tbUasNearEnd );

					Interop.EObjectState EsrState = statsRx.GetMemberState( "Esr" );
					setControlsStates( EsrState , this.m_lblEsrNearEnd , this.m_tbEsrNearEnd );

					Interop.EObjectState SesrState = statsRx.GetMemberState( "Sesr" );
					setControlsStates( SesrState , this.m_lblSesrNearEnd , this.m_tbSesrNearEnd );

					Interop.EObjectState BbeState = statsRx.GetMemberState( "Bbe" );
					setControlsStates( BbeState , this.m_lblBbeNearEnd , this.m_tbBbeNearEnd );

					Interop.EObjectState BberState = statsRx.GetMemberState( "Bber" );
					setControlsStates( BberState , this.m_lblBberNearEnd , this.m_tbBberNearEnd );

					Interop.EObjectState SepState = statsRx.GetMemberState( "Sep" );
					setControlsStates( SepState , this.m_lblSepNearEnd , this.m_tbSepNearEnd );

					Interop.EObjectState SepiState = statsRx.GetMemberState( "Sepi" );
					setControlsStates( SepiState , this.m_lblSepiNearEnd , this.m_tbSepiNearEnd );

					Interop.EObjectState DmState = statsRx.GetMemberState( "Dm" );
					setControlsStates( DmState , this.m_lblDmNearEnd , this.m_tbDmNearEnd );
				}
			}
			catch (NullReferenceException)
			{
				// Ce cas peut arriver si l'instance à disparue avant la libération des update
				// ex:  Changement de topfolder
			}
		}

		/// <summary>
		/// Display values of EpmsStatisticsRx from Far end
		/// We use a setStatisticsRxFarEnd specific methode because of the Cast method
		/// </summary>
		private void setStatisticsRxFarEnd(Interop.IEpmsStatisticRx statsRx)
		{
			// Rafraichis les informations du Module StatisticsRx
			try
			{
				// Same logic as the near-end refresh, limited to the ten values both groups share.
				Interop.EObjectState EpmsStatRxState = statsRx.GetObjectState();
				if(EpmsStatRxState == Interop.EObjectState.OFF)
				{
					// La résultat n'est pas valide (éteint) on inhibe l'affichage
					this.m_gbFarEnd.Visible = false;
				}
				else
				{
					// Mise à jour de l'affichage
					this.m_gbFarEnd.Visible = true;
					
					this.m_tbAsFarEnd.Text = statsRx.As.ToString();
					this.m_tbBbeFarEnd.Text = statsRx.Bbe.ToString();
					this.m_tbBberFarEnd.Text = statsRx.Bber.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbEcFarEnd.Text = statsRx.Ec.ToString();
					this.m_tbEfsFarEnd.Text = statsRx.Efs.ToString();
					this.m_tbEsFarEnd.Text = statsRx.Es.ToString();
					this.m_tbEsrFarEnd.Text = statsRx.Esr.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbSesFarEnd.Text = statsRx.Ses.ToString();
					this.m_tbSesrFarEnd.Text = statsRx.Sesr.ToString(StringManipulations.ExponentialFormatRx);
					this.m_tbUasFarEnd.Text = statsRx.Uas.ToString();

					Interop.EObjectState EcState = statsRx.GetMemberState( "Ec" );
					setControlsStates( EcState , this.m_lblEcFarEnd , this.m_tbEcFarEnd );

					Interop.EObjectState EsState = statsRx.GetMemberState( "Es" );
					setControlsStates( EsState , this.m_lblEsFarEnd , this.m_tbEsFarEnd );

					Interop.EObjectState SesState = statsRx.GetMemberState( "Ses" );
					setControlsStates( SesState , this.m_lblSesFarEnd , this.m_tbSesFarEnd );

					Interop.EObjectState EfsState = statsRx.GetMemberState( "Efs" );
					setControlsStates( EfsState , this.m_lblEfsFarEnd , this.m_tbEfsFarEnd );

					Interop.EObjectState AsState = statsRx.GetMemberState( "As" );
					setControlsStates( AsState , this.m_lblAsFarEnd , this.m_tbAsFarEnd );

					Interop.EObjectState UasState = statsRx.GetMemberState( "Uas" );
					setControlsStates( UasState , this.m_lblUasFarEnd , this.m_tbUasFarEnd );

					Interop.EObjectState EsrState = statsRx.GetMemberState( "Esr" );
					setControlsStates( EsrState , this.m_lblEsrFarEnd , this.m_tbEsrFarEnd );

					Interop.EObjectState SesrState = statsRx.GetMemberState( "Sesr" );
					setControlsStates( SesrState , this.m_lblSesrFarEnd , this.m_tbSesrFarEnd );

					Interop.EObjectState BbeState = statsRx.GetMemberState( "Bbe" );
					setControlsStates( BbeState , this.m_lblBbeFarEnd , this.m_tbBbeFarEnd );

					Interop.EObjectState BberState = statsRx.GetMemberState( "Bber" );
					setControlsStates( BberState , this.m_lblBberFarEnd , this.m_tbBberFarEnd );
				}
			}
			catch (NullReferenceException)
			{
				// Ce cas peut arriver si l'instance à disparue avant la libération des update
				// ex:  Changement de topfolder
			}
		}

		/// <summary>
		/// Shared entry point for the change notification handler and for the first fill right
		/// after a request; it forwards to the matching refresh.
		/// </summary>
		protected void updateEpmsStatisticRxNearEnd(Interop.IEpmsStatisticRx statsRx)
		{
			setStatisticsRxNearEnd(statsRx);
		}

		protected void updateEpmsStatisticRxFarEnd(Interop.IEpmsStatisticRx statsRx)
		{
			setStatisticsRxFarEnd(statsRx);
		}

        #endregion

        #region Standards management

		/// <summary>
		/// Fired only by a user choice, not by the programmatic SelectedIndex set in
		/// selectSavedStandard, so loading the page does not rewrite the setting. The stored value
		/// is the index in the filtered list.
		/// </summary>
		private void m_cbStandard_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			m_epmsStandardSelectionSetting.Value = m_cbStandard.SelectedIndex;
			requestEpmsInstrumentInterface();
		}

        #endregion

		#region Events Drivers

		protected void m_epmsStatisticRxNearEnd_NotifyObjectChanged( object sender ,System.EventArgs e)
		{
			try
			{
				// Notifications can still arrive after the page is disposed. This check skips
				// refreshing controls that no longer exist.
				if (!this.IsDisposed)
				{
					// Reads the held field rather than the sender. A null field throws the
					// NullReferenceException caught below.
					updateEpmsStatisticRxNearEnd((Interop.IEpmsStatisticRx)m_epmsStatisticRxNearEnd.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
				// Ce cas peut arriver si l'instance à disparue avant la libération des update
				// ex:  Changement de topfolder
			}
		}

		protected void m_epmsStatisticRxFarEnd_NotifyObjectChanged( object sender ,System.EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateEpmsStatisticRxFarEnd((Interop.IEpmsStatisticRx)m_epmsStatisticRxFarEnd.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
				// Ce cas peut arriver si l'instance à disparue avant la libération des update
				// ex:  Changement de topfolder
			}
		}
		#endregion

		#region Internal method

		protected virtual void fillcbStandard()
		{
			Ralsanex.Kernos.Globalization.Translator translator = SuiBase.Instance.ProtocolTranslator;

			for(int nIndex=0; nIndex<m_allAvailableEpmsStandard.Count; nIndex++)
			{
				// Both ends start as OFF, so an end whose request returns null, or whose interface
				// instance is null, counts as inactive.
				InstrumentInterface statNearEnd = null, statFarEnd = null;
				Interop.EObjectState currentObjectStateNearEnd = Interop.EObjectState.OFF, currentObjectStateFarEnd = Interop.EObjectState.OFF;
				Interop.IEpmsStatisticRx statRx;

				try
				{
					// The path is the page path plus EpmsStatistic filtered by std and end. These
					// probe requests are released in the finally block even when GetObjectState
					// throws.
					statNearEnd = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "EpmsStatistic[@std='" + m_allAvailableEpmsStandard[nIndex] + "'][@end='near']", false);
					statFarEnd = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "EpmsStatistic[@std='" + m_allAvailableEpmsStandard[nIndex] + "'][@end='far']", false);

					if(statNearEnd != null)
					{
						statRx = (Interop.IEpmsStatisticRx)statNearEnd.InterfaceInstance;

						if(statRx != null)
						{
							currentObjectStateNearEnd = statRx.GetObjectState();
						}
					}

					if(statFarEnd != null)
					{
						statRx = (Interop.IEpmsStatisticRx)statFarEnd.InterfaceInstance;

						if(statRx != null)
						{
							currentObjectStateFarEnd = statRx.GetObjectState();
						}
					}
				}
				finally
				{
					if(statNearEnd != null)
					{
						InstrumentInterface.Release(statNearEnd);
					}

					if( statFarEnd != null)
					{
						InstrumentInterface.Release(statFarEnd);
					}
				}

				// A standard is listed when at least one end is neither OFF nor UNSPECIFIED. For
				// example, near OFF with far active still adds it, while both OFF skips it.
				if( (currentObjectStateNearEnd != Interop.EObjectState.OFF && currentObjectStateNearEnd != Interop.EObjectState.UNSPECIFIED)
					|| (currentObjectStateFarEnd != Interop.EObjectState.OFF && currentObjectStateFarEnd != Interop.EObjectState.UNSPECIFIED))
				{
					string stdTranslatedName = translator.GetString("Protocol.EPMS."+m_allAvailableEpmsStandard[nIndex].ToString());
					// The item shows the translated name but carries the raw standard name, which
					// requestEpmsInstrumentInterface reads back to build its paths.
					m_cbStandard.Items.Add(new ObjectItemData( stdTranslatedName, m_allAvailableEpmsStandard[nIndex].ToString()));
				}
			} // for(int nIndex=0; nIndex<m_allAvailableEpmsStandard.Count; nIndex++)
		
			// With no active standard the combo box is disabled, and selectSavedStandard leaves it
			// on -1.
			m_cbStandard.Enabled = (m_cbStandard.Items.Count > 0);
			// The combo box index is taken from the stored setting; the list holds only the
			// standards whose near or far statistic is active.
			selectSavedStandard();
		}

		/// <summary>
		/// Selects the saved position of the standard list, or the first entry when the saved
		/// position is outside the list.
		/// </summary>
		protected void selectSavedStandard()
		{
			// Worked cases: saved 1 with 3 entries selects 1, and saved 3 with 2 entries falls
			// back to 0. With no entries the result is -1, leaving SelectedItem null, which
			// Page_Load tests before requesting.
			m_cbStandard.SelectedIndex = ((int)m_epmsStandardSelectionSetting.Value < m_cbStandard.Items.Count) ? (int)m_epmsStandardSelectionSetting.Value : (m_cbStandard.Items.Count > 0 ? 0 : -1);
		}

		protected virtual void requestEpmsInstrumentInterface()
		{
			// Requires a selected item. Both callers reach here only when one exists.
			ObjectItemData stdSelected = (ObjectItemData)m_cbStandard.SelectedItem;
			string stdName = stdSelected.ItemData.ToString();

			// Set lblEc caption following selected standard
			Ralsanex.Kernos.Globalization.Translator translator = SuiBase.Instance.ProtocolTranslator;

			// Only G821 captions the error count label as EC; every other standard uses EB.
			if(stdName == "G821")
			{
				m_lblEcNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EC");
				m_lblEcFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EC");
			}
			else
			{
				m_lblEcNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EB");
				m_lblEcFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EB");
			}

			// The previous standard's interfaces are unsubscribed and released first, so their
			// notifications no longer overwrite the groups with the old standard's values.
			if(m_epmsStatisticRxNearEnd != null)
			{
				m_epmsStatisticRxNearEnd.NotifyObjectChanged -= new EventHandler(m_epmsStatisticRxNearEnd_NotifyObjectChanged);
				InstrumentInterface.Release(m_epmsStatisticRxNearEnd);
			}
			if(m_epmsStatisticRxFarEnd != null)
			{
				m_epmsStatisticRxFarEnd.NotifyObjectChanged -= new EventHandler(m_epmsStatisticRxFarEnd_NotifyObjectChanged);
				InstrumentInterface.Release(m_epmsStatisticRxFarEnd);
			}

			#region EPMS Near End

			// Unlike the probes in fillcbStandard, this request is made without the third
			// argument. It is kept until the next change of standard or Dispose.
			m_epmsStatisticRxNearEnd = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "EpmsStatistic[@std='" + stdName + "'][@end='near']");
			if(m_epmsStatisticRxNearEnd != null)
			{
				m_epmsStatisticRxNearEnd.NotifyObjectChanged += new EventHandler(m_epmsStatisticRxNearEnd_NotifyObjectChanged);
				// Filled at once so the group shows current values without waiting for the first
				// change notification.
				updateEpmsStatisticRxNearEnd((Interop.IEpmsStatisticRx)m_epmsStatisticRxNearEnd.InterfaceInstance);
			}
			else
			{
				// Without an interface the group is hidden, since nothing is subscribed to refresh
				// it.
				this.m_gbNearEnd.Visible = false;
			}
            
			#endregion

			#region EPMS Far End

			m_epmsStatisticRxFarEnd = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "EpmsStatistic[@std='" + stdName + "'][@end='far']");
			if(m_epmsStatisticRxFarEnd != null)
			{
				m_epmsStatisticRxFarEnd.NotifyObjectChanged += new EventHandler(m_epmsStatisticRxFarEnd_NotifyObjectChanged);
				updateEpmsStatisticRxFarEnd((Interop.IEpmsStatisticRx)m_epmsStatisticRxFarEnd.InterfaceInstance);
			}
			else
			{
				this.m_gbFarEnd.Visible = false;
			}

			#endregion
		}

		#endregion

        #region LanguageChanging

		public override void LoadStrings()
		{
			// Base strings are loaded first, then every caption on this page is retranslated from
			// the protocol translator.
			base.LoadStrings();

			Ralsanex.Kernos.Globalization.Translator translator = SuiBase.Instance.ProtocolTranslator;

			m_lblBbeNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.BBE");
			m_lblBbeFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.BBE");

			m_lblSesNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SES");
			m_lblSesFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SES");

			m_lblEsNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.ES");
			m_lblEsFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.ES");
							
			m_lblEcNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EB");
			m_lblEcFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EB");

			m_lblEfsNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EFS");
			m_lblEfsFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.EFS");

			m_lblBberNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.BBER");
			m_lblBberFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.BBER");

			m_lblSesrNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SESR");
			m_lblSesrFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SESR");
							
			m_lblEsrNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.ESR");
			m_lblEsrFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.ESR");
						
			m_lblUasNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.UAS");
			m_lblUasFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.UAS");

			m_lblAsNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.AS");
			m_lblAsFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.AS");

			// Only the near-end group has DM, SEP and SEPI labels.
			m_lblDmNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.DM");

			m_lblSepNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SEP");
			
			m_lblSepiNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.Error.SEPI");

			// Group titles are replaced here, overriding the captions set in InitializeComponent.
			m_gbNearEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.NEAR-END");
			m_gbFarEnd.Text = translator.GetString("Protocol.PerformanceMonitoring.FAR-END");
			m_gbStandard.Text = translator.GetString("Protocol.Common.Standard");
		}


		#endregion

    }
}
