// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework (the translators
// of the framework), written from this program's calls.
using System;
using Ralsanex.Kernos.Globalization;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// Gives the translators of the framework's own texts.
	/// </summary>
	public class TranslatorManager
	{
		private static TranslatorManager s_instance = new TranslatorManager();

		private TranslatorManager()
		{
		}

		public static TranslatorManager GetTranslatorManager()
		{
			return s_instance;
		}

		/// <summary>
		/// Translator of the "Protocol.*" texts of the presentation services: the application's
		/// protocol translator.
		/// </summary>
		public Translator PresentationTranslator
		{
			get { return SuiBase.Instance.ProtocolTranslator; }
		}
	}
}
