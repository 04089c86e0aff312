/*
 * Defines the common base for every connected instrument the SDK drives, whether a laser, a
 * spectrometer or a Raman unit. Identity and capability values live in protected fields that
 * subclasses fill in, and the concrete getters here only return them. Everything that talks to
 * hardware is abstract, including calibration storage, laser and TEC control, trigger setup and
 * spectrum reading. DeviceWrapper reaches each instance by index and forwards its own methods to
 * the members declared here, so a signature change here must be matched there.
 */
using System;

namespace LQ_Optics_SDK
{
    public abstract class Device
    {
        
        //设备的类型
        // 0 激光器 1 光谱仪 2 拉曼
        protected int DeviceIndex;
        /// <summary>
        /// Left null by the empty constructor until a subclass assigns it; getSerialNumber hands it
        /// back unchanged, null included.
        /// </summary>
        protected string DeviceSN;
        /// <summary>
        /// Read by getType; DeviceWrapper.getName turns 0, 1 and 2 into names and any other value,
        /// say 5, into its fallback name.
        /// </summary>
        protected int type;
        /// <summary>
        /// Acts as the exclusive upper bound for pixel indexes in DeviceWrapper.getWavelength. With
        /// 2048 here, index 2047 is read and 2048 returns -1; left at 0, every index is rejected.
        /// </summary>
        protected int numberOfPixels;//像素
        protected int maxValueOfPixel;
        protected string slit;
        protected string firmwareVersion;
        protected Int32 Pid;
        protected Int32 Vid;

        /// <summary>
        /// The initialised values below are defaults that hold for any subclass that does not
        /// overwrite them, so getExcitedWaveLength returns 785 and getIntegrationRatio 250 on a
        /// device that never sets them.
        /// </summary>
        protected Int32 excitedWaveLength = 785;
        protected Int32 integrationRatio = 250;
        /// <summary>
        /// The integration-time limits are kept as Single, yet setIntegrationTime takes a double,
        /// so a caller checking a time against these bounds compares across types.
        /// </summary>
        protected Single minIntegrationTime = 1f;
        protected Single minReadDataTime = 1f;
        /// <summary>
        /// Starts at 0, the same value DeviceWrapper.stopAveraging passes to setScansToAverage.
        /// </summary>
        protected int Averagetimes = 0;//平均次数
        /// <summary>
        /// 1.2e6f is a float literal; getMaxIntegrationTime returns it as declared, with the
        /// precision of a Single.
        /// </summary>
        protected Single maxIntegrationTime = 1.2e6f;
        protected int maxIntensity = 0;

        protected int MinLaserPower = 0;
        /// <summary>
        /// Returned by getMaxLaserPower; nothing in this class limits the int passed to
        /// setLaserPower against it.
        /// </summary>
        protected int MaxLaserPower = 100;

        /// <summary>
        /// Sets nothing, so each field without an initialiser keeps its language default: 0 for the
        /// numbers and null for the strings.
        /// </summary>
        public Device() 
        {


        }
        /// <summary>
        /// 获取设备序号
        /// </summary>
        /// <returns></returns>
        public int getIndex()
        {
            // Stays 0 unless a subclass assigns the index.
            return this.DeviceIndex;
        }
        /// <summary>
        /// 获取设备PID
        /// </summary>
        /// <returns></returns>
        public int getPid()
        {
            return this.Pid;
        }

        /// <summary>
        /// 获取设备VID
        /// </summary>
        /// <returns></returns>
        public int getVid()
        {
            return this.Vid;
        }

        /// <summary>
        /// //获取设备序列号
        /// </summary>
        /// <returns></returns>
        public string getSerialNumber()
        {
            return DeviceSN;
        }

        //获取设备种类
        // 0 激光器 1 光谱仪 2 拉曼
        public int getType()
        {
            return type;
        }


        //设置Scan平均时间
        public abstract void setScansToAverage(int averagetimes);

        //设置SN
        public abstract bool setSerialNumber(string sn);

        //获取设备的像素点数
        public int getNumberOfPixels()
        {
            return this.numberOfPixels;
        }
        /// <summary>
        /// //激光器/拉曼
        /// </summary>
        /// <returns></returns>
        public int getExcitedWaveLength()
        {
            return this.excitedWaveLength;
        }
        /// <summary>
        /// 获取像素点的最大值
        /// </summary>
        /// <returns></returns>
        public abstract int getMaxValueOfPixel();
        public int getMaxLaserPower()
        {
            return this.MaxLaserPower;
        }
        /// <summary>
        /// 获取狭缝
        /// </summary>
        /// <returns></returns>
        public abstract string getSlit();
        
        public abstract bool setSlit(string slit);
        /// <summary>
        /// 获取固件版本
        /// </summary>
        /// <returns></returns>
        public abstract string getFirmwareVersion();

