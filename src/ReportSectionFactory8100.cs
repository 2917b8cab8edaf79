using System.Xml;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for ReportSectionFactory.
	/// </summary>
	public class ReportSectionFactory8100
	{
		private const string PATH_PREFIX = "/DOCUMENT/Instruments";

		/// <summary>
		/// Lazily created single instance. The check and the creation are not locked.
		/// </summary>
		protected static ReportSectionFactory8100 s_Instance = null;

		private ReportSectionFactory8100()
		{
		}

		public static ReportSectionFactory8100 Instance()
		{
			if (s_Instance == null)
			{
				s_Instance = new ReportSectionFactory8100();
			}
			return s_Instance;
		}

		/// <summary>
		/// Builds the report section matching pageInfo.PageType, rooted under PATH_PREFIX. Returns
		/// null for any page type not listed below, and no title is set then.
		/// </summary>
		public Report8100Section CreateReportSection(XmlDocument currentDoc, PageIdentifier pageInfo, string keySettingsPagePath)
		{
			Report8100Section newSection = null;
			PageInventoryBase pageInventory = PageInventoryBase.Instance();
			string pagePath = PATH_PREFIX;

			// Converts a dotted key path with bracketed IDs into XPath. For example, "Port[2].Rx"
			// becomes "Port[@ID='2']/Rx". A null key path is passed on unchanged to the sections
			// that take it.
			if (keySettingsPagePath != null)
			{
				// Brackets are rewritten before dots become slashes. The order matters only if an
				// ID itself holds a dot, which would then also turn into a slash.
				keySettingsPagePath = keySettingsPagePath.Replace("[", "[@ID='");
				keySettingsPagePath = keySettingsPagePath.Replace("]", "']");
				keySettingsPagePath = keySettingsPagePath.Replace(".", "/");
			}
			// Drops one trailing slash so the XPath does not end in "/". PagePath must be
			// non-empty, since Substring(Length-1, 1) throws on an empty string.
			if (pageInfo.PagePath.Substring(pageInfo.PagePath.Length-1, 1) == "/")
			{
				pagePath += pageInfo.PagePath.Substring(0, pageInfo.PagePath.Length-1);
			}
			else
			{
				pagePath += pageInfo.PagePath;
			}
			switch (pageInfo.PageType)
			{
				case EPageType.EPageType_TestSummary:
					newSection = new ReportSectionTestSummary(currentDoc, pagePath);
					break;
				case EPageType.EPageType_AlarmSummary:
					newSection = new ReportSectionAlarmSummary(currentDoc, pagePath);
					break;
				case EPageType.EPageType_SoftwareOption:
					newSection = new ReportSectionSoftwareOption(currentDoc, pagePath);
					break;
				case EPageType.EPageType_ModuleInformations:
					newSection = new ReportSectionModuleInformations(currentDoc, pagePath, keySettingsPagePath);
					break;
                // RS/MS performance monitoring pages get their own section type. The choice
                // depends on whether the full prefixed path is a SONET or SDH node.
                case EPageType.EPageType_PerformanceMonitoring:
                {
                    if (DataPathBuilder.IsSonetNode(pagePath) || DataPathBuilder.IsSdhNode(pagePath))
                    {
                        newSection = new ReportSectionPerformanceMonitoringRsMs(currentDoc, pagePath);
                    }
                    else
                    {
						newSection = new ReportSectionPerformanceMonitoring(currentDoc, pagePath);                        
                    }
					break;
                }
				case EPageType.EPageType_ServiceDisruptionTime:
					newSection = new ReportSectionServiceDisruptionTime(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_ClockSynchronization:
					newSection = new ReportSectionClockSynchronization(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_OpticalPortTx:
					newSection = new ReportSectionOpticalPortTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_OpticalPortRx:
					newSection = new ReportSectionOpticalPortRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_ElectricalPortTx:
					newSection = new ReportSectionElectricalPortTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_ElectricalPortRx:
					newSection = new ReportSectionElectricalPortRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_PatternTx:
					newSection = new ReportSectionPatternTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_PatternRx:
					newSection = new ReportSectionPatternRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_SectionRsTx:
					newSection = new ReportSectionSectionRsTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_SectionRsRx:
					newSection = new ReportSectionSectionRsRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_SectionRsOhTx:
					newSection = new ReportSectionSectionRsOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_SectionRsOhRx:
					newSection = new ReportSectionSectionRsOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_LineMultiplexTx:
					newSection = new ReportSectionLineMultiplexTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_LineMultiplexRx:
					newSection = new ReportSectionLineMultiplexRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_LineMultiplexOhTx:
					newSection = new ReportSectionLineMultiplexOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_LineMultiplexOhRx:
					newSection = new ReportSectionLineMultiplexOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_HighOrderPathTx:
					newSection = new ReportSectionHighOrderPathTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_HighOrderPathRx:
					newSection = new ReportSectionHighOrderPathRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_HighOrderPathOhTx:
					newSection = new ReportSectionHighOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_HighOrderPathOhRx:
					newSection = new ReportSectionHighOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_LowOrderPathTx:
					newSection = new ReportSectionLowOrderPathTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_LowOrderPathRx:
					newSection = new ReportSectionLowOrderPathRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_LowOrderPathOhTx:
					newSection = new ReportSectionLowOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_LowOrderPathOhRx:
					newSection = new ReportSectionLowOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
                case EPageType.EPageType_Tu3LowOrderPathTx:
                    newSection = new ReportSectionTu3LowOrderPathTx(currentDoc, pagePath);
                    break;
                case EPageType.EPageType_Tu3LowOrderPathRx:
                    newSection = new ReportSectionTu3LowOrderPathRx(currentDoc, pagePath);
                    break;
                case EPageType.EPageType_Tu3LowOrderPathOhTx:
                    newSection = new ReportSectionTu3LowOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
                    break;
                case EPageType.EPageType_Tu3LowOrderPathOhRx:
                    newSection = new ReportSectionTu3LowOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
                    break;
				case EPageType.EPageType_PointerAdjustementTx:
					newSection = new ReportSectionPointerAdjustementTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_PointerAdjustementRx:
					newSection = new ReportSectionPointerAdjustementRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpClientTx:
					newSection = new ReportSectionGfpClientTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpClientRx:
					newSection = new ReportSectionGfpClientRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpChannelTx:
					newSection = new ReportSectionGfpChannelTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpChannelRx:
					newSection = new ReportSectionGfpChannelRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpChannelStatsTx:
					newSection = new ReportSectionGfpChannelStatsTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpChannelStatsRx:
					newSection = new ReportSectionGfpChannelStatsRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpFrameTx:
					newSection = new ReportSectionGfpFrameTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpFrameRx:
					newSection = new ReportSectionGfpFrameRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpFrameStatsTx:
					newSection = new ReportSectionGfpFrameStatsTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpFrameStatsRx:
					newSection = new ReportSectionGfpFrameStatsRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpOhTx:
					newSection = new ReportSectionGfpOhTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_GfpOhRx:
					newSection = new ReportSectionGfpOhRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_VcatGroupTx:
					newSection = new ReportSectionVcatGroupTx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_VcatGroupRx:
					newSection = new ReportSectionVcatGroupRx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_VcatDiffDelayRx:
					newSection = new ReportSectionVcatDiffDelayRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case EPageType.EPageType_E4Tx:
					newSection = new ReportSectionE4Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E4Rx:
					newSection = new ReportSectionE4Rx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E3Tx:
					newSection = new ReportSectionE3Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E3Rx:
					newSection = new ReportSectionE3Rx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_Ds3Tx:
					newSection = new ReportSectionDs3Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_Ds3Rx:
					newSection = new ReportSectionDs3Rx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E2Tx:
					newSection = new ReportSectionE2Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E2Rx:
					newSection = new ReportSectionE2Rx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E1Tx:
					newSection = new ReportSectionE1Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_E1Rx:
					newSection = new ReportSectionE1Rx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_Ds1Tx:
					newSection = new ReportSectionDs1Tx(currentDoc, pagePath);
					break;
				case EPageType.EPageType_Ds1Rx:
					newSection = new ReportSectionDs1Rx(currentDoc, pagePath);
					break;
			}
			// The title is the display path followed by the page title. The raw PagePath is used
			// here, not the prefixed and trimmed pagePath.
			if (newSection != null)
			{
				newSection.Title = pageInventory.GetDisplayPath(pageInfo.PagePath) + pageInventory.GetPageTitleString(pageInfo);
			}
			return newSection;
		}
	}
}
