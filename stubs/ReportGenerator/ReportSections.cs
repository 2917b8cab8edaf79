// Small working replacement of the absent Ralsanex.Protocol.SonetSdh.ReportGenerator8100 library, written from this program's calls.
using System.Xml;

namespace Ralsanex.Protocol.SonetSdh.ReportGenerator8100
{
	/// <summary>Report section of the Alarm Summary page.</summary>
	public class ReportSectionAlarmSummary : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionAlarmSummary(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Clock Synchronization page.</summary>
	public class ReportSectionClockSynchronization : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionClockSynchronization(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Ds1 Rx page.</summary>
	public class ReportSectionDs1Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionDs1Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Ds1 Tx page.</summary>
	public class ReportSectionDs1Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionDs1Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Ds3 Rx page.</summary>
	public class ReportSectionDs3Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionDs3Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Ds3 Tx page.</summary>
	public class ReportSectionDs3Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionDs3Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E1 Rx page.</summary>
	public class ReportSectionE1Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE1Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E1 Tx page.</summary>
	public class ReportSectionE1Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE1Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E2 Rx page.</summary>
	public class ReportSectionE2Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE2Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E2 Tx page.</summary>
	public class ReportSectionE2Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE2Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E3 Rx page.</summary>
	public class ReportSectionE3Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE3Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E3 Tx page.</summary>
	public class ReportSectionE3Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE3Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E4 Rx page.</summary>
	public class ReportSectionE4Rx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE4Rx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the E4 Tx page.</summary>
	public class ReportSectionE4Tx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionE4Tx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Electrical Port Rx page.</summary>
	public class ReportSectionElectricalPortRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionElectricalPortRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Electrical Port Tx page.</summary>
	public class ReportSectionElectricalPortTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionElectricalPortTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Channel Rx page.</summary>
	public class ReportSectionGfpChannelRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpChannelRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Channel Stats Rx page.</summary>
	public class ReportSectionGfpChannelStatsRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpChannelStatsRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Channel Stats Tx page.</summary>
	public class ReportSectionGfpChannelStatsTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpChannelStatsTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Channel Tx page.</summary>
	public class ReportSectionGfpChannelTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpChannelTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Client Rx page.</summary>
	public class ReportSectionGfpClientRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpClientRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Client Tx page.</summary>
	public class ReportSectionGfpClientTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpClientTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Frame Rx page.</summary>
	public class ReportSectionGfpFrameRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpFrameRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Frame Stats Rx page.</summary>
	public class ReportSectionGfpFrameStatsRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpFrameStatsRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Frame Stats Tx page.</summary>
	public class ReportSectionGfpFrameStatsTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpFrameStatsTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Frame Tx page.</summary>
	public class ReportSectionGfpFrameTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpFrameTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Oh Rx page.</summary>
	public class ReportSectionGfpOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpOhRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Gfp Oh Tx page.</summary>
	public class ReportSectionGfpOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionGfpOhTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the High Order Path Oh Rx page.</summary>
	public class ReportSectionHighOrderPathOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionHighOrderPathOhRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the High Order Path Oh Tx page.</summary>
	public class ReportSectionHighOrderPathOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionHighOrderPathOhTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the High Order Path Rx page.</summary>
	public class ReportSectionHighOrderPathRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionHighOrderPathRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the High Order Path Tx page.</summary>
	public class ReportSectionHighOrderPathTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionHighOrderPathTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Line Multiplex Oh Rx page.</summary>
	public class ReportSectionLineMultiplexOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionLineMultiplexOhRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Line Multiplex Oh Tx page.</summary>
	public class ReportSectionLineMultiplexOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionLineMultiplexOhTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Line Multiplex Rx page.</summary>
	public class ReportSectionLineMultiplexRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionLineMultiplexRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Line Multiplex Tx page.</summary>
	public class ReportSectionLineMultiplexTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionLineMultiplexTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Low Order Path Oh Rx page.</summary>
	public class ReportSectionLowOrderPathOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionLowOrderPathOhRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Low Order Path Oh Tx page.</summary>
	public class ReportSectionLowOrderPathOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionLowOrderPathOhTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Low Order Path Rx page.</summary>
	public class ReportSectionLowOrderPathRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionLowOrderPathRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Low Order Path Tx page.</summary>
	public class ReportSectionLowOrderPathTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionLowOrderPathTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Module Informations page.</summary>
	public class ReportSectionModuleInformations : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionModuleInformations(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Optical Port Rx page.</summary>
	public class ReportSectionOpticalPortRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionOpticalPortRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Optical Port Tx page.</summary>
	public class ReportSectionOpticalPortTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionOpticalPortTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Pattern Rx page.</summary>
	public class ReportSectionPatternRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionPatternRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Pattern Tx page.</summary>
	public class ReportSectionPatternTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionPatternTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Performance Monitoring page.</summary>
	public class ReportSectionPerformanceMonitoring : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionPerformanceMonitoring(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Performance Monitoring Rs Ms page.</summary>
	public class ReportSectionPerformanceMonitoringRsMs : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionPerformanceMonitoringRsMs(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Pointer Adjustement Rx page.</summary>
	public class ReportSectionPointerAdjustementRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionPointerAdjustementRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Pointer Adjustement Tx page.</summary>
	public class ReportSectionPointerAdjustementTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionPointerAdjustementTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Section Rs Oh Rx page.</summary>
	public class ReportSectionSectionRsOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionSectionRsOhRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Section Rs Oh Tx page.</summary>
	public class ReportSectionSectionRsOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionSectionRsOhTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Section Rs Rx page.</summary>
	public class ReportSectionSectionRsRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionSectionRsRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Section Rs Tx page.</summary>
	public class ReportSectionSectionRsTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionSectionRsTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Service Disruption Time page.</summary>
	public class ReportSectionServiceDisruptionTime : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionServiceDisruptionTime(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Software Option page.</summary>
	public class ReportSectionSoftwareOption : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionSoftwareOption(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Test Summary page.</summary>
	public class ReportSectionTestSummary : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionTestSummary(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Tu3 Low Order Path Oh Rx page.</summary>
	public class ReportSectionTu3LowOrderPathOhRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionTu3LowOrderPathOhRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Tu3 Low Order Path Oh Tx page.</summary>
	public class ReportSectionTu3LowOrderPathOhTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionTu3LowOrderPathOhTx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Tu3 Low Order Path Rx page.</summary>
	public class ReportSectionTu3LowOrderPathRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionTu3LowOrderPathRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Tu3 Low Order Path Tx page.</summary>
	public class ReportSectionTu3LowOrderPathTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionTu3LowOrderPathTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Vcat Diff Delay Rx page.</summary>
	public class ReportSectionVcatDiffDelayRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath and of its settings at keySettingsPath.</summary>
		public ReportSectionVcatDiffDelayRx(XmlDocument currentDoc, string xpath, string keySettingsPath) : base(currentDoc, xpath, keySettingsPath) {}
	}

	/// <summary>Report section of the Vcat Group Rx page.</summary>
	public class ReportSectionVcatGroupRx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionVcatGroupRx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}

	/// <summary>Report section of the Vcat Group Tx page.</summary>
	public class ReportSectionVcatGroupTx : Report8100Section
	{
		/// <summary>Section of the page data at xpath.</summary>
		public ReportSectionVcatGroupTx(XmlDocument currentDoc, string xpath) : base(currentDoc, xpath) {}
	}
}
