// Small working replacement of the absent Ralsanex.Protocol.Services.Script.Recorder framework, written from this program's calls.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Ralsanex.Protocol.Services.Script.Recorder
{
	/// <summary>
	/// Proxy around a MarshalByRefObject: every call made through its transparent proxy is
	/// forwarded to the object and given to the ScriptRecorder. Calls made while another recorded
	/// call runs (the object calling other proxied objects, change notifications) are forwarded
	/// without being recorded: replaying the outer call repeats them.
	/// </summary>
	public class RecorderProxy : RealProxy
	{
		[ThreadStatic]
		private static int s_callDepth;

		/// <summary>The object the calls are forwarded to.</summary>
		protected object m_target;

		/// <summary>
		/// Proxy of the given object, which must be a MarshalByRefObject.
		/// </summary>
		public RecorderProxy(object target) : base(target.GetType())
		{
			m_target = target;
		}

		/// <summary>
		/// Forwards the call (see Forward) and records it when it succeeded.
		/// </summary>
		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			IMethodReturnMessage result;
			s_callDepth++;
			try
			{
				result = Forward(call);
			}
			finally
			{
				s_callDepth--;
			}
			if(s_callDepth == 0 && result.Exception == null)
				ScriptRecorder.RecordCall(this, call, result.ReturnValue);
			return result;
		}

		/// <summary>The object the calls are forwarded to.</summary>
		internal object Target
		{
			get{return m_target;}
		}

		/// <summary>
		/// How a script gets the object when the recording first uses it and no line named it
		/// yet: the object it is got from (one the script names), the method called on that
		/// object and its parameters; null when a script has no other way to get it.
		/// </summary>
		protected internal virtual object GetSource(out string method, out object[] parameters)
		{
			method = null;
			parameters = null;
			return null;
		}

		/// <summary>
		/// Executes the call on the object; a derived proxy may answer some calls itself.
		/// </summary>
		protected virtual IMethodReturnMessage Forward(IMethodCallMessage call)
		{
			return RemotingServices.ExecuteMessage((MarshalByRefObject)m_target, call);
		}
	}
}
