/*
 * Adds VCAT group member settings to a high order path element: an editable sequence indicator on
 * the transmit side and an expected sequence indicator on the receive side. Attach requests the
 * two instrument injection objects and the test statistic object, builds the SQ and ExpectedSQ
 * attributes, subscribes to change notifications and pulls the current values once; Detach removes
 * the subscriptions and releases the objects. User entries go straight to the instrument through
 * validateSqTx and validateSqRx, and instrument changes flow back into the attributes through
 * m_vcgMemberInjection_NotifyObjectChanged. Once the test leaves the initialized state, both
 * attributes are forced read-only.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for TestElementHOPVCATMapping.
	/// </summary>
	public class TestElementHOPVCATMapping : TestElementHOP
	{
        /// <summary>
        /// Instrument handles for the transmit and receive injection objects; they are null before
        /// Attach and after Detach, when the two properties below would throw.
        /// </summary>
        private InstrumentInterface m_vcgMemberInjectionTx;
        private InstrumentInterface m_vcgMemberInjectionRx;
        /// <summary>
        /// Created anew on each Attach; the notification handlers dereference them, so they must
        /// exist before any handler runs.
        /// </summary>
        private TestSonetSDHStringAttribute m_tbSq = null;
        private TestSonetSDHStringAttribute m_tbExpectedSq = null;

        /// <summary>
        /// m_testStatistic is the interface taken from m_notifyTestStatistic, and Detach clears
        /// both together.
        /// </summary>
        protected ITestStatistic m_testStatistic = null;
        protected InstrumentInterfaceTestConfiguration m_notifyTestConfiguration = null;
        protected InstrumentInterface m_notifyTestStatistic = null;

		/// <summary>
		/// Exceptions from this body, such as a failed translator lookup, are logged to the owning
		/// document rather than thrown; COMException is caught before Exception because C# rejects
		/// a general catch placed ahead of a more specific one.
		/// </summary>
		protected internal TestElementHOPVCATMapping (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
				try
				{
					this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
					m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpString");
					m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpStringWhenElementHasNoChild");
					this.UITestElementName = localname;
				}
				catch (COMException ce)
				{
					this.m_TestOwnerDocument.LogError(ce);
				}
				catch (Exception e)
				{
					this.m_TestOwnerDocument.LogError(e);
				}
		}

		/// <summary>
		/// Writes the expected sequence indicator straight to the receive side. A COMException, or a
		/// FormatException or OverflowException from Int32.Parse, marks the entry invalid.
		/// </summary>
		protected void validateSqRx(object sender, ValidationArgs v)
		{
			try
			{
				this.VcgMemberInjectionRx.ExpectedSequenceIndicator = Int32.Parse(v.EnteredValue.ToString());
			}
			catch( COMException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
			catch( FormatException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
			catch( OverflowException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
		}

		/// <summary>
		/// Transmit counterpart of validateSqRx: a parsed entry is written to SequenceIndicator at
		/// once, and a COMException from the instrument, or text that is not a 32-bit integer, sets
		/// IsValid false with the translated invalid-value message.
		/// </summary>
		protected void validateSqTx(object sender, ValidationArgs v)
		{
			try
			{
				// The write happens during validation, before the attribute takes the text; for
				// example "12" sets the indicator to 12, while "1x" ends in FormatException.
				this.VcgMemberInjectionTx.SequenceIndicator = Int32.Parse(v.EnteredValue.ToString());
			}
			catch( COMException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
			catch( FormatException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
			catch( OverflowException )
			{
				v.IsValid = false;
				v.ErrorMessage = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InvalidValue");
			}
		}

		public override void Attach()
		{			
            try
            {                
				// Starts each Attach from an empty attribute set, so earlier SQ and ExpectedSQ
				// nodes are not left beside the new ones.
				this.Attributes.RemoveAll();
                #region VcgMemberInjectionTx
                // Entry 2 of the node's data path list gives the transmit prefix and entry 1 the
                // receive prefix; both get "VcatInjection" appended to form the object path.
                ITestTreeNodeDataPath testTreeNodeDataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)((ITestTreeNodeInformation)this.CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[2];
                string dataPathPrefixTx = testTreeNodeDataPath.DataPath;
                m_vcgMemberInjectionTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, dataPathPrefixTx + "VcatInjection");
                // Both injection objects share one handler, which refreshes both attributes
                // whichever side changed.
                m_vcgMemberInjectionTx.NotifyObjectChanged += new EventHandler(m_vcgMemberInjection_NotifyObjectChanged);
                #endregion

                #region VcgMemberInjectionRx
                testTreeNodeDataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)((ITestTreeNodeInformation)this.CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[1];
                string dataPathPrefixRx = testTreeNodeDataPath.DataPath;
                m_vcgMemberInjectionRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, dataPathPrefixRx + "VcatInjection");
                m_vcgMemberInjectionRx.NotifyObjectChanged += new EventHandler(m_vcgMemberInjection_NotifyObjectChanged);
                #endregion
				
				#region TestStatistic 
				// Unlike the injection objects, the statistic path comes from a fixed test path on
				// m_Instrument, not from the node's data paths.
				this.m_notifyTestStatistic = InstrumentInterface.Request(m_Instrument, Ralsanex.Protocol.SonetSdh.Instrument8100.ObjectPaths.Test1WithSlash + "Statistic");
				this.m_notifyTestStatistic.NotifyObjectChanged += new EventHandler(m_notifyTestStatistic_NotifyObjectChanged);
				this.m_testStatistic = (ITestStatistic) m_notifyTestStatistic.InterfaceInstance;
				#endregion

                // The SQ attribute edits the transmit SequenceIndicator; its range comes from the
                // instrument's limits for that member, and MaxLength 3 caps the typed digits.
                m_tbSq = new TestSonetSDHStringAttribute("", "SQ", "", this.OwnerTestDocument, KeyboardType.DigitalWithResult);
                m_tbSq.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Vcat.Sq");
				m_tbSq.TestStringAttribute.MaskString = Ralsanex.Protocol.Services.Presentation.StringManipulations.InjectionAmountMask;
                m_tbSq.TestStringAttribute.KeyboardType = KeyboardType.DigitalWithResult;
				m_tbSq.TestStringAttribute.MaxLength = 3;

				// These calls go through the VcgMemberInjectionTx property, so they need
				// m_vcgMemberInjectionTx from the request above.
				m_tbSq.TestStringAttribute.MinValue = VcgMemberInjectionTx.GetMemberMinValue("SequenceIndicator");
				m_tbSq.TestStringAttribute.MaxValue = VcgMemberInjectionTx.GetMemberMaxValue("SequenceIndicator");
                m_tbSq.TestStringAttribute.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterSequenceIndicator");
                m_tbSq.TestStringAttribute.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.SequenceIndicator");
                m_tbSq.TestStringAttribute.ValidationMethod = new ValidateFromExternalSourceCallback(this.validateSqTx);
                m_tbSq.AttributeType = Ralsanex.Protocol.Design.Sui.TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_CONFIGURATION;
                SetAttributeNode(m_tbSq);

                // ExpectedSQ mirrors SQ for the receive side, bound to ExpectedSequenceIndicator
                // and validated by validateSqRx.
                m_tbExpectedSq = new TestSonetSDHStringAttribute("", "ExpectedSQ", "", this.OwnerTestDocument, KeyboardType.DigitalWithResult);
                m_tbExpectedSq.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Vcat.ExSq");
				m_tbExpectedSq.TestStringAttribute.MaskString = Ralsanex.Protocol.Services.Presentation.StringManipulations.InjectionAmountMask;
				m_tbExpectedSq.TestStringAttribute.KeyboardType = KeyboardType.DigitalWithResult;
				m_tbExpectedSq.TestStringAttribute.MaxLength = 3;

				m_tbExpectedSq.TestStringAttribute.MinValue = VcgMemberInjectionRx.GetMemberMinValue("ExpectedSequenceIndicator");
				m_tbExpectedSq.TestStringAttribute.MaxValue = VcgMemberInjectionRx.GetMemberMaxValue("ExpectedSequenceIndicator");
                m_tbExpectedSq.TestStringAttribute.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterSequenceIndicator");
                m_tbExpectedSq.TestStringAttribute.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.SequenceIndicator");
                m_tbExpectedSq.TestStringAttribute.ValidationMethod = new ValidateFromExternalSourceCallback(this.validateSqRx);
                m_tbExpectedSq.AttributeType = Ralsanex.Protocol.Design.Sui.TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_CONFIGURATION;
                SetAttributeNode(m_tbExpectedSq);

                // Called directly with null arguments to load the current instrument values into
                // the new attributes; it must come after both attributes exist, since the handler
                // dereferences them.
                this.m_vcgMemberInjection_NotifyObjectChanged(null, null);

                // Runs last and is skipped if any step above throws, because the catches below
                // only log.
                base.Attach();
            }
            catch (COMException ce)
            {
                this.OwnerTestDocument.LogError(ce);
            }
            catch (Exception e)
            {
                this.OwnerTestDocument.LogError(e);
            }			
		}

		/// <summary>
		/// When the test state is anything but eTestInitialized, both attributes become read-only,
		/// and nothing here restores them; they become editable again only when the injection
		/// handler reapplies the instrument's member states while the test is initialized.
		/// </summary>
		private void m_notifyTestStatistic_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_testStatistic != null)
				{
					Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState currentTestState = m_testStatistic.TestState;
					if (currentTestState != Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.eTestInitialized)
					{
					this.m_tbExpectedSq.ObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.EObjectStateReadOnly;
					this.m_tbSq.ObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.EObjectStateReadOnly;
					}
				}
			}
			catch (COMException ce)
			{
				this.OwnerTestDocument.LogError(ce);
			}
			catch (Exception exc)
			{
				this.OwnerTestDocument.LogError(exc);
			}
		}

		/// <summary>
		/// Removal uses new delegate instances, which still detach the earlier handlers because
		/// delegates compare equal by target and method. Each handle is released and nulled once,
		/// so a second Detach skips these blocks.
		/// </summary>
		public override void Detach()
		{
			try
			{
				if(m_vcgMemberInjectionTx != null)
				{
					m_vcgMemberInjectionTx.NotifyObjectChanged -= new EventHandler(this.m_vcgMemberInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_vcgMemberInjectionTx);
					m_vcgMemberInjectionTx = null;
				}

				if(m_vcgMemberInjectionRx != null)
				{
					m_vcgMemberInjectionRx.NotifyObjectChanged -= new EventHandler(this.m_vcgMemberInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_vcgMemberInjectionRx);
					m_vcgMemberInjectionRx = null;
				}
				
				// The statistic handle is released only when its interface was also obtained.
				if(m_notifyTestStatistic != null && m_testStatistic != null )
				{
					m_notifyTestStatistic.NotifyObjectChanged -= new EventHandler(this.m_notifyTestStatistic_NotifyObjectChanged);
					InstrumentInterface.Release(m_notifyTestStatistic);
					m_testStatistic = null;
					m_notifyTestStatistic = null;
				}
				
				// As in Attach, an exception above skips base.Detach.
				base.Detach();
			}
			catch (COMException ce)
			{
				this.OwnerTestDocument.LogError(ce);
			}
			catch (Exception e)
			{
				this.OwnerTestDocument.LogError(e);
			}
		}

		/// <summary>
		/// Casts the instrument object on each access; throws NullReferenceException outside the
		/// span between Attach and Detach, because the handle is then null.
		/// </summary>
		public IVcgMemberInjection VcgMemberInjectionTx
		{
			get
			{
				return (IVcgMemberInjection)m_vcgMemberInjectionTx.InterfaceInstance;
			}
		}

        public IVcgMemberInjectionRx VcgMemberInjectionRx
        {
            get
            {
                return (IVcgMemberInjectionRx)m_vcgMemberInjectionRx.InterfaceInstance;
            }
        }
		/// <summary>
		/// Refreshes both attributes from the instrument. Text and state come from the member
		/// values, then the read-only override for a test that has left the initialized state is
		/// applied, and finally the document is told its context changed. Attach calls it with a
		/// null sender and null args, and neither parameter is read.
		/// </summary>
		private void m_vcgMemberInjection_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                m_tbSq.InnerText = VcgMemberInjectionTx.SequenceIndicator.ToString();
                m_tbSq.ObjectState = VcgMemberInjectionTx.GetMemberState("SequenceIndicator");
                m_tbExpectedSq.InnerText = VcgMemberInjectionRx.ExpectedSequenceIndicator.ToString();
                m_tbExpectedSq.ObjectState = VcgMemberInjectionRx.GetMemberState("ExpectedSequenceIndicator");
				// Applied after GetMemberState, so it takes precedence over whatever state the
				// instrument reports.
				if (m_testStatistic != null)
				{
					Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState currentTestState = m_testStatistic.TestState;
					if (currentTestState != Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.eTestInitialized)
					{
					this.m_tbExpectedSq.ObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.EObjectStateReadOnly;
					this.m_tbSq.ObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.EObjectStateReadOnly;
					}
				}

                this.OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.CONTEXT_CHANGED);
            }
            catch (COMException ce)
            {
                this.m_TestOwnerDocument.LogError(ce);
            }
            catch (Exception exc)
            {
                this.m_TestOwnerDocument.LogError(exc);
            }

        }
    }
}
