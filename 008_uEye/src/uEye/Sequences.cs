/*
 * Reads and writes AOI sequence settings through the native AOI entry point. SetParams and
 * GetParams translate field by field between the managed AoiSequenceParameter and the interop
 * AOI_SEQUENCE_PARAMS struct, casting enum fields to and from Int32 and splitting Position into X
 * and Y. The enable and supported masks travel as a single Int32, and the enum overloads cast that
 * raw mask. Every call passes a command code, a pointer and the byte size from Marshal.SizeOf.
 */
using System;
using uEye.Interface;
using System.Runtime.InteropServices;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
	public class Sequences : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Sequences class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Sequences(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Sequences" /> class.
        /// </summary>
        public Sequences(): base() {}
		#endregion

        #region Public Function
        public unsafe Status SetParams(AoiSequenceParameter parameter)
        {
            Int32 s32Ret = 0;

            // A stack local, so its address can go straight to the native call without pinning.
            DEFINES.AOI_SEQUENCE_PARAMS structAoiSeqParams = new DEFINES.AOI_SEQUENCE_PARAMS();

            // Now fill out parameter structure.
            structAoiSeqParams.f64Exposure = parameter.Exposure;
            structAoiSeqParams.f64ScalerFactor = parameter.ScalerFactor;
            structAoiSeqParams.s32AOIIndex = parameter.Index;
            structAoiSeqParams.s32BinningMode = (Int32)parameter.BinningMode;
            structAoiSeqParams.s32DetachImageParameters = parameter.DetachImageParameter;
            structAoiSeqParams.s32Gain = parameter.Gain;
            structAoiSeqParams.s32NumberOfCycleRepetitions = parameter.NumberOfCycleRepetitions;
            structAoiSeqParams.s32SubsamplingMode = (Int32)parameter.SubsamplingMode;
            structAoiSeqParams.s32X = parameter.Position.X;
            structAoiSeqParams.s32Y = parameter.Position.Y;

            // The struct's marshalled size tells the driver how many bytes it may use at that
            // address.
            s32Ret = Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_SEQUENCE_SET_PARAMS, &structAoiSeqParams, (UInt32)Marshal.SizeOf(structAoiSeqParams));
            
            return ((Status)s32Ret);
        }

        public unsafe Status GetParams(out AoiSequenceParameter parameter)
        {
            Int32 s32Ret = 0;

            DEFINES.AOI_SEQUENCE_PARAMS structAoiSeqParams = new DEFINES.AOI_SEQUENCE_PARAMS();

            // Stays default-constructed if the native call returns anything but 0.
            parameter = new AoiSequenceParameter();

            s32Ret = Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_SEQUENCE_GET_PARAMS, &structAoiSeqParams, (UInt32)Marshal.SizeOf(structAoiSeqParams));

            if (s32Ret == 0)
            {
                parameter.Exposure = structAoiSeqParams.f64Exposure;
                parameter.ScalerFactor = structAoiSeqParams.f64ScalerFactor;
                parameter.Index = structAoiSeqParams.s32AOIIndex;
                // Raw Int32 values are cast back to enums without range checks, so a value the
                // enum does not name passes through unchanged.
                parameter.BinningMode = (BinningMode)structAoiSeqParams.s32BinningMode;
                parameter.DetachImageParameter = structAoiSeqParams.s32DetachImageParameters;
                parameter.Gain = structAoiSeqParams.s32Gain;
                parameter.NumberOfCycleRepetitions = structAoiSeqParams.s32NumberOfCycleRepetitions;
                parameter.SubsamplingMode = (SubsamplingMode)structAoiSeqParams.s32SubsamplingMode;
                // Position is rebuilt from the separate X and Y fields that SetParams split it
                // into.
                parameter.Position = new Point<int>(structAoiSeqParams.s32X, structAoiSeqParams.s32Y);
            }


            return ((Status)s32Ret);
        }

        public unsafe Status SetEnable(Int32 s32Mask)
        {
            Int32 s32Ret = 0;
            
            // s32Mask is a by-value parameter on the stack, so its address is taken directly; its
            // size is 4 bytes.
            s32Ret = Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_SEQUENCE_SET_ENABLE, &s32Mask, (UInt32)Marshal.SizeOf(s32Mask));

            return ((Status)s32Ret);
        }

        public Status SetEnable(AOISequenceMode mode)
        {
            return SetEnable(System.Convert.ToInt32(mode));
        }

        public unsafe Status GetSupported(out Int32 s32Mask)
        {
            Status ret = Status.SUCCESS;

            // An out parameter may refer to a field or array element on the managed heap, so it is
            // pinned for the duration of the call.
            fixed (Int32* ps32Mask = &s32Mask)
            {
                ret = (Status)Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_SEQUENCE_GET_SUPPORTED, ps32Mask, (UInt32)Marshal.SizeOf(s32Mask));
            }

            return ret;
        }

        public Status GetSupported(out AOISequenceMode mode)
        {
            Status ret = Status.SUCCESS;

            Int32 modes = 0;

            // This value is the fallback if the query fails; on success the whole raw mask is
            // cast, so several set bits give a combined value.
            mode = AOISequenceMode.IndexAoi_1;

            ret = this.GetSupported(out modes);
            if (ret == Status.SUCCESS)
            {
                mode = (AOISequenceMode)modes;
            }

            return ret;
        }
        
        public unsafe Status GetEnable(out Int32 s32Mask)
        {
            Status ret = Status.SUCCESS;

            fixed (Int32* ps32Mask = &s32Mask)
            {
                ret = (Status)Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_SEQUENCE_GET_ENABLE, ps32Mask, (UInt32)Marshal.SizeOf(s32Mask));
            }

            return ret;
        }

        public Status GetEnable(out AOISequenceMode mode)
        {
            Int32 s32Mask = 0;

            Status ret = Status.SUCCESS;

            // Uses the same fallback and cast as the enum overload of GetSupported.
            mode = AOISequenceMode.IndexAoi_1;

            ret = this.GetEnable(out s32Mask);
            if (ret == Status.SUCCESS)
            {
                mode = (AOISequenceMode)s32Mask;
            }

            return ret;
        }


        #endregion

    }
}
