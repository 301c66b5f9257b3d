namespace uEye.Defines.Whitebalance
{

	/// <summary>
	/// All available white balance modi.
	/// </summary>
	public enum WhiteBalanceMode
	{
		/// <summary>
		/// Each nonzero preset occupies its own bit; zero means white balance is off.
		/// </summary>
		Disable = 0x00000000,
		Automatic = 0x00000001,
		AllPullin = 0x00000002,
		IncandescentLamp = 0x00000004,
		FluorescentDL = 0x00000008,
		OutdoorClearSky = 0x00000010,
		OutdoorCloudy = 0x00000020
	}

}
