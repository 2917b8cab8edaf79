/*
 * Shows the receive-side state of one VCG member as a single row of read-only boxes and red LEDs,
 * built on the VcgMemberInfo base row. Assigning a VcgMemberDataRx to MemberData subscribes to its
 * injection and statistic update events and repaints at once from that object's current values.
 * Each event is passed to the control's own thread before the display is refreshed. The injection
 * path fills and colours the expected sequence box and sets up its numeric keypad. The statistic
 * path drives the accepted sequence box and the current and history LEDs of five alarms. Edits to
 * the sequence box go back to the data object through validateSq.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class VcgMemberInfoRx : VcgMemberInfo
    {
        /// <summary>
        /// Each alarm pairs a C LED, fed from the alarm's current state, with an H LED, fed from
        /// its history state; the Seconds boxes show the alarm's alarmed-seconds count.
        /// </summary>
        private SuiLed8100 m_ledLomC;
        private SuiLed8100 m_ledLomH;
        private SuiLed8100 m_ledOom1C;
        private SuiLed8100 m_ledOom1H;
        private SuiTextBox8100 m_tbLomSeconds;
        private SuiTextBox8100 m_tbOom1Seconds;
        private SuiTextBox8100 m_tbOom2Seconds;
        private SuiLed8100 m_ledOom2C;
        private SuiLed8100 m_ledOom2H;
        private SuiTextBox8100 m_tbSqmSeconds;
        private SuiLed8100 m_ledSqmC;
        private SuiLed8100 m_ledSqmH;
        private SuiLed8100 m_ledPathAlarmC;
        private SuiLed8100 m_ledPathAlarmH;
        /// <summary>
        /// Shows the accepted sequence indicator; it holds the placeholder text "AcSQ" until the
        /// first statistic update replaces it.
        /// </summary>
        private SuiTextBox8100 m_tbAcsq;

        public VcgMemberInfoRx()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so that every control exists before the MemberData setter writes to
        /// them.
        /// </summary>
        public VcgMemberInfoRx(VcgMemberDataRx memberData)
            : this()
        {
            MemberData = memberData;
        }

        #region Properties

        public override IDynamicPanelMemberData MemberData
        {
            get { return m_memberData; }
            // The casts require a VcgMemberDataRx, so any other IDynamicPanelMemberData
            // implementation throws InvalidCastException here. Assigning the instance already held
            // does nothing and does not repaint.
            set
            {
                if (m_memberData != value)
                {
                    // Handlers are detached from the old object first, so it can no longer repaint
                    // this row after being replaced.
                    if (m_memberData != null)
                    {
                        ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated -= VcgMemberInfoRx_VcgMemberInjectionRxUpdated;
                        ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated -= VcgMemberInfoRx_VcgMemberStatisticRxUpdated;
                    }

                    m_memberData = value;
                    if (m_memberData != null)
                    {
                        ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated += VcgMemberInfoRx_VcgMemberInjectionRxUpdated;
                        ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated += VcgMemberInfoRx_VcgMemberStatisticRxUpdated;
                    }

                    // The display is refreshed now rather than on the next event; this runs on the
                    // caller's thread, so the setter is expected to be called on the UI thread.
                    // Setting null only drops the subscriptions and leaves the last values on
                    // screen.
                    if (m_memberData != null)
                    {
                        updateVcgMemberInjectionRx(((VcgMemberDataRx)m_memberData).VcgMemberInjectionRx);
                        updateVcgMemberStatisticRx(((VcgMemberDataRx)m_memberData).VcgMemberStatisticRx);
                    }
                }
            }
        }

        #endregion

        #region User Interface methods/events

        /// <summary>
        /// m_lblVcgMember and m_tbSq belong to the base class and are only renamed here. Each
        /// SetChildIndex(…, 0) brings that control to the front, so m_tbAcsq, handled last, ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ledLomC = new SuiLed8100();
            this.m_ledLomH = new SuiLed8100();
            this.m_ledOom1C = new SuiLed8100();
            this.m_ledOom1H = new SuiLed8100();
            this.m_tbLomSeconds = new SuiTextBox8100();
            this.m_tbOom1Seconds = new SuiTextBox8100();
            this.m_tbOom2Seconds = new SuiTextBox8100();
            this.m_ledOom2C = new SuiLed8100();
            this.m_ledOom2H = new SuiLed8100();
            this.m_tbSqmSeconds = new SuiTextBox8100();
            this.m_ledSqmC = new SuiLed8100();
            this.m_ledSqmH = new SuiLed8100();
            this.m_ledPathAlarmC = new SuiLed8100();
            this.m_ledPathAlarmH = new SuiLed8100();
            this.m_tbAcsq = new SuiTextBox8100();

            this.SuspendLayout();
            // 
            // m_lblVcgMember
            // 
            this.m_lblVcgMember.Name = "m_lblVcgMember";
            // 
            // m_tbSq
            // 
            this.m_tbSq.Name = "m_tbSq";
            // 
            // m_ledLomC
            // 
            this.m_ledLomC.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledLomC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledLomC.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledLomC.LedState = EAlarmState._Off;
            this.m_ledLomC.Location = new System.Drawing.Point(168, 8);
            this.m_ledLomC.Name = "m_ledLomC";
            this.m_ledLomC.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledLomC.OnColor = System.Drawing.Color.Red;
            this.m_ledLomC.Size = new System.Drawing.Size(14, 14);
            this.m_ledLomC.TabIndex = 22;
            // 
            // m_ledLomH
            // 
            this.m_ledLomH.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledLomH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledLomH.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledLomH.LedState = EAlarmState._Off;
            this.m_ledLomH.Location = new System.Drawing.Point(148, 8);
            this.m_ledLomH.Name = "m_ledLomH";
            this.m_ledLomH.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledLomH.OnColor = System.Drawing.Color.Red;
            this.m_ledLomH.Size = new System.Drawing.Size(14, 14);
            this.m_ledLomH.TabIndex = 21;
            // 
            // m_ledOom1C
            // 
            this.m_ledOom1C.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledOom1C.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledOom1C.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledOom1C.LedState = EAlarmState._Off;
            this.m_ledOom1C.Location = new System.Drawing.Point(264, 8);
            this.m_ledOom1C.Name = "m_ledOom1C";
            this.m_ledOom1C.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledOom1C.OnColor = System.Drawing.Color.Red;
            this.m_ledOom1C.Size = new System.Drawing.Size(14, 14);
            this.m_ledOom1C.TabIndex = 24;
            // 
            // m_ledOom1H
            // 
            this.m_ledOom1H.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledOom1H.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledOom1H.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledOom1H.LedState = EAlarmState._Off;
            this.m_ledOom1H.Location = new System.Drawing.Point(244, 8);
            this.m_ledOom1H.Name = "m_ledOom1H";
            this.m_ledOom1H.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledOom1H.OnColor = System.Drawing.Color.Red;
            this.m_ledOom1H.Size = new System.Drawing.Size(14, 14);
            this.m_ledOom1H.TabIndex = 23;
            // 
            // m_tbLomSeconds
            // 
            this.m_tbLomSeconds.Location = new System.Drawing.Point(188, 4);
            this.m_tbLomSeconds.Name = "m_tbLomSeconds";
            this.m_tbLomSeconds.ReadOnly = true;
            this.m_tbLomSeconds.Size = new System.Drawing.Size(48, 20);
            this.m_tbLomSeconds.TabIndex = 27;
            this.m_tbLomSeconds.TabStop = false;
            this.m_tbLomSeconds.Text = "";
            // 
            // m_tbOom1Seconds
            // 
            this.m_tbOom1Seconds.Location = new System.Drawing.Point(284, 4);
            this.m_tbOom1Seconds.Name = "m_tbOom1Seconds";
            this.m_tbOom1Seconds.ReadOnly = true;
            this.m_tbOom1Seconds.Size = new System.Drawing.Size(48, 20);
            this.m_tbOom1Seconds.TabIndex = 28;
            this.m_tbOom1Seconds.TabStop = false;
            this.m_tbOom1Seconds.Text = "";
            // 
            // m_tbOom2Seconds
            // 
            this.m_tbOom2Seconds.Location = new System.Drawing.Point(380, 4);
            this.m_tbOom2Seconds.Name = "m_tbOom2Seconds";
            this.m_tbOom2Seconds.ReadOnly = true;
            this.m_tbOom2Seconds.Size = new System.Drawing.Size(48, 20);
            this.m_tbOom2Seconds.TabIndex = 31;
            this.m_tbOom2Seconds.TabStop = false;
            this.m_tbOom2Seconds.Text = "";
            // 
            // m_ledOom2C
            // 
            this.m_ledOom2C.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledOom2C.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledOom2C.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledOom2C.LedState = EAlarmState._Off;
            this.m_ledOom2C.Location = new System.Drawing.Point(360, 8);
            this.m_ledOom2C.Name = "m_ledOom2C";
            this.m_ledOom2C.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledOom2C.OnColor = System.Drawing.Color.Red;
            this.m_ledOom2C.Size = new System.Drawing.Size(14, 14);
            this.m_ledOom2C.TabIndex = 30;
            // 
            // m_ledOom2H
            // 
            this.m_ledOom2H.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledOom2H.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledOom2H.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledOom2H.LedState = EAlarmState._Off;
            this.m_ledOom2H.Location = new System.Drawing.Point(340, 8);
            this.m_ledOom2H.Name = "m_ledOom2H";
            this.m_ledOom2H.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledOom2H.OnColor = System.Drawing.Color.Red;
            this.m_ledOom2H.Size = new System.Drawing.Size(14, 14);
            this.m_ledOom2H.TabIndex = 29;
            // 
            // m_tbSqmSeconds
            // 
            this.m_tbSqmSeconds.Location = new System.Drawing.Point(476, 4);
            this.m_tbSqmSeconds.Name = "m_tbSqmSeconds";
            this.m_tbSqmSeconds.ReadOnly = true;
            this.m_tbSqmSeconds.Size = new System.Drawing.Size(48, 20);
            this.m_tbSqmSeconds.TabIndex = 34;
            this.m_tbSqmSeconds.TabStop = false;
            this.m_tbSqmSeconds.Text = "";
            // 
            // m_ledSqmC
            // 
            this.m_ledSqmC.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledSqmC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledSqmC.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledSqmC.LedState = EAlarmState._Off;
            this.m_ledSqmC.Location = new System.Drawing.Point(456, 8);
            this.m_ledSqmC.Name = "m_ledSqmC";
            this.m_ledSqmC.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledSqmC.OnColor = System.Drawing.Color.Red;
            this.m_ledSqmC.Size = new System.Drawing.Size(14, 14);
            this.m_ledSqmC.TabIndex = 33;
            // 
            // m_ledSqmH
            // 
            this.m_ledSqmH.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledSqmH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledSqmH.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledSqmH.LedState = EAlarmState._Off;
            this.m_ledSqmH.Location = new System.Drawing.Point(436, 8);
            this.m_ledSqmH.Name = "m_ledSqmH";
            this.m_ledSqmH.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledSqmH.OnColor = System.Drawing.Color.Red;
            this.m_ledSqmH.Size = new System.Drawing.Size(14, 14);
            this.m_ledSqmH.TabIndex = 35;
            // 
            // m_ledPathAlarmC
            // 
            this.m_ledPathAlarmC.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledPathAlarmC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledPathAlarmC.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledPathAlarmC.LedState = EAlarmState._Off;
            this.m_ledPathAlarmC.Location = new System.Drawing.Point(552, 8);
            this.m_ledPathAlarmC.Name = "m_ledPathAlarmC";
            this.m_ledPathAlarmC.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledPathAlarmC.OnColor = System.Drawing.Color.Red;
            this.m_ledPathAlarmC.Size = new System.Drawing.Size(14, 14);
            this.m_ledPathAlarmC.TabIndex = 37;
            // 
            // m_ledPathAlarmH
            // 
            this.m_ledPathAlarmH.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledPathAlarmH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledPathAlarmH.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape._Circle;
            this.m_ledPathAlarmH.LedState = EAlarmState._Off;
            this.m_ledPathAlarmH.Location = new System.Drawing.Point(532, 8);
            this.m_ledPathAlarmH.Name = "m_ledPathAlarmH";
            this.m_ledPathAlarmH.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledPathAlarmH.OnColor = System.Drawing.Color.Red;
            this.m_ledPathAlarmH.Size = new System.Drawing.Size(14, 14);
            this.m_ledPathAlarmH.TabIndex = 36;
            // 
            // m_tbAcsq
            // 
            this.m_tbAcsq.Location = new System.Drawing.Point(108, 4);
            this.m_tbAcsq.Name = "m_tbAcsq";
            this.m_tbAcsq.ReadOnly = true;
            this.m_tbAcsq.Size = new System.Drawing.Size(28, 20);
            this.m_tbAcsq.TabIndex = 38;
            this.m_tbAcsq.TabStop = false;
            this.m_tbAcsq.Text = "AcSQ";
            this.m_tbAcsq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // VcgMemberInfoRx
            // 
            this.Controls.Add(this.m_tbAcsq);
            this.Controls.Add(this.m_ledPathAlarmC);
            this.Controls.Add(this.m_ledPathAlarmH);
            this.Controls.Add(this.m_ledSqmH);
            this.Controls.Add(this.m_tbSqmSeconds);
            this.Controls.Add(this.m_ledSqmC);
            this.Controls.Add(this.m_tbOom2Seconds);
            this.Controls.Add(this.m_ledOom2C);
            this.Controls.Add(this.m_ledOom2H);
            this.Controls.Add(this.m_tbOom1Seconds);
            this.Controls.Add(this.m_tbLomSeconds);
            this.Controls.Add(this.m_ledOom1C);
            this.Controls.Add(this.m_ledOom1H);
            this.Controls.Add(this.m_ledLomC);
            this.Controls.Add(this.m_ledLomH);
            this.Name = "VcgMemberInfoRx";
            this.Size = new System.Drawing.Size(568, 28);
            this.Controls.SetChildIndex(this.m_lblVcgMember, 0);
            this.Controls.SetChildIndex(this.m_tbSq, 0);
            this.Controls.SetChildIndex(this.m_ledLomH, 0);
            this.Controls.SetChildIndex(this.m_ledLomC, 0);
            this.Controls.SetChildIndex(this.m_ledOom1H, 0);
            this.Controls.SetChildIndex(this.m_ledOom1C, 0);
            this.Controls.SetChildIndex(this.m_tbLomSeconds, 0);
            this.Controls.SetChildIndex(this.m_tbOom1Seconds, 0);
            this.Controls.SetChildIndex(this.m_ledOom2H, 0);
            this.Controls.SetChildIndex(this.m_ledOom2C, 0);
            this.Controls.SetChildIndex(this.m_tbOom2Seconds, 0);
            this.Controls.SetChildIndex(this.m_ledSqmC, 0);
            this.Controls.SetChildIndex(this.m_tbSqmSeconds, 0);
            this.Controls.SetChildIndex(this.m_ledSqmH, 0);
            this.Controls.SetChildIndex(this.m_ledPathAlarmH, 0);
            this.Controls.SetChildIndex(this.m_ledPathAlarmC, 0);
            this.Controls.SetChildIndex(this.m_tbAcsq, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Detaching the handlers stops the data object's events from reaching a disposed control
        /// and from keeping it reachable through the delegates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_memberData != null)
                {
                    ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated -= VcgMemberInfoRx_VcgMemberInjectionRxUpdated;
                    ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated -= VcgMemberInfoRx_VcgMemberStatisticRxUpdated;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region COM methods

        /// <summary>
        /// Only the indicator read is inside the try, so a failure there goes to the console and
        /// leaves the previous text in place. The validity flag is still read afterwards and turns
        /// the box red with white text when false.
        /// </summary>
        private void setVcgMemberInjectionRx(IVcgMemberInjectionRx vcgMemberInjectionRx)
        {
            m_lblVcgMember.Text = DataPathBuilder.GetVcatMemberName(((VcgMemberDataRx)MemberData).VcgMemberPath);
            try
            {
                m_tbSq.Text = vcgMemberInjectionRx.ExpectedSequenceIndicator.ToString();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            if (vcgMemberInjectionRx.ExpectedSequenceIndicatorValidity)
            {
                m_tbSq.BackColor = System.Drawing.SystemColors.Window;
                m_tbSq.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else
            {
                m_tbSq.BackColor = System.Drawing.Color.Red;
                m_tbSq.ForeColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// For each alarm, its member state is looked up by name and applied to all of that alarm's
        /// controls before GetAlarm supplies the LED states and the seconds count. The path summary
        /// alarm has no seconds box. Only the accepted-indicator block is caught and logged.
        /// </summary>
        private void setVcgMemberStatisticRx(IVcgMemberStatisticRx vcgMemberStatisticRx)
        {
            try
            {
                m_tbAcsq.Text = vcgMemberStatisticRx.AcceptedSequenceIndicator.ToString();
                m_tbAcsq.ObjectState = vcgMemberStatisticRx.GetMemberState("AcceptedSequenceIndicator");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            EObjectState memberState = vcgMemberStatisticRx.GetMemberState("AlarmLom");
            m_ledLomC.ObjectState = memberState;
            m_ledLomH.ObjectState = memberState;
            m_tbLomSeconds.ObjectState = memberState;
            IAlarm alarm = vcgMemberStatisticRx.GetAlarm(EVcgMemberAlarmType._AlarmLom);
            m_ledLomC.LedState = alarm.CurrentState;
            m_ledLomH.LedState = alarm.HistoryState;
            m_tbLomSeconds.Text = alarm.AlarmedSeconds.ToString();
                
            memberState = vcgMemberStatisticRx.GetMemberState("AlarmOom1");
            m_ledOom1C.ObjectState = memberState;
            m_ledOom1H.ObjectState = memberState;
            m_tbOom1Seconds.ObjectState = memberState;
            alarm = vcgMemberStatisticRx.GetAlarm(EVcgMemberAlarmType._AlarmOom1);
            m_ledOom1C.LedState = alarm.CurrentState;
            m_ledOom1H.LedState = alarm.HistoryState;
            m_tbOom1Seconds.Text = alarm.AlarmedSeconds.ToString();
                
            memberState = vcgMemberStatisticRx.GetMemberState("AlarmOom2");
            m_ledOom2C.ObjectState = memberState;
            m_ledOom2H.ObjectState = memberState;
            m_tbOom2Seconds.ObjectState = memberState;
            alarm = vcgMemberStatisticRx.GetAlarm(EVcgMemberAlarmType._AlarmOom2);
            m_ledOom2C.LedState = alarm.CurrentState;
            m_ledOom2H.LedState = alarm.HistoryState;
            m_tbOom2Seconds.Text = alarm.AlarmedSeconds.ToString();
                
            memberState = vcgMemberStatisticRx.GetMemberState("AlarmSqm");
            m_ledSqmC.ObjectState = memberState;
            m_tbSqmSeconds.ObjectState = memberState;
            m_ledSqmH.ObjectState = memberState;
            alarm = vcgMemberStatisticRx.GetAlarm(EVcgMemberAlarmType._AlarmSqm);
            m_ledSqmC.LedState = alarm.CurrentState;
            m_ledSqmH.LedState = alarm.HistoryState;
            m_tbSqmSeconds.Text = alarm.AlarmedSeconds.ToString();
                
            memberState = vcgMemberStatisticRx.GetMemberState("AlarmPathSummary");
            m_ledPathAlarmC.ObjectState = memberState;
            m_ledPathAlarmH.ObjectState = memberState;
            alarm = vcgMemberStatisticRx.GetAlarm(EVcgMemberAlarmType._AlarmPathSummary);
            m_ledPathAlarmC.LedState = alarm.CurrentState;
            m_ledPathAlarmH.LedState = alarm.HistoryState;
        }

        /// <summary>
        /// An event may arrive on a thread other than the control's own. BeginInvoke queues the
        /// update on the UI thread and returns without waiting.
        /// </summary>
        private void VcgMemberInfoRx_VcgMemberInjectionRxUpdated(object sender, VcgMemberInjectionRxUpdatedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new updateVcgMemberInjectionRxDelegate(updateVcgMemberInjectionRx), new object[] { e.VcgMemberInjectionRx });
            }
            else
            {
                updateVcgMemberInjectionRx(e.VcgMemberInjectionRx);
            }
        }

        /// <summary>
        /// The disposal check skips a queued update that runs after the control has been disposed.
        /// The keyboard limits are set before the values are shown.
        /// </summary>
        private void updateVcgMemberInjectionRx(IVcgMemberInjectionRx vcgMemberInjectionRx)
        {
            if (!IsDisposed)
            {
                setVirtualKeyboard(vcgMemberInjectionRx);
                setVcgMemberInjectionRx(vcgMemberInjectionRx);
            }
        }

        /// <summary>
        /// Uses the same thread hand-off as the injection handler.
        /// </summary>
        private void VcgMemberInfoRx_VcgMemberStatisticRxUpdated(object sender, VcgMemberStatisticRxUpdatedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new updateVcgMemberStatisticRxDelegate(updateVcgMemberStatisticRx), new object[] { e.VcgMemberStatisticRx });
            }
            else
            {
                updateVcgMemberStatisticRx(e.VcgMemberStatisticRx);
            }
        }

        private void updateVcgMemberStatisticRx(IVcgMemberStatisticRx vcgMemberStatisticRx)
        {
            setVcgMemberStatisticRx(vcgMemberStatisticRx);
        }

        #endregion

        #region UI Methods

        /// <summary>
        /// Runs on every injection update, so the allowed minimum and maximum follow whatever range
        /// the data object reports for ExpectedSequenceIndicator at that time.
        /// </summary>
        private void setVirtualKeyboard(IVcgMemberInjectionRx vcgMemberInjectionRx)
        {
            m_tbSq.MaskString = StringManipulations.ThreeDigitsMask;
            m_tbSq.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterSequenceIndicator");
            m_tbSq.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.SequenceIndicator");
            m_tbSq.KeyboardType = KeyboardType.NumericKeypad;
            m_tbSq.MinValue = vcgMemberInjectionRx.GetMemberMinValue("ExpectedSequenceIndicator");
            m_tbSq.MaxValue = vcgMemberInjectionRx.GetMemberMaxValue("ExpectedSequenceIndicator");
        }

        /// <summary>
        /// A COM rejection of the entered value, or an entry that does not parse, becomes a
        /// validation error with a message. On success the value is written straight to the data
        /// object.
        /// </summary>
        protected override void validateSq(object sender, ValidationArgs v)
        {
            IVcgMemberInjectionRx vcgMemberInjectionRx = ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRx;
            try
            {
                // For example, "7" parses and is stored. "abc" throws FormatException, a value
                // beyond the Int32 range throws OverflowException, and a number the COM object
                // refuses throws COMException. Each of these marks the entry invalid, while on
                // success v.IsValid is left unchanged.
                vcgMemberInjectionRx.ExpectedSequenceIndicator = Int32.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value. Please try again.";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value. Please try again.";
            }
            catch (System.OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value. Please try again.";
            }
        }

        #endregion

    }
}
