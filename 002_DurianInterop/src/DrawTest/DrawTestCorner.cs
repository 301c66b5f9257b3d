namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// The corners of the screen checked by the DrawTest.
	/// </summary>
	public enum DrawTestCorner : int
	{
		/// <summary>
		/// These values cross to native code as int and must keep their numbers.
		/// </summary>
		DTC_TOP_LEFT_CORNER = 0,
		DTC_TOP_RIGHT_CORNER = 1,
		DTC_BOTTOM_LEFT_CORNER = 2,
		DTC_BOTTOM_RIGHT_CORNER = 3,
	}
}
