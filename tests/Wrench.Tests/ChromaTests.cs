/*
 * Builds a 6500 K Planck spectrum over 350 to 849.5 nm in 0.5 nm steps. Checks Chroma's
 * chromaticity x and y, a colour temperature within 100 K, a positive flux that doubles when its
 * argument halves, and coordinates unchanged after setting start 840 and end 300.
 */
using System;
using System.Linq;
using wrench;
using Xunit;

public class ChromaTests
{
    [Fact]
    public void BlackbodyColour()
    {
        double[] wl = MathWrapperTests.Axis(350, 0.5, 1000);
        double[] planck = wl.Select(l => 1 / (Math.Pow(l * 1e-9, 5) * (Math.Exp(0.014388 / (l * 1e-9 * 6500)) - 1)) * 1e-15).ToArray();
        var chroma = new Chroma(wl, planck);
        double[] xyz = chroma.getChromaticityCoordinate();
        Assert.Equal(0.3135, xyz[0], 3);
        Assert.Equal(0.3236, xyz[1], 3);
        Assert.InRange(chroma.getColorTemperature(), 6400, 6600);
        Assert.Equal(2 * chroma.getLuminousFlux(200), chroma.getLuminousFlux(100), 9);
        Assert.True(chroma.getLuminousFlux(100) > 0);
        chroma.setStartWaveLength(840);
        chroma.setEndWaveLength(300);
        Assert.Equal(xyz, chroma.getChromaticityCoordinate());
    }
}
