/*
 * Builds the report section object for one instrument page. It turns the page path into an XML
 * path under a fixed root, rewrites the key-settings path from bracket-and-dot notation into XPath
 * predicate form, and picks a section class from the page type. Finally it titles the section
 * using the shared page inventory. A single factory is created on the first call to Instance() and
 * reused after that. A page type with no matching case gives null and sets no title.
 */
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
		/// <summary>
		/// Root put in front of every page path. The page path is appended directly, with no
		/// separator added between them.
		/// </summary>
		private const string PATH_PREFIX = "/DOCUMENT/Instruments";

		/// <summary>
		/// Shared factory. It stays null until Instance() is first called.
		/// </summary>
		protected static ReportSectionFactory8100 s_Instance = null;

		/// <summary>
		/// Private, so callers outside this class can only get the factory through Instance().
		/// </summary>
		private ReportSectionFactory8100()
		{
		}

		public static ReportSectionFactory8100 Instance()
		{
			// The factory is created on the first call; every later call returns that same object.
			if (s_Instance == null)
			{
				s_Instance = new ReportSectionFactory8100();
			}
			return s_Instance;
		}

		/// <summary>
		/// Returns a section bound to currentDoc and to the absolute page path. Sections that take
		/// a key-settings path receive it in rewritten XPath form, or null if none was given.
		/// Returns null when the page type matches no case.
		/// </summary>
		public Report8100Section CreateReportSection(XmlDocument currentDoc, PageIdentifier pageInfo, string keySettingsPagePath)
		{
			Report8100Section newSection = null;
			// Fetched here but used only at the end, to build the title.
			PageInventoryBase pageInventory = PageInventoryBase.Instance();
			string pagePath = PATH_PREFIX;

			// A null key-settings path skips the rewrite and is passed on to the section
			// constructors as null.
			if (keySettingsPagePath != null)
			{
				// The order of the three replacements matters. "Ports[2].Rx" first becomes
				// "Ports[@ID='2].Rx", then "Ports[@ID='2'].Rx", and finally "Ports[@ID='2']/Rx".
				// The text inserted by each step contains no character that a later step replaces.
				keySettingsPagePath = keySettingsPagePath.Replace("[", "[@ID='");
				keySettingsPagePath = keySettingsPagePath.Replace("]", "']");
				keySettingsPagePath = keySettingsPagePath.Replace(".", "/");
			}
			// PagePath must be non-empty, because Substring(Length-1, 1) throws on an empty
			// string. Only one trailing slash is removed: "/Sonet/Port1/" becomes
			// "/DOCUMENT/Instruments/Sonet/Port1".
			if (pageInfo.PagePath.Substring(pageInfo.PagePath.Length-1, 1) == "/")
			{
				pagePath += pageInfo.PagePath.Substring(0, pageInfo.PagePath.Length-1);
			}
			else
			{
				pagePath += pageInfo.PagePath;
			}
			// PageType is compared as an int, so each enum member is cast to match it.
			switch (pageInfo.PageType)
			{
				case (int)PageType.TestSummary:
					newSection = new ReportSectionTestSummary(currentDoc, pagePath);
					break;
				case (int)PageType.AlarmSum:
					newSection = new ReportSectionAlarmSummary(currentDoc, pagePath);
					break;
				case (int)PageType.SoftwareOptions:
					newSection = new ReportSectionSoftwareOption(currentDoc, pagePath);
					break;
				case (int)PageType.ModuleInformation:
					newSection = new ReportSectionModuleInformations(currentDoc, pagePath, keySettingsPagePath);
					break;
                case (int)PageType.EpmsIntervals:
                {
                    // For this page type the section class depends on the node kind of the built
                    // path, which already includes the prefix and has its trailing slash removed.
                    // SONET and SDH nodes get the RS/MS variant; all others get the plain one.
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
				case (int)PageType.SdtDisplay:
					newSection = new ReportSectionServiceDisruptionTime(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.ClockSync:
					newSection = new ReportSectionClockSynchronization(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.OpticalPortTx:
					newSection = new ReportSectionOpticalPortTx(currentDoc, pagePath);
					break;
				case (int)PageType.OpticalPortRx:
					newSection = new ReportSectionOpticalPortRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.ElectricalPortTx:
					newSection = new ReportSectionElectricalPortTx(currentDoc, pagePath);
					break;
				case (int)PageType.ElectricalPortRx:
					newSection = new ReportSectionElectricalPortRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.TestPatternTx:
					newSection = new ReportSectionPatternTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.TestPatternRx:
					newSection = new ReportSectionPatternRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.SectionRsTx:
					newSection = new ReportSectionSectionRsTx(currentDoc, pagePath);
					break;
				case (int)PageType.SectionRsRx:
					newSection = new ReportSectionSectionRsRx(currentDoc, pagePath);
					break;
				case (int)PageType.SectionRsOhTx:
					newSection = new ReportSectionSectionRsOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.SectionRsOhRx:
					newSection = new ReportSectionSectionRsOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.LineMultiplexTx:
					newSection = new ReportSectionLineMultiplexTx(currentDoc, pagePath);
					break;
				case (int)PageType.LineMultiplexRx:
					newSection = new ReportSectionLineMultiplexRx(currentDoc, pagePath);
					break;
				case (int)PageType.LineMultiplexOhTx:
					newSection = new ReportSectionLineMultiplexOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.LineMultiplexOhRx:
					newSection = new ReportSectionLineMultiplexOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.HighOrderPathTx:
					newSection = new ReportSectionHighOrderPathTx(currentDoc, pagePath);
					break;
				case (int)PageType.HighOrderPathRx:
					newSection = new ReportSectionHighOrderPathRx(currentDoc, pagePath);
					break;
				case (int)PageType.HighOrderPathOhTx:
					newSection = new ReportSectionHighOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.HighOrderPathOhRx:
					newSection = new ReportSectionHighOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.LowOrderPathTx:
					newSection = new ReportSectionLowOrderPathTx(currentDoc, pagePath);
					break;
				case (int)PageType.LowOrderPathRx:
					newSection = new ReportSectionLowOrderPathRx(currentDoc, pagePath);
					break;
				case (int)PageType.LowOrderPathOhTx:
					newSection = new ReportSectionLowOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.LowOrderPathOhRx:
					newSection = new ReportSectionLowOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
					break;
                case (int)PageType.Tu3LowOrderPathTx:
                    newSection = new ReportSectionTu3LowOrderPathTx(currentDoc, pagePath);
                    break;
                case (int)PageType.Tu3LowOrderPathRx:
                    newSection = new ReportSectionTu3LowOrderPathRx(currentDoc, pagePath);
                    break;
                case (int)PageType.Tu3LowOrderPathOhTx:
                    newSection = new ReportSectionTu3LowOrderPathOhTx(currentDoc, pagePath, keySettingsPagePath);
                    break;
                case (int)PageType.Tu3LowOrderPathOhRx:
                    newSection = new ReportSectionTu3LowOrderPathOhRx(currentDoc, pagePath, keySettingsPagePath);
                    break;
				case (int)PageType.PointerAdjustmentTx:
					newSection = new ReportSectionPointerAdjustementTx(currentDoc, pagePath);
					break;
				case (int)PageType.PointerAdjustmentRx:
					newSection = new ReportSectionPointerAdjustementRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpClientTx:
					newSection = new ReportSectionGfpClientTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpClientRx:
					newSection = new ReportSectionGfpClientRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpChannelTx:
					newSection = new ReportSectionGfpChannelTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpChannelRx:
					newSection = new ReportSectionGfpChannelRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpChannelStatisticTx:
					newSection = new ReportSectionGfpChannelStatsTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpChannelStatisticRx:
					newSection = new ReportSectionGfpChannelStatsRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpFrameTx:
					newSection = new ReportSectionGfpFrameTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpFrameRx:
					newSection = new ReportSectionGfpFrameRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpStatisticTx:
					newSection = new ReportSectionGfpFrameStatsTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpStatisticRx:
					newSection = new ReportSectionGfpFrameStatsRx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpOhTx:
					newSection = new ReportSectionGfpOhTx(currentDoc, pagePath);
					break;
				case (int)PageType.GfpOhRx:
					newSection = new ReportSectionGfpOhRx(currentDoc, pagePath);
					break;
				case (int)PageType.VcatGroupTx:
					newSection = new ReportSectionVcatGroupTx(currentDoc, pagePath);
					break;
				case (int)PageType.VcatGroupRx:
					newSection = new ReportSectionVcatGroupRx(currentDoc, pagePath);
					break;
				case (int)PageType.VcatDiffDelayRx:
					newSection = new ReportSectionVcatDiffDelayRx(currentDoc, pagePath, keySettingsPagePath);
					break;
				case (int)PageType.E4Tx:
					newSection = new ReportSectionE4Tx(currentDoc, pagePath);
					break;
				case (int)PageType.E4Rx:
					newSection = new ReportSectionE4Rx(currentDoc, pagePath);
					break;
				case (int)PageType.E3Tx:
					newSection = new ReportSectionE3Tx(currentDoc, pagePath);
					break;
				case (int)PageType.E3Rx:
					newSection = new ReportSectionE3Rx(currentDoc, pagePath);
					break;
				case (int)PageType.Ds3Tx:
					newSection = new ReportSectionDs3Tx(currentDoc, pagePath);
					break;
				case (int)PageType.Ds3Rx:
					newSection = new ReportSectionDs3Rx(currentDoc, pagePath);
					break;
				case (int)PageType.E2Tx:
					newSection = new ReportSectionE2Tx(currentDoc, pagePath);
					break;
				case (int)PageType.E2Rx:
					newSection = new ReportSectionE2Rx(currentDoc, pagePath);
					break;
				case (int)PageType.E1Tx:
					newSection = new ReportSectionE1Tx(currentDoc, pagePath);
					break;
				case (int)PageType.E1Rx:
					newSection = new ReportSectionE1Rx(currentDoc, pagePath);
					break;
				case (int)PageType.Ds1Tx:
					newSection = new ReportSectionDs1Tx(currentDoc, pagePath);
					break;
				case (int)PageType.Ds1Rx:
					newSection = new ReportSectionDs1Rx(currentDoc, pagePath);
					break;
			}
			// The title uses the original PagePath, without the prefix and with any trailing slash
			// still present. The display path and the page title are joined with no separator.
			if (newSection != null)
			{
				newSection.Title = pageInventory.GetDisplayPath(pageInfo.PagePath) + pageInventory.GetPageTitleString(pageInfo);
			}
			return newSection;
		}
	}
}
