namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// The modes a DrawTest instance can run in.
	/// </summary>
	public enum DrawTestMode : int
	{
		/// <summary>
		/// These values are passed to native code as int and must keep their numbers.
		/// </summary>
		DTM_NONE = 0,
		DTM_PLAYBACK = 1,
		DTM_MOUSEMODE = 2,
		DTM_SAVEMODE = 3,
		DTM_RESTORE = 4,
	}
}
