/*
 * Sets and reads the ROP effect setting through CInterface.SetRopEffect, which takes a mode, a
 * parameter and a reserved zero.
 */
namespace velraNex
{
    public class CRopEffect
    {
        private const int IS_GET_ROP_EFFECT = 0x8000;

        public CRopEffect()
        {

        }

        public int Set(
            int s32Mode, 
            int s32Parameter
            )
        {
            int nRet = 0;

            nRet = CInterface.SetRopEffect(
                s32Mode,
                s32Parameter,
                0
                );
            return nRet;
        }

        public int Get(
            ref int s32Mode,
            ref int s32Parameter
            )
        {
            int nRet = 0;

            // Only the mode is read back, as the query's return value. s32Parameter is not written
            // and the method returns 0.
            s32Mode = CInterface.SetRopEffect(
                IS_GET_ROP_EFFECT,
                0,
                0
                );

            return nRet;
        }
    }
}
