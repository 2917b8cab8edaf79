/*
 * Shows and edits the transmit-side settings of one VCG member in a single Windows Forms row: the
 * sequence indicator, the alarm type and whether alarm generation is on. Assigning MemberData
 * subscribes to the data object's injection-updated event and pushes the current injection into
 * the controls. Later events are moved to the UI thread before that same refresh runs. Each
 * refresh sets the sequence indicator editor's limits, refills the alarm type list, then writes
 * values, validity colours and object states. User edits write straight to the injection object,
 * and a COM failure triggers a refresh so the controls show the injection's values again.
 */
using System;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.Services.Presentation.UI;
using CompanyDef = Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class VcgMemberInfoTx : VcgMemberInfo, IMultiLanguage
	{
		#region Variables
		/// <summary>
		/// Lets BeginInvoke carry an injection to updateVcgMemberInjection on the UI thread.
		/// </summary>
		public delegate void updateVcgMemberInjectionDelegate(IVcgMemberInjection vcgMemberInjection);
		#endregion

		#region Components
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiComboBox8100 m_cbAlarmType;
		#endregion

		#region Construction
		public VcgMemberInfoTx() : base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() runs InitializeComponent first, which the MemberData setter needs
		/// because it fills controls created there.
		/// </summary>
		public VcgMemberInfoTx(VcgMemberDataTx memberData) : this()
		{
			this.MemberData = memberData;
			this.LoadStrings();
		}

        #region IDynamicPanelMemberInfo Members

		public override IDynamicPanelMemberData MemberData
		{
			get
			{
                return this.m_memberData;
			}

			set
			{
                // Assigning the same object again does nothing, so the handler is never subscribed
                // twice.
                if ( this.m_memberData != value )
				{
					// The old data object is unsubscribed before it is replaced, so it stops
					// refreshing this row; any data object that is not a VcgMemberDataTx makes the
					// cast throw.
					if (this.m_memberData != null)
					{
                        ((VcgMemberDataTx)this.m_memberData).VcgMemberInjectionUpdated -= new VcgMemberInjectionUpdatedEventHandler(this.VcgMemberInfoTx_VcgMemberInjectionUpdated);
					}
					this.m_memberData = value;
					if (this.m_memberData != null)
					{
                        ((VcgMemberDataTx)this.m_memberData).VcgMemberInjectionUpdated += new VcgMemberInjectionUpdatedEventHandler(this.VcgMemberInfoTx_VcgMemberInjectionUpdated);
                        // Fills the controls at once instead of waiting for the first update
                        // event.
                        this.updateVcgMemberInjection(((VcgMemberDataTx)this.m_memberData).VcgMemberInjection);
					}
				}
			}
		}

		#endregion

        private void InitializeComponent()
        {
            this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
            this.m_cbAlarmType = new SuiComboBox8100();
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
            // m_btnAlarmGenerationOnOff
            // 
            this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Ellipse;
            this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAlarmGenerationOnOff.LedValue = true;
            this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(256, 2);
            this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
            this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 24);
            this.m_btnAlarmGenerationOnOff.TabIndex = 7;
            this.m_btnAlarmGenerationOnOff.Text = "On/Off";
            this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
            // 
            // m_cbAlarmType
            // 
            this.m_cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbAlarmType.ItemHeight = 15;
            this.m_cbAlarmType.ListItemHeight = 28;
            this.m_cbAlarmType.Location = new System.Drawing.Point(112, 4);
            this.m_cbAlarmType.Name = "m_cbAlarmType";
            this.m_cbAlarmType.SelectedEnumValue = null;
            this.m_cbAlarmType.SelectedIndexNoEvent = -1;
            this.m_cbAlarmType.Size = new System.Drawing.Size(136, 21);
            this.m_cbAlarmType.TabIndex = 6;
            this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
            // 
            // VcgMemberInfoTx
            // 
            this.Controls.Add(this.m_btnAlarmGenerationOnOff);
            this.Controls.Add(this.m_cbAlarmType);
            this.Name = "VcgMemberInfoTx";
            this.Size = new System.Drawing.Size(344, 28);
            this.Controls.SetChildIndex(this.m_cbAlarmType, 0);
            this.Controls.SetChildIndex(this.m_btnAlarmGenerationOnOff, 0);
            this.Controls.SetChildIndex(this.m_lblVcgMember, 0);
            this.Controls.SetChildIndex(this.m_tbSq, 0);
            this.ResumeLayout(false);

        }

		protected override void Dispose(bool disposing)
		{
			// Detaches from the data object's event so it no longer calls into a disposed control.
			if (disposing && this.m_memberData != null)
			{
                ((VcgMemberDataTx)this.m_memberData).VcgMemberInjectionUpdated -= new VcgMemberInjectionUpdatedEventHandler(this.VcgMemberInfoTx_VcgMemberInjectionUpdated);
			}
			base.Dispose (disposing);
		}

		private void loadVcgMemberInjection(IVcgMemberInjection vcgMemberInjection)
		{
			IAlarmTypeList alarmTypes = vcgMemberInjection.GetAvailableAlarmTypes();
            // Rebuilt on every refresh from the alarm types this injection currently offers, with
            // display names looked up under the "SonetSdh.Alarms.VcgMember" key prefix.
            this.m_cbAlarmType.FillFromList(alarmTypes, typeof(EVcgMemberAlarmType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Alarms.VcgMember" );
		}

		private void setVcgMemberInjection(IVcgMemberInjection vcgMemberInjection)
		{
			this.m_tbSq.Text = vcgMemberInjection.SequenceIndicator.ToString();
			this.m_btnAlarmGenerationOnOff.LedValue = vcgMemberInjection.AlarmGenerationStatus;
			this.m_cbAlarmType.SelectedEnumValue = vcgMemberInjection.AlarmType;

			this.m_lblVcgMember.Text = CompanyDef.DataPathBuilder.GetVcatMemberName(((VcgMemberDataTx)this.MemberData).VcgMemberPath);
			// An invalid sequence indicator is drawn white on red, and a valid one goes back to
			// the system window colours.
			if (vcgMemberInjection.SequenceIndicatorValidity)
			{
				m_tbSq.BackColor = System.Drawing.SystemColors.Window;
				m_tbSq.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else
			{
				m_tbSq.BackColor = System.Drawing.Color.Red;
				m_tbSq.ForeColor = System.Drawing.Color.White;
			}

			// Each control's state is looked up by the injection property name it edits.
			this.m_tbSq.ObjectState = vcgMemberInjection.GetMemberState("SequenceIndicator");
			this.m_btnAlarmGenerationOnOff.ObjectState = vcgMemberInjection.GetMemberState("AlarmGenerationStatus");
			this.m_cbAlarmType.ObjectState = vcgMemberInjection.GetMemberState("AlarmType");
		}

		private void VcgMemberInfoTx_VcgMemberInjectionUpdated(object sender, VcgMemberInjectionUpdatedEventArgs e)
		{
			// Update events can arrive after the control is disposed and are then ignored.
			if (!this.IsDisposed)
			{
				if (this.InvokeRequired)
				{
					// BeginInvoke does not wait, and the control may be disposed before the queued
					// call runs, which is why updateVcgMemberInjection checks IsDisposed again.
					this.BeginInvoke(new updateVcgMemberInjectionDelegate(this.updateVcgMemberInjection), new object[] {e.VcgMemberInjection});
				}
				else
				{
					this.updateVcgMemberInjection(e.VcgMemberInjection);
				}
			}
		}

		private void updateVcgMemberInjection(IVcgMemberInjection vcgMemberInjection)
		{
			if (!this.IsDisposed)
			{
				// The list is filled before setSVcgMemberInjection sets SelectedEnumValue, so the
				// selection can match an item that exists.
				this.setVirtualKeyboard(vcgMemberInjection);
				this.loadVcgMemberInjection(vcgMemberInjection);
				this.setVcgMemberInjection(vcgMemberInjection);
			}
		}

		#region Event handlers
		private void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
		{
			IVcgMemberInjection vcgMemberInjection = ((VcgMemberDataTx)this.MemberData).VcgMemberInjection;
			try
			{
				vcgMemberInjection.AlarmGenerationStatus = (!vcgMemberInjection.AlarmGenerationStatus);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// The injection rejected the toggle, so a refresh puts the LED back to the status
				// the injection actually reports.
				this.updateVcgMemberInjection(vcgMemberInjection);
			}
		}
	
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IVcgMemberInjection vcgMemberInjection = ((VcgMemberDataTx)this.MemberData).VcgMemberInjection;
			try
			{
				vcgMemberInjection.AlarmType = (EVcgMemberAlarmType)this.m_cbAlarmType.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// A rejected alarm type is undone by reloading the list and selection from the
				// injection.
				this.updateVcgMemberInjection(vcgMemberInjection);
			}
		}
		#endregion

		#endregion


		#region Virtual keyboard
		private void setVirtualKeyboard(IVcgMemberInjection vcgMemberInjection)
		{
            // Sq
            this.m_tbSq.MaskString = StringManipulations.ThreeDigitsMask;
            this.m_tbSq.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterSequenceIndicator");
            this.m_tbSq.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.SequenceIndicator");
            this.m_tbSq.KeyboardType = KeyboardType.NumericKeypad;
            // The keypad range comes from the injection itself, so it follows whatever limits it
            // reports for SequenceIndicator.
            this.m_tbSq.MinValue = vcgMemberInjection.GetMemberMinValue("SequenceIndicator");
            this.m_tbSq.MaxValue = vcgMemberInjection.GetMemberMaxValue("SequenceIndicator");
		}

		protected override void validateSq(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
		{
			IVcgMemberInjection vcgMemberInjection = ((VcgMemberDataTx)this.MemberData).VcgMemberInjection;
			try
			{
				// For example, "007" parses to 7 and is sent to the injection. Text such as "abc"
				// raises FormatException, a number too large for int raises OverflowException, and
				// the injection refusing the value raises COMException. Each of these marks the
				// input invalid with the same message; otherwise IsValid is left as it was.
				vcgMemberInjection.SequenceIndicator = int.Parse(v.EnteredValue.ToString());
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

        #region IMultiLanguage Members

        public void LoadStrings()
		{
            // Only the button caption is translated here, and only the data-taking constructor
            // calls this.
            m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
		}
		#endregion
	}
}
