namespace uEye.Defines.Whitebalance
{

	/// <summary>
	/// All possible shutter photom modes 
	/// </summary>
	public enum ShutterPhotomMode
	{
		/// <summary>
		/// Nonzero values are distinct single bits, so each mode maps to one driver flag.
		/// </summary>
		None = 0x00000000,
		CenterWeighted = 0x00000001,
		CenterSpot = 0x00000002,
		Portrait = 0x00000004,
		Landscape = 0x00000008
	}

}
