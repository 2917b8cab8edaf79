// Small working replacement of the absent Kernos framework (position of a test tree node),
// written from this program's calls.
namespace Ralsanex.Kernos.UI.Controls.Win.XAppCommonLib.Interop
{
	/// <summary>
	/// Numbers of a test tree node at each of the five tree levels.
	/// </summary>
	public class ComTestTreeNodePosition
	{
		#region Properties
		/// <summary>Number at the first level.</summary>
		public int FirstLevelNumber { get; set; }
		/// <summary>Number at the second level.</summary>
		public int SecondLevelNumber { get; set; }
		/// <summary>Number at the third level.</summary>
		public int ThirdLevelNumber { get; set; }
		/// <summary>Number at the fourth level.</summary>
		public int FourthLevelNumber { get; set; }
		/// <summary>Number at the fifth level.</summary>
		public int FifthLevelNumber { get; set; }
		#endregion
	}
}
