// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.Services.Presentation
{
	/// <summary>
	/// A check box whose user clicks are kept in a page setting (a bool), if one is given.
	/// </summary>
	public class SuiCheckBox : CheckBox
	{
		private SettingElement m_settingElement;
		private bool m_userClick;

		public SettingElement SettingElement
		{
			get { return m_settingElement; }
			set { m_settingElement = value; }
		}

		protected override void OnClick(EventArgs e)
		{
			m_userClick = true;
			try
			{
				base.OnClick(e);
			}
			finally
			{
				m_userClick = false;
			}
		}

		/// <summary>
		/// A change made by a click is written to the setting before the handlers run.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (m_userClick && m_settingElement != null)
			{
				m_settingElement.Value = Checked;
			}
			base.OnCheckedChanged(e);
		}
	}

	/// <summary>
	/// The group box of the SUI pages.
	/// </summary>
	public class SuiGroupBox : GroupBox
	{
	}
}
