using System;

// Interop Projects
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{

	///	<summary>
	///		This event can be fired when an instrument data member has been modified.
	///	</summary>
	public class VcgMemberInjectionRxUpdatedEventArgs:
		System.EventArgs
	{
		/// <summary>
		///		The updated member injection.
		/// </summary>
		private IVcgMemberInjectionRx m_vcgMemberInjectionRx;
		/// <summary>
		///		Creates the event data for an updated member injection.
		/// </summary>
		/// <param name="vcgMemberInjectionRx">
		///		The updated member injection.
		/// </param>
		public VcgMemberInjectionRxUpdatedEventArgs( IVcgMemberInjectionRx vcgMemberInjectionRx )
		{
			// Holds the reference as given. It is not validated or copied.
			m_vcgMemberInjectionRx = vcgMemberInjectionRx;
		}

		/// <summary>
		///		The updated member injection.
		/// <para>
		///		See also:
		///		 <see cref="IVcgMemberInjectionRx"/>
		///	</para>
		/// </summary>
		public IVcgMemberInjectionRx VcgMemberInjectionRx
		{
			get
			{
				return m_vcgMemberInjectionRx;
			}
		}
	}
}
