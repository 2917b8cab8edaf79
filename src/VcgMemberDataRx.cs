using System;

using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region Delegates
	///	<summary>
	///		Defines a method that will handle <see cref="VcgMemberInjectionRxUpdatedEventHandler"/> events.
	///	</summary>
	//	Marked as public because it is a public member of a public type.
	public delegate void VcgMemberInjectionRxUpdatedEventHandler ( object sender, VcgMemberInjectionRxUpdatedEventArgs e );
	///	<summary>
	///		Defines a method that will handle <see cref="VcgMemberStatisticRxUpdatedEventHandler"/> events.
	///	</summary>
	//	Marked as public because it is a public member of a public type.
	public delegate void VcgMemberStatisticRxUpdatedEventHandler   ( object sender, VcgMemberStatisticRxUpdatedEventArgs e );
	#endregion

	///	<summary>
	///	<para>
	///		The constructor must already exist for
	///		this class, and must be public, and with
	///		no parameters.
	///	</para>
	///	</summary>
	public class VcgMemberDataRx: 
		IDynamicPanelMemberData,
		IDisposable
	{
		/// <summary>
		///		Instrument the member interfaces are requested from.
		/// </summary>
		private Instrument	m_instrumentInstance	= ( (Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance ).InstrumentInstance;
		/// <summary>
		///		Unit used to display the differential delay.
		/// </summary>
		private DifferentialDelayMeasurementUnit m_differentialDelayMeasurementUnit = DifferentialDelayMeasurementUnit.Milliseconds;
		/// <summary>
		///		Data path of the VCG member.
		/// </summary>
		private string m_vcgMemberPath = string.Empty;
		/// <summary>
		///		Instrument interface for the member injection.
		/// </summary>
		private InstrumentInterface m_vcgMemberInjectionRx;
		/// <summary>
		///		Instrument interface for the member statistic.
		/// </summary>
		private InstrumentInterface m_vcgMemberStatisticRx;

		#region Events
		///	<summary>
		///		Holds all event handlers for the <see cref="VcgMemberInjectionRxUpdated"/> event.
		///	</summary>
		private event VcgMemberInjectionRxUpdatedEventHandler onVcgMemberInjectionRxUpdated;
		///	<summary>
		///		Adds and removes event handlers for the <see cref="VcgMemberInjectionRxUpdated"/> event.
		///	</summary>
		public event VcgMemberInjectionRxUpdatedEventHandler VcgMemberInjectionRxUpdated
		{
			// The instrument interface is requested lazily, on the first subscriber only. Before
			// that the member needs a path set, or this add throws.
			add
			{
				//	This is the first handler to be added.
				if( onVcgMemberInjectionRxUpdated == null )
				{
					if( this.m_instrumentInstance != null && !m_vcgMemberPath.Equals( string.Empty ) )
					{
						//	Request interface from instrument.
						m_vcgMemberInjectionRx = InstrumentInterface.Request( m_instrumentInstance, this.m_vcgMemberPath + "VcatInjection" );
						//	Subscribe to interface notify event.
						m_vcgMemberInjectionRx.NotifyObjectChanged += new System.EventHandler( this.m_vcgMemberInjectionRx_NotifyObjectChanged );
					}
					else
					{
						// A member built with the parameterless constructor has an empty path and
						// cannot be subscribed to.
						throw new System.InvalidOperationException( "Can't register to VcgMemberInjectionRxUpdated while the VcgMemberDataRx is not initialized" );
					}
				}
				//	Add the handler to the collection.
				this.onVcgMemberInjectionRxUpdated += value;
			}
			// When the last handler goes, the notification is dropped and the interface released,
			// which pairs with the Request made on the first add.
			remove
			{
				//	Remove the appropriate handler.
				this.onVcgMemberInjectionRxUpdated -= value;
				//	If no more handlers exist then shutdown.
				if( this.onVcgMemberInjectionRxUpdated == null )
				{
					//	Unsubscribe from event.
					this.m_vcgMemberInjectionRx.NotifyObjectChanged -= new System.EventHandler( this.m_vcgMemberInjectionRx_NotifyObjectChanged );
					//	Release interface.
					InstrumentInterface.Release( m_vcgMemberInjectionRx );
					m_vcgMemberInjectionRx = null;
				}
			}
		}

		///	<summary>
		///		Holds all event handlers for the <see cref="VcgMemberStatisticRxUpdated"/> event.
		///	</summary>
		private event VcgMemberStatisticRxUpdatedEventHandler onVcgMemberStatisticRxUpdated;
		///	<summary>
		///		Adds and removes event handlers for the <see cref="VcgMemberStatisticRxUpdated"/> event.
		///	</summary>
		public event VcgMemberStatisticRxUpdatedEventHandler VcgMemberStatisticRxUpdated
		{
			// Works like the injection event: the statistic interface is requested on the first
			// subscriber and needs a set path.
			add
			{
				//	This is the first handler to be added.
				if( onVcgMemberStatisticRxUpdated == null )
				{
					if( this.m_instrumentInstance != null && !m_vcgMemberPath.Equals( string.Empty ) )
					{
						//	Request interface from instrument.
						m_vcgMemberStatisticRx = InstrumentInterface.Request( m_instrumentInstance, this.m_vcgMemberPath + "VcatStatistic" );
						//	Subscribe to interface notify event.
						m_vcgMemberStatisticRx.NotifyObjectChanged += new System.EventHandler( this.m_vcgMemberStatisticRx_NotifyObjectChanged );
					}
					else
					{
						throw new System.InvalidOperationException( "Can't register to VcgMemberStatisticRxUpdated while the VcgMemberDataRx is not initialized" );
					}
				}
				//	Add the handler to the collection.
				this.onVcgMemberStatisticRxUpdated += value;
			}
			// Removing the last handler unsubscribes and releases the statistic interface.
			remove
			{
				//	Remove the appropriate handler.
				this.onVcgMemberStatisticRxUpdated -= value;
				//	If no more handlers exist then shutdown.
				if( this.onVcgMemberStatisticRxUpdated == null )
				{
					//	Unsubscribe from event.
					this.m_vcgMemberStatisticRx.NotifyObjectChanged -= new System.EventHandler( this.m_vcgMemberStatisticRx_NotifyObjectChanged );
					//	Release interface.
					InstrumentInterface.Release( m_vcgMemberStatisticRx );
					m_vcgMemberStatisticRx = null;
				}
			}
		}
		///	<summary>
		///		Holds all event handlers for the <see cref="DiffDelayMeasurementUnitUpdated"/> event.
		///	</summary>
		private event DiffDelayMeasurementUnitUpdatedEventHandler onDiffDelayMeasurementUnitUpdated;
		///	<summary>
		///		Adds and removes event handlers for the <see cref="DiffDelayMeasurementUnitUpdated"/> event.
		///	</summary>
		public event DiffDelayMeasurementUnitUpdatedEventHandler DiffDelayMeasurementUnitUpdated
		{
			add
			{
				//	Add the handler to the collection.
				this.onDiffDelayMeasurementUnitUpdated += value;
			}
			remove
			{
				//	Remove the appropriate handler.
				this.onDiffDelayMeasurementUnitUpdated -= value;
			}
		}
		#endregion Events

		#region CONSTRUCTORS
		public VcgMemberDataRx(): 
			base()
		{
		}

		/// <summary>
		/// Supplies the data path. The Updated events cannot be subscribed to without it.
		/// </summary>
		public VcgMemberDataRx( string vcgMemberPath ): 
			this()
		{
			m_vcgMemberPath = vcgMemberPath;
		}
		#endregion

		#region METHODS
		/// <summary>
		///		Unsubscribes from and releases the instrument interfaces held by this member.
		/// </summary>
		public void Dispose()
		{
			// Only interfaces that were actually requested get released. Fields still null are
			// skipped.
			if ( m_vcgMemberInjectionRx != null )
			{
				m_vcgMemberInjectionRx.NotifyObjectChanged -= new System.EventHandler( this.m_vcgMemberInjectionRx_NotifyObjectChanged );
				InstrumentInterface.Release( this.m_vcgMemberInjectionRx );
			}
			if ( m_vcgMemberStatisticRx != null )
			{
				m_vcgMemberStatisticRx.NotifyObjectChanged -= new System.EventHandler( this.m_vcgMemberStatisticRx_NotifyObjectChanged );
				InstrumentInterface.Release( this.m_vcgMemberStatisticRx );
			}
		}
		/// <summary>
		///		Called when the member injection changed on the instrument.
		/// </summary>
		/// <param name="sender">
		///		Event source.
		/// </param>
		/// <param name="e">
		///		Event data.
		/// </param>
		private void m_vcgMemberInjectionRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			// A NullReferenceException raised while updating is swallowed, so a missing interface
			// does not break the notification.
			try
			{
				updateInjectionRx();
			}
			catch ( System.NullReferenceException )
			{}
		}

		/// <summary>
		///		Raises the <see cref="VcgMemberInjectionRxUpdated"/> event.
		/// </summary>
		private void updateInjectionRx()
		{
			//	If no event router then don't waste any time.
			if( onVcgMemberInjectionRxUpdated != null )
			{
				//	Generate event.
				onVcgMemberInjectionRxUpdated( this, new VcgMemberInjectionRxUpdatedEventArgs( (IVcgMemberInjectionRx)this.m_vcgMemberInjectionRx.InterfaceInstance ) );
			}
		}

		/// <summary>
		///		Called when the member statistic changed on the instrument.
		/// </summary>
		/// <param name="sender">
		///		Event source.
		/// </param>
		/// <param name="e">
		///		Event data.
		/// </param>
		private void m_vcgMemberStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				updateStatisticRx();
			}
			catch ( System.NullReferenceException )
			{}

		}

		/// <summary>
		///		Raises the <see cref="VcgMemberStatisticRxUpdated"/> event.
		/// </summary>
		private void updateStatisticRx()
		{
			//	If no event router then don't waste any time.
			if( onVcgMemberStatisticRxUpdated != null )
			{
				//	Generate event.
				onVcgMemberStatisticRxUpdated( this, new VcgMemberStatisticRxUpdatedEventArgs( (IVcgMemberStatisticRx)this.m_vcgMemberStatisticRx.InterfaceInstance ) );
			}
		}
		#endregion

		#region PROPERTIES
		/// <summary>
		///		Member injection interface.
		/// </summary>
		public IVcgMemberInjectionRx VcgMemberInjectionRx
		{
			get
			{
				// Throws NullReferenceException until a handler has subscribed to
				// VcgMemberInjectionRxUpdated, because the interface is only requested then.
				return ( IVcgMemberInjectionRx )this.m_vcgMemberInjectionRx.InterfaceInstance;
			}
		}
		/// <summary>
		///		Member statistic interface.
		/// </summary>
		public IVcgMemberStatisticRx VcgMemberStatisticRx
		{
			get
			{
				// Throws NullReferenceException until a handler has subscribed to
				// VcgMemberStatisticRxUpdated.
				return ( IVcgMemberStatisticRx )this.m_vcgMemberStatisticRx.InterfaceInstance;
			}
		}
		/// <summary>
		///		This represents the unit used to display results of differnetial delay.  When the value is changed
		///		the change is propogated to VcgMemberInfoDiffDelayRx objects that subscribe to the change event.
		/// </summary>
		public DifferentialDelayMeasurementUnit DifferentialDelayMeasurementUnit
		{
			get
			{
				return m_differentialDelayMeasurementUnit;
			}
			set
			{
				try
				{
					// Setting the same unit again raises no event.
					if ( m_differentialDelayMeasurementUnit != value )
					{
						m_differentialDelayMeasurementUnit = value;
						if ( onDiffDelayMeasurementUnitUpdated != null )
						{
							onDiffDelayMeasurementUnitUpdated ( this, new DiffDelayMeasurementUnitUpdatedEventArgs( m_differentialDelayMeasurementUnit ) );
						}
					}
				}
				catch ( System.NullReferenceException )
				{}
			}
		}
		/// <summary>
		///		Data path of the VCG member.
		/// </summary>
		public string VcgMemberPath
		{
			get
			{
				return this.m_vcgMemberPath;
			}
		}
		#endregion
	}
}
