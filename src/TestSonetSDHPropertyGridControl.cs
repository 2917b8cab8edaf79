using System.Windows.Forms;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Test SONET/SDH User Interface Property Grid Control for 8100 test application.
	/// Control for IxSM-905.
	/// </summary>
	public class TestSonetSDHPropertyGridControl : TestPropertyGridControl 
	{
		public override void InitializeComponent()
		{
			m_ComboBox = new SuiComboBox8100();			
			base.InitializeComponent();
		}
	}	
}
