/*
 * Provides a page for injecting pointer adjustments into an instrument and showing the current
 * pointer value. The user can send increments or decrements of a given count, or jump to a new
 * pointer value with an optional new data flag. Page_Load requests two instrument objects by page
 * path, subscribes to their change notifications, sets up the input dialogs and fills every
 * control from the instruments. Afterwards each notification refreshes the controls, and Dispose
 * unsubscribes and releases both objects. Edited values go to the instrument through validation
 * callbacks, and each Send button triggers an instrument send and records a script snippet.
 */
using Ralsanex.Protocol.Design.Sui;
using System;
using System.Text;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PagePointerAdjustmentTx.
	/// </summary>
	public class PagePointerAdjustmentTx : PageBase8100
	{
		private SuiGroupBox8100       m_gbPointer;
        private SuiButton8100         m_btnSendIncrement;
        private SuiInputTextBox8100    m_tbIncrement;
        private SuiButton8100         m_btnSendDecrement;
        private SuiCheckBox8100       m_chkNewDataFlag;
        private SuiButton8100         m_btnSendNewPointer;
        private SuiTextBox8100        m_tbCurrentValue;
        private SuiLabel8100          m_lblCurrentValue;
        /// <summary>
        /// Handle for the object at page path plus "PtrAdjInjection". Every click and validation
        /// handler casts its InterfaceInstance to IPointerAdjustmentInjection, so those handlers
        /// depend on Page_Load having set this field.
        /// </summary>
        private InstrumentInterface m_ptrAdjInjection;
        private SuiGroupBox8100       m_gbPointerJump;
        private SuiLabel8100          m_lblNewPointerValue;
        private SuiInputTextBox8100    m_tbDecrement;
        private SuiLabel8100          m_lblDecrement;
        private SuiLabel8100          m_lblIncrement;
        private SuiGroupBox8100       m_gbPointerSteps;
        private SuiInputTextBox8100    m_tbNewPointerValue;
        /// <summary>
        /// Handle for the object at page path plus "PtrAdjStatistic". It feeds only the read-only
        /// Current Value box.
        /// </summary>
        private InstrumentInterface m_ptrAdjStatisticTx;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only; no instrument object is requested until Page_Load runs.
		/// </summary>
		public PagePointerAdjustmentTx( TopFolder topFolderInstance, uint PagePosIndex ):
			base( topFolderInstance, PagePosIndex )
		{
			InitializeComponent();
		}

		/// <summary>
		/// Teardown undoes what Page_Load set up: first the two notification subscriptions, then
		/// the two instrument handles.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
				// A freshly created delegate still removes the earlier subscription, because
				// delegates compare equal when their target and method match. The null checks
				// cover a page disposed before Page_Load assigned the fields.
				if( m_ptrAdjInjection != null )
					m_ptrAdjInjection.NotifyObjectChanged -= new EventHandler( this.m_ptrAdjInjection_NotifyObjectChanged );
                if (m_ptrAdjStatisticTx != null)
                    m_ptrAdjStatisticTx.NotifyObjectChanged -= new EventHandler(this.m_ptrAdjStatisticTx_NotifyObjectChanged);
                // Both handles are released only after their handlers are detached, so no
                // notification is routed to this page through a handle it has given up.
                InstrumentInterface.Release( m_ptrAdjInjection );
                InstrumentInterface.Release(m_ptrAdjStatisticTx);
			}
			// The base class is disposed in every case, whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbPointer = new SuiGroupBox8100();
            this.m_tbCurrentValue = new SuiTextBox8100();
            this.m_lblCurrentValue = new SuiLabel8100();
            this.m_tbDecrement = new SuiInputTextBox8100();
            this.m_btnSendDecrement = new SuiButton8100();
            this.m_lblDecrement = new SuiLabel8100();
            this.m_tbIncrement = new SuiInputTextBox8100();
            this.m_btnSendIncrement = new SuiButton8100();
            this.m_lblIncrement = new SuiLabel8100();
            this.m_gbPointerJump = new SuiGroupBox8100();
            this.m_btnSendNewPointer = new SuiButton8100();
            this.m_chkNewDataFlag = new SuiCheckBox8100();
            this.m_tbNewPointerValue = new SuiInputTextBox8100();
            this.m_lblNewPointerValue = new SuiLabel8100();
            this.m_gbPointerSteps = new SuiGroupBox8100();
			this.m_gbPointer.SuspendLayout();
			this.m_gbPointerJump.SuspendLayout();
			this.m_gbPointerSteps.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 256;
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_gbPointer
			// 
			this.m_gbPointer.Controls.Add(this.m_tbCurrentValue);
			this.m_gbPointer.Controls.Add(this.m_lblCurrentValue);
			this.m_gbPointer.Location = new System.Drawing.Point(4, 20);
			this.m_gbPointer.Name = "m_gbPointer";
			this.m_gbPointer.Size = new System.Drawing.Size(112, 64);
			this.m_gbPointer.TabIndex = 1;
			this.m_gbPointer.TabStop = false;
			this.m_gbPointer.Text = "Pointer";
			// 
			// m_tbCurrentValue
			// 
			this.m_tbCurrentValue.Location = new System.Drawing.Point(12, 32);
			this.m_tbCurrentValue.Name = "m_tbCurrentValue";
			this.m_tbCurrentValue.Size = new System.Drawing.Size(92, 21);
			this.m_tbCurrentValue.TabIndex = 1;
			this.m_tbCurrentValue.Text = "";
			// 
			// m_lblCurrentValue
			// 
			this.m_lblCurrentValue.Location = new System.Drawing.Point(12, 16);
			this.m_lblCurrentValue.Name = "m_lblCurrentValue";
			this.m_lblCurrentValue.Size = new System.Drawing.Size(92, 16);
			this.m_lblCurrentValue.TabIndex = 0;
			this.m_lblCurrentValue.Text = "Current Value";
			// 
			// m_tbDecrement
			// 
            this.m_tbDecrement.EditLabel = "";
			this.m_tbDecrement.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbDecrement.Location = new System.Drawing.Point(12, 76);
            this.m_tbDecrement.MaskFormat = "";
			this.m_tbDecrement.MaskString = "";
            this.m_tbDecrement.MaxCharCount = 256;
			this.m_tbDecrement.MaxLength = 32000;
            this.m_tbDecrement.MaxValue = null;
            this.m_tbDecrement.MinCharCount = 0;
            this.m_tbDecrement.MinValue = null;
			this.m_tbDecrement.Name = "m_tbDecrement";
            this.m_tbDecrement.SettingElement = null;
			this.m_tbDecrement.TabIndex = 4;
			this.m_tbDecrement.Text = "";
			this.m_tbDecrement.ValidationMethod = null;
			// 
			// m_btnSendDecrement
			// 
			this.m_btnSendDecrement.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendDecrement.Location = new System.Drawing.Point(116, 72);
			this.m_btnSendDecrement.Name = "m_btnSendDecrement";
			this.m_btnSendDecrement.Size = new System.Drawing.Size(75, 28);
			this.m_btnSendDecrement.TabIndex = 5;
			this.m_btnSendDecrement.Text = "Send";
			this.m_btnSendDecrement.TextMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendDecrement.Click += new System.EventHandler(this.m_btnSendDecrement_Click);
			// 
			// m_lblDecrement
			// 
			this.m_lblDecrement.Location = new System.Drawing.Point(12, 60);
			this.m_lblDecrement.Name = "m_lblDecrement";
			this.m_lblDecrement.Size = new System.Drawing.Size(100, 16);
			this.m_lblDecrement.TabIndex = 3;
			this.m_lblDecrement.Text = "Decrement";
			// 
			// m_tbIncrement
			// 
            this.m_tbIncrement.EditLabel = "";
			this.m_tbIncrement.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbIncrement.Location = new System.Drawing.Point(12, 32);
            this.m_tbIncrement.MaskFormat = "";
			this.m_tbIncrement.MaskString = "";
            this.m_tbIncrement.MaxCharCount = 256;
			this.m_tbIncrement.MaxLength = 32000;
            this.m_tbIncrement.MaxValue = null;
            this.m_tbIncrement.MinCharCount = 0;
            this.m_tbIncrement.MinValue = null;
			this.m_tbIncrement.Name = "m_tbIncrement";
            this.m_tbIncrement.SettingElement = null;
			this.m_tbIncrement.TabIndex = 1;
			this.m_tbIncrement.Text = "";
			this.m_tbIncrement.ValidationMethod = null;
			// 
			// m_btnSendIncrement
			// 
			this.m_btnSendIncrement.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendIncrement.Location = new System.Drawing.Point(116, 28);
			this.m_btnSendIncrement.Name = "m_btnSendIncrement";
			this.m_btnSendIncrement.Size = new System.Drawing.Size(75, 28);
			this.m_btnSendIncrement.TabIndex = 2;
			this.m_btnSendIncrement.Text = "Send";
			this.m_btnSendIncrement.TextMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendIncrement.Click += new System.EventHandler(this.m_btnSendIncrement_Click);
			// 
			// m_lblIncrement
			// 
			this.m_lblIncrement.Location = new System.Drawing.Point(12, 16);
			this.m_lblIncrement.Name = "m_lblIncrement";
			this.m_lblIncrement.Size = new System.Drawing.Size(100, 16);
			this.m_lblIncrement.TabIndex = 0;
			this.m_lblIncrement.Text = "Increment";
			// 
			// m_gbPointerJump
			// 
			this.m_gbPointerJump.Controls.Add(this.m_btnSendNewPointer);
			this.m_gbPointerJump.Controls.Add(this.m_chkNewDataFlag);
			this.m_gbPointerJump.Controls.Add(this.m_tbNewPointerValue);
			this.m_gbPointerJump.Controls.Add(this.m_lblNewPointerValue);
			this.m_gbPointerJump.Location = new System.Drawing.Point(324, 20);
			this.m_gbPointerJump.Name = "m_gbPointerJump";
			this.m_gbPointerJump.Size = new System.Drawing.Size(192, 108);
			this.m_gbPointerJump.TabIndex = 3;
			this.m_gbPointerJump.TabStop = false;
			this.m_gbPointerJump.Text = "Pointer Jump";
			// 
			// m_btnSendNewPointer
			// 
			this.m_btnSendNewPointer.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendNewPointer.Location = new System.Drawing.Point(108, 40);
			this.m_btnSendNewPointer.Name = "m_btnSendNewPointer";
			this.m_btnSendNewPointer.Size = new System.Drawing.Size(75, 28);
			this.m_btnSendNewPointer.TabIndex = 2;
			this.m_btnSendNewPointer.Text = "Send";
			this.m_btnSendNewPointer.TextMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0);
			this.m_btnSendNewPointer.Click += new System.EventHandler(this.m_btnSendNewPointer_Click);
			// 
			// m_chkNewDataFlag
			// 
			this.m_chkNewDataFlag.Location = new System.Drawing.Point(12, 72);
			this.m_chkNewDataFlag.Name = "m_chkNewDataFlag";
            this.m_chkNewDataFlag.SettingElement = null;
			this.m_chkNewDataFlag.Size = new System.Drawing.Size(172, 32);
			this.m_chkNewDataFlag.TabIndex = 3;
			this.m_chkNewDataFlag.Text = "New Data Flag (NDF)";
			this.m_chkNewDataFlag.Click += new System.EventHandler(this.m_chkNewDataFlag_Click);
			// 
			// m_tbNewPointerValue
			// 
			this.m_tbNewPointerValue.EditLabel = "";
			this.m_tbNewPointerValue.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbNewPointerValue.Location = new System.Drawing.Point(12, 44);
			this.m_tbNewPointerValue.MaskFormat = "";
			this.m_tbNewPointerValue.MaskString = "";
            this.m_tbNewPointerValue.MaxCharCount = 256;
			this.m_tbNewPointerValue.MaxLength = 32000;
            this.m_tbNewPointerValue.MaxValue = null;
            this.m_tbNewPointerValue.MinCharCount = 0;
            this.m_tbNewPointerValue.MinValue = null;
			this.m_tbNewPointerValue.Name = "m_tbNewPointerValue";
            this.m_tbNewPointerValue.SettingElement = null;
			this.m_tbNewPointerValue.Size = new System.Drawing.Size(92, 21);
			this.m_tbNewPointerValue.TabIndex = 1;
			this.m_tbNewPointerValue.Text = "";
			this.m_tbNewPointerValue.ValidationMethod = null;
			// 
			// m_lblNewPointerValue
			// 
			this.m_lblNewPointerValue.Location = new System.Drawing.Point(12, 16);
			this.m_lblNewPointerValue.Name = "m_lblNewPointerValue";
			this.m_lblNewPointerValue.Size = new System.Drawing.Size(92, 28);
			this.m_lblNewPointerValue.TabIndex = 0;
			this.m_lblNewPointerValue.Text = "New Pointer Value";
			// 
			// m_gbPointerSteps
			// 
			this.m_gbPointerSteps.Controls.Add(this.m_tbDecrement);
			this.m_gbPointerSteps.Controls.Add(this.m_lblIncrement);
			this.m_gbPointerSteps.Controls.Add(this.m_btnSendIncrement);
			this.m_gbPointerSteps.Controls.Add(this.m_tbIncrement);
			this.m_gbPointerSteps.Controls.Add(this.m_lblDecrement);
			this.m_gbPointerSteps.Controls.Add(this.m_btnSendDecrement);
			this.m_gbPointerSteps.Location = new System.Drawing.Point(120, 20);
			this.m_gbPointerSteps.Name = "m_gbPointerSteps";
			this.m_gbPointerSteps.Size = new System.Drawing.Size(200, 108);
			this.m_gbPointerSteps.TabIndex = 2;
			this.m_gbPointerSteps.TabStop = false;
			this.m_gbPointerSteps.Text = "Pointer Steps";
			// 
			// PagePointerAdjustmentTx
			// 
			this.Controls.Add(this.m_gbPointerSteps);
			this.Controls.Add(this.m_gbPointerJump);
			this.Controls.Add(this.m_gbPointer);
			this.Name = "PagePointerAdjustmentTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(m_gbPointer, 0);
			this.Controls.SetChildIndex(m_gbPointerJump, 0);
			this.Controls.SetChildIndex(m_gbPointerSteps, 0);
			this.Controls.SetChildIndex(m_SepTitle, 0);
			this.Controls.SetChildIndex(m_bttnPanelConfig, 0);
			this.m_gbPointer.ResumeLayout(false);
			this.m_gbPointerJump.ResumeLayout(false);
			this.m_gbPointerSteps.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs the base load first, then wires the instrument objects. The order matters: the
		/// objects must be requested before subscribing, and the first fill comes last, once the
		/// handlers and the input dialogs are in place.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load (sender, e);
			//
			// Gain access to the pointer adjustment objects.
			//
            m_ptrAdjInjection = InstrumentInterface.Request( ((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"PtrAdjInjection" );
            // Both objects are looked up by the page path plus a fixed suffix. The click handlers
            // write the same path plus "PtrAdjInjection" into recorded scripts, so a replayed
            // script reaches the same object.
            m_ptrAdjStatisticTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "PtrAdjStatistic");
            m_ptrAdjInjection.NotifyObjectChanged += new EventHandler(this.m_ptrAdjInjection_NotifyObjectChanged);
            m_ptrAdjStatisticTx.NotifyObjectChanged += new EventHandler(this.m_ptrAdjStatisticTx_NotifyObjectChanged);
            initializeVirtualKeyboards();
            // Initial fill. Later refreshes come only from the NotifyObjectChanged handlers, or
            // from a failed COM call in a click handler.
            updateInjection((IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance);
            updateStatisticTx((IPointerAdjustmentStatisticTx)m_ptrAdjStatisticTx.InterfaceInstance);
		}

        /// <summary>
        /// Copies the instrument's injection values into the controls, then applies each member's
        /// state. Labels and text boxes get their state through setControlsStates, while the
        /// buttons and the checkbox take it through ObjectState. The state lookups use string
        /// member names, which must match the names the instrument object knows.
        /// </summary>
        private void setInjection(IPointerAdjustmentInjection ptrAdjInjection)
        {
            // The min and max limits are refreshed on every update, so the input dialogs always
            // check against the instrument's current ranges.
            setVirtualKeyboardsInjection(ptrAdjInjection);
            m_tbIncrement.Text = ptrAdjInjection.PointerIncrementCount.ToString();
            m_tbDecrement.Text = ptrAdjInjection.PointerDecrementCount.ToString();
            m_tbNewPointerValue.Text = ptrAdjInjection.NewPointerValue.ToString();
            m_chkNewDataFlag.Checked = ptrAdjInjection.NewDataFlagStatus;

            // The state is looked up under "PointerIncrementCountValue", not under the property
            // name PointerIncrementCount that is used for the value.
            EObjectState eState = ptrAdjInjection.GetMemberState("PointerIncrementCountValue");
            setControlsStates(eState, m_lblIncrement, m_tbIncrement);

            eState = ptrAdjInjection.GetMemberState("PointerDecrementCountValue");
            setControlsStates(eState, m_lblDecrement, m_tbDecrement);

            eState = ptrAdjInjection.GetMemberState("NewPointerValue");
            setControlsStates(eState, m_lblNewPointerValue, m_tbNewPointerValue);

            // The state of each Send button comes from the instrument. A send that is still in
            // progress can therefore show in the button's state, which is the same state the
            // recorded script polls.
            m_btnSendIncrement.ObjectState = ptrAdjInjection.GetMemberState("SendPointerIncrement");
            m_btnSendDecrement.ObjectState = ptrAdjInjection.GetMemberState("SendPointerDecrement");
            m_btnSendNewPointer.ObjectState = ptrAdjInjection.GetMemberState("SendNewPointerValue");
            m_chkNewDataFlag.ObjectState = ptrAdjInjection.GetMemberState("NewDataFlagStatus");
        }

        /// <summary>
        /// Shows the current pointer value as text and applies that member's state to the label and
        /// the box. Nothing on the page writes this value back.
        /// </summary>
        private void setStatisticTx(IPointerAdjustmentStatisticTx ptrAdjStatsTx)
        {
            m_tbCurrentValue.Text = ptrAdjStatsTx.CurrentPointerValue.ToString();
            EObjectState eState = ptrAdjStatsTx.GetMemberState("CurrentPointerValue");
            setControlsStates(eState, m_lblCurrentValue, m_tbCurrentValue);
        }

        /// <summary>
        /// Single refresh path for injection data. It is used at load time, by change notifications
        /// and after COM failures.
        /// </summary>
        private void updateInjection(IPointerAdjustmentInjection injection)
        {
            setInjection(injection);
        }

        private void updateStatisticTx(IPointerAdjustmentStatisticTx statisticTx)
        {
            setStatisticTx(statisticTx);
        }

        /// <summary>
        /// Asks the instrument to send a pointer increment. Only if that call returns without
        /// throwing is a VB script snippet recorded. The snippet fetches the same injection object
        /// and polls GetMemberState("SendPointerIncrement") every 100 ms until it reads
        /// ObjectStateEditable. A replayed script therefore waits for the send to finish before its
        /// next step.
        /// </summary>
        private void m_btnSendIncrement_Click(object sender, EventArgs e)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.SendPointerIncrement();
                StringBuilder sbScriptSnippet = new StringBuilder();
                sbScriptSnippet.Append("' Wait for the Pointer Adjustment to be ready for next operation");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            ptrAdjustment = CType(myInstrument.GetInterfaceInstance(\"{0}\"), Ralsanex.Protocol.SonetSdh.Instrument8100.PointerAdjustmentInjection)", PageInfo.PagePath + "PtrAdjInjection"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            While ptrAdjustment.GetMemberState(\"{0}\") <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.ObjectStateEditable", "SendPointerIncrement"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("              System.Threading.Thread.Sleep( 100 )");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("            End While");
                sbScriptSnippet.Append(Environment.NewLine);
                ScriptRecorder.InsertCodeSnippet(sbScriptSnippet.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A failed send leaves the controls as they were, so they are refreshed from the
                // instrument to show its actual state. No snippet is recorded on this path.
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Works the same way as the increment handler, but sends a decrement. The recorded snippet
        /// polls the state of "SendPointerDecrement".
        /// </summary>
        private void m_btnSendDecrement_Click(object sender, EventArgs e)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.SendPointerDecrement();
                StringBuilder sbScriptSnippet = new StringBuilder();
                sbScriptSnippet.Append("' Wait for the Pointer Adjustment to be ready for next operation");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            ptrAdjustment = CType(myInstrument.GetInterfaceInstance(\"{0}\"), Ralsanex.Protocol.SonetSdh.Instrument8100.PointerAdjustmentInjection)", PageInfo.PagePath + "PtrAdjInjection"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            While ptrAdjustment.GetMemberState(\"{0}\") <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.ObjectStateEditable", "SendPointerDecrement"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("              System.Threading.Thread.Sleep( 100 )");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("            End While");
                sbScriptSnippet.Append(Environment.NewLine);
                ScriptRecorder.InsertCodeSnippet(sbScriptSnippet.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Works the same way as the other Send handlers for a pointer jump. The recorded snippet
        /// polls the state of "SendNewPointerValue".
        /// </summary>
        private void m_btnSendNewPointer_Click(object sender, EventArgs e)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.SendNewPointerValue();
                StringBuilder sbScriptSnippet = new StringBuilder();
                sbScriptSnippet.Append("' Wait for the Pointer Adjustment to be ready for next operation");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            ptrAdjustment = CType(myInstrument.GetInterfaceInstance(\"{0}\"), Ralsanex.Protocol.SonetSdh.Instrument8100.PointerAdjustmentInjection)", PageInfo.PagePath + "PtrAdjInjection"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append(String.Format("            While ptrAdjustment.GetMemberState(\"{0}\") <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.ObjectStateEditable", "SendNewPointerValue"));
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("              System.Threading.Thread.Sleep( 100 )");
                sbScriptSnippet.Append(Environment.NewLine);
                sbScriptSnippet.Append("            End While");
                sbScriptSnippet.Append(Environment.NewLine);
                ScriptRecorder.InsertCodeSnippet(sbScriptSnippet.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Writes the checkbox state straight to the instrument's NewDataFlagStatus. No script
        /// snippet is recorded for this change.
        /// </summary>
        private void m_chkNewDataFlag_Click(object sender, EventArgs e)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.NewDataFlagStatus = m_chkNewDataFlag.Checked;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // If the instrument rejects the change, the refresh puts the checkbox back to the
                // instrument's value.
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Refreshes the injection controls whenever the instrument reports a change. The
        /// IsDisposed check skips pages that are already torn down. A NullReferenceException during
        /// the refresh is ignored, which leaves the controls unchanged.
        /// </summary>
        private void m_ptrAdjInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    updateInjection((IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Does the same for the statistic object, refreshing only the Current Value display.
        /// </summary>
        private void m_ptrAdjStatisticTx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    updateStatisticTx((IPointerAdjustmentStatisticTx)m_ptrAdjStatisticTx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        #region Virtual Keyboard methods
        /// <summary>
        /// Replaces the designer settings for the three input boxes with translated dialog labels
        /// and titles. It also sets masks: FourDigitsMask for both counts and ThreeDigitsMask for
        /// the pointer value. The keyboard type changes from Numeric to NumericFull. Each box is
        /// given a validation callback that writes the entered value to the instrument.
        /// </summary>
        private void initializeVirtualKeyboards()
        {
            // The virtual keyboard for the Increment editBox.
            m_tbIncrement.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterIncrementCount");
            m_tbIncrement.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.IncrementCount");
            m_tbIncrement.MaskString = StringManipulations.FourDigitsMask;
            m_tbIncrement.KeyboardType = KeyboardType.NumericFull;
            m_tbIncrement.ValidationMethod = new ValidateFromExternalSourceCallback(m_tbIncrement_Validate);
            // The virtual keyboard for the Decrement editBox
            m_tbDecrement.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterDecrementCount");
            m_tbDecrement.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.DecrementCount");
            m_tbDecrement.MaskString = StringManipulations.FourDigitsMask;
            m_tbDecrement.KeyboardType = KeyboardType.NumericFull;
            m_tbDecrement.ValidationMethod = new ValidateFromExternalSourceCallback(m_tbDecrement_Validate);
            // The virtual keyboard for the New Pointer Value editBox
            m_tbNewPointerValue.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterNewPointerValue");
            m_tbNewPointerValue.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.NewPointerValue");
            m_tbNewPointerValue.MaskString = StringManipulations.ThreeDigitsMask;
            m_tbNewPointerValue.KeyboardType = KeyboardType.NumericFull;
            m_tbNewPointerValue.ValidationMethod = new ValidateFromExternalSourceCallback(this.m_tbDesiredValue_Validate);
        }

        /// <summary>
        /// Takes the injection object as an IBaseObject, because only the member min and max
        /// queries are needed. The member names match those used for the state lookups in
        /// setInjection.
        /// </summary>
        private void setVirtualKeyboardsInjection(IBaseObject injection)
        {
            m_tbIncrement.MinValue = injection.GetMemberMinValue("PointerIncrementCountValue");
            m_tbIncrement.MaxValue = injection.GetMemberMaxValue("PointerIncrementCountValue");

            m_tbDecrement.MinValue = injection.GetMemberMinValue("PointerDecrementCountValue");
            m_tbDecrement.MaxValue = injection.GetMemberMaxValue("PointerDecrementCountValue");

            m_tbNewPointerValue.MinValue = injection.GetMemberMinValue("NewPointerValue");
            m_tbNewPointerValue.MaxValue = injection.GetMemberMaxValue("NewPointerValue");
        }

        /// <summary>
        /// Validates an entry by assigning it to the instrument right away, so acceptance and
        /// storage happen in one step. For example, "12a" raises FormatException, and "99999999999"
        /// raises OverflowException because it exceeds Int32. A value the instrument refuses
        /// surfaces as a COMException. All three mark the entry invalid with the same message, and
        /// the instrument keeps its previous value.
        /// </summary>
        private void m_tbIncrement_Validate(object sender, ValidationArgs v)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                // A COMException or a parse failure from Int32.Parse is turned into the retry
                // message here.
                injection.PointerIncrementCount = Int32.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
        }

        /// <summary>
        /// Follows the same pattern as the increment validator, but the parsed value goes to
        /// PointerDecrementCount.
        /// </summary>
        private void m_tbDecrement_Validate(object sender, ValidationArgs v)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.PointerDecrementCount = Int32.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
        }

        /// <summary>
        /// Validates the New Pointer Value box with the same parse-and-assign pattern, storing the
        /// result in NewPointerValue.
        /// </summary>
        private void m_tbDesiredValue_Validate(object sender, ValidationArgs v)
        {
            IPointerAdjustmentInjection injection = (IPointerAdjustmentInjection)m_ptrAdjInjection.InterfaceInstance;
            try
            {
                injection.NewPointerValue = Int32.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
            catch (System.OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid Value, please retry.";
            }
        }
		#endregion
	}
}
