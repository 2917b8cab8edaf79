/*
 * Maps the help topics of a SONET/SDH user interface to numeric topic IDs, and maps screen keys to
 * those topics. The HelpTopicID enum holds the topic numbers, grouped into numeric ranges by area.
 * The private constructor fills the association table it inherits from HelpTopicIdFactoryBase with
 * key-to-topic pairs. Instance creates the single object on its first call, and construction is
 * what fills the table. CreateInstance calls Instance so that this can happen early, before
 * anything needs a lookup.
 */
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{

public class HelpTopicIdFactory : HelpTopicIdFactoryBase
{
    #region HelpTopic Ids

    /// <summary>
    /// Topic numbers, grouped by range: 1000 for the top topic, 2000s for popups, 10000s for the
    /// test folder, 11000–17014 for Tx/Rx panels, 30000s for system, 50000s for tools and 70000s
    /// for about. Every member has an explicit value, so adding or reordering members leaves the
    /// existing numbers unchanged.
    /// </summary>
    public enum HelpTopicID
    {
        /// <summary>
        /// The literal key "TOP_TOPIC" in the constructor leads here.
        /// </summary>
        IDH_ContextId_Top = 1000,

        // Popup help
        IDH_ContextId_VirtualKeyboard = 2000,
        /// <summary>
        /// The panel-configuration popup is reached by two keys, the literal
        /// "POPUP_PANEL_CONFIGURATION" and the decimal string of PageType.PopupPanelConfiguration.
        /// A topic may have several keys, but each key leads to one topic.
        /// </summary>
        IDH_ContextId_PopupPanelConfiguration = 2001,
        IDH_ContextId_PopupReportGenerator = 2002,

        // Folder test help
        IDH_ContextId_MainWindow = 10000,
        /// <summary>
        /// The table reaches MainWindow, FolderTest and TestControlBar by literal names. It reaches
        /// TestSetup, TestSummary and AlarmSummary by PageType keys.
        /// </summary>
        IDH_ContextId_FolderTest = 10001,
        IDH_ContextId_TestControlBar = 10002,
        IDH_ContextId_TestSetup = 10003,
        IDH_ContextId_TestSummary = 10004,
        IDH_ContextId_AlarmSummary = 10005,

        #region Tx/Rx panels

        /// <summary>
        /// In each Tx/Rx pair from here on, the Tx member is even and the Rx member is the next odd
        /// number. For example, ElectricalConnectorTx is 11000 and ElectricalConnectorRx is 11001.
        /// </summary>
        IDH_ContextId_ElectricalConnectorTx = 11000,
        IDH_ContextId_ElectricalConnectorRx = 11001,
        /// <summary>
        /// The DS rates step by 50 within the 11000 block: DS1 starts at 11002 and DS3 at 11052.
        /// </summary>
        IDH_ContextId_DS1Tx = 11002,
        IDH_ContextId_DS1Rx = 11003,
        IDH_ContextId_DS3Tx = 11052,
        IDH_ContextId_DS3Rx = 11053,

        /// <summary>
        /// The E rates step by 50 as well: E1 12002, E2 12052, E3 12102 and E4 12152.
        /// </summary>
        IDH_ContextId_E1Tx = 12002,
        IDH_ContextId_E1Rx = 12003,
        IDH_ContextId_E2Tx = 12052,
        IDH_ContextId_E2Rx = 12053,
        IDH_ContextId_E3Tx = 12102,
        IDH_ContextId_E3Rx = 12103,
        IDH_ContextId_E4Tx = 12152,
        IDH_ContextId_E4Rx = 12153,

        /// <summary>
        /// The SONET node topics use the same offsets within 13000 as the SDH node topics do within
        /// 14000. For example, SectionTx is 13002 here and 14002 in the SDH block.
        /// </summary>
        IDH_ContextId_SONETNode_OpticalPortTx = 13000,
        IDH_ContextId_SONETNode_OpticalPortRx = 13001,
        IDH_ContextId_SONETNode_SectionTx = 13002,
        IDH_ContextId_SONETNode_SectionRx = 13003,
        IDH_ContextId_SONETNode_SectionOHTx = 13004,
        IDH_ContextId_SONETNode_SectionOHRx = 13005,
        IDH_ContextId_SONETNode_LineTx = 13006,
        IDH_ContextId_SONETNode_LineRx = 13007,
        IDH_ContextId_SONETNode_LineOHTx = 13008,
        IDH_ContextId_SONETNode_LineOHRx = 13009,
        IDH_ContextId_SONETNode_HOPTx = 13010,
        IDH_ContextId_SONETNode_HOPRx = 13011,
        IDH_ContextId_SONETNode_HOPOHTx = 13012,
        IDH_ContextId_SONETNode_HOPOHRx = 13013,
        IDH_ContextId_SONETNode_LOPTx = 13014,
        IDH_ContextId_SONETNode_LOPRx = 13015,
        IDH_ContextId_SONETNode_LOPOHTx = 13016,
        IDH_ContextId_SONETNode_LOPOHRx = 13017,
        IDH_ContextId_SONETNode_PointerAdjustTx = 13018,
        IDH_ContextId_SONETNode_PointerAdjustRx = 13019,

        IDH_ContextId_SDHNode_OpticalPortTx = 14000,
        IDH_ContextId_SDHNode_OpticalPortRx = 14001,
        IDH_ContextId_SDHNode_SectionTx = 14002,
        IDH_ContextId_SDHNode_SectionRx = 14003,
        IDH_ContextId_SDHNode_SectionOHTx = 14004,
        IDH_ContextId_SDHNode_SectionOHRx = 14005,
        IDH_ContextId_SDHNode_LineTx = 14006,
        IDH_ContextId_SDHNode_LineRx = 14007,
        IDH_ContextId_SDHNode_LineOHTx = 14008,
        IDH_ContextId_SDHNode_LineOHRx = 14009,
        IDH_ContextId_SDHNode_HOPTx = 14010,
        IDH_ContextId_SDHNode_HOPRx = 14011,
        IDH_ContextId_SDHNode_HOPOHTx = 14012,
        IDH_ContextId_SDHNode_HOPOHRx = 14013,
        IDH_ContextId_SDHNode_LOPTx = 14014,
        IDH_ContextId_SDHNode_LOPRx = 14015,
        IDH_ContextId_SDHNode_LOPOHTx = 14016,
        IDH_ContextId_SDHNode_LOPOHRx = 14017,
        IDH_ContextId_SDHNode_PointerAdjustTx = 14018,
        IDH_ContextId_SDHNode_PointerAdjustRx = 14019,

        /// <summary>
        /// The TU3 topics continue the SDH block at 14020–14023, right after the SDH pointer-adjust
        /// pair at 14018 and 14019.
        /// </summary>
        IDH_ContextId_TU3LOPTx    = 14020,
        IDH_ContextId_TU3LOPRx    = 14021,
        IDH_ContextId_TU3LOPOHTx  = 14022,
        IDH_ContextId_TU3LOPOHRx  = 14023,

        IDH_ContextId_PatternTx  = 15000,
        IDH_ContextId_PatternRx  = 15001,

        IDH_ContextId_ServiceDisruptionTime = 16000,
        IDH_ContextId_PerformanceMonitoring = 16001,

        /// <summary>
        /// VCATDiffDelayRx at 17014 has no Tx partner, so it is even even though it is an Rx topic.
        /// </summary>
        IDH_ContextId_GFPTx = 17000,
        IDH_ContextId_GFPRx = 17001,
        IDH_ContextId_GFPChannelTx = 17002,
        IDH_ContextId_GFPChannelRx = 17003,
        IDH_ContextId_GFPChannelStatsTx = 17004,
        IDH_ContextId_GFPChannelStatsRx = 17005,
        IDH_ContextId_GFPFrameTx = 17006,
        IDH_ContextId_GFPFrameRx = 17007,
        IDH_ContextId_GFPFrameStatsTx = 17008,
        IDH_ContextId_GFPFrameStatsRx = 17009,
        IDH_ContextId_GFPOHTx = 17010,
        IDH_ContextId_GFPOHRx = 17011,
        IDH_ContextId_VCATTx = 17012,
        IDH_ContextId_VCATRx = 17013,
        IDH_ContextId_VCATDiffDelayRx = 17014,

        #endregion Tx/Rx panels

        // Folder system help
        IDH_ContextId_FolderSystem = 30000,
        /// <summary>
        /// The system-folder topics step by 10 from 30000: 30010, 30020, 30030, 30040 and 30050.
        /// </summary>
        IDH_ContextId_ClockSynchronization = 30010,
        IDH_ContextId_SUIPreferences = 30020,
        IDH_ContextId_Diagnostic = 30030,
        IDH_ContextId_ModuleInformations = 30040,
        IDH_ContextId_SoftwareOptions = 30050,

        // Folder tools help
        IDH_ContextId_FolderTools = 50000,
        /// <summary>
        /// The tools folder has a single topic, for script pages; the table reaches it through
        /// PageType.ScriptRunner.
        /// </summary>
        IDH_ContextId_Script = 50001,

        // Folder About help
        IDH_ContextId_FolderAbout = 70000,
        /// <summary>
        /// The table reaches the about page through PageType.About, and the about folder through
        /// the literal "FOLDER_ABOUT".
        /// </summary>
        IDH_ContextId_About = 70001,
    };

    #endregion HelpTopic Ids

    #region Table associating Ids and commands Ids

    /// <summary>
    /// Fills the shared association table that maps a screen key to a help topic. There are two
    /// kinds of keys. Literal names such as "FOLDER_TEST" are used for screens identified by name.
    /// Decimal strings of PageType values are used for everything else; two members with the same
    /// integer would produce the same key.
    /// </summary>
    private HelpTopicIdFactory()
    {
        // Folder test associations
        s_helpTopicIdAssociation.Add("TOP_TOPIC",          HelpTopicID.IDH_ContextId_Top);
        // Keys of this kind are fixed strings. Code that looks up a screen of this kind must use
        // the same spelling as here.
        s_helpTopicIdAssociation.Add("MAIN_APPLICATION",   HelpTopicID.IDH_ContextId_MainWindow);
        s_helpTopicIdAssociation.Add("FOLDER_TEST",        HelpTopicID.IDH_ContextId_FolderTest);
        s_helpTopicIdAssociation.Add("FOLDER_SYSTEM",      HelpTopicID.IDH_ContextId_FolderSystem);
        s_helpTopicIdAssociation.Add("FOLDER_TOOLS",       HelpTopicID.IDH_ContextId_FolderTools);
        s_helpTopicIdAssociation.Add("FOLDER_ABOUT",       HelpTopicID.IDH_ContextId_FolderAbout);
        s_helpTopicIdAssociation.Add("TEST_CONTROL_BAR",   HelpTopicID.IDH_ContextId_TestControlBar);

        // Popup help
        s_helpTopicIdAssociation.Add("POPUP_PANEL_CONFIGURATION", HelpTopicID.IDH_ContextId_PopupPanelConfiguration);
        s_helpTopicIdAssociation.Add("POPUP_REPORT_GENERATOR", HelpTopicID.IDH_ContextId_PopupReportGenerator);
        s_helpTopicIdAssociation.Add("POPUP_VIRTUAL_KEYBOARD", HelpTopicID.IDH_ContextId_VirtualKeyboard);

        // Keys of this kind are the integer value of a PageType member written as a decimal
        // string. If a member's value were 42, its key would be "42". A caller holding a PageType
        // must therefore convert it the same way, through int and then ToString, for the key to
        // match.
        s_helpTopicIdAssociation.Add(((int)PageType.PopupPanelConfiguration).ToString(), HelpTopicID.IDH_ContextId_PopupPanelConfiguration);
        s_helpTopicIdAssociation.Add(((int)PageType.ScriptRunner).ToString(), HelpTopicID.IDH_ContextId_Script);
        s_helpTopicIdAssociation.Add(((int)PageType.Diagnostic).ToString(), HelpTopicID.IDH_ContextId_Diagnostic);
        s_helpTopicIdAssociation.Add(((int)PageType.About).ToString(), HelpTopicID.IDH_ContextId_About);
        // The clock, preferences, software-options and module-information pages map into the
        // system-folder range at 30010, 30020, 30050 and 30040.
        s_helpTopicIdAssociation.Add(((int)PageType.SYNC_CLOCK_PAGE).ToString(), HelpTopicID.IDH_ContextId_ClockSynchronization);                        
        s_helpTopicIdAssociation.Add(((int)PageType.PreferencesSystem).ToString(), HelpTopicID.IDH_ContextId_SUIPreferences);                        
        s_helpTopicIdAssociation.Add(((int)PageType.SoftwareOptions).ToString(), HelpTopicID.IDH_ContextId_SoftwareOptions);                        
        s_helpTopicIdAssociation.Add(((int)PageType.ModuleInformation).ToString(), HelpTopicID.IDH_ContextId_ModuleInformations);                        

        // Panels help
        s_helpTopicIdAssociation.Add(((int)PageType.TestSetup).ToString(), HelpTopicID.IDH_ContextId_TestSetup);
        s_helpTopicIdAssociation.Add(((int)PageType.TestSummary).ToString(), HelpTopicID.IDH_ContextId_TestSummary);
        s_helpTopicIdAssociation.Add(((int)PageType.AlarmSum).ToString(), HelpTopicID.IDH_ContextId_AlarmSummary);

        // Main Panels help
        s_helpTopicIdAssociation.Add(((int)PageType.SERVICE_DISRUPTION_TIME).ToString(), HelpTopicID.IDH_ContextId_ServiceDisruptionTime);

        // The optical-port pages, along with the RS, MS, HOP, LOP and pointer-adjust pages below,
        // map to the SDHNode topics in the 14000 block. For example, RS_TX maps to
        // SDHNode_SectionTx, whose value is 14002.
        s_helpTopicIdAssociation.Add(((int)PageType.OPTICAL_PORT_TX).ToString(),          HelpTopicID.IDH_ContextId_SDHNode_OpticalPortTx);
        s_helpTopicIdAssociation.Add(((int)PageType.OPTICAL_PORT_RX).ToString(),          HelpTopicID.IDH_ContextId_SDHNode_OpticalPortRx);
        // The electrical-port pages map to the electrical connector topics, 11000 and 11001.
        s_helpTopicIdAssociation.Add(((int)PageType.ELECTRICAL_PORT_TX).ToString(), HelpTopicID.IDH_ContextId_ElectricalConnectorTx);
        s_helpTopicIdAssociation.Add(((int)PageType.ELECTRICAL_PORT_RX).ToString(), HelpTopicID.IDH_ContextId_ElectricalConnectorRx);
        
        s_helpTopicIdAssociation.Add(((int)PageType.RS_TX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_SectionTx);
        s_helpTopicIdAssociation.Add(((int)PageType.RS_RX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_SectionRx);
        s_helpTopicIdAssociation.Add(((int)PageType.RS_OH_TX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_SectionOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.RS_OH_RX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_SectionOHRx);

        // The MS pages map to the SDHNode Line topics, 14006–14009.
        s_helpTopicIdAssociation.Add(((int)PageType.MS_TX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_LineTx);
        s_helpTopicIdAssociation.Add(((int)PageType.MS_RX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_LineRx);
        s_helpTopicIdAssociation.Add(((int)PageType.MS_OH_TX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_LineOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.MS_OH_RX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_LineOHRx);

        s_helpTopicIdAssociation.Add(((int)PageType.SDH_HOP_TX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_HOPTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_HOP_RX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_HOPRx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_HOP_OH_TX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_HOPOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_HOP_OH_RX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_HOPOHRx);

        s_helpTopicIdAssociation.Add(((int)PageType.SDH_LOP_TX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_LOPTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_LOP_RX).ToString(),    HelpTopicID.IDH_ContextId_SDHNode_LOPRx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_LOP_OH_TX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_LOPOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_LOP_OH_RX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_LOPOHRx);
        
        // The pointer-adjust pages map to 14018 and 14019.
        s_helpTopicIdAssociation.Add(((int)PageType.POINTER_ADJUST_TX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_PointerAdjustTx);
        s_helpTopicIdAssociation.Add(((int)PageType.POINTER_ADJUST_RX).ToString(), HelpTopicID.IDH_ContextId_SDHNode_PointerAdjustRx);

        // The GFP channel, frame, statistics and overhead pages each map to the Tx/Rx topic with
        // the matching name, 17000–17011. The VCAT pages then take 17012–17014.
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_TX).ToString(),                    HelpTopicID.IDH_ContextId_GFPTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_RX).ToString(),                    HelpTopicID.IDH_ContextId_GFPRx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_CHANNEL_TX).ToString(),       HelpTopicID.IDH_ContextId_GFPChannelTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_CHANNEL_RX).ToString(),       HelpTopicID.IDH_ContextId_GFPChannelRx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_CHANNEL_STATS_TX).ToString(), HelpTopicID.IDH_ContextId_GFPChannelStatsTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_CHANNEL_STATS_RX).ToString(), HelpTopicID.IDH_ContextId_GFPChannelStatsRx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_FRAME_TX).ToString(),               HelpTopicID.IDH_ContextId_GFPFrameTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_FRAME_RX).ToString(),               HelpTopicID.IDH_ContextId_GFPFrameRx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_FRAME_STATS_TX).ToString(),         HelpTopicID.IDH_ContextId_GFPFrameStatsTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_FRAME_STATS_RX).ToString(),         HelpTopicID.IDH_ContextId_GFPFrameStatsRx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_OH_TX).ToString(),            HelpTopicID.IDH_ContextId_GFPOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.GFP_OH_RX).ToString(),            HelpTopicID.IDH_ContextId_GFPOHRx);
        s_helpTopicIdAssociation.Add(((int)PageType.VCAT_TX).ToString(),    HelpTopicID.IDH_ContextId_VCATTx);
        s_helpTopicIdAssociation.Add(((int)PageType.VCAT_RX).ToString(),    HelpTopicID.IDH_ContextId_VCATRx);
        s_helpTopicIdAssociation.Add(((int)PageType.VCAT_DIFF_DELAY_RX).ToString(),    HelpTopicID.IDH_ContextId_VCATDiffDelayRx);

        // The performance-monitoring page maps to 16001. The tributary rate pages that follow map
        // into the 11000 and 12000 blocks according to their names.
        s_helpTopicIdAssociation.Add(((int)PageType.PERFORMANCE_MONITORING).ToString(),    HelpTopicID.IDH_ContextId_PerformanceMonitoring);
        s_helpTopicIdAssociation.Add(((int)PageType.E4_TX).ToString(),    HelpTopicID.IDH_ContextId_E4Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.E4_RX).ToString(),    HelpTopicID.IDH_ContextId_E4Rx);
        s_helpTopicIdAssociation.Add(((int)PageType.E3_TX).ToString(),       HelpTopicID.IDH_ContextId_E3Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.E3_RX).ToString(),       HelpTopicID.IDH_ContextId_E3Rx);
        s_helpTopicIdAssociation.Add(((int)PageType.DS3_TX).ToString(),    HelpTopicID.IDH_ContextId_DS3Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.DS3_RX).ToString(),    HelpTopicID.IDH_ContextId_DS3Rx);
        s_helpTopicIdAssociation.Add(((int)PageType.E2_TX).ToString(),       HelpTopicID.IDH_ContextId_E2Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.E2_RX).ToString(),       HelpTopicID.IDH_ContextId_E2Rx);
        s_helpTopicIdAssociation.Add(((int)PageType.E1_TX).ToString(),       HelpTopicID.IDH_ContextId_E1Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.E1_RX).ToString(),       HelpTopicID.IDH_ContextId_E1Rx);
        s_helpTopicIdAssociation.Add(((int)PageType.DS1_TX).ToString(),    HelpTopicID.IDH_ContextId_DS1Tx);
        s_helpTopicIdAssociation.Add(((int)PageType.DS1_RX).ToString(),    HelpTopicID.IDH_ContextId_DS1Rx);

        // The pattern pages map to 15000 and 15001.
        s_helpTopicIdAssociation.Add(((int)PageType.PATTERN_TX).ToString(),    HelpTopicID.IDH_ContextId_PatternTx);
        s_helpTopicIdAssociation.Add(((int)PageType.PATTERN_RX).ToString(),    HelpTopicID.IDH_ContextId_PatternRx);

        // The TU3 pages get their own topics at 14020–14023, not the general SDH LOP topics at
        // 14014–14017.
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_TU3_LOP_TX).ToString(),       HelpTopicID.IDH_ContextId_TU3LOPTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_TU3_LOP_RX).ToString(),       HelpTopicID.IDH_ContextId_TU3LOPRx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_TU3_LOP_OH_TX).ToString(),    HelpTopicID.IDH_ContextId_TU3LOPOHTx);
        s_helpTopicIdAssociation.Add(((int)PageType.SDH_TU3_LOP_OH_RX).ToString(),    HelpTopicID.IDH_ContextId_TU3LOPOHRx);
    }

    #endregion Table associating Ids and commands Ids

    #region Creation

    /// <summary>
    /// Returns the shared factory object and creates it on the first call. Because the constructor
    /// is private, this is the only way to construct the object. Construction is also the only step
    /// that fills the association table, so the table is filled when the object is created, not on
    /// later calls.
    /// </summary>
    public static HelpTopicIdFactoryBase Instance()
    {
        // While s_Instance is still null, the table has not been filled by this class.
        if(s_Instance == null)
        {
            // Running the constructor adds every association before the object is stored. Later
            // calls find s_Instance set and return it without adding anything.
            s_Instance = new HelpTopicIdFactory();
        }
        return s_Instance;
    }

    /// <summary>
    /// Makes sure the object exists and the association table is filled, and throws away the
    /// returned reference. Calling it at startup means the table is ready before any lookup needs
    /// it. Calling it again does nothing more once s_Instance is set.
    /// </summary>
    public static void CreateInstance()
    {
        Instance();
    }

    #endregion Creation
}

}
