/*
 * Declares the shared types of the 8100 SUI layer and holds no behaviour. It defines delegates
 * that pass receive-side VCG member objects to update callbacks, plus event handler signatures in
 * the usual (sender, args) form. It also defines a log record filter contract, unit and numbering
 * enums, and the PageType id table. In PageType, the measurement pages are offsets counted up from
 * PERFORMANCE_MONITORING, and the readable aliases reuse those same numbers. An alias and its
 * constant are therefore one value, not two pages.
 */
using System;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /***************************************/
    /*               Delegates             */
    /***************************************/

    public delegate void updateVcgMemberInjectionRxDelegate(IVcgMemberInjectionRx vcgMemberInjectionRx);

    /// <summary>
    /// Returns void, so anything the callback works out has to go back through the member object it
    /// receives.
    /// </summary>
    public delegate void updateVcgMemberStatisticRxDelegate(IVcgMemberStatisticRx vcgMemberStatisticRx);


    /***************************************/
    /*               Interfaces            */
    /***************************************/
    public interface ISuiControl8100
    {
        /// <summary>
        /// Implementers must give both a getter and a setter, so any holder of an ISuiControl8100
        /// can move the control to another EObjectState.
        /// </summary>
        EObjectState ObjectState { get; set; }
    }

    #region Event handler

    /// <summary>
    /// Each handler gets its data through its own EventArgs type, so a subscriber can add a method
    /// with the matching (object, args) signature.
    /// </summary>
    public delegate void VcgMemberInjectionUpdatedEventHandler(object sender, VcgMemberInjectionUpdatedEventArgs e);
    public delegate void DiffDelayMeasurementUnitUpdatedEventHandler(object sender, DiffDelayMeasurementUnitUpdatedEventArgs e);

    /// <summary>
    /// This delegate is declared in this namespace, so it is a separate type from
    /// System.ComponentModel.ListChangedEventHandler. Methods match either one by signature, but a
    /// delegate instance of one type can't be assigned to an event of the other.
    /// </summary>
    public delegate void ListChangedEventHandler(object sender, ListChangedEventArgs e);

    public delegate void ModelLogRecordEventHandler(object sender, ModelLogRecordEventArgs e);

    /// <summary>
    /// Uses plain EventArgs, so the event carries no data, and subscribers learn only that it was
    /// raised and by which sender.
    /// </summary>
    public delegate void LogTaskEventHandler(object sender, EventArgs e);

    #endregion

    #region Filter Log Record interface

    public interface ILogRecordFilter
    {
        /// <summary>
        /// The record is passed by ref, so an implementation may replace the caller's reference as
        /// well as inspect the record. The caller must read the variable again after the call.
        /// </summary>
        bool Filter(ref Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ILogRecord logRecordToFilter);
    }

    #endregion
    
    #region Frequency enum
    /// <summary>
    /// An unset FrequencyUnit field holds 0, which is Bps.
    /// </summary>
    public enum FrequencyUnit { Bps, Ppm, Hz };
    #endregion

    #region Differential Delay Measurement enum
    /// <summary>
    /// An unset field defaults to Milliseconds, the member with value 0.
    /// </summary>
    public enum DifferentialDelayMeasurementUnit { Milliseconds, Microseconds };
    #endregion

    #region enum paragraph list
    /// <summary>
    /// The default value 0 is NUMBERING_FROM_TOP_TO_BOTTOM.
    /// </summary>
    public enum NUMEROTATION_DIRECTION { NUMBERING_FROM_TOP_TO_BOTTOM, NUMBERING_FROM_LEFT_TO_RIGHT }
    #endregion

    #region GFP testElement enum
    /// <summary>
    /// Internal, so only this assembly can name it. The members take 0, 1 and 2 in declaration
    /// order.
    /// </summary>
    internal enum TestElementGFPAttribute
    {
        UPI,
        EXI,
        CID
    }
    #endregion

    #region PageType enum
    public enum PageType   
    { 
        /// <summary>
        /// 9999 sits just below the measurement block that starts at 10000, so the clock page can't
        /// collide with any offset page.
        /// </summary>
        SYNC_CLOCK_PAGE = 9999,
        PERFORMANCE_MONITORING = 10000,
        /// <summary>
        /// Every later page is PERFORMANCE_MONITORING plus a fixed offset, so moving the base moves
        /// the whole block together. For example, GFP_TX is 10000 + 26 = 10026.
        /// </summary>
        SERVICE_DISRUPTION_TIME = (PERFORMANCE_MONITORING + 1),
        OPTICAL_PORT_TX = (PERFORMANCE_MONITORING + 2),
        OPTICAL_PORT_RX = (PERFORMANCE_MONITORING + 3),
        ELECTRICAL_PORT_TX = (PERFORMANCE_MONITORING + 4),
        ELECTRICAL_PORT_RX = (PERFORMANCE_MONITORING + 5),
        PATTERN_TX = (PERFORMANCE_MONITORING + 6),
        PATTERN_RX = (PERFORMANCE_MONITORING + 7),
        RS_TX = (PERFORMANCE_MONITORING + 8),
        RS_RX = (PERFORMANCE_MONITORING + 9),
        RS_OH_TX = (PERFORMANCE_MONITORING + 10),
        RS_OH_RX = (PERFORMANCE_MONITORING + 11),
        MS_TX = (PERFORMANCE_MONITORING + 12),
        MS_RX = (PERFORMANCE_MONITORING + 13),
        MS_OH_TX = (PERFORMANCE_MONITORING + 14),
        MS_OH_RX = (PERFORMANCE_MONITORING + 15),
        SDH_HOP_TX = (PERFORMANCE_MONITORING + 16),
        SDH_HOP_RX = (PERFORMANCE_MONITORING + 17),
        SDH_HOP_OH_TX = (PERFORMANCE_MONITORING + 18),
        SDH_HOP_OH_RX = (PERFORMANCE_MONITORING + 19),
        SDH_LOP_TX = (PERFORMANCE_MONITORING + 20),
        SDH_LOP_RX = (PERFORMANCE_MONITORING + 21),
        SDH_LOP_OH_TX = (PERFORMANCE_MONITORING + 22),
        SDH_LOP_OH_RX = (PERFORMANCE_MONITORING + 23),
        POINTER_ADJUST_TX = (PERFORMANCE_MONITORING + 24),
        POINTER_ADJUST_RX = (PERFORMANCE_MONITORING + 25),
        GFP_TX = (PERFORMANCE_MONITORING + 26),
        GFP_RX = (PERFORMANCE_MONITORING + 27),
        GFP_CHANNEL_TX = (PERFORMANCE_MONITORING + 28),
        GFP_CHANNEL_RX = (PERFORMANCE_MONITORING + 29),
        GFP_CHANNEL_STATS_TX = (PERFORMANCE_MONITORING + 30),
        GFP_CHANNEL_STATS_RX = (PERFORMANCE_MONITORING + 31),
        GFP_FRAME_TX = (PERFORMANCE_MONITORING + 32),
        GFP_FRAME_STATS_TX = (PERFORMANCE_MONITORING + 33),
        GFP_FRAME_STATS_RX = (PERFORMANCE_MONITORING + 34),
        GFP_FRAME_RX = (PERFORMANCE_MONITORING + 35),
        GFP_OH_TX = (PERFORMANCE_MONITORING + 36),
        GFP_OH_RX = (PERFORMANCE_MONITORING + 37),
        VCAT_TX = (PERFORMANCE_MONITORING + 38),     
        VCAT_RX = (PERFORMANCE_MONITORING + 39),
        /// <summary>
        /// The diff-delay page is Rx only and has no Tx partner. E4_TX therefore lands at 10041
        /// rather than at the next even number.
        /// </summary>
        VCAT_DIFF_DELAY_RX = (PERFORMANCE_MONITORING + 40),
        E4_TX = (PERFORMANCE_MONITORING + 41),
        E4_RX = (PERFORMANCE_MONITORING + 42),
        E3_TX = (PERFORMANCE_MONITORING + 43),
        E3_RX = (PERFORMANCE_MONITORING + 44),
        DS3_TX = (PERFORMANCE_MONITORING + 45),
        DS3_RX = (PERFORMANCE_MONITORING + 46),
        E2_TX = (PERFORMANCE_MONITORING + 47),
        E2_RX = (PERFORMANCE_MONITORING + 48),
        E1_TX = (PERFORMANCE_MONITORING + 49),
        E1_RX = (PERFORMANCE_MONITORING + 50),
        DS1_TX = (PERFORMANCE_MONITORING + 51),
        DS1_RX = (PERFORMANCE_MONITORING + 52),
        SDH_TU3_LOP_TX = (PERFORMANCE_MONITORING + 53),
        SDH_TU3_LOP_RX = (PERFORMANCE_MONITORING + 54),
        SDH_TU3_LOP_OH_TX = (PERFORMANCE_MONITORING + 55),
        SDH_TU3_LOP_OH_RX = (PERFORMANCE_MONITORING + 56),
        /// <summary>
        /// Equals 10057, one past SDH_TU3_LOP_OH_RX at 10056. A check of id &lt; MAX_AVAILABLE_PAGE
        /// therefore covers the whole block, and no alias below maps to this value.
        /// </summary>
        MAX_AVAILABLE_PAGE = (PERFORMANCE_MONITORING + 57),

        /// <summary>
        /// Folder pages (the framework's common page ids) and the names PageInventory uses. The
        /// code writes some as literals (1 test setup, 2 test summary, 3 alarm summary, 9 report
        /// generator settings, 13 module information); the others equal the pages above.
        /// </summary>
        Empty = 0,
        /// <summary>
        /// The folder ids run 1 to 13 and skip 9, which has no named member here.
        /// </summary>
        TestSetup = 1,
        TestSummary = 2,
        AlarmSum = 3,
        ScriptRunner = 4,
        Diagnostic = 5,
        About = 6,
        PreferencesSystem = 7,
        FactoryDefaultConfig = 8,
        InfoPanel = 10,
        /// <summary>
        /// Command id of the page configuration popup; it shares the help table's page id keys.
        /// </summary>
        PopupPanelConfiguration = 11,
        SoftwareOptions = 12,
        ModuleInformation = 13,
        /// <summary>
        /// Each alias shares its value with a constant above. A switch can't hold case labels for
        /// both names, and ToString on such a value may return either name.
        /// </summary>
        ClockSync = SYNC_CLOCK_PAGE,
        EpmsIntervals = PERFORMANCE_MONITORING,
        SdtDisplay = SERVICE_DISRUPTION_TIME,
        OpticalPortTx = OPTICAL_PORT_TX,
        OpticalPortRx = OPTICAL_PORT_RX,
        ElectricalPortTx = ELECTRICAL_PORT_TX,
        ElectricalPortRx = ELECTRICAL_PORT_RX,
        TestPatternTx = PATTERN_TX,
        TestPatternRx = PATTERN_RX,
        SectionRsTx = RS_TX,
        SectionRsRx = RS_RX,
        SectionRsOhTx = RS_OH_TX,
        SectionRsOhRx = RS_OH_RX,
        LineMultiplexTx = MS_TX,
        LineMultiplexRx = MS_RX,
        LineMultiplexOhTx = MS_OH_TX,
        LineMultiplexOhRx = MS_OH_RX,
        HighOrderPathTx = SDH_HOP_TX,
        HighOrderPathRx = SDH_HOP_RX,
        HighOrderPathOhTx = SDH_HOP_OH_TX,
        HighOrderPathOhRx = SDH_HOP_OH_RX,
        LowOrderPathTx = SDH_LOP_TX,
        LowOrderPathRx = SDH_LOP_RX,
        LowOrderPathOhTx = SDH_LOP_OH_TX,
        LowOrderPathOhRx = SDH_LOP_OH_RX,
        PointerAdjustmentTx = POINTER_ADJUST_TX,
        PointerAdjustmentRx = POINTER_ADJUST_RX,
        GfpClientTx = GFP_TX,
        GfpClientRx = GFP_RX,
        GfpChannelTx = GFP_CHANNEL_TX,
        GfpChannelRx = GFP_CHANNEL_RX,
        GfpChannelStatisticTx = GFP_CHANNEL_STATS_TX,
        GfpChannelStatisticRx = GFP_CHANNEL_STATS_RX,
        GfpFrameTx = GFP_FRAME_TX,
        GfpStatisticTx = GFP_FRAME_STATS_TX,
        GfpStatisticRx = GFP_FRAME_STATS_RX,
        GfpFrameRx = GFP_FRAME_RX,
        GfpOhTx = GFP_OH_TX,
        GfpOhRx = GFP_OH_RX,
        VcatGroupTx = VCAT_TX,
        VcatGroupRx = VCAT_RX,
        VcatDiffDelayRx = VCAT_DIFF_DELAY_RX,
        E4Tx = E4_TX,
        E4Rx = E4_RX,
        E3Tx = E3_TX,
        E3Rx = E3_RX,
        Ds3Tx = DS3_TX,
        Ds3Rx = DS3_RX,
        E2Tx = E2_TX,
        E2Rx = E2_RX,
        E1Tx = E1_TX,
        E1Rx = E1_RX,
        Ds1Tx = DS1_TX,
        Ds1Rx = DS1_RX,
        Tu3LowOrderPathTx = SDH_TU3_LOP_TX,
        Tu3LowOrderPathRx = SDH_TU3_LOP_RX,
        Tu3LowOrderPathOhTx = SDH_TU3_LOP_OH_TX,
        Tu3LowOrderPathOhRx = SDH_TU3_LOP_OH_RX
    };
    #endregion

    #region PortNumberType
    /// <summary>
    /// PORT_A is 0 and PORT_B is 1. MAX_PORT is 2, the count of real ports, and INVALID_PORT is set
    /// far above that, so a check of port &lt; MAX_PORT rejects it.
    /// </summary>
    public enum PortNumberType
    {
        PORT_A = 0,
        PORT_B,
        MAX_PORT,
        INVALID_PORT = 0xFFFFFFF
    }
    #endregion
}
