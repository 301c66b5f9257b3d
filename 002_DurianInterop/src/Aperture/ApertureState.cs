/*
 * Values count from 0 in declaration order, so EXIT is 0 and reordering renumbers them.
 */
namespace Durian.Interop.Aperture
{
	public enum ApertureState
	{
		EXIT,
		TOP,
		TOP_LEFT,
		TOP_RIGHT,
		TOP_LISTER,
		TOP_LEFT_RPACKET,
		TOP_RIGHT_RPACKET,
		BOTTOM_RIGHT,
		BOTTOM_LEFT,
		BOTTOM_RIGHT_SP,
		BOTTOM_LEFT_SP,
		START_STATE,
		RESET_STATE,
		REMOVE_STYLUS,
		CHECK_SCOPE_ROTATION
	}
}
