using System;
using System.Linq;
using Xunit;

namespace Terra.Tests
{
    // The copy of wrench.MathWrapper that Terra compiles (004_cs/src/wrench_libs).
    public class MathWrapperCopyTests
    {
        [Fact]
        public void CentroidOfASymmetricPeakIsItsCentre()
        {
            double[] wl = Enumerable.Range(0, 401).Select(i => 775 + 0.05 * i).ToArray();
            double[] s = wl.Select(w => 100 + 10000 * Math.Exp(-0.5 * Math.Pow((w - 785.13) / 0.3, 2))).ToArray();
            Assert.Equal(785.13, wrench.MathWrapper.getCentroidWavelength(s, wl), 2);
        }
    }
}
