/*
 * STAND-IN for MultiCamFitter.dll, the maker's native fitter of the camera parameters for a
 * frame with other than two cameras (Gardenor.Client.Helper.MultiCamFitter). Not the maker's
 * code: see fitter_core.h for what it does. Readings take the best crossing couple of the cameras.
 */
#define FITTER_TWO_CAMERAS 0
#include "fitter_core.h"
