// Small working replacement of the absent Kernos framework (led shapes and separator line types),
// written from this program's calls.
namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// Outline of a led (XLed, XLedButton). The pages name the same outline several ways; the
	/// names of one outline share its value.
	/// </summary>
	public enum XLedShape
	{
		#region Round
		/// <summary>Round led filling the control.</summary>
		Round = 0,
		Circle = 0,
		_Circle = 0,
		LedShapeCircle = 0,
		lsCircular = 0,
		Circular = 0,
		Ellipse = 0,
		dot = 0,
		Regular = 0,
		#endregion

		#region Rectangle
		/// <summary>Rectangular led filling the control.</summary>
		Rectangle = 1,
		RectangleLed = 1,
		Rectangular = 1,
		Square = 1,
		#endregion

		#region Rounded rectangle
		/// <summary>Rectangle with rounded corners.</summary>
		ROUNDRECT = 2,
		enuXLedCircleToSquare = 2,
		#endregion

		/// <summary>Diamond standing on one corner.</summary>
		Lozenge = 3
	}

	/// <summary>
	/// How an XSeparator draws its line.
	/// </summary>
	public enum XLineType
	{
		/// <summary>Sunken two-tone line (the default).</summary>
		Etched = 0,
		/// <summary>One line of PlainLineColor, PlainLineThickness pixels thick.</summary>
		Plain = 1
	}
}
