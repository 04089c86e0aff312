using Xunit;
using wrench;
public class SmokeTests
{
    [Fact]
    public void Smooth()
    {
        var r = MathWrapper.waveletSmooth(new double[] { 1, 5, 2, 6, 3, 7, 2, 8, 1, 9 });
        Assert.Equal(10, r.Length);
    }
}
