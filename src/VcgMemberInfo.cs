/*
 * Builds a one-row panel entry for a VCG member: a label and a sequence field, extended in the
 * receive variant with a bar chart of differential delay. The receive variant subscribes to three
 * events of its VcgMemberDataRx, marshals each to the UI thread with BeginInvoke, and redraws the
 * label, chart and sequence field from the delivered interface. The chosen measurement unit is
 * kept in a field and decides both the chart range and how the raw delay is scaled, so a unit
 * change rescales and redraws at once. Subscriptions are swapped when the data object changes and
 * dropped on dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Kernos.UI;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using InstrumentInterop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class VcgMemberInfo : DynamicPanelMember
    {
        protected Label m_lblVcgMember;
        protected SuiInputTextBox8100 m_tbSq;
        /// <summary>
        /// Typed as the interface here; the receive subclass casts it to VcgMemberDataRx everywhere
        /// it uses it.
        /// </summary>
        protected IDynamicPanelMemberData m_memberData = null;

        public VcgMemberInfo()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // set the mask and limits on fields
            m_tbSq.MaskString = StringManipulations.InjectionAmountMask;
            m_tbSq.KeyboardType = KeyboardType.Numeric;
            // The editable sequence field accepts numbers from 0 to 255 and hands further
            // validation to validateSq.
            m_tbSq.MinValue = 0;
            m_tbSq.MaxValue = 255;
            m_tbSq.ValidationMethod = new ValidateFromExternalSourceCallback(validateSq);
        }

        /// <summary>
        /// Empty in the base, so any input within the mask and limits is accepted; subclasses
        /// override it to add checks.
        /// </summary>
        protected virtual void validateSq(object sender, ValidationArgs v)
        {
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblVcgMember = new System.Windows.Forms.Label();
            this.m_tbSq = new SuiInputTextBox8100();
            this.SuspendLayout();
            // 
            // m_lblVcgMember
            // 
            this.m_lblVcgMember.Location = new System.Drawing.Point(0, 8);
            this.m_lblVcgMember.Name = "m_lblVcgMember";
            this.m_lblVcgMember.Size = new System.Drawing.Size(68, 16);
            this.m_lblVcgMember.TabIndex = 0;
            this.m_lblVcgMember.Text = "STS-1, #";
            //
            // m_tbSq
            // 
            this.m_tbSq.Location = new System.Drawing.Point(72, 4);
            this.m_tbSq.MaskString = "[###]";
            this.m_tbSq.MaxLength = 3;
            this.m_tbSq.Name = "m_tbSq";
            this.m_tbSq.Size = new System.Drawing.Size(28, 20);
            this.m_tbSq.TabIndex = 4;
            this.m_tbSq.Text = "";
            this.m_tbSq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // VcgMemberInfo
            // 
            this.Controls.Add(this.m_tbSq);
            this.Controls.Add(this.m_lblVcgMember);
            this.Name = "VcgMemberInfo";
            this.Size = new System.Drawing.Size(104, 28);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #region VcgMemberInfoDiffDelayRx

    public class VcgMemberInfoDiffDelayRx : VcgMemberInfo
    {
        /// <summary>
        /// Chart bound in milliseconds; it is multiplied by 1000 for microsecond mode, giving plus
        /// or minus 256000.
        /// </summary>
        private const int MaxDifferentialDelayValue = 256;

        private Ralsanex.Protocol.Services.Presentation.UI.ReferencedBarChart m_referencedBarChart;
        private DifferentialDelayMeasurementUnit m_measurementUnit;

        /// <summary>
        /// The base constructor runs first, so its mask and limits are applied before this class's
        /// InitializeComponent makes the sequence field read-only with no mask.
        /// </summary>
        public VcgMemberInfoDiffDelayRx()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.TabStop = false;
        }

        public VcgMemberInfoDiffDelayRx(VcgMemberDataRx memberData)
            : this()
        {
            // Replaces the designer's plus or minus 10 range and its colours; MemberData is
            // assigned last so the first redraw sees these settings, though that redraw then sets
            // the range again from the unit.
            m_referencedBarChart.Minimum = -MaxDifferentialDelayValue;
            m_referencedBarChart.Maximum = MaxDifferentialDelayValue;
            m_referencedBarChart.Reference = 0;
            m_referencedBarChart.BarThickness = 10;
            m_referencedBarChart.BarNegativeColor = SuiBase.Instance.WindowMaker.ShellColor;
            m_referencedBarChart.BarPositiveColor = SuiBase.Instance.WindowMaker.ShellColor;

            this.MemberData = memberData;
        }

        public override IDynamicPanelMemberData MemberData
        {
            get
            {
                return m_memberData;
            }
            set
            {
                // Assigning the same object again does nothing, so handlers are never attached
                // twice.
                if (m_memberData != value)
                {
                    // Handlers are removed from the old object before being attached to the new
                    // one, so a replaced data object stops driving this control.
                    if (m_memberData != null)
                    {
                        ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated -= new VcgMemberInjectionRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberInjectionRxUpdated);
                        ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated -= new VcgMemberStatisticRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberStatisticRxUpdated);
                        ((VcgMemberDataRx)m_memberData).DiffDelayMeasurementUnitUpdated -= new DiffDelayMeasurementUnitUpdatedEventHandler(this.VcgMemberInfoDiffDelayRx_DiffDelayMeasurementUnitUpdated);
                    }
                    m_memberData = value;
                    if (m_memberData != null)
                    {
                        ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated += new VcgMemberInjectionRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberInjectionRxUpdated);
                        ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated += new VcgMemberStatisticRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberStatisticRxUpdated);
                        ((VcgMemberDataRx)m_memberData).DiffDelayMeasurementUnitUpdated += new DiffDelayMeasurementUnitUpdatedEventHandler(this.VcgMemberInfoDiffDelayRx_DiffDelayMeasurementUnitUpdated);
                    }

                    // The current values are pulled straight away so the display does not wait for
                    // the next change event; these calls cast m_memberData, so the new value is
                    // expected to be a VcgMemberDataRx.
                    updateVcgMemberInjectionRx(((VcgMemberDataRx)m_memberData).VcgMemberInjectionRx);
                    updateVcgMemberStatisticRx(((VcgMemberDataRx)m_memberData).VcgMemberStatisticRx);
                    updateDifferentialDelayMeasurementUnit(((VcgMemberDataRx)m_memberData).DifferentialDelayMeasurementUnit);
                }
            }
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            m_referencedBarChart = new ReferencedBarChart();
            SuspendLayout();
            // 
            // m_lblVcgMember
            // 
            this.m_lblVcgMember.Name = "m_lblVcgMember";
            // 
            // m_tbSq
            // 
            this.m_tbSq.MaskString = "";
            this.m_tbSq.MaxLength = 32767;
            this.m_tbSq.Name = "m_tbSq";
            this.m_tbSq.ReadOnly = true;
            this.m_tbSq.TabIndex = 0;
            this.m_tbSq.TabStop = false;
            //
            // m_referencedBarChart
            //
            m_referencedBarChart.BarNegativeColor = Color.SteelBlue;
            m_referencedBarChart.BarPositiveColor = Color.SteelBlue;
            m_referencedBarChart.HorizontalAxisColor = Color.Black;
            m_referencedBarChart.Location = new Point(112, 0);
            m_referencedBarChart.Maximum = 10F;
            m_referencedBarChart.Minimum = -10F;
            m_referencedBarChart.Name = "m_referencedBarChart";
            m_referencedBarChart.Reference = 0F;
            m_referencedBarChart.ReferenceLineColor = Color.Red;
            m_referencedBarChart.Size = new Size(240, 28);
            m_referencedBarChart.TabIndex = 5;
            m_referencedBarChart.TabStop = false;
            m_referencedBarChart.Value = 0F;
            // 
            // VcgMemberInfoDiffDelayRx
            // 
            this.Controls.Add(m_referencedBarChart);
            this.Name = "VcgMemberInfoDiffDelayRx";
            this.Size = new System.Drawing.Size(352, 28);
            this.Controls.SetChildIndex(m_referencedBarChart, 0);
            this.Controls.SetChildIndex(this.m_lblVcgMember, 0);
            this.Controls.SetChildIndex(this.m_tbSq, 0);
            ResumeLayout(false);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The handlers are detached only on explicit disposal, so the data object no longer
            // calls into this control.
            if (disposing && (m_memberData != null))
            {
                ((VcgMemberDataRx)m_memberData).VcgMemberInjectionRxUpdated -= new VcgMemberInjectionRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberInjectionRxUpdated);
                ((VcgMemberDataRx)m_memberData).VcgMemberStatisticRxUpdated -= new VcgMemberStatisticRxUpdatedEventHandler(this.VcgMemberInfoRx_VcgMemberStatisticRxUpdated);
                ((VcgMemberDataRx)m_memberData).DiffDelayMeasurementUnitUpdated -= new DiffDelayMeasurementUnitUpdatedEventHandler(this.VcgMemberInfoDiffDelayRx_DiffDelayMeasurementUnitUpdated);
            }
            base.Dispose(disposing);
        }

        private void setVcgMemberInjectionRx(InstrumentInterop.IVcgMemberInjectionRx vcgMemberInjectionRx)
        {
            // The label is built from the member's data path, not from the injection interface
            // passed in.
            m_lblVcgMember.Text = DataPathBuilder.GetVcatMemberName(((VcgMemberDataRx)MemberData).VcgMemberPath);
        }

        private void setVcgMemberStatisticRx(InstrumentInterop.IVcgMemberStatisticRx vcgMemberStatisticRx)
        {
            // In microsecond mode the raw delay is shown as is; for any other unit it is divided
            // by 1000, so 2500 becomes 2.5, matching the range set in
            // updateDifferentialDelayMeasurementUnit.
            if (m_measurementUnit == DifferentialDelayMeasurementUnit.Microseconds)
            {
                m_referencedBarChart.Value = (float)vcgMemberStatisticRx.DifferentialDelay;
            }
            else
            {
                m_referencedBarChart.Value = (float)vcgMemberStatisticRx.DifferentialDelay / 1000;
            }

            InstrumentInterop.EObjectState state = vcgMemberStatisticRx.GetMemberState("DifferentialDelay");
            // The bar stays enabled only while the delay is fresh or awaiting a result; any other
            // object state greys it out.
            if (state.Equals(InstrumentInterop.EObjectState.AWAITING_TEST_RESULT) || state.Equals(InstrumentInterop.EObjectState.FRESH))
                m_referencedBarChart.Enabled = true;
            else
                m_referencedBarChart.Enabled = false;
            // A failure here is written to the console rather than thrown, and whatever part of
            // the field was not yet updated keeps its old value.
            try
            {
                m_tbSq.Text = vcgMemberStatisticRx.AcceptedSequenceIndicator.ToString();
                m_tbSq.ObjectState = vcgMemberStatisticRx.GetMemberState("AcceptedSequenceIndicator");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        // VcgMemberDataRx events
        private void VcgMemberInfoRx_VcgMemberInjectionRxUpdated(object sender, VcgMemberInjectionRxUpdatedEventArgs e)
        {
            // Events may arrive off the UI thread; BeginInvoke queues the update without blocking
            // the sender, and the update method checks IsDisposed because the control can be
            // disposed before the queued call runs.
            if (this.InvokeRequired)
            {
                updateVcgMemberInjectionRxDelegate doSomethingDelegate = new updateVcgMemberInjectionRxDelegate(updateVcgMemberInjectionRx);
                object[] args = { e.VcgMemberInjectionRx };
                this.BeginInvoke(doSomethingDelegate, args);
            }
            else
                updateVcgMemberInjectionRx(e.VcgMemberInjectionRx);
        }

        private void updateVcgMemberInjectionRx(InstrumentInterop.IVcgMemberInjectionRx vcgMemberInjectionRx)
        {
            if (!this.IsDisposed)
                setVcgMemberInjectionRx(vcgMemberInjectionRx);
        }

        private void VcgMemberInfoRx_VcgMemberStatisticRxUpdated(object sender, VcgMemberStatisticRxUpdatedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                updateVcgMemberStatisticRxDelegate doSomethingDelegate = new updateVcgMemberStatisticRxDelegate(updateVcgMemberStatisticRx);
                object[] args = { e.VcgMemberStatisticRx };
                this.BeginInvoke(doSomethingDelegate, args);
            }
            else
                updateVcgMemberStatisticRx(e.VcgMemberStatisticRx);
        }

        private void updateVcgMemberStatisticRx(InstrumentInterop.IVcgMemberStatisticRx vcgMemberStatisticRx)
        {
            if (!this.IsDisposed)
                setVcgMemberStatisticRx(vcgMemberStatisticRx);
        }

        // VcgMemberDataRx Event(s)
        private void VcgMemberInfoDiffDelayRx_DiffDelayMeasurementUnitUpdated(object sender, DiffDelayMeasurementUnitUpdatedEventArgs e)
        {
            // A unit change is marshalled the same way; the update then reads the latest
            // statistics from the data object itself.
            if (this.InvokeRequired)
            {
                updateDifferentialDelayMeasurementUnitDelegate doSomethingDelegate = new updateDifferentialDelayMeasurementUnitDelegate(updateDifferentialDelayMeasurementUnit);
                object[] args = { e.DifferentialDelayMeasurementUnit };
                this.BeginInvoke(doSomethingDelegate, args);
            }
            else
                updateDifferentialDelayMeasurementUnit(e.DifferentialDelayMeasurementUnit);
        }

        private delegate void updateDifferentialDelayMeasurementUnitDelegate(DifferentialDelayMeasurementUnit unit);

        private void updateDifferentialDelayMeasurementUnit(DifferentialDelayMeasurementUnit unit)
        {
            m_measurementUnit = unit;
            // Only Milliseconds selects the small range; every other unit falls through to the
            // microsecond range, for example plus or minus 256000.
            if (m_measurementUnit.Equals(DifferentialDelayMeasurementUnit.Milliseconds))
            {
                m_referencedBarChart.Minimum = -MaxDifferentialDelayValue;
                m_referencedBarChart.Maximum = MaxDifferentialDelayValue;
            }
            else // microsecond
            {
                m_referencedBarChart.Minimum = -MaxDifferentialDelayValue * 1000;
                m_referencedBarChart.Maximum = MaxDifferentialDelayValue * 1000;
            }
            // Redraws with the current statistics so the bar value is rescaled to the new unit
            // immediately.
            updateVcgMemberStatisticRx(((VcgMemberDataRx)m_memberData).VcgMemberStatisticRx);
        }
    }

    #endregion
}
