namespace Terra
{
    /// <summary>
    ///     激光器类：协议与拉曼模块相同（见 LQ_Optics_SDK/Laser.cs），其余参数取 Device 的默认值
    /// </summary>
    internal class Laser : Raman
    {
        /// <param name="filed">{type, index, serial, 激光波长, vid, pid, 最大功率}</param>
        public Laser(CommandControl Cmd, string[] filed)
            : base(Cmd, new string[] { filed[0], filed[1], filed[2], filed[3], "2048", "250", "1", "1200000", "1", "0", filed[4], filed[5], filed[6] })
        {
            // Set after the base constructor runs, so this device reports the laser type while
            // using the Raman protocol.
            type = DeviceConfig.type_laser;
        }
    }
}
