/*
 * Shows receive-side pointer adjustment statistics in read-only text boxes grouped under Pointer
 * and Statistics. Page_Load requests an instrument interface at the page path plus
 * "PtrAdjStatistic", subscribes to its NotifyObjectChanged event and fills the boxes once. Each
 * later notification refills them through updateStatisticRx and setStatisticRx, which copy the
 * values and then set each label and box from the member state the interface reports. Dispose
 * unsubscribes and releases the interface, so the interface lives from Page_Load to Dispose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PagePointerAdjustmentRx : PageBase8100
	{
		private SuiGroupBox8100 m_gbPointer;
		private SuiTextBox8100 m_tbCurrentValue;
		private SuiLabel8100 m_lblCurrentValue;
		private SuiLabel8100 m_lblCumulativeOffset;
		private SuiTextBox8100 m_tbDecrementCount;
		private SuiTextBox8100 m_tbIncrementCount;

		private SuiTextBox8100 m_tbDecrementSeconds;
		private SuiTextBox8100 m_tbIncrementSeconds;
		private SuiTextBox8100 m_tbNdfSeconds;
		private SuiLabel8100 m_lblNdfSeconds;
		private SuiTextBox8100 m_tbNdfCount;
		private SuiLabel8100 m_lblNdfCount;
		private SuiTextBox8100 m_tbCumulativeOffset;
		private SuiGroupBox8100 m_gbStatistics;
		private SuiTextBox8100 m_tbNoNdfSeconds;
		private SuiTextBox8100 m_tbNoNdfCount;
		private SuiLabel8100 m_lblPointerIncrement;
		private SuiLabel8100 m_lblPointerDecrement;
		private SuiLabel8100 m_lblNdf;
		private SuiLabel8100 m_lblNoNdf;

		/// <summary>
		/// Interface handle shared by Page_Load, the change handler and Dispose; every refresh
		/// casts its InterfaceInstance to IPointerAdjustmentStatisticRx before reading values.
		/// </summary>
		Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface	m_ptrAdjStatisticRx;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; the instrument is not touched until Page_Load, so the boxes
		/// show their "1-N" design text until then.
		/// </summary>
		public PagePointerAdjustmentRx( TopFolder topFolderInstance, uint PagePosIndex )
			:base(topFolderInstance, PagePosIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Unsubscribing before Release keeps change notifications from refreshing the page through
		/// an interface that has already been given back.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();

				if(this.m_ptrAdjStatisticRx != null)
					this.m_ptrAdjStatisticRx.NotifyObjectChanged -= new EventHandler(m_ptrAdjStatisticRx_NotifyObjectChanged);
				//Release Interface
				Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(this.m_ptrAdjStatisticRx);
			}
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
			this.m_tbCumulativeOffset = new SuiTextBox8100();
			this.m_lblCumulativeOffset = new SuiLabel8100();
			this.m_tbCurrentValue = new SuiTextBox8100();
			this.m_lblCurrentValue = new SuiLabel8100();
			this.m_tbDecrementSeconds = new SuiTextBox8100();
			this.m_tbIncrementSeconds = new SuiTextBox8100();
			this.m_tbDecrementCount = new SuiTextBox8100();
			this.m_tbIncrementCount = new SuiTextBox8100();
			this.m_gbStatistics = new SuiGroupBox8100();
			this.m_lblNoNdf = new SuiLabel8100();
			this.m_lblNdf = new SuiLabel8100();
			this.m_lblPointerDecrement = new SuiLabel8100();
			this.m_lblPointerIncrement = new SuiLabel8100();
			this.m_tbNoNdfSeconds = new SuiTextBox8100();
			this.m_tbNdfSeconds = new SuiTextBox8100();
			this.m_lblNdfSeconds = new SuiLabel8100();
			this.m_tbNoNdfCount = new SuiTextBox8100();
			this.m_tbNdfCount = new SuiTextBox8100();
			this.m_lblNdfCount = new SuiLabel8100();
			this.m_gbPointer.SuspendLayout();
			this.m_gbStatistics.SuspendLayout();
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
			this.m_gbPointer.Controls.Add(this.m_tbCumulativeOffset);
			this.m_gbPointer.Controls.Add(this.m_lblCumulativeOffset);
			this.m_gbPointer.Controls.Add(this.m_tbCurrentValue);
			this.m_gbPointer.Controls.Add(this.m_lblCurrentValue);
			this.m_gbPointer.Location = new System.Drawing.Point(4, 20);
			this.m_gbPointer.Name = "m_gbPointer";
			this.m_gbPointer.Size = new System.Drawing.Size(120, 108);
			this.m_gbPointer.TabIndex = 1;
			this.m_gbPointer.TabStop = false;
			this.m_gbPointer.Text = "Pointer";
			// 
			// m_tbCumulativeOffset
			// 
			this.m_tbCumulativeOffset.Location = new System.Drawing.Point(12, 76);
			this.m_tbCumulativeOffset.Name = "m_tbCumulativeOffset";
			this.m_tbCumulativeOffset.ReadOnly = true;
			this.m_tbCumulativeOffset.TabIndex = 3;
			this.m_tbCumulativeOffset.TabStop = false;
			this.m_tbCumulativeOffset.Text = "1-N";
			// 
			// m_lblCumulativeOffset
			// 
			this.m_lblCumulativeOffset.Location = new System.Drawing.Point(12, 60);
			this.m_lblCumulativeOffset.Name = "m_lblCumulativeOffset";
			this.m_lblCumulativeOffset.Size = new System.Drawing.Size(100, 16);
			this.m_lblCumulativeOffset.TabIndex = 2;
			this.m_lblCumulativeOffset.Text = "Cumulative Offset";
			// 
			// m_tbCurrentValue
			// 
			this.m_tbCurrentValue.Location = new System.Drawing.Point(12, 32);
			this.m_tbCurrentValue.Name = "m_tbCurrentValue";
			this.m_tbCurrentValue.ReadOnly = true;
			this.m_tbCurrentValue.TabIndex = 1;
			this.m_tbCurrentValue.TabStop = false;
			this.m_tbCurrentValue.Text = "1-N";
			// 
			// m_lblCurrentValue
			// 
			this.m_lblCurrentValue.Location = new System.Drawing.Point(12, 16);
			this.m_lblCurrentValue.Name = "m_lblCurrentValue";
			this.m_lblCurrentValue.Size = new System.Drawing.Size(100, 16);
			this.m_lblCurrentValue.TabIndex = 0;
			this.m_lblCurrentValue.Text = "Current Value";
			// 
			// m_tbDecrementSeconds
			// 
			this.m_tbDecrementSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbDecrementSeconds.Location = new System.Drawing.Point(212, 60);
			this.m_tbDecrementSeconds.Name = "m_tbDecrementSeconds";
			this.m_tbDecrementSeconds.ReadOnly = true;
			this.m_tbDecrementSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbDecrementSeconds.TabIndex = 7;
			this.m_tbDecrementSeconds.TabStop = false;
			this.m_tbDecrementSeconds.Text = "1-N";
			// 
			// m_tbIncrementSeconds
			// 
			this.m_tbIncrementSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbIncrementSeconds.Location = new System.Drawing.Point(212, 36);
			this.m_tbIncrementSeconds.Name = "m_tbIncrementSeconds";
			this.m_tbIncrementSeconds.ReadOnly = true;
			this.m_tbIncrementSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbIncrementSeconds.TabIndex = 4;
			this.m_tbIncrementSeconds.TabStop = false;
			this.m_tbIncrementSeconds.Text = "1-N";
			// 
			// m_tbDecrementCount
			// 
			this.m_tbDecrementCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbDecrementCount.Location = new System.Drawing.Point(128, 60);
			this.m_tbDecrementCount.Name = "m_tbDecrementCount";
			this.m_tbDecrementCount.ReadOnly = true;
			this.m_tbDecrementCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbDecrementCount.TabIndex = 6;
			this.m_tbDecrementCount.TabStop = false;
			this.m_tbDecrementCount.Text = "1-N";
			// 
			// m_tbIncrementCount
			// 
			this.m_tbIncrementCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbIncrementCount.Location = new System.Drawing.Point(128, 36);
			this.m_tbIncrementCount.Name = "m_tbIncrementCount";
			this.m_tbIncrementCount.ReadOnly = true;
			this.m_tbIncrementCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbIncrementCount.TabIndex = 3;
			this.m_tbIncrementCount.TabStop = false;
			this.m_tbIncrementCount.Text = "1-N";
			// 
			// m_gbStatistics
			// 
			this.m_gbStatistics.Controls.Add(this.m_lblNoNdf);
			this.m_gbStatistics.Controls.Add(this.m_lblNdf);
			this.m_gbStatistics.Controls.Add(this.m_lblPointerDecrement);
			this.m_gbStatistics.Controls.Add(this.m_lblPointerIncrement);
			this.m_gbStatistics.Controls.Add(this.m_tbNoNdfSeconds);
			this.m_gbStatistics.Controls.Add(this.m_tbNdfSeconds);
			this.m_gbStatistics.Controls.Add(this.m_lblNdfSeconds);
			this.m_gbStatistics.Controls.Add(this.m_tbNoNdfCount);
			this.m_gbStatistics.Controls.Add(this.m_tbNdfCount);
			this.m_gbStatistics.Controls.Add(this.m_lblNdfCount);
			this.m_gbStatistics.Controls.Add(this.m_tbDecrementSeconds);
			this.m_gbStatistics.Controls.Add(this.m_tbIncrementSeconds);
			this.m_gbStatistics.Controls.Add(this.m_tbIncrementCount);
			this.m_gbStatistics.Controls.Add(this.m_tbDecrementCount);
			this.m_gbStatistics.Location = new System.Drawing.Point(128, 20);
			this.m_gbStatistics.Name = "m_gbStatistics";
			this.m_gbStatistics.Size = new System.Drawing.Size(300, 140);
			this.m_gbStatistics.TabIndex = 2;
			this.m_gbStatistics.TabStop = false;
			this.m_gbStatistics.Text = "Statistics";
			// 
			// m_lblNoNdf
			// 
			this.m_lblNoNdf.Location = new System.Drawing.Point(12, 112);
			this.m_lblNoNdf.Name = "m_lblNoNdf";
			this.m_lblNoNdf.Size = new System.Drawing.Size(116, 16);
			this.m_lblNoNdf.TabIndex = 11;
			this.m_lblNoNdf.Text = "No NDF";
			this.m_lblNoNdf.Visible = false;
			// 
			// m_lblNdf
			// 
			this.m_lblNdf.Location = new System.Drawing.Point(12, 88);
			this.m_lblNdf.Name = "m_lblNdf";
			this.m_lblNdf.Size = new System.Drawing.Size(116, 16);
			this.m_lblNdf.TabIndex = 8;
			this.m_lblNdf.Text = "NDF";
			this.m_lblNdf.Visible = false;
			// 
			// m_lblPointerDecrement
			// 
			this.m_lblPointerDecrement.Location = new System.Drawing.Point(12, 64);
			this.m_lblPointerDecrement.Name = "m_lblPointerDecrement";
			this.m_lblPointerDecrement.Size = new System.Drawing.Size(116, 16);
			this.m_lblPointerDecrement.TabIndex = 5;
			this.m_lblPointerDecrement.Text = "Pointer Decrement";
			this.m_lblPointerDecrement.Visible = false;
			// 
			// m_lblPointerIncrement
			// 
			this.m_lblPointerIncrement.Location = new System.Drawing.Point(12, 40);
			this.m_lblPointerIncrement.Name = "m_lblPointerIncrement";
			this.m_lblPointerIncrement.Size = new System.Drawing.Size(116, 16);
			this.m_lblPointerIncrement.TabIndex = 2;
			this.m_lblPointerIncrement.Text = "Pointer Increment";
			this.m_lblPointerIncrement.Visible = false;
			// 
			// m_tbNoNdfSeconds
			// 
			this.m_tbNoNdfSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbNoNdfSeconds.Location = new System.Drawing.Point(212, 108);
			this.m_tbNoNdfSeconds.Name = "m_tbNoNdfSeconds";
			this.m_tbNoNdfSeconds.ReadOnly = true;
			this.m_tbNoNdfSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbNoNdfSeconds.TabIndex = 13;
			this.m_tbNoNdfSeconds.TabStop = false;
			this.m_tbNoNdfSeconds.Text = "1-N";
			// 
			// m_tbNdfSeconds
			// 
			this.m_tbNdfSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbNdfSeconds.Location = new System.Drawing.Point(212, 84);
			this.m_tbNdfSeconds.Name = "m_tbNdfSeconds";
			this.m_tbNdfSeconds.ReadOnly = true;
			this.m_tbNdfSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbNdfSeconds.TabIndex = 10;
			this.m_tbNdfSeconds.TabStop = false;
			this.m_tbNdfSeconds.Text = "1-N";
			// 
			// m_lblNdfSeconds
			// 
			this.m_lblNdfSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblNdfSeconds.Location = new System.Drawing.Point(212, 20);
			this.m_lblNdfSeconds.Name = "m_lblNdfSeconds";
			this.m_lblNdfSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblNdfSeconds.TabIndex = 1;
			this.m_lblNdfSeconds.Text = "Seconds";
			// 
			// m_tbNoNdfCount
			// 
			this.m_tbNoNdfCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbNoNdfCount.Location = new System.Drawing.Point(128, 108);
			this.m_tbNoNdfCount.Name = "m_tbNoNdfCount";
			this.m_tbNoNdfCount.ReadOnly = true;
			this.m_tbNoNdfCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbNoNdfCount.TabIndex = 12;
			this.m_tbNoNdfCount.TabStop = false;
			this.m_tbNoNdfCount.Text = "1-N";
			// 
			// m_tbNdfCount
			// 
			this.m_tbNdfCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbNdfCount.Location = new System.Drawing.Point(128, 84);
			this.m_tbNdfCount.Name = "m_tbNdfCount";
			this.m_tbNdfCount.ReadOnly = true;
			this.m_tbNdfCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbNdfCount.TabIndex = 9;
			this.m_tbNdfCount.TabStop = false;
			this.m_tbNdfCount.Text = "1-N";
			// 
			// m_lblNdfCount
			// 
			this.m_lblNdfCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblNdfCount.Location = new System.Drawing.Point(128, 20);
			this.m_lblNdfCount.Name = "m_lblNdfCount";
			this.m_lblNdfCount.Size = new System.Drawing.Size(80, 16);
			this.m_lblNdfCount.TabIndex = 0;
			this.m_lblNdfCount.Text = "Count";
			// 
			// PagePointerAdjustmentRx
			// 
			this.Controls.Add(this.m_gbStatistics);
			this.Controls.Add(this.m_gbPointer);
			this.Name = "PagePointerAdjustmentRx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbPointer, 0);
			this.Controls.SetChildIndex(this.m_gbStatistics, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbPointer.ResumeLayout(false);
			this.m_gbStatistics.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The base load runs first, then the interface is acquired, subscribed and read, in that
		/// order, because both the handler and the first refresh dereference m_ptrAdjStatisticRx.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);
			//Acquire Interface
			this.m_ptrAdjStatisticRx =
				Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "PtrAdjStatistic");
			//need to unregister in dispose
			this.m_ptrAdjStatisticRx.NotifyObjectChanged += new EventHandler(m_ptrAdjStatisticRx_NotifyObjectChanged);

			// The first fill happens here rather than waiting for a notification, so the page
			// shows current values as soon as it loads.
			updateStatisticRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPointerAdjustmentStatisticRx)this.m_ptrAdjStatisticRx.InterfaceInstance);
		}

		#region Control handling methods
		/// <summary>
		/// Writes all ten statistics with ToString, then sets every label and box from member
		/// states; both parts run on each refresh, so the states always follow the latest values.
		/// </summary>
		private void setStatisticRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPointerAdjustmentStatisticRx ptrAdjStatsRx)
		{
			m_tbCumulativeOffset.Text = ptrAdjStatsRx.CumulativePointerOffset.ToString ();
			m_tbCurrentValue.Text = ptrAdjStatsRx.CurrentPointerValue.ToString ();
			m_tbDecrementCount.Text = ptrAdjStatsRx.PointerDecrementCount.ToString ();
			m_tbDecrementSeconds.Text = ptrAdjStatsRx.PointerDecrementSeconds.ToString();
			m_tbIncrementCount.Text = ptrAdjStatsRx.PointerIncrementCount.ToString();
			m_tbIncrementSeconds.Text = ptrAdjStatsRx.PointerIncrementSeconds.ToString();
			m_tbNdfCount.Text = ptrAdjStatsRx.PointerWithNDFCount.ToString();
			m_tbNdfSeconds.Text = ptrAdjStatsRx.PointerWithNDFSeconds.ToString();
			m_tbNoNdfCount.Text = ptrAdjStatsRx.PointerWithNormalNDFCount.ToString();
			m_tbNoNdfSeconds.Text = ptrAdjStatsRx.PointerWithNormalNDFSeconds.ToString();



			//For grayout
			Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState eState;
			Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState eNdfState;
			Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState ePtrDecrementState;
			Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState ePtrIncrementState;
			Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState eNoNdfState;

			// Current Pointer Value
			eState = ptrAdjStatsRx.GetMemberState("CurrentPointerValue");
			// Passing the label together with its box keeps the caption and the value in the same
			// state.
			setControlsStates(eState, m_lblCurrentValue, m_tbCurrentValue);

			// Cumulative Pointer Offset
			eState = ptrAdjStatsRx.GetMemberState("CumulativePointerOffset");
			setControlsStates(eState, m_lblCumulativeOffset, m_tbCumulativeOffset);

			// Pointer Increment Count
			ePtrIncrementState = ptrAdjStatsRx.GetMemberState("PointerIncrementCount");
			// The increment label and count box take this state, and the seconds box in the same
			// row is set from it as well.
			setControlsStates(ePtrIncrementState, m_lblPointerIncrement, m_tbIncrementCount);
			// Pointer Increment Seconds
			ptrAdjStatsRx.GetMemberState("PointerIncrementSeconds");
			setControlsStates(ePtrIncrementState, m_tbIncrementSeconds );

			// Pointer Decrement Count
			ePtrDecrementState = ptrAdjStatsRx.GetMemberState("PointerDecrementCount");
			// The decrement row works the same way as the increment row, with one state applied to
			// the label, the count and the seconds box.
			setControlsStates(ePtrDecrementState, m_lblPointerDecrement, m_tbDecrementCount);
			// Pointer Decrement Seconds
			ptrAdjStatsRx.GetMemberState("PointerDecrementSeconds");
			setControlsStates(ePtrDecrementState, m_tbDecrementSeconds );

			// Ndf Count
			eNdfState = ptrAdjStatsRx.GetMemberState("NewDataFlagCount");
			// The NDF row label and both of its boxes follow the state read for NewDataFlagCount.
			setControlsStates(eNdfState, m_lblNdf, m_tbNdfCount);
			// Ndf Seconds
			ptrAdjStatsRx.GetMemberState("NewDataFlagSeconds");
			setControlsStates(eNdfState, m_tbNdfSeconds);

			// NoNdf Count
			eNoNdfState = ptrAdjStatsRx.GetMemberState("NormalNewDataFlagCount");
			// The No NDF row follows the state read for NormalNewDataFlagCount in the same way.
			setControlsStates(eNoNdfState, m_lblNoNdf, m_tbNoNdfCount);
			// NoNdf Seconds
			ptrAdjStatsRx.GetMemberState("NormalNewDataFlagSeconds");
			setControlsStates(eNoNdfState, m_tbNoNdfSeconds);
		}

		/// <summary>
		/// Single refresh entry point used by both the first load and every change notification; it
		/// forwards the cast interface unchanged.
		/// </summary>
		void updateStatisticRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPointerAdjustmentStatisticRx statisticRx)
		{
			setStatisticRx(statisticRx);
		}


		#endregion //Control handling methods


		#region Events Handling Methods
		/// <summary>
		/// Runs on each NotifyObjectChanged; the IsDisposed check skips refreshing a page that has
		/// been torn down, and only NullReferenceException is absorbed, so any other exception
		/// still leaves the handler.
		/// </summary>
		private void m_ptrAdjStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try	//prevents script to close without releasing the instrument
			{
				if(!IsDisposed)
				{
					updateStatisticRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPointerAdjustmentStatisticRx)this.m_ptrAdjStatisticRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException) { /*During script closing, do nothing about exceptions NullReference*/ }
		}
		#endregion //Events Handling Methods

	}
}
