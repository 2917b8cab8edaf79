// Small working replacement of the absent Ralsanex.Protocol.Services.Script.Recorder framework, written from this program's calls.

namespace Ralsanex.Protocol.Services.Script.Recorder
{
	/// <summary>
	/// A script expression written as it is among the recorded parameters, e.g.
	/// "reportDocument.InputData".
	/// </summary>
	public class ObjectInstantiationParameter
	{
		private string m_expression;

		/// <summary>
		/// Parameter written as the given expression.
		/// </summary>
		public ObjectInstantiationParameter(string expression)
		{
			m_expression = expression;
		}

		/// <summary>
		/// The expression.
		/// </summary>
		public string Expression
		{
			get{return m_expression;}
		}
	}
}
