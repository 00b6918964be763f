/*
 * Drives the plug-in's two components through the stubbed host, as the example program does. Solve
 * fills the inputs, runs ComputeData and hands back the first output's data. The facts check the
 * plug-in name and both component names, a UTM zone change that keeps Z, CSV lines minus an
 * offset, and the inputs that give no output.
 */
using BELNOREN.Components;
using GIS_companion;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Xunit;

public class ComponentTests
{
    /// <summary>
    /// A null input keeps what the parameter already holds, such as its default; a Point3d array
    /// becomes one item per point, and any other value becomes one item. The returned list is the
    /// output's own VolatileData.
    /// </summary>
    static List<object> Solve(GH_Component component, out string error, params object[] inputs)
    {
        for (int i = 0; i < inputs.Length; i++)
        {
            if (inputs[i] == null) continue;
            component.Params.Input[i].VolatileData.Clear();
            component.Params.Input[i].VolatileData.AddRange(inputs[i] is Point3d[] points ? points.Cast<object>() : [inputs[i]]);
        }
        component.ComputeData();
        error = component.RuntimeMessage;
        return component.Params.Output[0].VolatileData;
    }

    /// <summary>
    /// Passes when each coordinate lies within 0.01 of the expected value.
    /// </summary>
    static void AssertNear(double x, double y, double z, object actual) => Assert.True(new Point3d(x, y, z).EpsilonEquals((Point3d)actual, 0.01));

    [Fact]
    public void PluginPlacesBothComponents()
    {
        Assert.Equal("GIS_Toolbox", new GIS_companionInfo().Name);
        var components = typeof(GIS_companionInfo).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(GH_Component)) && !t.IsAbstract);
        Assert.Equal(["CSVtoPoints3d", "Convert LatLong to UTM"], components.Select(t => ((GH_Component)Activator.CreateInstance(t)).Name).Order(StringComparer.Ordinal));
    }

    [Fact]
    public void UtmPointsMoveToTargetZoneKeepingZ()
    {
        // The inputs are the points, the source zone and the target zone. Both points keep their Z
        // (10 and 0) in zone 33U.
        List<object> result = Solve(new GIS_companionComponent(), out _, new[] { new Point3d(500000, 5500000, 10), new Point3d(600000, 5600000, 0) }, "32U", "33U");
        AssertNear(67034.940, 5517306.740, 10, result[0]);
        AssertNear(174932.257, 5609109.146, 0, result[1]);
        result = Solve(new GIS_companionComponent(), out _, new[] { new Point3d(334000, 6252000, 0) }, "56H", "55H");
        AssertNear(889142.913, 6245482.996, 0, Assert.Single(result)); // bands C to M are south
    }

    [Fact]
    public void CsvLinesBecomePointsLessOffset()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "100.5 200 3\n110 220.25 -4\n");
        // Each line holds x, y and z separated by spaces, and the offset (10, 20, 1) is
        // subtracted: 100.5 − 10 = 90.5, 200 − 20 = 180, 3 − 1 = 2.
        Assert.Equal([new Point3d(90.5, 180, 2), new Point3d(100, 200.25, -5)], Solve(new CSVtoPoints3dComponent(), out _, path, new Point3d(10, 20, 1)));
    }

    [Fact]
    public void MissingInputOrFileGivesNoOutput()
    {
        // A null path leaves the text input empty, which gives no points and no error, even with
        // an offset given.
        Assert.Empty(Solve(new CSVtoPoints3dComponent(), out string error, null, new Point3d(1, 2, 3)));
        Assert.Null(error);
        // With the target zone left out, the component gives no points and no error.
        Assert.Empty(Solve(new GIS_companionComponent(), out error, new[] { new Point3d(500000, 5500000, 0) }, "32U"));
        Assert.Null(error);
        // A file that does not exist ends as the caught exception's message, which names the path.
        Assert.Empty(Solve(new CSVtoPoints3dComponent(), out error, "missing.xyz"));
        Assert.Contains("missing.xyz", error);
    }
}
