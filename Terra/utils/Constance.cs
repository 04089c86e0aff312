using System.Linq;

namespace Terra.utils
{
    /// <summary>
    /// InterpolX holds 1501 points, 200 + 2*i, ending at 3200; X_INDEX holds 0..2047.
    /// </summary>
    public class Constance
    {
        /// <summary>
        /// 插值后的拉曼位移轴：200~3200cm-1，间隔2cm-1（1501点，与 MathWrapper.interpolatorSpectrum 一致）
        /// </summary>
        public static readonly double[] InterpolX = Enumerable.Range(0, 1501).Select(i => 200.0 + 2 * i).ToArray();

        /// <summary>
        /// 像素下标轴 0~2047（拉曼模块 2048 像素）
        /// </summary>
        public static readonly double[] X_INDEX = Enumerable.Range(0, 2048).Select(i => (double)i).ToArray();
    }
}