        //设置固件版本
        public abstract bool setFirmwareVersion(String FirmwareVersion);

        //获取最大积分时间
        public float getMaxIntegrationTime()
        {
            return this.maxIntegrationTime;
        }

        //获取最小积分时间
        public float getMinIntegrationTime()
        {
            return this.minIntegrationTime;
        }
        //获取最大强度
        public int getmaxIntensity()
        {
            return this.maxIntensity;
        }
        //获取最小读取数据时间
        public float getMinReadDataTime()
        {
            return this.minReadDataTime;
        }
        //获取坏点
        public abstract String getBadPoint();

        //设置坏点
        public abstract bool setBadPoint(String BadPoint);
        //读取非线性阶数
        public abstract String getNonlinearOrder();

        //设置非线性阶数
        public abstract bool setNonlinearOrder(String NonlinearOrder);

        public abstract int getIsSupportedBoarderControl();


        public abstract bool setIsSupportedBoarderControl(int flag);

        /// <summary>
        /// setMBOn and setMBOff are separate abstract calls with no shared state in this class, so
        /// any on/off tracking belongs to the subclass.
        /// </summary>
        public abstract bool setMBOn();

        public abstract bool setMBOff();
        /// <summary>
        ///   所有激光器的开关设置同时开关
        /// </summary>
        /// <returns></returns>
        public abstract bool setLaserAllOn();

        /// <summary>
        /// Counterpart of setLaserAllOn; both report success as a bool supplied by the subclass.
        /// </summary>
        public abstract bool setLaserAllOff();
        /// <summary>
        /// 设置功率
        /// </summary>
        /// <param name="power"></param>
        /// <returns></returns>
        public abstract bool setLaserPower(int power);
        /// <summary>
        /// 设置电流
        /// </summary>
        /// <param name="current"></param>
        /// <returns></returns>
        public abstract bool setLaserCurrent(int current);
        /// <summary>
        /// 设置频率
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public abstract bool setLaserPeriod(int rate);
        /// <summary>
        ///  获取激光器波长参数
        /// </summary>
        /// <returns></returns>
        public abstract String getLaserWavelength();
        /// <summary>
        /// 设置激光器波长参数
        /// </summary>
        /// <param name="Laserwavelength"></param>
        /// <returns></returns>
        public abstract bool setLaserWavelength(String Laserwavelength);
        /// <summary>
        ///  获取激光器功率系数
        /// </summary>
        /// <returns></returns>
        public abstract String getPowerCalicoeff();
        /// <summary>
        ///  设置激光器功率系数
        /// </summary>
        /// <param name="PowerCalicoeff"></param>
        /// <returns></returns>
        public abstract bool setPowerCalicoeff(String PowerCalicoeff);

        public abstract bool SetLDOn();

        public abstract bool SetLDOff();

        public abstract bool SetTECOn();

        public abstract bool SetTECOff();
        /// <summary>
        /// Takes a whole-number temperature; DeviceWrapper exposes it under the name
        /// setTECTemperature.
        /// </summary>
        public abstract bool SetTECTemperature(int Temperature);
        /// <summary>
        /// Returns raw bytes whose layout is left to each subclass; DeviceWrapper.ReadLaserState
        /// passes the array on without reading it.
        /// </summary>
        public abstract byte[] ReadLaserState();
        /// <summary>
        /// 积分比例
        /// </summary>
        /// <returns></returns>
        public int getIntegrationRatio()
        {
            return this.integrationRatio;
        }
        /// <summary>
        ///    光谱仪
        /// </summary>
        /// <param name="TriggerMode"></param>
        /// <returns></returns>
        public abstract bool setTriggerMode(int TriggerMode);


        //全功率
        public abstract bool LevelSet(int level);
        //设置积分时间
        public abstract bool setIntegrationTime(double time);

        //获取光谱仪参数
        public abstract byte[] getSingleSpectrumParam(int length);

        //获取波长
        public abstract double[] getWavelengths();

        //发送光谱采集命令等待光谱就绪读取
        public abstract bool SpectrumReadyToReadCheck();

        //读取一条光谱
        public abstract double[] getSingleSpectrum();
        //读取光谱
        public abstract double[] getSpectrum();

        //读取光谱有效性  
        public abstract bool isSpectrumValid();


        //获取波长系数
        public abstract String[] getWavelengthCalicoeff();
        //设置波长系数
        public abstract bool setWavelengthCalicoeff(String[] WavelengthCalicoeff);
        //获取非线性系数
        public abstract String[] getNonLinearCalicoeff();
        //设置非线性系数
        public abstract bool setNonLinearCalicoeff(String[] NonLinearCalicoeff);
        //获取Y矫正
        public abstract String[] getYCaliCoeff();
        //设置Y矫正
        public abstract bool setYCaliCoeff(String[] YCaliCoeff);
    }
}
