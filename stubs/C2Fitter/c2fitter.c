/*
 * STAND-IN for C2Fitter.dll, the maker's native fitter of the camera parameters for a frame with
 * two cameras (Gardenor.Client.Helper.C2Fitter). Not the maker's code: it is the stand-in of
 * MultiCamFitter.dll (../MultiCamFitter/fitter_core.h) held to cameras 0 and 1 on the top corners.
 */
#define FITTER_TWO_CAMERAS 1
#include "../MultiCamFitter/fitter_core.h"
