/*
 * Shows alarm LEDs for the test's alarm summary object, with a history LED and a current LED per
 * alarm row, and a paged view of test logger records below them. Page_Load requests the instrument
 * interfaces, sets each row's and group's availability, then sets the LED states; later
 * NotifyObjectChanged events repeat only the LED refresh. The logger data model raises its events
 * on any thread, and each handler re-posts itself to the UI thread with BeginInvoke before
 * touching controls. At most m_logEntriesToDisplay rows are shown at once, and m_scroller chooses
 * which window of the model they come from. Hiding the page releases the alarm summary interface
 * and showing it requests the interface again.
 */
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency.Recording;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// 	<para>Page representing the Alarm Summary page.</para>
	/// 	<para>Id: PageAlarmSummary</para>
	/// </summary>
	public partial class PageAlarmSummary : PageBase8100
	{
		/// <summary>
		/// Size of the visible window of log rows. The list is built with Scrollable false, so
		/// paging is done only through m_scroller and this window size, which is also used as the
		/// scroller's small step.
		/// </summary>
		private const int m_logEntriesToDisplay = 13;

		/// <summary>
		/// Created and subscribed in Page_Load. Count, IndexOf, GetRange and the indexer give the
		/// records that the list and scroller are built from.
		/// </summary>
		private TestLoggerDataModel m_loggerDataModel;
		private ColumnHeader m_columnDateTime;
		private Label m_lblMessage;
		private ProgressBar m_synchronizationProgress;
		private ColumnHeader m_columnIdentifier;
		private SuiListView m_logEntriesList;
		private ColumnHeader m_columnSource;
		private ColumnHeader m_columnRate;
		private ScrollerControl m_scroller;
		private ColumnHeader m_columnCount;
		private ColumnHeader m_columnEvent;
		/// <summary>
		/// Held while the list is cleared and refilled in the ListChanged and LogCleared handlers.
		/// </summary>
		private readonly object m_syncListLock = new object();
		/// <summary>
		/// Keeps StartLogger to a single call for the lifetime of this page instance.
		/// </summary>
		private bool m_loggerStarted;
		private ColumnHeader m_columnDuration;
		/// <summary>
		/// One label per alarm row. LoadStrings sets the text and performAlarmSummaryInitialUpdate
		/// sets the availability, together with the row's two LEDs.
		/// </summary>
		protected SuiLabel8100 m_lblPhysFreq;
		protected SuiLabel8100 m_lblE1;
		protected SuiLabel8100 m_lblE2;
		protected SuiLabel8100 m_lblDs3;
		protected SuiLabel8100 m_lblDs1;
		protected SuiLabel8100 m_lblE3;
		protected SuiLabel8100 m_lblE4;
		protected SuiLabel8100 m_lblHop;
		protected SuiLabel8100 m_lblLineMs;
		protected SuiLabel8100 m_lblSectionRs;
		protected SuiLabel8100 m_lblPatternLss;
		protected SuiLabel8100 m_lblPatternBer;
		protected SuiLabel8100 m_lblPhysLos;
		protected SuiLabel8100 m_lblLaps;
		protected SuiLabel8100 m_lblLop;
		protected SuiLabel8100 m_lblGfp;
		protected SuiLabel8100 m_lblVcat;
		protected SuiLabel8100 m_lblTcm;

		/// <summary>
		/// LEDs named with H show an alarm's HistoryState or a layer's History value, and those
		/// named with C show CurrentState or Current, as set in updateAlarmSummary and
		/// updateAlarmSummaryLayer.
		/// </summary>
		private SuiLed8100 m_ledHPhysLos;
		private SuiLed8100 m_ledHPhysFreq;
		private SuiLed8100 m_ledHPatternBer;
		private SuiLed8100 m_ledHPatternLss;
		private SuiLed8100 m_ledHSectionRs;
		private SuiLed8100 m_ledHLineMs;
		private SuiLed8100 m_ledHLop;
		private SuiLed8100 m_ledHE1;
		private SuiLed8100 m_ledHHop;
		private SuiLed8100 m_ledHDs3;
		private SuiLed8100 m_ledHDs1;
		private SuiLed8100 m_ledHLaps;
		private SuiLed8100 m_ledHGfp;
		private SuiLed8100 m_ledHVcat;
		private SuiLed8100 m_ledHTcm;
		private SuiLed8100 m_ledHE2;
		private SuiLed8100 m_ledCPhysLos;
		private SuiLed8100 m_ledCLop;
		private SuiLed8100 m_ledCE1;
		private SuiLed8100 m_ledCPhysFreq;
		private SuiLed8100 m_ledCPatternBer;
		private SuiLed8100 m_ledCPatternLss;
		private SuiLed8100 m_ledCSectionRs;
		private SuiLed8100 m_ledCLineMs;
		private SuiLed8100 m_ledCHop;
		private SuiLed8100 m_ledCDs3;
		private SuiLed8100 m_ledCDs1;
		private SuiLed8100 m_ledCLaps;
		private SuiLed8100 m_ledCGfp;
		private SuiLed8100 m_ledCVcat;
		private SuiLed8100 m_ledCTcm;
		private SuiLed8100 m_ledCE4;
		private SuiLed8100 m_ledHE4;
		private SuiLed8100 m_ledCE3;
		private SuiLed8100 m_ledHE3;
		private SuiLed8100 m_ledCE2;
		/// <summary>
		/// Group boxes whose state is derived in performAlarmSummaryInitialUpdate from the states
		/// of the rows they contain.
		/// </summary>
		protected SuiGroupBox8100 m_gbGlobal;
		private SuiLabel8100 m_lblHGlobal;
		private SuiGroupBox8100 m_gbPhysical;
		protected SuiGroupBox8100 m_gbSonetSdh;
		private SuiLabel8100 m_lblCSonetSdh;
		private SuiLabel8100 m_lblHSonetSdh;
		protected SuiGroupBox8100 m_gbNextGeneration;
		protected SuiGroupBox8100 m_gbOthers;
		private SuiLabel8100 m_lblCNextGeneration;
		private SuiLabel8100 m_lblHNextGeneration;
		protected SuiGroupBox8100 m_gbDsnPdh;
		private SuiLabel8100 m_lblCDsnPdh;
		private SuiLabel8100 m_lblHDsnPdh;
		protected SuiGroupBox8100 m_gbPattern;
		private SuiLabel8100 m_lblCPattern;
		private SuiLabel8100 m_lblHPattern;
		private SuiLabel8100 m_lblCOthers;
		private SuiLabel8100 m_lblHOthers;
		protected SuiLabel8100 m_lblLogFull;
		protected SuiLabel8100 m_lblSdt;
		private SuiLed8100 m_ledCGlobal;
		private SuiLed8100 m_ledHGlobal;
		private SuiLabel8100 m_lblCGlobal;
		private SuiLed8100 m_ledCLogFull;
		private SuiLed8100 m_ledHLogFull;
		private SuiLed8100 m_ledCSdt;
		private SuiLed8100 m_ledHSdt;
		/// <summary>
		/// Interface to the AlarmSummary object under the test path. It is null while the page is
		/// hidden, because the Visible setter releases it and clears the field.
		/// </summary>
		private InstrumentInterface m_alarmSummary;
		private SuiLed8100 m_ledCLoc;
		private SuiLed8100 m_ledHLoc;
		protected SuiLabel8100 m_lblLoc;
		protected SuiLabel8100 m_lblLinkLoss;
		private SuiLed8100 m_ledCLinkLoss;
		private SuiLed8100 m_ledHLinkLoss;
		protected XSeparator m_sepTestLogger;
		protected SuiLabel8100 m_lblErrors;
		private SuiLed8100 m_ledCPhysErrors;
		private SuiLed8100 m_ledHPhysErrors;
		/// <summary>
		/// Statistic object under this page's path. It is read only by getLoggerTimeString to find
		/// the test start time for relative time display.
		/// </summary>
		private InstrumentInterface m_testStatistic;

		/// <summary>
		/// Builds the controls only. No instrument object is requested until Page_Load.
		/// </summary>
		public PageAlarmSummary()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the owning folder and the page position to PageBase8100, then builds the
		/// controls.
		/// </summary>
		public PageAlarmSummary(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

        /// <summary>
        /// Wires the page to the instrument and the logger after the base load has run.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);

			// Subscribes before the first refresh, so a change that arrives after the initial read
			// still reaches updateAlarmSummary.
			m_alarmSummary = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, ObjectPaths.Test1WithSlash + "AlarmSummary", true);
			m_alarmSummary.NotifyObjectChanged += m_alarmSummary_NotifyObjectChanged;
			m_testStatistic = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");

			// Availability is applied before the LED states, so every row and group already has
			// its enabled or visible state when its LEDs are first set.
			performAlarmSummaryInitialUpdate((IAlarmSummary)m_alarmSummary.InterfaceInstance);
			updateAlarmSummary((IAlarmSummary)m_alarmSummary.InterfaceInstance);

			// One small step moves a whole window of 13 rows. The large step of 65 moves five
			// windows (5 × 13).
			m_scroller.SmallChange = m_logEntriesToDisplay;
			m_scroller.LargeChange = 65;

			// The model raises its list, record, synchronization and clear events to the handlers
			// in the Logger code region.
			m_loggerDataModel = new TestLoggerDataModel();
			m_loggerDataModel.ListChanged += m_loggerDataModel_ListChanged;
			m_loggerDataModel.ModelLogRecordAdded += m_loggerDataModel_ModelLogRecordAdded;
			m_loggerDataModel.ModelLogRecordUpdated += m_loggerDataModel_ModelLogRecordUpdated;
			m_loggerDataModel.LogSynchronizationStarted += m_loggerDataModel_LogSynchronizationStarted;
			m_loggerDataModel.LogSynchronizationStopped += m_loggerDataModel_LogSynchronizationStopped;
			m_loggerDataModel.LogCleared += m_loggerDataModel_LogCleared;
			// When the user changes the time display preferences, the date column of the rows
			// already shown is reformatted.
			SuiBase.Instance.SuiPreferencesInstance.TimeDisplayOptionsChanged += timeDisplayChanged;

			if (!m_loggerStarted)
			{
				m_loggerDataModel.StartLogger();
				m_loggerStarted = true;
			}

			// Sizes the scroller from the records the model already holds when the page loads.
			adjustLogScroller();
		}

		/// <summary>
		/// Ties the alarm summary subscription to visibility, so no LED updates are processed while
		/// the page is hidden.
		/// </summary>
		public override bool Visible
		{
			get { return base.Visible; }
			set
			{
				// The base visibility changes first. The interface is then requested or released.
				base.Visible = value;
				if (value)
				{
					// The request is made only when the interface was released before, so showing
					// an already-loaded page does not request it a second time.
					if (m_alarmSummary == null)
					{
						m_alarmSummary = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, ObjectPaths.Test1WithSlash + "AlarmSummary", true);
						m_alarmSummary.NotifyObjectChanged += m_alarmSummary_NotifyObjectChanged;
						performAlarmSummaryInitialUpdate((IAlarmSummary)m_alarmSummary.InterfaceInstance);
						updateAlarmSummary((IAlarmSummary)m_alarmSummary.InterfaceInstance);
					}
				}
				else if (m_alarmSummary != null)
				{
					// Unsubscribes before releasing, so no notification reaches the handler with a
					// released interface.
					m_alarmSummary.NotifyObjectChanged -= m_alarmSummary_NotifyObjectChanged;
					InstrumentInterface.Release(m_alarmSummary);
					m_alarmSummary = null;
				}
			}
		}

		/// <summary>
		/// Releases both instrument interfaces, detaches every logger event and the preferences
		/// event, and disposes the model and the log controls before the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_alarmSummary != null)
				{
					m_alarmSummary.NotifyObjectChanged -= m_alarmSummary_NotifyObjectChanged;
					InstrumentInterface.Release(m_alarmSummary);
				}
				if (m_testStatistic != null)
				{
					InstrumentInterface.Release(m_testStatistic);
				}

				// The preferences event is detached inside this block because it is attached in
				// Page_Load together with the model's events.
				if (m_loggerDataModel != null)
				{
					m_loggerDataModel.ListChanged -= m_loggerDataModel_ListChanged;
					m_loggerDataModel.ModelLogRecordAdded -= m_loggerDataModel_ModelLogRecordAdded;
					m_loggerDataModel.ModelLogRecordUpdated -= m_loggerDataModel_ModelLogRecordUpdated;
					m_loggerDataModel.LogSynchronizationStarted -= m_loggerDataModel_LogSynchronizationStarted;
					m_loggerDataModel.LogSynchronizationStopped -= m_loggerDataModel_LogSynchronizationStopped;
					m_loggerDataModel.LogCleared -= m_loggerDataModel_LogCleared;
					SuiBase.Instance.SuiPreferencesInstance.TimeDisplayOptionsChanged -= timeDisplayChanged;
					m_loggerDataModel.Dispose();
				}
				if (m_synchronizationProgress != null)
				{
					m_synchronizationProgress.Dispose();
					m_synchronizationProgress = null;
				}
				// The column headers are disposed as a group, guarded by the identifier column,
				// since InitializeComponent creates them together.
				if (m_columnIdentifier != null)
				{
					m_columnIdentifier.Dispose();
					m_columnSource.Dispose();
					m_columnCount.Dispose();
					m_columnEvent.Dispose();
					m_columnRate.Dispose();
					m_columnDuration.Dispose();
				}
				if (m_logEntriesList != null)
				{
					m_logEntriesList.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_columnDateTime = new ColumnHeader();
			this.m_lblMessage = new Label();
			this.m_synchronizationProgress = new ProgressBar();
			this.m_columnIdentifier = new ColumnHeader();
			this.m_logEntriesList = new SuiListView();
			this.m_columnSource = new ColumnHeader();
			this.m_columnEvent = new ColumnHeader();
			this.m_columnDuration = new ColumnHeader();
			this.m_columnCount = new ColumnHeader();
			this.m_columnRate = new ColumnHeader();
			this.m_scroller = new ScrollerControl();
			this.m_lblPhysFreq = new SuiLabel8100();
			this.m_lblE1 = new SuiLabel8100();
			this.m_lblE2 = new SuiLabel8100();
			this.m_lblDs3 = new SuiLabel8100();
			this.m_lblDs1 = new SuiLabel8100();
			this.m_lblE3 = new SuiLabel8100();
			this.m_lblE4 = new SuiLabel8100();
			this.m_lblHop = new SuiLabel8100();
			this.m_lblLineMs = new SuiLabel8100();
			this.m_lblSectionRs = new SuiLabel8100();
			this.m_lblPatternLss = new SuiLabel8100();
			this.m_lblPatternBer = new SuiLabel8100();
			this.m_lblPhysLos = new SuiLabel8100();
			this.m_lblLaps = new SuiLabel8100();
			this.m_lblLop = new SuiLabel8100();
			this.m_lblGfp = new SuiLabel8100();
			this.m_lblVcat = new SuiLabel8100();
			this.m_lblTcm = new SuiLabel8100();
			this.m_lblCOthers = new SuiLabel8100();
			this.m_lblHOthers = new SuiLabel8100();
			this.m_ledCPhysLos = new SuiLed8100();
			this.m_ledHPhysLos = new SuiLed8100();
			this.m_ledCLop = new SuiLed8100();
			this.m_ledHLop = new SuiLed8100();
			this.m_ledCE1 = new SuiLed8100();
			this.m_ledHE1 = new SuiLed8100();
			this.m_ledCPhysFreq = new SuiLed8100();
			this.m_ledHPhysFreq = new SuiLed8100();
			this.m_ledCPatternBer = new SuiLed8100();
			this.m_ledHPatternBer = new SuiLed8100();
			this.m_ledCPatternLss = new SuiLed8100();
			this.m_ledHPatternLss = new SuiLed8100();
			this.m_ledCSectionRs = new SuiLed8100();
			this.m_ledHSectionRs = new SuiLed8100();
			this.m_ledCLineMs = new SuiLed8100();
			this.m_ledHLineMs = new SuiLed8100();
			this.m_ledCHop = new SuiLed8100();
			this.m_ledHHop = new SuiLed8100();
			this.m_ledCDs3 = new SuiLed8100();
			this.m_ledHDs3 = new SuiLed8100();
			this.m_ledCDs1 = new SuiLed8100();
			this.m_ledHDs1 = new SuiLed8100();
			this.m_ledCLaps = new SuiLed8100();
			this.m_ledHLaps = new SuiLed8100();
			this.m_ledCGfp = new SuiLed8100();
			this.m_ledHGfp = new SuiLed8100();
			this.m_ledCVcat = new SuiLed8100();
			this.m_ledHVcat = new SuiLed8100();
			this.m_ledCTcm = new SuiLed8100();
			this.m_ledHTcm = new SuiLed8100();
			this.m_ledCE4 = new SuiLed8100();
			this.m_ledHE4 = new SuiLed8100();
			this.m_ledCE3 = new SuiLed8100();
			this.m_ledHE3 = new SuiLed8100();
			this.m_ledCE2 = new SuiLed8100();
			this.m_ledHE2 = new SuiLed8100();
			this.m_gbGlobal = new SuiGroupBox8100();
			this.m_ledCGlobal = new SuiLed8100();
			this.m_ledHGlobal = new SuiLed8100();
			this.m_lblCGlobal = new SuiLabel8100();
			this.m_lblHGlobal = new SuiLabel8100();
			this.m_gbOthers = new SuiGroupBox8100();
			this.m_ledCLogFull = new SuiLed8100();
			this.m_ledHLogFull = new SuiLed8100();
			this.m_ledCSdt = new SuiLed8100();
			this.m_ledHSdt = new SuiLed8100();
			this.m_lblLogFull = new SuiLabel8100();
			this.m_lblSdt = new SuiLabel8100();
			this.m_ledCLoc = new SuiLed8100();
			this.m_ledHLoc = new SuiLed8100();
			this.m_lblLoc = new SuiLabel8100();
			this.m_gbPhysical = new SuiGroupBox8100();
			this.m_lblErrors = new SuiLabel8100();
			this.m_ledCPhysErrors = new SuiLed8100();
			this.m_ledHPhysErrors = new SuiLed8100();
			this.m_gbSonetSdh = new SuiGroupBox8100();
			this.m_lblCSonetSdh = new SuiLabel8100();
			this.m_lblHSonetSdh = new SuiLabel8100();
			this.m_gbNextGeneration = new SuiGroupBox8100();
			this.m_lblLinkLoss = new SuiLabel8100();
			this.m_ledCLinkLoss = new SuiLed8100();
			this.m_ledHLinkLoss = new SuiLed8100();
			this.m_lblCNextGeneration = new SuiLabel8100();
			this.m_lblHNextGeneration = new SuiLabel8100();
			this.m_gbDsnPdh = new SuiGroupBox8100();
			this.m_lblCDsnPdh = new SuiLabel8100();
			this.m_lblHDsnPdh = new SuiLabel8100();
			this.m_gbPattern = new SuiGroupBox8100();
			this.m_lblCPattern = new SuiLabel8100();
			this.m_lblHPattern = new SuiLabel8100();
			this.m_sepTestLogger = new XSeparator();
			this.m_gbGlobal.SuspendLayout();
			this.m_gbOthers.SuspendLayout();
			this.m_gbPhysical.SuspendLayout();
			this.m_gbSonetSdh.SuspendLayout();
			this.m_gbNextGeneration.SuspendLayout();
			this.m_gbDsnPdh.SuspendLayout();
			this.m_gbPattern.SuspendLayout();
			this.SuspendLayout();
			
			// m_bttnPanelConfig
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 256;
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_columnDateTime
			// 
			this.m_columnDateTime.Text = "Date/Time";
			this.m_columnDateTime.Width = 134;
			// 
			// m_lblMessage
			// 
			this.m_lblMessage.Location = new System.Drawing.Point(8, 476);
			this.m_lblMessage.Name = "m_lblMessage";
			this.m_lblMessage.Size = new System.Drawing.Size(300, 16);
			this.m_lblMessage.TabIndex = 9;
			// 
			// m_synchronizationProgress
			// 
			this.m_synchronizationProgress.Location = new System.Drawing.Point(312, 476);
			this.m_synchronizationProgress.Name = "m_synchronizationProgress";
			this.m_synchronizationProgress.Size = new System.Drawing.Size(436, 16);
			this.m_synchronizationProgress.TabIndex = 11;
			// 
			// m_columnIdentifier
			// 
			this.m_columnIdentifier.Text = "Identifier";
			this.m_columnIdentifier.Width = 34;
			// 
			// m_logEntriesList
			// 
			this.m_logEntriesList.AllowColumnChange = false;
			this.m_logEntriesList.Columns.AddRange(new ColumnHeader[] {
																		  this.m_columnIdentifier,
																		  this.m_columnDateTime,
																		  this.m_columnSource,
																		  this.m_columnEvent,
																		  this.m_columnDuration,
																		  this.m_columnCount,
																		  this.m_columnRate});
			this.m_logEntriesList.GridLines = true;
			this.m_logEntriesList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.m_logEntriesList.Location = new System.Drawing.Point(4, 264);
			this.m_logEntriesList.MultiSelect = false;
			this.m_logEntriesList.Name = "m_logEntriesList";
			this.m_logEntriesList.Scrollable = false;
			this.m_logEntriesList.Size = new System.Drawing.Size(744, 208);
			this.m_logEntriesList.TabIndex = 5;
			this.m_logEntriesList.View = View.Details;
			// 
			// m_columnSource
			// 
			this.m_columnSource.Text = "Source";
			this.m_columnSource.Width = 216;
			// 
			// m_columnEvent
			// 
			this.m_columnEvent.Text = "Event";
			this.m_columnEvent.Width = 121;
			// 
			// m_columnDuration
			// 
			this.m_columnDuration.Text = "Duration";
			this.m_columnDuration.Width = 75;
			// 
			// m_columnCount
			// 
			this.m_columnCount.Text = "Count";
			this.m_columnCount.Width = 77;
			// 
			// m_columnRate
			// 
			this.m_columnRate.Text = "Rate";
			this.m_columnRate.Width = 83;
			// 
			// m_scroller
			// 
			this.m_scroller.CurrentPosition = 0;
			this.m_scroller.LargeChange = 5;
			this.m_scroller.Location = new System.Drawing.Point(748, 284);
			this.m_scroller.MaxPosition = 100;
			this.m_scroller.MinPosition = 0;
			this.m_scroller.Name = "m_scroller";
			this.m_scroller.Size = new System.Drawing.Size(28, 188);
			this.m_scroller.SmallChange = 1;
			this.m_scroller.TabIndex = 10;
			this.m_scroller.Scroll += m_scroller_Scroll;
			// 
			// m_lblPhysFreq
			// 
			this.m_lblPhysFreq.Location = new System.Drawing.Point(12, 44);
			this.m_lblPhysFreq.Name = "m_lblPhysFreq";
			this.m_lblPhysFreq.Size = new System.Drawing.Size(88, 16);
			this.m_lblPhysFreq.TabIndex = 52;
			this.m_lblPhysFreq.Text = "Frequency";
			this.m_lblPhysFreq.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblE1
			// 
			this.m_lblE1.Location = new System.Drawing.Point(12, 64);
			this.m_lblE1.Name = "m_lblE1";
			this.m_lblE1.Size = new System.Drawing.Size(88, 16);
			this.m_lblE1.TabIndex = 53;
			this.m_lblE1.Text = "E1";
			this.m_lblE1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblE2
			// 
			this.m_lblE2.Location = new System.Drawing.Point(12, 84);
			this.m_lblE2.Name = "m_lblE2";
			this.m_lblE2.Size = new System.Drawing.Size(88, 16);
			this.m_lblE2.TabIndex = 54;
			this.m_lblE2.Text = "E2";
			this.m_lblE2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblDs3
			// 
			this.m_lblDs3.Location = new System.Drawing.Point(12, 44);
			this.m_lblDs3.Name = "m_lblDs3";
			this.m_lblDs3.Size = new System.Drawing.Size(88, 16);
			this.m_lblDs3.TabIndex = 57;
			this.m_lblDs3.Text = "Ds3";
			this.m_lblDs3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblDs1
			// 
			this.m_lblDs1.Location = new System.Drawing.Point(12, 24);
			this.m_lblDs1.Name = "m_lblDs1";
			this.m_lblDs1.Size = new System.Drawing.Size(88, 16);
			this.m_lblDs1.TabIndex = 58;
			this.m_lblDs1.Text = "Ds1";
			this.m_lblDs1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblE3
			// 
			this.m_lblE3.Location = new System.Drawing.Point(12, 104);
			this.m_lblE3.Name = "m_lblE3";
			this.m_lblE3.Size = new System.Drawing.Size(88, 16);
			this.m_lblE3.TabIndex = 59;
			this.m_lblE3.Text = "E3";
			this.m_lblE3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblE4
			// 
			this.m_lblE4.Location = new System.Drawing.Point(12, 124);
			this.m_lblE4.Name = "m_lblE4";
			this.m_lblE4.Size = new System.Drawing.Size(88, 16);
			this.m_lblE4.TabIndex = 60;
			this.m_lblE4.Text = "E4";
			this.m_lblE4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHop
			// 
			this.m_lblHop.Location = new System.Drawing.Point(12, 64);
			this.m_lblHop.Name = "m_lblHop";
			this.m_lblHop.Size = new System.Drawing.Size(88, 16);
			this.m_lblHop.TabIndex = 62;
			this.m_lblHop.Text = "Hop";
			this.m_lblHop.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblLineMs
			// 
			this.m_lblLineMs.Location = new System.Drawing.Point(12, 44);
			this.m_lblLineMs.Name = "m_lblLineMs";
			this.m_lblLineMs.Size = new System.Drawing.Size(88, 16);
			this.m_lblLineMs.TabIndex = 63;
			this.m_lblLineMs.Text = "LineMs";
			this.m_lblLineMs.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblSectionRs
			// 
			this.m_lblSectionRs.Location = new System.Drawing.Point(12, 24);
			this.m_lblSectionRs.Name = "m_lblSectionRs";
			this.m_lblSectionRs.Size = new System.Drawing.Size(88, 16);
			this.m_lblSectionRs.TabIndex = 64;
			this.m_lblSectionRs.Text = "SectionRs";
			this.m_lblSectionRs.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblPatternLss
			// 
			this.m_lblPatternLss.Location = new System.Drawing.Point(12, 44);
			this.m_lblPatternLss.Name = "m_lblPatternLss";
			this.m_lblPatternLss.Size = new System.Drawing.Size(88, 16);
			this.m_lblPatternLss.TabIndex = 65;
			this.m_lblPatternLss.Text = "PatternLss";
			this.m_lblPatternLss.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblPatternBer
			// 
			this.m_lblPatternBer.Location = new System.Drawing.Point(12, 24);
			this.m_lblPatternBer.Name = "m_lblPatternBer";
			this.m_lblPatternBer.Size = new System.Drawing.Size(88, 16);
			this.m_lblPatternBer.TabIndex = 66;
			this.m_lblPatternBer.Text = "PatternBer";
			this.m_lblPatternBer.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblPhysLos
			// 
			this.m_lblPhysLos.Location = new System.Drawing.Point(12, 24);
			this.m_lblPhysLos.Name = "m_lblPhysLos";
			this.m_lblPhysLos.Size = new System.Drawing.Size(88, 16);
			this.m_lblPhysLos.TabIndex = 67;
			this.m_lblPhysLos.Text = "LOS";
			this.m_lblPhysLos.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblLaps
			// 
			this.m_lblLaps.Location = new System.Drawing.Point(12, 84);
			this.m_lblLaps.Name = "m_lblLaps";
			this.m_lblLaps.Size = new System.Drawing.Size(88, 16);
			this.m_lblLaps.TabIndex = 68;
			this.m_lblLaps.Text = "Laps";
			this.m_lblLaps.TextAlign = ContentAlignment.MiddleLeft;
			this.m_lblLaps.Visible = false;
			// 
			// m_lblLop
			// 
			this.m_lblLop.Location = new System.Drawing.Point(12, 84);
			this.m_lblLop.Name = "m_lblLop";
			this.m_lblLop.Size = new System.Drawing.Size(88, 16);
			this.m_lblLop.TabIndex = 69;
			this.m_lblLop.Text = "Lop";
			this.m_lblLop.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblGfp
			// 
			this.m_lblGfp.Location = new System.Drawing.Point(12, 44);
			this.m_lblGfp.Name = "m_lblGfp";
			this.m_lblGfp.Size = new System.Drawing.Size(88, 16);
			this.m_lblGfp.TabIndex = 70;
			this.m_lblGfp.Text = "Gfp";
			this.m_lblGfp.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblVcat
			// 
			this.m_lblVcat.Location = new System.Drawing.Point(12, 24);
			this.m_lblVcat.Name = "m_lblVcat";
			this.m_lblVcat.Size = new System.Drawing.Size(88, 16);
			this.m_lblVcat.TabIndex = 71;
			this.m_lblVcat.Text = "Vcat";
			this.m_lblVcat.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblTcm
			// 
			this.m_lblTcm.Location = new System.Drawing.Point(12, 104);
			this.m_lblTcm.Name = "m_lblTcm";
			this.m_lblTcm.Size = new System.Drawing.Size(88, 16);
			this.m_lblTcm.TabIndex = 72;
			this.m_lblTcm.Text = "Tcm";
			this.m_lblTcm.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblCOthers
			// 
			this.m_lblCOthers.Location = new System.Drawing.Point(125, 8);
			this.m_lblCOthers.Name = "m_lblCOthers";
			this.m_lblCOthers.Size = new System.Drawing.Size(11, 16);
			this.m_lblCOthers.TabIndex = 78;
			this.m_lblCOthers.Text = "C";
			this.m_lblCOthers.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHOthers
			// 
			this.m_lblHOthers.Location = new System.Drawing.Point(105, 8);
			this.m_lblHOthers.Name = "m_lblHOthers";
			this.m_lblHOthers.Size = new System.Drawing.Size(11, 16);
			this.m_lblHOthers.TabIndex = 77;
			this.m_lblHOthers.Text = "H";
			this.m_lblHOthers.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_ledCPhysLos
			// 
			this.m_ledCPhysLos.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCPhysLos.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCPhysLos.LedShape = XLedShape.Round;
			this.m_ledCPhysLos.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCPhysLos.Location = new System.Drawing.Point(124, 24);
			this.m_ledCPhysLos.Name = "m_ledCPhysLos";
			this.m_ledCPhysLos.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCPhysLos.OnColor = System.Drawing.Color.Red;
			this.m_ledCPhysLos.Size = new System.Drawing.Size(14, 14);
			this.m_ledCPhysLos.TabIndex = 80;
			// 
			// m_ledHPhysLos
			// 
			this.m_ledHPhysLos.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHPhysLos.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHPhysLos.LedShape = XLedShape.Round;
			this.m_ledHPhysLos.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHPhysLos.Location = new System.Drawing.Point(104, 24);
			this.m_ledHPhysLos.Name = "m_ledHPhysLos";
			this.m_ledHPhysLos.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHPhysLos.OnColor = System.Drawing.Color.Red;
			this.m_ledHPhysLos.Size = new System.Drawing.Size(14, 14);
			this.m_ledHPhysLos.TabIndex = 79;
			// 
			// m_ledCLop
			// 
			this.m_ledCLop.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLop.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLop.LedShape = XLedShape.Round;
			this.m_ledCLop.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLop.Location = new System.Drawing.Point(124, 84);
			this.m_ledCLop.Name = "m_ledCLop";
			this.m_ledCLop.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLop.OnColor = System.Drawing.Color.Red;
			this.m_ledCLop.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLop.TabIndex = 82;
			// 
			// m_ledHLop
			// 
			this.m_ledHLop.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLop.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLop.LedShape = XLedShape.Round;
			this.m_ledHLop.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLop.Location = new System.Drawing.Point(104, 84);
			this.m_ledHLop.Name = "m_ledHLop";
			this.m_ledHLop.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLop.OnColor = System.Drawing.Color.Red;
			this.m_ledHLop.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLop.TabIndex = 81;
			// 
			// m_ledCE1
			// 
			this.m_ledCE1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCE1.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCE1.LedShape = XLedShape.Round;
			this.m_ledCE1.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCE1.Location = new System.Drawing.Point(124, 64);
			this.m_ledCE1.Name = "m_ledCE1";
			this.m_ledCE1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCE1.OnColor = System.Drawing.Color.Red;
			this.m_ledCE1.Size = new System.Drawing.Size(14, 14);
			this.m_ledCE1.TabIndex = 84;
			// 
			// m_ledHE1
			// 
			this.m_ledHE1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHE1.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHE1.LedShape = XLedShape.Round;
			this.m_ledHE1.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHE1.Location = new System.Drawing.Point(104, 64);
			this.m_ledHE1.Name = "m_ledHE1";
			this.m_ledHE1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHE1.OnColor = System.Drawing.Color.Red;
			this.m_ledHE1.Size = new System.Drawing.Size(14, 14);
			this.m_ledHE1.TabIndex = 83;
			// 
			// m_ledCPhysFreq
			// 
			this.m_ledCPhysFreq.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCPhysFreq.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCPhysFreq.LedShape = XLedShape.Round;
			this.m_ledCPhysFreq.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCPhysFreq.Location = new System.Drawing.Point(124, 44);
			this.m_ledCPhysFreq.Name = "m_ledCPhysFreq";
			this.m_ledCPhysFreq.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCPhysFreq.OnColor = System.Drawing.Color.Red;
			this.m_ledCPhysFreq.Size = new System.Drawing.Size(14, 14);
			this.m_ledCPhysFreq.TabIndex = 86;
			// 
			// m_ledHPhysFreq
			// 
			this.m_ledHPhysFreq.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHPhysFreq.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHPhysFreq.LedShape = XLedShape.Round;
			this.m_ledHPhysFreq.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHPhysFreq.Location = new System.Drawing.Point(104, 44);
			this.m_ledHPhysFreq.Name = "m_ledHPhysFreq";
			this.m_ledHPhysFreq.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHPhysFreq.OnColor = System.Drawing.Color.Red;
			this.m_ledHPhysFreq.Size = new System.Drawing.Size(14, 14);
			this.m_ledHPhysFreq.TabIndex = 85;
			// 
			// m_ledCPatternBer
			// 
			this.m_ledCPatternBer.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCPatternBer.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCPatternBer.LedShape = XLedShape.Round;
			this.m_ledCPatternBer.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCPatternBer.Location = new System.Drawing.Point(124, 24);
			this.m_ledCPatternBer.Name = "m_ledCPatternBer";
			this.m_ledCPatternBer.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCPatternBer.OnColor = System.Drawing.Color.Red;
			this.m_ledCPatternBer.Size = new System.Drawing.Size(14, 14);
			this.m_ledCPatternBer.TabIndex = 88;
			// 
			// m_ledHPatternBer
			// 
			this.m_ledHPatternBer.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHPatternBer.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHPatternBer.LedShape = XLedShape.Round;
			this.m_ledHPatternBer.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHPatternBer.Location = new System.Drawing.Point(104, 24);
			this.m_ledHPatternBer.Name = "m_ledHPatternBer";
			this.m_ledHPatternBer.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHPatternBer.OnColor = System.Drawing.Color.Red;
			this.m_ledHPatternBer.Size = new System.Drawing.Size(14, 14);
			this.m_ledHPatternBer.TabIndex = 87;
			// 
			// m_ledCPatternLss
			// 
			this.m_ledCPatternLss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCPatternLss.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCPatternLss.LedShape = XLedShape.Round;
			this.m_ledCPatternLss.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCPatternLss.Location = new System.Drawing.Point(124, 44);
			this.m_ledCPatternLss.Name = "m_ledCPatternLss";
			this.m_ledCPatternLss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCPatternLss.OnColor = System.Drawing.Color.Red;
			this.m_ledCPatternLss.Size = new System.Drawing.Size(14, 14);
			this.m_ledCPatternLss.TabIndex = 90;
			// 
			// m_ledHPatternLss
			// 
			this.m_ledHPatternLss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHPatternLss.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHPatternLss.LedShape = XLedShape.Round;
			this.m_ledHPatternLss.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHPatternLss.Location = new System.Drawing.Point(104, 44);
			this.m_ledHPatternLss.Name = "m_ledHPatternLss";
			this.m_ledHPatternLss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHPatternLss.OnColor = System.Drawing.Color.Red;
			this.m_ledHPatternLss.Size = new System.Drawing.Size(14, 14);
			this.m_ledHPatternLss.TabIndex = 89;
			// 
			// m_ledCSectionRs
			// 
			this.m_ledCSectionRs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCSectionRs.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCSectionRs.LedShape = XLedShape.Round;
			this.m_ledCSectionRs.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCSectionRs.Location = new System.Drawing.Point(124, 24);
			this.m_ledCSectionRs.Name = "m_ledCSectionRs";
			this.m_ledCSectionRs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCSectionRs.OnColor = System.Drawing.Color.Red;
			this.m_ledCSectionRs.Size = new System.Drawing.Size(14, 14);
			this.m_ledCSectionRs.TabIndex = 92;
			// 
			// m_ledHSectionRs
			// 
			this.m_ledHSectionRs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHSectionRs.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHSectionRs.LedShape = XLedShape.Round;
			this.m_ledHSectionRs.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHSectionRs.Location = new System.Drawing.Point(104, 24);
			this.m_ledHSectionRs.Name = "m_ledHSectionRs";
			this.m_ledHSectionRs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHSectionRs.OnColor = System.Drawing.Color.Red;
			this.m_ledHSectionRs.Size = new System.Drawing.Size(14, 14);
			this.m_ledHSectionRs.TabIndex = 91;
			// 
			// m_ledCLineMs
			// 
			this.m_ledCLineMs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLineMs.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLineMs.LedShape = XLedShape.Round;
			this.m_ledCLineMs.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLineMs.Location = new System.Drawing.Point(124, 44);
			this.m_ledCLineMs.Name = "m_ledCLineMs";
			this.m_ledCLineMs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLineMs.OnColor = System.Drawing.Color.Red;
			this.m_ledCLineMs.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLineMs.TabIndex = 94;
			// 
			// m_ledHLineMs
			// 
			this.m_ledHLineMs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLineMs.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLineMs.LedShape = XLedShape.Round;
			this.m_ledHLineMs.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLineMs.Location = new System.Drawing.Point(104, 44);
			this.m_ledHLineMs.Name = "m_ledHLineMs";
			this.m_ledHLineMs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLineMs.OnColor = System.Drawing.Color.Red;
			this.m_ledHLineMs.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLineMs.TabIndex = 93;
			// 
			// m_ledCHop
			// 
			this.m_ledCHop.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCHop.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCHop.LedShape = XLedShape.Round;
			this.m_ledCHop.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCHop.Location = new System.Drawing.Point(124, 64);
			this.m_ledCHop.Name = "m_ledCHop";
			this.m_ledCHop.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCHop.OnColor = System.Drawing.Color.Red;
			this.m_ledCHop.Size = new System.Drawing.Size(14, 14);
			this.m_ledCHop.TabIndex = 96;
			// 
			// m_ledHHop
			// 
			this.m_ledHHop.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHHop.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHHop.LedShape = XLedShape.Round;
			this.m_ledHHop.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHHop.Location = new System.Drawing.Point(104, 64);
			this.m_ledHHop.Name = "m_ledHHop";
			this.m_ledHHop.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHHop.OnColor = System.Drawing.Color.Red;
			this.m_ledHHop.Size = new System.Drawing.Size(14, 14);
			this.m_ledHHop.TabIndex = 95;
			// 
			// m_ledCDs3
			// 
			this.m_ledCDs3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCDs3.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCDs3.LedShape = XLedShape.Round;
			this.m_ledCDs3.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCDs3.Location = new System.Drawing.Point(124, 44);
			this.m_ledCDs3.Name = "m_ledCDs3";
			this.m_ledCDs3.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCDs3.OnColor = System.Drawing.Color.Red;
			this.m_ledCDs3.Size = new System.Drawing.Size(14, 14);
			this.m_ledCDs3.TabIndex = 108;
			// 
			// m_ledHDs3
			// 
			this.m_ledHDs3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHDs3.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHDs3.LedShape = XLedShape.Round;
			this.m_ledHDs3.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHDs3.Location = new System.Drawing.Point(104, 44);
			this.m_ledHDs3.Name = "m_ledHDs3";
			this.m_ledHDs3.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHDs3.OnColor = System.Drawing.Color.Red;
			this.m_ledHDs3.Size = new System.Drawing.Size(14, 14);
			this.m_ledHDs3.TabIndex = 107;
			// 
			// m_ledCDs1
			// 
			this.m_ledCDs1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCDs1.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCDs1.LedShape = XLedShape.Round;
			this.m_ledCDs1.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCDs1.Location = new System.Drawing.Point(124, 24);
			this.m_ledCDs1.Name = "m_ledCDs1";
			this.m_ledCDs1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCDs1.OnColor = System.Drawing.Color.Red;
			this.m_ledCDs1.Size = new System.Drawing.Size(14, 14);
			this.m_ledCDs1.TabIndex = 106;
			// 
			// m_ledHDs1
			// 
			this.m_ledHDs1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHDs1.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHDs1.LedShape = XLedShape.Round;
			this.m_ledHDs1.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHDs1.Location = new System.Drawing.Point(104, 24);
			this.m_ledHDs1.Name = "m_ledHDs1";
			this.m_ledHDs1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHDs1.OnColor = System.Drawing.Color.Red;
			this.m_ledHDs1.Size = new System.Drawing.Size(14, 14);
			this.m_ledHDs1.TabIndex = 105;
			// 
			// m_ledCLaps
			// 
			this.m_ledCLaps.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLaps.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLaps.LedShape = XLedShape.Round;
			this.m_ledCLaps.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLaps.Location = new System.Drawing.Point(124, 84);
			this.m_ledCLaps.Name = "m_ledCLaps";
			this.m_ledCLaps.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLaps.OnColor = System.Drawing.Color.Red;
			this.m_ledCLaps.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLaps.TabIndex = 104;
			this.m_ledCLaps.Visible = false;
			// 
			// m_ledHLaps
			// 
			this.m_ledHLaps.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLaps.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLaps.LedShape = XLedShape.Round;
			this.m_ledHLaps.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLaps.Location = new System.Drawing.Point(104, 84);
			this.m_ledHLaps.Name = "m_ledHLaps";
			this.m_ledHLaps.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLaps.OnColor = System.Drawing.Color.Red;
			this.m_ledHLaps.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLaps.TabIndex = 103;
			this.m_ledHLaps.Visible = false;
			// 
			// m_ledCGfp
			// 
			this.m_ledCGfp.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCGfp.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCGfp.LedShape = XLedShape.Round;
			this.m_ledCGfp.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCGfp.Location = new System.Drawing.Point(124, 44);
			this.m_ledCGfp.Name = "m_ledCGfp";
			this.m_ledCGfp.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCGfp.OnColor = System.Drawing.Color.Red;
			this.m_ledCGfp.Size = new System.Drawing.Size(14, 14);
			this.m_ledCGfp.TabIndex = 102;
			// 
			// m_ledHGfp
			// 
			this.m_ledHGfp.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHGfp.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHGfp.LedShape = XLedShape.Round;
			this.m_ledHGfp.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHGfp.Location = new System.Drawing.Point(104, 44);
			this.m_ledHGfp.Name = "m_ledHGfp";
			this.m_ledHGfp.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHGfp.OnColor = System.Drawing.Color.Red;
			this.m_ledHGfp.Size = new System.Drawing.Size(14, 14);
			this.m_ledHGfp.TabIndex = 101;
			// 
			// m_ledCVcat
			// 
			this.m_ledCVcat.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCVcat.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCVcat.LedShape = XLedShape.Round;
			this.m_ledCVcat.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCVcat.Location = new System.Drawing.Point(124, 24);
			this.m_ledCVcat.Name = "m_ledCVcat";
			this.m_ledCVcat.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCVcat.OnColor = System.Drawing.Color.Red;
			this.m_ledCVcat.Size = new System.Drawing.Size(14, 14);
			this.m_ledCVcat.TabIndex = 100;
			// 
			// m_ledHVcat
			// 
			this.m_ledHVcat.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHVcat.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHVcat.LedShape = XLedShape.Round;
			this.m_ledHVcat.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHVcat.Location = new System.Drawing.Point(104, 24);
			this.m_ledHVcat.Name = "m_ledHVcat";
			this.m_ledHVcat.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHVcat.OnColor = System.Drawing.Color.Red;
			this.m_ledHVcat.Size = new System.Drawing.Size(14, 14);
			this.m_ledHVcat.TabIndex = 99;
			// 
			// m_ledCTcm
			// 
			this.m_ledCTcm.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCTcm.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCTcm.LedShape = XLedShape.Round;
			this.m_ledCTcm.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCTcm.Location = new System.Drawing.Point(124, 104);
			this.m_ledCTcm.Name = "m_ledCTcm";
			this.m_ledCTcm.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCTcm.OnColor = System.Drawing.Color.Red;
			this.m_ledCTcm.Size = new System.Drawing.Size(14, 14);
			this.m_ledCTcm.TabIndex = 98;
			// 
			// m_ledHTcm
			// 
			this.m_ledHTcm.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHTcm.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHTcm.LedShape = XLedShape.Round;
			this.m_ledHTcm.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHTcm.Location = new System.Drawing.Point(104, 104);
			this.m_ledHTcm.Name = "m_ledHTcm";
			this.m_ledHTcm.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHTcm.OnColor = System.Drawing.Color.Red;
			this.m_ledHTcm.Size = new System.Drawing.Size(14, 14);
			this.m_ledHTcm.TabIndex = 97;
			// 
			// m_ledCE4
			// 
			this.m_ledCE4.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCE4.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCE4.LedShape = XLedShape.Round;
			this.m_ledCE4.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCE4.Location = new System.Drawing.Point(124, 124);
			this.m_ledCE4.Name = "m_ledCE4";
			this.m_ledCE4.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCE4.OnColor = System.Drawing.Color.Red;
			this.m_ledCE4.Size = new System.Drawing.Size(14, 14);
			this.m_ledCE4.TabIndex = 114;
			// 
			// m_ledHE4
			// 
			this.m_ledHE4.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHE4.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHE4.LedShape = XLedShape.Round;
			this.m_ledHE4.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHE4.Location = new System.Drawing.Point(104, 124);
			this.m_ledHE4.Name = "m_ledHE4";
			this.m_ledHE4.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHE4.OnColor = System.Drawing.Color.Red;
			this.m_ledHE4.Size = new System.Drawing.Size(14, 14);
			this.m_ledHE4.TabIndex = 113;
			// 
			// m_ledCE3
			// 
			this.m_ledCE3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCE3.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCE3.LedShape = XLedShape.Round;
			this.m_ledCE3.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCE3.Location = new System.Drawing.Point(124, 104);
			this.m_ledCE3.Name = "m_ledCE3";
			this.m_ledCE3.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCE3.OnColor = System.Drawing.Color.Red;
			this.m_ledCE3.Size = new System.Drawing.Size(14, 14);
			this.m_ledCE3.TabIndex = 112;
			// 
			// m_ledHE3
			// 
			this.m_ledHE3.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHE3.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHE3.LedShape = XLedShape.Round;
			this.m_ledHE3.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHE3.Location = new System.Drawing.Point(104, 104);
			this.m_ledHE3.Name = "m_ledHE3";
			this.m_ledHE3.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHE3.OnColor = System.Drawing.Color.Red;
			this.m_ledHE3.Size = new System.Drawing.Size(14, 14);
			this.m_ledHE3.TabIndex = 111;
			// 
			// m_ledCE2
			// 
			this.m_ledCE2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCE2.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCE2.LedShape = XLedShape.Round;
			this.m_ledCE2.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCE2.Location = new System.Drawing.Point(124, 84);
			this.m_ledCE2.Name = "m_ledCE2";
			this.m_ledCE2.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCE2.OnColor = System.Drawing.Color.Red;
			this.m_ledCE2.Size = new System.Drawing.Size(14, 14);
			this.m_ledCE2.TabIndex = 110;
			// 
			// m_ledHE2
			// 
			this.m_ledHE2.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHE2.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHE2.LedShape = XLedShape.Round;
			this.m_ledHE2.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHE2.Location = new System.Drawing.Point(104, 84);
			this.m_ledHE2.Name = "m_ledHE2";
			this.m_ledHE2.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHE2.OnColor = System.Drawing.Color.Red;
			this.m_ledHE2.Size = new System.Drawing.Size(14, 14);
			this.m_ledHE2.TabIndex = 109;
			// 
			// m_gbGlobal
			// 
			this.m_gbGlobal.Controls.Add(this.m_ledCGlobal);
			this.m_gbGlobal.Controls.Add(this.m_ledHGlobal);
			this.m_gbGlobal.Controls.Add(this.m_lblCGlobal);
			this.m_gbGlobal.Controls.Add(this.m_lblHGlobal);
			this.m_gbGlobal.Location = new System.Drawing.Point(4, 20);
			this.m_gbGlobal.Name = "m_gbGlobal";
			this.m_gbGlobal.Size = new System.Drawing.Size(144, 44);
			this.m_gbGlobal.TabIndex = 121;
			this.m_gbGlobal.TabStop = false;
			this.m_gbGlobal.Text = "Global";
			// 
			// m_ledCGlobal
			// 
			this.m_ledCGlobal.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCGlobal.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCGlobal.LedShape = XLedShape.Round;
			this.m_ledCGlobal.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCGlobal.Location = new System.Drawing.Point(124, 24);
			this.m_ledCGlobal.Name = "m_ledCGlobal";
			this.m_ledCGlobal.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCGlobal.OnColor = System.Drawing.Color.Red;
			this.m_ledCGlobal.Size = new System.Drawing.Size(14, 14);
			this.m_ledCGlobal.TabIndex = 82;
			// 
			// m_ledHGlobal
			// 
			this.m_ledHGlobal.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHGlobal.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHGlobal.LedShape = XLedShape.Round;
			this.m_ledHGlobal.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHGlobal.Location = new System.Drawing.Point(104, 24);
			this.m_ledHGlobal.Name = "m_ledHGlobal";
			this.m_ledHGlobal.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHGlobal.OnColor = System.Drawing.Color.Red;
			this.m_ledHGlobal.Size = new System.Drawing.Size(14, 14);
			this.m_ledHGlobal.TabIndex = 81;
			// 
			// m_lblCGlobal
			// 
			this.m_lblCGlobal.Location = new System.Drawing.Point(125, 8);
			this.m_lblCGlobal.Name = "m_lblCGlobal";
			this.m_lblCGlobal.Size = new System.Drawing.Size(11, 16);
			this.m_lblCGlobal.TabIndex = 53;
			this.m_lblCGlobal.Text = "C";
			this.m_lblCGlobal.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHGlobal
			// 
			this.m_lblHGlobal.Location = new System.Drawing.Point(105, 8);
			this.m_lblHGlobal.Name = "m_lblHGlobal";
			this.m_lblHGlobal.Size = new System.Drawing.Size(11, 16);
			this.m_lblHGlobal.TabIndex = 52;
			this.m_lblHGlobal.Text = "H";
			this.m_lblHGlobal.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_gbOthers
			// 
			this.m_gbOthers.Controls.Add(this.m_ledCLogFull);
			this.m_gbOthers.Controls.Add(this.m_ledHLogFull);
			this.m_gbOthers.Controls.Add(this.m_ledCSdt);
			this.m_gbOthers.Controls.Add(this.m_ledHSdt);
			this.m_gbOthers.Controls.Add(this.m_lblLogFull);
			this.m_gbOthers.Controls.Add(this.m_lblSdt);
			this.m_gbOthers.Controls.Add(this.m_lblCOthers);
			this.m_gbOthers.Controls.Add(this.m_lblHOthers);
			this.m_gbOthers.Location = new System.Drawing.Point(460, 20);
			this.m_gbOthers.Name = "m_gbOthers";
			this.m_gbOthers.Size = new System.Drawing.Size(144, 64);
			this.m_gbOthers.TabIndex = 122;
			this.m_gbOthers.TabStop = false;
			this.m_gbOthers.Text = "Others";
			// 
			// m_ledCLogFull
			// 
			this.m_ledCLogFull.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLogFull.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLogFull.LedShape = XLedShape.Round;
			this.m_ledCLogFull.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLogFull.Location = new System.Drawing.Point(124, 44);
			this.m_ledCLogFull.Name = "m_ledCLogFull";
			this.m_ledCLogFull.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLogFull.OnColor = System.Drawing.Color.Red;
			this.m_ledCLogFull.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLogFull.TabIndex = 114;
			// 
			// m_ledHLogFull
			// 
			this.m_ledHLogFull.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLogFull.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLogFull.LedShape = XLedShape.Round;
			this.m_ledHLogFull.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLogFull.Location = new System.Drawing.Point(104, 44);
			this.m_ledHLogFull.Name = "m_ledHLogFull";
			this.m_ledHLogFull.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLogFull.OnColor = System.Drawing.Color.Red;
			this.m_ledHLogFull.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLogFull.TabIndex = 113;
			// 
			// m_ledCSdt
			// 
			this.m_ledCSdt.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCSdt.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCSdt.LedShape = XLedShape.Round;
			this.m_ledCSdt.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCSdt.Location = new System.Drawing.Point(124, 24);
			this.m_ledCSdt.Name = "m_ledCSdt";
			this.m_ledCSdt.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCSdt.OnColor = System.Drawing.Color.Red;
			this.m_ledCSdt.Size = new System.Drawing.Size(14, 14);
			this.m_ledCSdt.TabIndex = 112;
			// 
			// m_ledHSdt
			// 
			this.m_ledHSdt.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHSdt.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHSdt.LedShape = XLedShape.Round;
			this.m_ledHSdt.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHSdt.Location = new System.Drawing.Point(104, 24);
			this.m_ledHSdt.Name = "m_ledHSdt";
			this.m_ledHSdt.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHSdt.OnColor = System.Drawing.Color.Red;
			this.m_ledHSdt.Size = new System.Drawing.Size(14, 14);
			this.m_ledHSdt.TabIndex = 111;
			// 
			// m_lblLogFull
			// 
			this.m_lblLogFull.Location = new System.Drawing.Point(8, 44);
			this.m_lblLogFull.Name = "m_lblLogFull";
			this.m_lblLogFull.Size = new System.Drawing.Size(88, 16);
			this.m_lblLogFull.TabIndex = 109;
			this.m_lblLogFull.Text = "LogFull";
			this.m_lblLogFull.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblSdt
			// 
			this.m_lblSdt.Location = new System.Drawing.Point(8, 24);
			this.m_lblSdt.Name = "m_lblSdt";
			this.m_lblSdt.Size = new System.Drawing.Size(88, 16);
			this.m_lblSdt.TabIndex = 110;
			this.m_lblSdt.Text = "Sdt";
			this.m_lblSdt.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_ledCLoc
			// 
			this.m_ledCLoc.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLoc.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLoc.LedShape = XLedShape.Round;
			this.m_ledCLoc.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLoc.Location = new System.Drawing.Point(124, 64);
			this.m_ledCLoc.Name = "m_ledCLoc";
			this.m_ledCLoc.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLoc.OnColor = System.Drawing.Color.Red;
			this.m_ledCLoc.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLoc.TabIndex = 117;
			// 
			// m_ledHLoc
			// 
			this.m_ledHLoc.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLoc.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLoc.LedShape = XLedShape.Round;
			this.m_ledHLoc.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLoc.Location = new System.Drawing.Point(104, 64);
			this.m_ledHLoc.Name = "m_ledHLoc";
			this.m_ledHLoc.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLoc.OnColor = System.Drawing.Color.Red;
			this.m_ledHLoc.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLoc.TabIndex = 116;
			// 
			// m_lblLoc
			// 
			this.m_lblLoc.Location = new System.Drawing.Point(12, 64);
			this.m_lblLoc.Name = "m_lblLoc";
			this.m_lblLoc.Size = new System.Drawing.Size(88, 16);
			this.m_lblLoc.TabIndex = 115;
			this.m_lblLoc.Text = "LOC";
			this.m_lblLoc.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_gbPhysical
			// 
			this.m_gbPhysical.Controls.Add(this.m_lblErrors);
			this.m_gbPhysical.Controls.Add(this.m_ledCPhysErrors);
			this.m_gbPhysical.Controls.Add(this.m_ledHPhysErrors);
			this.m_gbPhysical.Controls.Add(this.m_lblPhysFreq);
			this.m_gbPhysical.Controls.Add(this.m_ledCPhysFreq);
			this.m_gbPhysical.Controls.Add(this.m_ledHPhysFreq);
			this.m_gbPhysical.Controls.Add(this.m_lblPhysLos);
			this.m_gbPhysical.Controls.Add(this.m_ledHPhysLos);
			this.m_gbPhysical.Controls.Add(this.m_ledCPhysLos);
			this.m_gbPhysical.Controls.Add(this.m_ledCLoc);
			this.m_gbPhysical.Controls.Add(this.m_ledHLoc);
			this.m_gbPhysical.Controls.Add(this.m_lblLoc);
			this.m_gbPhysical.Location = new System.Drawing.Point(4, 68);
			this.m_gbPhysical.Name = "m_gbPhysical";
			this.m_gbPhysical.Size = new System.Drawing.Size(144, 104);
			this.m_gbPhysical.TabIndex = 123;
			this.m_gbPhysical.TabStop = false;
			this.m_gbPhysical.Text = "Physical (Port)";
			// 
			// m_lblErrors
			// 
			this.m_lblErrors.Location = new System.Drawing.Point(12, 84);
			this.m_lblErrors.Name = "m_lblErrors";
			this.m_lblErrors.Size = new System.Drawing.Size(88, 16);
			this.m_lblErrors.TabIndex = 87;
			this.m_lblErrors.Text = "Errors";
			this.m_lblErrors.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_ledCPhysErrors
			// 
			this.m_ledCPhysErrors.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCPhysErrors.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCPhysErrors.LedShape = XLedShape.Round;
			this.m_ledCPhysErrors.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCPhysErrors.Location = new System.Drawing.Point(124, 84);
			this.m_ledCPhysErrors.Name = "m_ledCPhysErrors";
			this.m_ledCPhysErrors.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCPhysErrors.OnColor = System.Drawing.Color.Red;
			this.m_ledCPhysErrors.Size = new System.Drawing.Size(14, 14);
			this.m_ledCPhysErrors.TabIndex = 89;
			// 
			// m_ledHPhysErrors
			// 
			this.m_ledHPhysErrors.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHPhysErrors.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHPhysErrors.LedShape = XLedShape.Round;
			this.m_ledHPhysErrors.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHPhysErrors.Location = new System.Drawing.Point(104, 84);
			this.m_ledHPhysErrors.Name = "m_ledHPhysErrors";
			this.m_ledHPhysErrors.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHPhysErrors.OnColor = System.Drawing.Color.Red;
			this.m_ledHPhysErrors.Size = new System.Drawing.Size(14, 14);
			this.m_ledHPhysErrors.TabIndex = 88;
			// 
			// m_gbSonetSdh
			// 
			this.m_gbSonetSdh.Controls.Add(this.m_lblCSonetSdh);
			this.m_gbSonetSdh.Controls.Add(this.m_lblHSonetSdh);
			this.m_gbSonetSdh.Controls.Add(this.m_lblHop);
			this.m_gbSonetSdh.Controls.Add(this.m_lblLineMs);
			this.m_gbSonetSdh.Controls.Add(this.m_lblSectionRs);
			this.m_gbSonetSdh.Controls.Add(this.m_ledHHop);
			this.m_gbSonetSdh.Controls.Add(this.m_ledCSectionRs);
			this.m_gbSonetSdh.Controls.Add(this.m_ledHSectionRs);
			this.m_gbSonetSdh.Controls.Add(this.m_ledCLineMs);
			this.m_gbSonetSdh.Controls.Add(this.m_ledHLineMs);
			this.m_gbSonetSdh.Controls.Add(this.m_ledCHop);
			this.m_gbSonetSdh.Controls.Add(this.m_lblLop);
			this.m_gbSonetSdh.Controls.Add(this.m_lblTcm);
			this.m_gbSonetSdh.Controls.Add(this.m_ledCLop);
			this.m_gbSonetSdh.Controls.Add(this.m_ledHLop);
			this.m_gbSonetSdh.Controls.Add(this.m_ledCTcm);
			this.m_gbSonetSdh.Controls.Add(this.m_ledHTcm);
			this.m_gbSonetSdh.Location = new System.Drawing.Point(156, 20);
			this.m_gbSonetSdh.Name = "m_gbSonetSdh";
			this.m_gbSonetSdh.Size = new System.Drawing.Size(144, 124);
			this.m_gbSonetSdh.TabIndex = 125;
			this.m_gbSonetSdh.TabStop = false;
			this.m_gbSonetSdh.Text = "SONET/SDH";
			// 
			// m_lblCSonetSdh
			// 
			this.m_lblCSonetSdh.Location = new System.Drawing.Point(125, 8);
			this.m_lblCSonetSdh.Name = "m_lblCSonetSdh";
			this.m_lblCSonetSdh.Size = new System.Drawing.Size(11, 16);
			this.m_lblCSonetSdh.TabIndex = 78;
			this.m_lblCSonetSdh.Text = "C";
			this.m_lblCSonetSdh.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHSonetSdh
			// 
			this.m_lblHSonetSdh.Location = new System.Drawing.Point(105, 8);
			this.m_lblHSonetSdh.Name = "m_lblHSonetSdh";
			this.m_lblHSonetSdh.Size = new System.Drawing.Size(11, 16);
			this.m_lblHSonetSdh.TabIndex = 77;
			this.m_lblHSonetSdh.Text = "H";
			this.m_lblHSonetSdh.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_gbNextGeneration
			// 
			this.m_gbNextGeneration.Controls.Add(this.m_lblLinkLoss);
			this.m_gbNextGeneration.Controls.Add(this.m_ledCLinkLoss);
			this.m_gbNextGeneration.Controls.Add(this.m_ledHLinkLoss);
			this.m_gbNextGeneration.Controls.Add(this.m_lblCNextGeneration);
			this.m_gbNextGeneration.Controls.Add(this.m_lblHNextGeneration);
			this.m_gbNextGeneration.Controls.Add(this.m_lblLaps);
			this.m_gbNextGeneration.Controls.Add(this.m_lblGfp);
			this.m_gbNextGeneration.Controls.Add(this.m_lblVcat);
			this.m_gbNextGeneration.Controls.Add(this.m_ledCLaps);
			this.m_gbNextGeneration.Controls.Add(this.m_ledHLaps);
			this.m_gbNextGeneration.Controls.Add(this.m_ledCGfp);
			this.m_gbNextGeneration.Controls.Add(this.m_ledHGfp);
			this.m_gbNextGeneration.Controls.Add(this.m_ledCVcat);
			this.m_gbNextGeneration.Controls.Add(this.m_ledHVcat);
			this.m_gbNextGeneration.Location = new System.Drawing.Point(156, 148);
			this.m_gbNextGeneration.Name = "m_gbNextGeneration";
			this.m_gbNextGeneration.Size = new System.Drawing.Size(144, 84);
			this.m_gbNextGeneration.TabIndex = 126;
			this.m_gbNextGeneration.TabStop = false;
			this.m_gbNextGeneration.Text = "Next Generation";
			// 
			// m_lblLinkLoss
			// 
			this.m_lblLinkLoss.Location = new System.Drawing.Point(12, 64);
			this.m_lblLinkLoss.Name = "m_lblLinkLoss";
			this.m_lblLinkLoss.Size = new System.Drawing.Size(88, 16);
			this.m_lblLinkLoss.TabIndex = 105;
			this.m_lblLinkLoss.Text = "Link Loss";
			this.m_lblLinkLoss.TextAlign = ContentAlignment.MiddleLeft;
			this.m_lblLinkLoss.Visible = false;
			// 
			// m_ledCLinkLoss
			// 
			this.m_ledCLinkLoss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCLinkLoss.LedBorder = BorderStyle.Fixed3D;
			this.m_ledCLinkLoss.LedShape = XLedShape.Round;
			this.m_ledCLinkLoss.LedState = Interop.EAlarmState.NotActive;
			this.m_ledCLinkLoss.Location = new System.Drawing.Point(124, 64);
			this.m_ledCLinkLoss.Name = "m_ledCLinkLoss";
			this.m_ledCLinkLoss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCLinkLoss.OnColor = System.Drawing.Color.Red;
			this.m_ledCLinkLoss.Size = new System.Drawing.Size(14, 14);
			this.m_ledCLinkLoss.TabIndex = 107;
			this.m_ledCLinkLoss.Visible = false;
			// 
			// m_ledHLinkLoss
			// 
			this.m_ledHLinkLoss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHLinkLoss.LedBorder = BorderStyle.Fixed3D;
			this.m_ledHLinkLoss.LedShape = XLedShape.Round;
			this.m_ledHLinkLoss.LedState = Interop.EAlarmState.NotActive;
			this.m_ledHLinkLoss.Location = new System.Drawing.Point(104, 64);
			this.m_ledHLinkLoss.Name = "m_ledHLinkLoss";
			this.m_ledHLinkLoss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHLinkLoss.OnColor = System.Drawing.Color.Red;
			this.m_ledHLinkLoss.Size = new System.Drawing.Size(14, 14);
			this.m_ledHLinkLoss.TabIndex = 106;
			this.m_ledHLinkLoss.Visible = false;
			// 
			// m_lblCNextGeneration
			// 
			this.m_lblCNextGeneration.Location = new System.Drawing.Point(125, 8);
			this.m_lblCNextGeneration.Name = "m_lblCNextGeneration";
			this.m_lblCNextGeneration.Size = new System.Drawing.Size(11, 16);
			this.m_lblCNextGeneration.TabIndex = 80;
			this.m_lblCNextGeneration.Text = "C";
			this.m_lblCNextGeneration.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHNextGeneration
			// 
			this.m_lblHNextGeneration.Location = new System.Drawing.Point(105, 8);
			this.m_lblHNextGeneration.Name = "m_lblHNextGeneration";
			this.m_lblHNextGeneration.Size = new System.Drawing.Size(11, 16);
			this.m_lblHNextGeneration.TabIndex = 79;
			this.m_lblHNextGeneration.Text = "H";
			this.m_lblHNextGeneration.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_gbDsnPdh
			// 
			this.m_gbDsnPdh.Controls.Add(this.m_lblCDsnPdh);
			this.m_gbDsnPdh.Controls.Add(this.m_lblHDsnPdh);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCE2);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHE2);
			this.m_gbDsnPdh.Controls.Add(this.m_lblE1);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCDs3);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHDs3);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCDs1);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHDs1);
			this.m_gbDsnPdh.Controls.Add(this.m_lblE2);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCE4);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHE4);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCE3);
			this.m_gbDsnPdh.Controls.Add(this.m_lblE4);
			this.m_gbDsnPdh.Controls.Add(this.m_ledCE1);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHE1);
			this.m_gbDsnPdh.Controls.Add(this.m_lblDs3);
			this.m_gbDsnPdh.Controls.Add(this.m_lblDs1);
			this.m_gbDsnPdh.Controls.Add(this.m_ledHE3);
			this.m_gbDsnPdh.Controls.Add(this.m_lblE3);
			this.m_gbDsnPdh.Location = new System.Drawing.Point(308, 20);
			this.m_gbDsnPdh.Name = "m_gbDsnPdh";
			this.m_gbDsnPdh.Size = new System.Drawing.Size(144, 144);
			this.m_gbDsnPdh.TabIndex = 127;
			this.m_gbDsnPdh.TabStop = false;
			this.m_gbDsnPdh.Text = "DSn/PDH";
			// 
			// m_lblCDsnPdh
			// 
			this.m_lblCDsnPdh.Location = new System.Drawing.Point(125, 8);
			this.m_lblCDsnPdh.Name = "m_lblCDsnPdh";
			this.m_lblCDsnPdh.Size = new System.Drawing.Size(11, 16);
			this.m_lblCDsnPdh.TabIndex = 82;
			this.m_lblCDsnPdh.Text = "C";
			this.m_lblCDsnPdh.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHDsnPdh
			// 
			this.m_lblHDsnPdh.Location = new System.Drawing.Point(105, 8);
			this.m_lblHDsnPdh.Name = "m_lblHDsnPdh";
			this.m_lblHDsnPdh.Size = new System.Drawing.Size(11, 16);
			this.m_lblHDsnPdh.TabIndex = 81;
			this.m_lblHDsnPdh.Text = "H";
			this.m_lblHDsnPdh.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_gbPattern
			// 
			this.m_gbPattern.Controls.Add(this.m_lblCPattern);
			this.m_gbPattern.Controls.Add(this.m_lblHPattern);
			this.m_gbPattern.Controls.Add(this.m_ledHPatternBer);
			this.m_gbPattern.Controls.Add(this.m_ledCPatternLss);
			this.m_gbPattern.Controls.Add(this.m_ledHPatternLss);
			this.m_gbPattern.Controls.Add(this.m_lblPatternLss);
			this.m_gbPattern.Controls.Add(this.m_lblPatternBer);
			this.m_gbPattern.Controls.Add(this.m_ledCPatternBer);
			this.m_gbPattern.Location = new System.Drawing.Point(308, 168);
			this.m_gbPattern.Name = "m_gbPattern";
			this.m_gbPattern.Size = new System.Drawing.Size(144, 64);
			this.m_gbPattern.TabIndex = 128;
			this.m_gbPattern.TabStop = false;
			this.m_gbPattern.Text = "Pattern";
			// 
			// m_lblCPattern
			// 
			this.m_lblCPattern.Location = new System.Drawing.Point(125, 8);
			this.m_lblCPattern.Name = "m_lblCPattern";
			this.m_lblCPattern.Size = new System.Drawing.Size(11, 16);
			this.m_lblCPattern.TabIndex = 80;
			this.m_lblCPattern.Text = "C";
			this.m_lblCPattern.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_lblHPattern
			// 
			this.m_lblHPattern.Location = new System.Drawing.Point(105, 8);
			this.m_lblHPattern.Name = "m_lblHPattern";
			this.m_lblHPattern.Size = new System.Drawing.Size(11, 16);
			this.m_lblHPattern.TabIndex = 79;
			this.m_lblHPattern.Text = "H";
			this.m_lblHPattern.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// m_sepTestLogger
			// 
			this.m_sepTestLogger.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_sepTestLogger.LineType = XLineType.Plain;
			this.m_sepTestLogger.Location = new System.Drawing.Point(4, 248);
			this.m_sepTestLogger.Name = "m_sepTestLogger";
			this.m_sepTestLogger.PlainLineColor = SystemColors.ControlDarkDark;
			this.m_sepTestLogger.PlainLineThickness = 2;
			this.m_sepTestLogger.Size = new System.Drawing.Size(775, 16);
			this.m_sepTestLogger.TabIndex = 129;
			this.m_sepTestLogger.Text = "Test Logger";
			// 
			// PageAlarmSummary
			// 
			this.Controls.Add(this.m_sepTestLogger);
			this.Controls.Add(this.m_gbPattern);
			this.Controls.Add(this.m_gbDsnPdh);
			this.Controls.Add(this.m_gbNextGeneration);
			this.Controls.Add(this.m_gbSonetSdh);
			this.Controls.Add(this.m_gbPhysical);
			this.Controls.Add(this.m_gbOthers);
			this.Controls.Add(this.m_gbGlobal);
			this.Controls.Add(this.m_lblMessage);
			this.Controls.Add(this.m_synchronizationProgress);
			this.Controls.Add(this.m_logEntriesList);
			this.Controls.Add(this.m_scroller);
			this.Name = "PageAlarmSummary";
			this.Size = new System.Drawing.Size(782, 498);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_scroller, 0);
			this.Controls.SetChildIndex(this.m_logEntriesList, 0);
			this.Controls.SetChildIndex(this.m_synchronizationProgress, 0);
			this.Controls.SetChildIndex(this.m_lblMessage, 0);
			this.Controls.SetChildIndex(this.m_gbGlobal, 0);
			this.Controls.SetChildIndex(this.m_gbOthers, 0);
			this.Controls.SetChildIndex(this.m_gbPhysical, 0);
			this.Controls.SetChildIndex(this.m_gbSonetSdh, 0);
			this.Controls.SetChildIndex(this.m_gbNextGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbDsnPdh, 0);
			this.Controls.SetChildIndex(this.m_gbPattern, 0);
			this.Controls.SetChildIndex(this.m_sepTestLogger, 0);
			this.m_gbGlobal.ResumeLayout(false);
			this.m_gbOthers.ResumeLayout(false);
			this.m_gbPhysical.ResumeLayout(false);
			this.m_gbSonetSdh.ResumeLayout(false);
			this.m_gbNextGeneration.ResumeLayout(false);
			this.m_gbDsnPdh.ResumeLayout(false);
			this.m_gbPattern.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the designer texts with translated strings. Generic logger and statistics texts
		/// come from the protocol translator, and alarm and layer names come from the SONET/SDH
		/// translator.
		/// </summary>
		public override void LoadStrings()
		{
			Translator protocolTranslator = SuiBase.Instance.ProtocolTranslator;
			Translator sdhTranslator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

		    // The same C and H column headings are shared by all six groups.
		    string labelC = protocolTranslator.GetString("Protocol.Statistics.C");
			string labelH = protocolTranslator.GetString("Protocol.Statistics.H");

			m_lblCDsnPdh.Text = labelC;
			m_lblCGlobal.Text = labelC;
			m_lblCNextGeneration.Text = labelC;
			m_lblCOthers.Text = labelC;
			m_lblCPattern.Text = labelC;
			m_lblCSonetSdh.Text = labelC;

			m_lblHDsnPdh.Text = labelH;
			m_lblHGlobal.Text = labelH;
			m_lblHNextGeneration.Text = labelH;
			m_lblHOthers.Text = labelH;
			m_lblHPattern.Text = labelH;
			m_lblHSonetSdh.Text = labelH;


			m_gbDsnPdh.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.DsnPdh");
			m_gbGlobal.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Global");
			m_gbNextGeneration.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.NextGeneration");
			m_gbOthers.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Others");
			m_gbPattern.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Pattern");
			m_gbPhysical.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Physical");
			// The SONET/SDH group title and the Section and Line row labels use the SDH keys, the
			// SONET keys, or, for any other application type, neutral keys.
			if (((Application8100)SuiBase.Instance).ApplicationType == Application8100.SonetSdhType.SDH)
			{
				m_gbSonetSdh.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Sdh");

				m_lblSectionRs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.SDH.Section");
				m_lblLineMs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.SDH.Line");
			}
			else if (((Application8100)SuiBase.Instance).ApplicationType == Application8100.SonetSdhType.SONET)
			{
				m_gbSonetSdh.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Sonet");

				m_lblSectionRs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.SONET.Section");
				m_lblLineMs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.SONET.Line");
			}
			else
			{
				m_gbSonetSdh.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.SonetSdh");

				m_lblSectionRs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Section");
				m_lblLineMs.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Line");
			}

			m_lblDs1.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Ds1");
			m_lblDs3.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Ds3");
			m_lblE1.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.E1");
			m_lblE2.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.E2");
			m_lblE3.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.E3");
			m_lblE4.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.E4");
			m_lblLinkLoss.Text = sdhTranslator.GetString("SonetSdh.Alarms.Gfp.Client.AlarmTypeGfpLinkLoss");
			m_lblPhysLos.Text = sdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Los");
			m_lblPhysFreq.Text = sdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Frequency");
			m_lblErrors.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Errors");
			m_lblGfp.Text = sdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeGfp");
			m_lblVcat.Text = sdhTranslator.GetString("SonetSdh.VCAT");
			m_lblPatternBer.Text = protocolTranslator.GetString("Protocol.Pattern.Error.PatternErrorTypeBitError");
			m_lblPatternLss.Text = protocolTranslator.GetString("Protocol.Pattern.Alarm.PatternAlarmTypeLss");
			m_lblLoc.Text = sdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Loc");
			m_lblHop.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Hop");
			m_lblLop.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Lop");
			m_lblTcm.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Tcm");
			m_lblSdt.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.Sdt");
			m_lblLogFull.Text = sdhTranslator.GetString("SonetSdh.AlarmSummary.LogFull");

			m_sepTestLogger.Text = protocolTranslator.GetString("Protocol.Title.TestLogger");
			m_lblMessage.Text = protocolTranslator.GetString("Protocol.Logger.MessageSync");
			// The list was built with AllowColumnChange false. It is switched on only while the
			// header texts are set, then restored to whatever value it had before.
			bool prevAllowColumnChange = m_logEntriesList.AllowColumnChange;
			m_logEntriesList.AllowColumnChange = true;
			m_columnIdentifier.Text = protocolTranslator.GetString("Protocol.Logger.Id");
			m_columnSource.Text = protocolTranslator.GetString("Protocol.Logger.Source");
			m_columnCount.Text = protocolTranslator.GetString("Protocol.Logger.Count");
			m_columnEvent.Text = protocolTranslator.GetString("Protocol.Logger.Event");
			m_columnRate.Text = protocolTranslator.GetString("Protocol.Logger.Rate");
			m_columnDuration.Text = protocolTranslator.GetString("Protocol.Logger.Duration");
			m_columnDateTime.Text = protocolTranslator.GetString("Protocol.Logger.DateTime");
			m_logEntriesList.AllowColumnChange = prevAllowColumnChange;
		}

		/// <summary>
		/// Refreshes the LEDs when the instrument reports a change to the alarm summary object.
		/// </summary>
		private void m_alarmSummary_NotifyObjectChanged(object sender, EventArgs e)
		{
			// If the Visible setter has cleared m_alarmSummary before this handler runs, the
			// dereference throws NullReferenceException, which is caught here so the late
			// notification is dropped.
			try
			{
				if (IsDisposed == false)
				{
					updateAlarmSummary((IAlarmSummary)m_alarmSummary.InterfaceInstance);
				}
			}
			catch (NullReferenceException) { }
		}

		/// <summary>
		/// Reads each alarm member's state by name and applies it to that row's label and both LEDs
		/// through setControlsStates. Each group box becomes NotAvailable only when every member in
		/// it is NotAvailable, and Available otherwise. For example, Pattern with BER NotAvailable
		/// and LSS Available stays Available.
		/// </summary>
		private void performAlarmSummaryInitialUpdate(IAlarmSummary alarmSummary)
		{
			EObjectState globalAlarm = alarmSummary.GetMemberState("GlobalAlarm");
			// The Global group takes the global alarm's own state directly, with no combining
			// step.
			setControlsStates(globalAlarm, m_ledHGlobal, m_ledCGlobal, m_gbGlobal);

			EObjectState sdtAlarm = alarmSummary.GetMemberState("SdtAlarm");
			setControlsStates(sdtAlarm, m_lblSdt, m_ledHSdt, m_ledCSdt);

			EObjectState logFullAlarm = alarmSummary.GetMemberState("LogFullAlarm");
			setControlsStates(logFullAlarm, m_lblLogFull, m_ledHLogFull, m_ledCLogFull);

			// The Others group is derived from SDT and Log Full only.
			EObjectState firstRowOthersState = EObjectState.Available;
			if (sdtAlarm.Equals(EObjectState.NotAvailable) && logFullAlarm.Equals(EObjectState.NotAvailable))
			{
				firstRowOthersState = EObjectState.NotAvailable;
			}
			setControlsStates(firstRowOthersState, m_gbOthers);
			EObjectState physicalLosAlarm = alarmSummary.GetMemberState("PhysicalLos");
			setControlsStates(physicalLosAlarm, m_lblPhysLos, m_ledHPhysLos, m_ledCPhysLos);
			EObjectState physFreqAlarm = alarmSummary.GetMemberState("Frequency");
			setControlsStates(physFreqAlarm, m_lblPhysFreq, m_ledHPhysFreq, m_ledCPhysFreq);
			EObjectState physicalErrors = alarmSummary.GetMemberState("PhysicalErrors");
			setControlsStates(physicalErrors, m_lblErrors, m_ledHPhysErrors, m_ledCPhysErrors);

			// The Physical group also counts LOC, so it stays available when LOC alone is
			// available.
			EObjectState groupPhysicalState = EObjectState.Available;
			EObjectState alarmLocAlarm = alarmSummary.GetMemberState("AlarmLoc");
			setControlsStates(alarmLocAlarm, m_lblLoc, m_ledCLoc, m_ledHLoc);

			if (physFreqAlarm.Equals(EObjectState.NotAvailable) && physicalLosAlarm.Equals(EObjectState.NotAvailable) &&
				physicalErrors.Equals(EObjectState.NotAvailable) && alarmLocAlarm.Equals(EObjectState.NotAvailable))
			{
				groupPhysicalState = EObjectState.NotAvailable;
			}
			setControlsStates(groupPhysicalState, m_gbPhysical);

			EObjectState patternBerAlarm = alarmSummary.GetMemberState("PatternBer");
			setControlsStates(patternBerAlarm, m_lblPatternBer, m_ledHPatternBer, m_ledCPatternBer);
			EObjectState patternLssAlarm = alarmSummary.GetMemberState("PatternLss");
			setControlsStates(patternLssAlarm, m_lblPatternLss, m_ledHPatternLss, m_ledCPatternLss);

			EObjectState groupPatternState = EObjectState.Available;
			if (patternBerAlarm.Equals(EObjectState.NotAvailable) && patternLssAlarm.Equals(EObjectState.NotAvailable))
			{
				groupPatternState = EObjectState.NotAvailable;
			}
			setControlsStates(groupPatternState, m_gbPattern);

			EObjectState sectionRsAlarm = alarmSummary.GetMemberState("SectionRs");
			setControlsStates(sectionRsAlarm, m_lblSectionRs, m_ledHSectionRs, m_ledCSectionRs);
			EObjectState lineMsAlarm = alarmSummary.GetMemberState("LineMs");
			setControlsStates(lineMsAlarm, m_lblLineMs, m_ledHLineMs, m_ledCLineMs);
			EObjectState hopAlarm = alarmSummary.GetMemberState("Hop");
			setControlsStates(hopAlarm, m_lblHop, m_ledHHop, m_ledCHop);
			EObjectState lopAlarm = alarmSummary.GetMemberState("Lop");
			setControlsStates(lopAlarm, m_lblLop, m_ledHLop, m_ledCLop);
			EObjectState tcmAlarm = alarmSummary.GetMemberState("Tcm");
			setControlsStates(tcmAlarm, m_lblTcm, m_ledHTcm, m_ledCTcm);

			EObjectState groupSonetSdhState = EObjectState.Available;
			if (sectionRsAlarm.Equals(EObjectState.NotAvailable) && lineMsAlarm.Equals(EObjectState.NotAvailable) &&
				hopAlarm.Equals(EObjectState.NotAvailable) && lopAlarm.Equals(EObjectState.NotAvailable) && tcmAlarm.Equals(EObjectState.NotAvailable))
			{
				groupSonetSdhState = EObjectState.NotAvailable;
			}
			setControlsStates(groupSonetSdhState, m_gbSonetSdh);

			EObjectState vcatAlarm = alarmSummary.GetMemberState("Vcat");
			setControlsStates(vcatAlarm, m_lblVcat, m_ledHVcat, m_ledCVcat);
			EObjectState gfpAlarm = alarmSummary.GetMemberState("Gfp");
			setControlsStates(gfpAlarm, m_lblGfp, m_ledHGfp, m_ledCGfp);
			EObjectState lapsAlarm = alarmSummary.GetMemberState("Laps");
			setControlsStates(lapsAlarm, m_lblLaps, m_ledHLaps, m_ledCLaps);
			EObjectState gfpLinkLossAlarm = alarmSummary.GetMemberState("LinkLoss");
			setControlsStates(gfpLinkLossAlarm, m_lblLinkLoss, m_ledHLinkLoss, m_ledCLinkLoss);

			EObjectState groupNextGenerationState = EObjectState.Available;
			if (vcatAlarm.Equals(EObjectState.NotAvailable) && gfpAlarm.Equals(EObjectState.NotAvailable) &&
				lapsAlarm.Equals(EObjectState.NotAvailable) && gfpLinkLossAlarm.Equals(EObjectState.NotAvailable))
			{
				groupNextGenerationState = EObjectState.NotAvailable;
			}
			setControlsStates(groupNextGenerationState, m_gbNextGeneration);

			EObjectState ds1Alarm = alarmSummary.GetMemberState("Ds1");
			setControlsStates(ds1Alarm, m_lblDs1, m_ledHDs1, m_ledCDs1);
			EObjectState ds3Alarm = alarmSummary.GetMemberState("Ds3");
			setControlsStates(ds3Alarm, m_lblDs3, m_ledHDs3, m_ledCDs3);
			EObjectState e1Alarm = alarmSummary.GetMemberState("E1");
			setControlsStates(e1Alarm, m_lblE1, m_ledHE1, m_ledCE1);
			EObjectState e2Alarm = alarmSummary.GetMemberState("E2");
			setControlsStates(e2Alarm, m_lblE2, m_ledHE2, m_ledCE2);
			EObjectState e3Alarm = alarmSummary.GetMemberState("E3");
			setControlsStates(e3Alarm, m_lblE3, m_ledHE3, m_ledCE3);
			EObjectState e4Alarm = alarmSummary.GetMemberState("E4");
			setControlsStates(e4Alarm, m_lblE4, m_ledHE4, m_ledCE4);

			EObjectState groupPDHState = EObjectState.Available;
			if (ds1Alarm.Equals(EObjectState.NotAvailable) && ds3Alarm.Equals(EObjectState.NotAvailable) && e1Alarm.Equals(EObjectState.NotAvailable) &&
				e2Alarm.Equals(EObjectState.NotAvailable) && e3Alarm.Equals(EObjectState.NotAvailable) && e4Alarm.Equals(EObjectState.NotAvailable))
			{
				groupPDHState = EObjectState.NotAvailable;
			}
			setControlsStates(groupPDHState, m_gbDsnPdh);
		}

		/// <summary>
		/// Refreshes the LED pairs that have no layer (Global, SDT, Log Full and LOC) from their
		/// own alarms, then every layer of the summary through updateAlarmSummaryLayer.
		/// </summary>
		private void updateAlarmSummary(IAlarmSummary alarmSummary)
		{
			// These four alarms are read through their own getters and are not part of Layers.
			IAlarm globalAlarm = alarmSummary.GetGlobalAlarm();
			m_ledHGlobal.LedState = globalAlarm.HistoryState;
			m_ledCGlobal.LedState = globalAlarm.CurrentState;

			IAlarm sdtAlarm = alarmSummary.GetSdtAlarm();
			m_ledHSdt.LedState = sdtAlarm.HistoryState;
			m_ledCSdt.LedState = sdtAlarm.CurrentState;

			IAlarm logFullAlarm = alarmSummary.GetLogFullAlarm();
			m_ledHLogFull.LedState = logFullAlarm.HistoryState;
			m_ledCLogFull.LedState = logFullAlarm.CurrentState;

			IAlarm locAlarm = alarmSummary.GetLocAlarm();
			m_ledHLoc.LedState = locAlarm.HistoryState;
			m_ledCLoc.LedState = locAlarm.CurrentState;

			// Each layer carries its own id, history and current value. updateAlarmSummaryLayer
			// routes each one to its LED pair.
			foreach (IAlarmSummaryLayer alarmSummaryLayer in alarmSummary.Layers)
			{
				updateAlarmSummaryLayer(alarmSummaryLayer, ref alarmSummary);
			}
		}

		/// <summary>
		/// Maps a layer id to its LED pair. Ids with no case fall to default and change nothing.
		/// </summary>
		private void updateAlarmSummaryLayer(IAlarmSummaryLayer alarmSummaryLayer, ref IAlarmSummary alarmSummary)
		{
			switch (alarmSummaryLayer.LayerId)
			{
				// The Physical layer drives the LOS row's LEDs.
				case EAlarmSummaryLayer.Physical:
					m_ledHPhysLos.LedState = alarmSummaryLayer.History;
					m_ledCPhysLos.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Frequency:
					m_ledHPhysFreq.LedState = alarmSummaryLayer.History;
					m_ledCPhysFreq.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.PatternBer:
					m_ledHPatternBer.LedState = alarmSummaryLayer.History;
					m_ledCPatternBer.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.PatternLss:
					m_ledHPatternLss.LedState = alarmSummaryLayer.History;
					m_ledCPatternLss.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.SectionRs:
					m_ledHSectionRs.LedState = alarmSummaryLayer.History;
					m_ledCSectionRs.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.LineMs:
					m_ledHLineMs.LedState = alarmSummaryLayer.History;
					m_ledCLineMs.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Hop:
					m_ledHHop.LedState = alarmSummaryLayer.History;
					m_ledCHop.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Lop:
					m_ledHLop.LedState = alarmSummaryLayer.History;
					m_ledCLop.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Tcm:
					m_ledHTcm.LedState = alarmSummaryLayer.History;
					m_ledCTcm.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Vcat:
					m_ledHVcat.LedState = alarmSummaryLayer.History;
					m_ledCVcat.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Gfp:
					m_ledHGfp.LedState = alarmSummaryLayer.History;
					m_ledCGfp.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.GfpLinkLoss:
					m_ledHLinkLoss.LedState = alarmSummaryLayer.History;
					m_ledCLinkLoss.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Laps:
					m_ledHLaps.LedState = alarmSummaryLayer.History;
					m_ledCLaps.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Ds1:
					m_ledHDs1.LedState = alarmSummaryLayer.History;
					m_ledCDs1.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.Ds3:
					m_ledHDs3.LedState = alarmSummaryLayer.History;
					m_ledCDs3.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.E1:
					m_ledHE1.LedState = alarmSummaryLayer.History;
					m_ledCE1.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.E2:
					m_ledHE2.LedState = alarmSummaryLayer.History;
					m_ledCE2.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.E3:
					m_ledHE3.LedState = alarmSummaryLayer.History;
					m_ledCE3.LedState = alarmSummaryLayer.Current;
					break;
				case EAlarmSummaryLayer.E4:
					m_ledHE4.LedState = alarmSummaryLayer.History;
					m_ledCE4.LedState = alarmSummaryLayer.Current;
					break;
				// Physical errors have their own layer id, separate from the Physical layer, which
				// drives LOS.
				case EAlarmSummaryLayer.PhysicalErrors:
					m_ledHPhysErrors.LedState = alarmSummaryLayer.History;
					m_ledCPhysErrors.LedState = alarmSummaryLayer.Current;
					break;
				default: break;
			}
		}
		#region Logger code


		/// <summary>
		/// Delegate type used to re-post the ListChanged handler to the UI thread.
		/// </summary>
		public delegate void LoggerDataModel_ListChanged(object sender, ListChangedEventArgs e);
		/// <summary>
		/// Tracks synchronization progress and refills the list while fewer than
		/// m_logEntriesToDisplay rows are shown.
		/// </summary>
		private void m_loggerDataModel_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (InvokeRequired)
			{
				LoggerDataModel_ListChanged instance = m_loggerDataModel_ListChanged;
				BeginInvoke(instance, new object[] { sender, e });
			}
			else
			{
				if (IsDisposed == false)
				{
					// Maximum is set before Value so the new value falls inside the bar's range.
					m_synchronizationProgress.Minimum = 0;
					m_synchronizationProgress.Maximum = e.NumberOfLogRecordsToSynchronize;
					m_synchronizationProgress.Value = e.LastSynchronizedIdentifier;

					int initialPosition = 0;

					// Once the window is full, list changes do not touch the rows. Newer records
					// are reached through the scroller.
					if (m_logEntriesList.Items.Count < m_logEntriesToDisplay)
					{
						if (m_logEntriesList.Items.Count > 0)
						{
							// The first column holds the record identifier. IndexOf turns it back
							// into a model position, so the refill keeps the current top row.
							initialPosition = m_loggerDataModel.IndexOf(int.Parse(m_logEntriesList.Items[0].Text));
						}

						// The second argument is the last position of a 13-row window. For
						// example, a top row at position 4 requests positions 4 to 16.
						ILogRecord[] partialLogModel = m_loggerDataModel.GetRange(initialPosition, initialPosition + m_logEntriesToDisplay - 1);
						lock (m_syncListLock)
						{
							// The rows are cleared and rebuilt under the lock, so the clear in
							// LogCleared cannot interleave with the refill.
							m_logEntriesList.Items.Clear();
							for (int i = 0; i < partialLogModel.Length; i++)
							{
								addNewItem(partialLogModel[i]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the new record as a row while the window has room. When it is full, only the
		/// scroller range grows.
		/// </summary>
		public delegate void LoggerDataModel_ModelLogRecordAdded(object sender, ModelLogRecordEventArgs e);
		private void m_loggerDataModel_ModelLogRecordAdded(object sender, ModelLogRecordEventArgs e)
		{
			if (InvokeRequired)
			{
				LoggerDataModel_ModelLogRecordAdded instance = m_loggerDataModel_ModelLogRecordAdded;
				BeginInvoke(instance, new object[] { sender, e });
			}
			else
			{
				if (IsDisposed == false)
				{
					if (m_logEntriesList.Items.Count < m_logEntriesToDisplay)
					{
						addNewItem(e.LogRecord);
					}
					else
					{
						adjustLogScroller();
					}
				}
			}
		}

		public delegate void LoggerDataModel_ModelLogRecordUpdated(object sender, ModelLogRecordEventArgs e);
		/// <summary>
		/// Rebuilds the row for a changed record, for example when a pending alarm clears, and
		/// swaps it in by identifier.
		/// </summary>
		private void m_loggerDataModel_ModelLogRecordUpdated(object sender, ModelLogRecordEventArgs e)
		{
			if (InvokeRequired)
			{
				LoggerDataModel_ModelLogRecordUpdated instance = m_loggerDataModel_ModelLogRecordUpdated;
				BeginInvoke(instance, new object[] { sender, e });
			}
			else
			{
				if (IsDisposed == false)
				{
					ILogRecord logRecord = e.LogRecord;
					// The item is built before the lookup. If no row shows this identifier, the
					// item is simply not used.
					ListViewItem updatedItem = createItem(ref logRecord);

					if (m_logEntriesList.InvokeRequired)
					{
						m_logEntriesList.BeginInvoke(new listViewUpdateCallback(updateItem), new object[] { logRecord.Identifier, updatedItem });
					}
					else
					{
						updateItem(logRecord.Identifier, updatedItem);
					}
				}
			}
		}

		public delegate void LoggerDataModel_updated(object sender, EventArgs e);
		/// <summary>
		/// Empties the list after the log is cleared, hides the synchronization message and bar,
		/// resets the bar, and shrinks the scroller to the now-empty model.
		/// </summary>
		private void m_loggerDataModel_LogCleared(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				LoggerDataModel_updated instance = m_loggerDataModel_LogCleared;
				BeginInvoke(instance, new object[] { sender, e });
			}
			else
			{
				if (IsDisposed == false)
				{
					lock (m_syncListLock)
					{
						m_logEntriesList.Items.Clear();
						m_lblMessage.Visible = false;
						m_synchronizationProgress.Visible = false;
						m_synchronizationProgress.Value = 0;
						adjustLogScroller();
					}
				}
			}
		}

		/// <summary>
		/// Unsubscribes on its first call, so the message and progress bar are shown only for the
		/// first synchronization.
		/// </summary>
		private void m_loggerDataModel_LogSynchronizationStarted(object sender, EventArgs e)
		{
			m_loggerDataModel.LogSynchronizationStarted -= m_loggerDataModel_LogSynchronizationStarted;
			if (m_synchronizationProgress.InvokeRequired)
			{
				// The bool is passed as the single argument to updateProgressVisibility on the
				// bar's thread.
				m_synchronizationProgress.BeginInvoke(new progressBarVisibleCallback(updateProgressVisibility), true);
			}
			else
			{
				m_lblMessage.Visible = true;
				m_synchronizationProgress.Visible = true;
			}
		}

		private void m_loggerDataModel_LogSynchronizationStopped(object sender, EventArgs e)
		{
			// Also one-shot: only the first synchronization stop hides the message and bar.
			m_loggerDataModel.LogSynchronizationStopped -= m_loggerDataModel_LogSynchronizationStopped;
			if (m_synchronizationProgress.InvokeRequired)
			{
				m_synchronizationProgress.BeginInvoke(new progressBarVisibleCallback(updateProgressVisibility), false);
			}
			else
			{
				m_lblMessage.Visible = false;
				m_synchronizationProgress.Visible = false;
			}
		}

		public delegate void progressBarVisibleCallback(bool isVisible);
		/// <summary>
		/// Shows or hides the synchronization message and the progress bar together.
		/// </summary>
		private void updateProgressVisibility(bool isVisible)
		{
			m_lblMessage.Visible = isVisible;
			m_synchronizationProgress.Visible = isVisible;
		}

		public delegate void listViewUpdateCallback(int logIdentifier, ListViewItem item);
		/// <summary>
		/// Finds the row whose first column parses to the identifier and replaces it. If no row
		/// matches, the list is unchanged. The scroller is adjusted in either case.
		/// </summary>
		private void updateItem(int logRecordIdentifier, ListViewItem updatedItem)
		{
			bool operatedOrFound = false;
			for (int i = 0; i < m_logEntriesList.Items.Count && !operatedOrFound; i++)
			{
				if (int.Parse(m_logEntriesList.Items[i].Text) == logRecordIdentifier)
				{
					m_logEntriesList.Items[i] = updatedItem;
					operatedOrFound = true;
				}
			}
			adjustLogScroller();
		}

		/// <summary>
		/// Shows one log record as a new row. A record already shown (same identifier) is not
		/// added twice, and nothing is added once the list shows m_logEntriesToDisplay rows.
		/// </summary>
		private void addNewItem(ILogRecord logRecord)
		{
			// A row's identity is the parsed text of its first column, which createItem sets from
			// Identifier.ToString().
			for (int i = 0; i < m_logEntriesList.Items.Count; i++)
			{
				if (int.Parse(m_logEntriesList.Items[i].Text) == logRecord.Identifier)
				{
					return;
				}
			}
			// The window limit is checked here as well, so callers may pass more records than fit.
			if (m_logEntriesList.Items.Count < m_logEntriesToDisplay)
			{
				m_logEntriesList.Items.Add(createItem(ref logRecord));
			}
		}

		public delegate ListViewItem listViewAddCallback(ListViewItem item);
		/// <summary>
		/// Builds a row in column order: identifier, date/time, source, event (the record's Field),
		/// then duration, count and rate filled by a type-specific helper.
		/// </summary>
		private ListViewItem createItem(ref ILogRecord logRecord)
		{
			ListViewItem itemToAdd = new ListViewItem(logRecord.Identifier.ToString());
			// Record time is seconds since 1970-01-01 00:00. For example, a Time of 86400 gives
			// 1970-01-02 00:00.
			DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
			dateTime = dateTime.AddSeconds(logRecord.Time);
			// The DateTime is kept in Tag so timeDisplayChanged can reformat the row without the
			// record.
			itemToAdd.Tag = dateTime;
			itemToAdd.SubItems.Add(getLoggerTimeString(dateTime));

			string source = logRecord.Source;

			string displayDataPath = DataPathBuilder.GetDisplayDataPath(source, ((Application8100)SuiBase.Instance).SDHApplication);

			// A display path that still starts with "/" is not used. Rx and Tx optical sources get
			// translated names, and any other source is shown as its raw text.
			if (displayDataPath.StartsWith("/"))
			{
				string sourceTranslated = string.Empty;
				if (source.EndsWith("Rx/Optical"))
				{
					sourceTranslated = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Logger.RxOptical");
				}
				else if(source.EndsWith("Tx/Optical"))
				{
					sourceTranslated = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Logger.TxOptical");
				}
				else
				{
					sourceTranslated = source;
				}
				itemToAdd.SubItems.Add(sourceTranslated);
			}
			else
			{
				itemToAdd.SubItems.Add(displayDataPath);
			}

			itemToAdd.SubItems.Add(logRecord.Field);

			// Instant records, like unknown types, get no further sub-items, so their row ends
			// after the event column.
			switch (logRecord.Type)
			{
				case ELogRecordType.Alarm:
					createAlarmItem(ref logRecord, ref itemToAdd);
					break;
				case ELogRecordType.Counter:
					createCounterItem(ref logRecord, ref itemToAdd);
					break;
				case ELogRecordType.Instant:
					break;
				default: break;
			}
			return itemToAdd;
		}
		/// <summary>
		/// A cleared alarm shows its duration on the list's normal background. An uncleared one
		/// shows the Pending text on a MistyRose background. Count and rate stay blank for alarms.
		/// </summary>
		private void createAlarmItem(ref ILogRecord logRecord, ref ListViewItem createdItem)
		{
			if (logRecord.Status == EAlarmState.Cleared)
			{
				// Duration is read from the concrete LogRecord type, so the record passed in must
				// be a LogRecord.
				createdItem.SubItems.Add(string.Format(new DurationFormatInfo(), "{0}", ((LogRecord)logRecord).Duration));
				createdItem.BackColor = m_logEntriesList.BackColor;
			}
			else
			{
				createdItem.SubItems.Add(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Logger.Pending"));
				createdItem.BackColor = Color.MistyRose;
			}
			createdItem.SubItems.Add(string.Empty);
			createdItem.SubItems.Add(string.Empty);
		}

		/// <summary>
		/// A cleared counter shows duration, formatted count and rate in exponential format.
		/// Otherwise it is marked Pending and highlighted, and the count and rate columns are left
		/// blank.
		/// </summary>
		private void createCounterItem(ref ILogRecord logRecord, ref ListViewItem createdItem)
		{
			if (logRecord.Status == EAlarmState.Cleared)
			{
				createdItem.SubItems.Add(string.Format(new DurationFormatInfo(), "{0}", ((LogRecord)logRecord).Duration));
				createdItem.SubItems.Add(string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", logRecord.Count));
				createdItem.SubItems.Add(logRecord.Rate.ToString(StringManipulations.ExponentialFormatRx));
				createdItem.BackColor = m_logEntriesList.BackColor;
			}
			else
			{
				createdItem.SubItems.Add(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Logger.Pending"));
				createdItem.BackColor = Color.MistyRose;
				createdItem.SubItems.Add(string.Empty);
				createdItem.SubItems.Add(string.Empty);
			}
		}

		/// <summary>
		/// Fills the duration, count and rate columns with blanks.
		/// </summary>
		private void createInstantItem(ref ILogRecord logRecord, ref ListViewItem createdItem)
		{
			createdItem.SubItems.Add(string.Empty);
			createdItem.SubItems.Add(string.Empty);
			createdItem.SubItems.Add(string.Empty);
		}

		/// <summary>
		/// Rebuilds the rows for the window that starts at the scroller's new value. When the model
		/// is empty, the list is simply left cleared.
		/// </summary>
		private void m_scroller_Scroll(object sender, ScrollEventArgs e)
		{
			m_logEntriesList.Items.Clear();
			int initialPosition = 0;
			int finalPosition = 0;

			if (m_loggerDataModel.Count > 0)
			{
				// A value past the end snaps to the last full window. With Count 20 and NewValue
				// 25, the last position is 19, the first is 7, and the scroller is moved to 7.
				if (e.NewValue >= m_loggerDataModel.Count)
				{
					finalPosition = m_loggerDataModel.Count - 1;
					initialPosition = finalPosition - m_logEntriesToDisplay + 1;
					m_scroller.CurrentPosition = initialPosition;
				}
				else
				{
					// Otherwise the window runs from NewValue to NewValue + 12.
					finalPosition = e.NewValue + m_logEntriesToDisplay - 1;
					initialPosition = e.NewValue;
				}

				ILogRecord[] partialLogModel = m_loggerDataModel.GetRange(initialPosition, finalPosition);

				for (int i = 0; i < partialLogModel.Length; i++)
				{
					addNewItem(partialLogModel[i]);
				}
			}
		}

		public delegate void adjustScrollerCallback();
		/// <summary>
		/// Sets the scroller range from the model size and shows the scroller only when at least
		/// one full window of records exists.
		/// </summary>
		private void adjustLogScroller()
		{
			if (m_scroller.InvokeRequired)
			{
				m_logEntriesList.BeginInvoke(new adjustScrollerCallback(adjustLogScroller));
			}
			else
			{
				int accumulatedEntries = m_loggerDataModel.Count;

				bool moreEntriesThanFit = (accumulatedEntries - m_logEntriesToDisplay) >= 0;

				if (moreEntriesThanFit)
				{
					// MaxPosition is chosen so the last window ends at the last record. With 20
					// records, the maximum is 7 and that window shows positions 7 to 19. With
					// exactly 13 records, the maximum is 0 but the scroller is still shown.
					m_scroller.MaxPosition = accumulatedEntries - m_logEntriesToDisplay;
				}
				else
				{
					m_scroller.MaxPosition = 0;
				}
				m_scroller.Visible = moreEntriesThanFit;
			}
		}
		#endregion

		/// <summary>
		/// Reformats the date column of each shown row from the DateTime kept in its Tag, after the
		/// time display preferences change.
		/// </summary>
		private void timeDisplayChanged(object sender, TimeDisplayOptionsEventArgs ea)
		{
			for (int i = 0; i < m_logEntriesList.Items.Count; i++)
			{
				DateTime dateTime = (DateTime)m_logEntriesList.Items[i].Tag;
				m_logEntriesList.Items[i].SubItems[1].Text = getLoggerTimeString(dateTime);
			}
		}

		/// <summary>
		/// Formats a record time according to the user's preferences. Absolute mode shows the
		/// formatted date, converted to local time if that time zone is chosen. Relative mode shows
		/// the elapsed span since the test start. Any other mode gives an empty string.
		/// </summary>
		private string getLoggerTimeString(DateTime dateTimeUtc)
		{
			if (SuiBase.Instance.SuiPreferencesInstance.TestTimeDisplayMode.Equals(TestTimeDisplayType.Absolute))
			{
				if (SuiBase.Instance.SuiPreferencesInstance.Timezone == TimeZoneType.Local)
				{
					// ToLocalTime treats the Unspecified-kind value built in createItem as UTC.
					dateTimeUtc = dateTimeUtc.ToLocalTime();
				}
				FormatterDisplayTime formatterDisplayTime = SuiBase.Instance.SuiPreferencesInstance.FormatterDisplayTimeInstance;
				return formatterDisplayTime.GetDisplayTime(dateTimeUtc);
			}
			else if (SuiBase.Instance.SuiPreferencesInstance.TestTimeDisplayMode.Equals(TestTimeDisplayType.Relative))
			{
				EObjectState startTimeState = ((TestStatistic)m_testStatistic.InterfaceInstance).GetMemberState("StartTime");

				DateTime startTimeUtc = DateTime.Now;
				// When the test start time is expired, invalid or not available, the first logger
				// record's time is used as the start. For example, a record at 100 s with a first
				// record at 40 s shows 60 s.
				if (startTimeState.Equals(EObjectState.Expired) || startTimeState.Equals(EObjectState.Invalid) || startTimeState.Equals(EObjectState.NotAvailable))
				{
					DateTime unixReferenceDate = new DateTime(1970, 1, 1, 0, 0, 0);
					startTimeUtc = unixReferenceDate.AddSeconds(m_loggerDataModel[0].Time);
				}
				else
				{
					startTimeUtc = ((TestStatistic)m_testStatistic.InterfaceInstance).StartTime;
				}

				// Both times are converted together, so the span is the same in either time zone
				// setting.
				if (SuiBase.Instance.SuiPreferencesInstance.Timezone == TimeZoneType.Local)
				{
					dateTimeUtc = dateTimeUtc.ToLocalTime();
					startTimeUtc = startTimeUtc.ToLocalTime();
				}

				TimeSpan span = dateTimeUtc - startTimeUtc;
				return string.Format(new DurationFormatInfo(), "{0}", span);
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
