/*
 * Serializable holder for one CcbParam and an array of FcbParam values.
 */
using System;

namespace Gardenor.Device
{
      [Serializable]
      public sealed class DeviceParameter
      {
            public CcbParam ParamCCB;
            public FcbParam[] ParamsFCB;
      }
}
