/*
 * Collects the firmware protocol bytes as constants in an internal class, so only this assembly
 * sees them. The constants form two separately numbered runs whose values repeat across runs and
 * within them, so a byte value alone cannot be mapped back to a single name.
 */
using System;

namespace LQ_Optics_SDK
{
    /// <summary>
    /// 固件协议命令字节 (与 Spectrometer / Laser / Others 发送的字节相同)
    /// </summary>
    class ConstValue
    {
        /// <summary>
        /// Values in this first run reuse one another: SET_INTEGRATION_TIME and SET_LaserCurrent
        /// are both 0x02.
        /// </summary>
        public const byte SET_INTEGRATION_TIME = 0x02;
        public const byte SET_LaserAllOff = 0x00;
        public const byte SET_LaserPower = 0x01;
        public const byte SET_LaserCurrent = 0x02;
        public const byte SET_Period = 0x03;
        public const byte SET_TEC_Tempreture = 0x04;
        public const byte GET = 0x05;
        public const byte SET = 0x06;
        public const byte GET_SPECTRUMDATA = 0x09;

        /// <summary>
        /// Numbering restarts at 0x00 here, overlapping the first run (SET_SerialNumber equals
        /// SET_LaserAllOff); each GET_/SET_ pair shares one byte, as GET_Slit and SET_Slit both use
        /// 0x10.
        /// </summary>
        public const byte SET_SerialNumber = 0x00;
        /// <summary>
        /// The four wavelength coefficient IDs run consecutively from 0x01, so coefficient k is
        /// Get_WaveLengthCoeff_0 + k, e.g. 0x01 + 3 = 0x04.
        /// </summary>
        public const byte Get_WaveLengthCoeff_0 = 0x01;
        public const byte Get_WaveLengthCoeff_1 = 0x02;
        public const byte Get_WaveLengthCoeff_2 = 0x03;
        public const byte Get_WaveLengthCoeff_3 = 0x04;
        public const byte GET_Wavelength = 0x05;
        public const byte SET_Wavelength = 0x05;
        /// <summary>
        /// Eight nonlinear coefficient IDs occupy 0x06 to 0x0D consecutively: Get_NonlinearCoeff_0
        /// + 5 = 0x0B = Get_NonlinearCoeff_5.
        /// </summary>
        public const byte Get_NonlinearCoeff_0 = 0x06;
        public const byte Get_NonlinearCoeff_1 = 0x07;
        public const byte Get_NonlinearCoeff_2 = 0x08;
        public const byte Get_NonlinearCoeff_3 = 0x09;
        public const byte Get_NonlinearCoeff_4 = 0x0A;
        public const byte Get_NonlinearCoeff_5 = 0x0B;
        public const byte Get_NonlinearCoeff_6 = 0x0C;
        public const byte Get_NonlinearCoeff_7 = 0x0D;
        public const byte GET_NonlinearOrder = 0x0E;
        public const byte SET_NonlinearOrder = 0x0E;
        public const byte GET_PowerCalicoeff = 0x0F;
        public const byte SET_PowerCalicoeff = 0x0F;
        public const byte GET_Slit = 0x10;
        public const byte SET_Slit = 0x10;
        public const byte GET_FirmWareVersion = 0x11;
        public const byte SET_FirmwareVersion = 0x11;
        public const byte GET_BadPoint = 0x12;
        public const byte SET_BadPoint = 0x12;
        public const byte GET_LaserState = 0x13;
        public const byte GET_IS_SUPPORTED_BORAD_CONTROL = 0x14;
        public const byte SET_IS_SUPPORTED_BORAD_CONTROL = 0x14;
        /// <summary>
        /// Seven Y calibration coefficient IDs follow consecutively from 0x15 to 0x1B, directly
        /// after the board-control byte 0x14.
        /// </summary>
        public const byte Get_YCaliCoeff_0 = 0x15;
        public const byte Get_YCaliCoeff_1 = 0x16;
        public const byte Get_YCaliCoeff_2 = 0x17;
        public const byte Get_YCaliCoeff_3 = 0x18;
        public const byte Get_YCaliCoeff_4 = 0x19;
        public const byte Get_YCaliCoeff_5 = 0x1A;
        public const byte Get_YCaliCoeff_6 = 0x1B;
    }
}
