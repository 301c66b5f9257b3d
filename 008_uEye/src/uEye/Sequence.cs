/*
 * Builds and reads the camera's buffer sequence and image queue through native calls on the handle
 * from IBaseCamera. Memory ids are appended at positions taken from a local counter. The counter
 * and the driver's sequence stay aligned only if every change goes through Add and Clear on the
 * same instance.
 */
using System;
using uEye.Defines;
using uEye.Interface;


namespace uEye
{
	public class Sequence: IBaseCamera
	{
		#region --- local memory management ---
		/// <summary>
		/// Next sequence position handed to AddToSequence; it starts at 1.
		/// </summary>
		private Int32 m_s32SeqNumCounter = 1;
		#endregion --- local memory management ---
		#region --- initializations ---
		public Sequence(ref Int32 hCam) : base(ref hCam)
		{
		}

		public Sequence() : base()
		{
		}
		#endregion --- initializations ---

		#region --- function calls ---
		public Defines.Status Add(Int32 s32MemId)
		{
			Int32 s32Ret = 0;

			s32Ret = C.AddToSequence(m_CameraHandle, s32MemId, m_s32SeqNumCounter);
			// The position advances only on a 0 return. For example, three successful adds use
			// positions 1, 2 and 3 and leave the counter at 4.
			if(s32Ret == 0)
			{
				m_s32SeqNumCounter++;
			}
			return (Status)s32Ret;
		}

		public Defines.Status Add(Int32[] s32MemIdList)
		{
			Int32 s32Ret = 0;
			if(s32MemIdList != null)
			{
				// Here the position advances for every id regardless of its result, and only the
				// last call's status is returned; null or empty input returns 0.
				foreach(Int32 s32MemId in s32MemIdList)
				{
					s32Ret = C.AddToSequence(m_CameraHandle, s32MemId, m_s32SeqNumCounter);
					m_s32SeqNumCounter++;
				}
			}
			
			return (Status)s32Ret;
		}

		public Defines.Status GetActive(out Int32 s32Number)
		{
			Int32 s32Ret = 0;

			unsafe
			{
				fixed (Int32 *pSeqId = &s32Number)
					s32Ret = C.GetActSeqBuf(m_CameraHandle, pSeqId);
			}

			return (Status)s32Ret;
		}

		/// <summary>
		/// Resets the counter to its initial value of 1. The next Add after
		/// Clear therefore uses position 1.
		/// </summary>
		public Defines.Status Clear()
		{
			Int32 s32Ret = 0;
			m_s32SeqNumCounter =1;

			s32Ret = C.ClearSequence(m_CameraHandle);

			return (Status) s32Ret;
		}

		public Defines.Status InitImageQueue()
		{
			Int32 s32Ret = 0;

			s32Ret = C.InitImageQueue(m_CameraHandle, 0);

			return (Status) s32Ret;
		}


		public Defines.Status ExitImageQueue()
		{
			Int32 s32Ret = 0;

			s32Ret = C.ExitImageQueue(m_CameraHandle);

			return (Status) s32Ret;
		}

		public Defines.Status WaitForNextImage(UInt32 u32Timeout,out Int32 s32MemId,out Int32 s32SeqId)
		{
			Int32 s32Ret = 0;
			s32MemId = 0;
			s32SeqId = 0;
			// Both outputs start at 0 before the native wait, which receives u32Timeout unchanged.
			s32Ret = C.WaitForNextImage(m_CameraHandle, u32Timeout, ref s32MemId, ref s32SeqId);

			return (Status) s32Ret;
		}

		public Defines.Status ToMemoryID(Int32 s32SeqID, out Int32 s32MemID)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;
			s32MemID = 0;

			// s32MemID stays 0 unless the native conversion writes it.
			statusRet = (Defines.Status)C.ConvertSequenceIDToMemoryID(m_CameraHandle, s32SeqID, ref s32MemID);



			return statusRet;
		}

		public Defines.Status Lock(Int32 s32SeqID)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			s32Ret = (Defines.Status)C.LockSequenceID(m_CameraHandle, s32SeqID);

			return s32Ret;
		}


		public Defines.Status Unlock(Int32 s32SeqID)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			s32Ret = (Defines.Status)C.UnlockSequenceID(m_CameraHandle, s32SeqID);

			return s32Ret;
		}


		public Defines.Status GetLocked(Int32 s32SeqID, out bool bLocked)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			bLocked = false;

			s32Ret = (Defines.Status)C.IsMemoryLocked(m_CameraHandle, s32SeqID, ref bLocked);

			return s32Ret;
		}

		public Defines.Status GetList(out Int32[] idList)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			idList = null;
			Int32 s32NumberOfIds = 0;

			// Two-step query: the size first, then an array of exactly that many ids. idList stays
			// null when the count query fails or returns zero.
			statusRet = (Defines.Status)C.GetSequenceIDListSize(m_CameraHandle, ref s32NumberOfIds);
			if(statusRet == Status.SUCCESS)
			{
				if(s32NumberOfIds > 0)
				{
					idList = new Int32[s32NumberOfIds];
					statusRet = (Defines.Status)C.GetSequenceIDList(m_CameraHandle, idList, s32NumberOfIds);
				}
			}

			return statusRet;
		}

		#endregion --- function calls ---
	}
}
