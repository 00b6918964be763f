// The start, doing Grasshopper's part: lists the plug-in's components, or solves one (see README).
using System.Globalization;
using System.Reflection;
using Grasshopper.Kernel;
using Rhino.Geometry;

// Loads the GIS_companion assembly and finds its concrete GH_Component subclasses. With no
// arguments it prints the plug-in's name and each component's category, names and parameter names.
// Otherwise the first argument picks a component by NickName, later arguments fill its inputs in
// order, and ComputeData runs before every output and any runtime message is printed.
Type[] types = Assembly.Load("GIS_companion").GetTypes();
// This query is lazy, so the listing loop and the Single lookup each create fresh instances.
var components = types.Where(t => t.IsSubclassOf(typeof(GH_Component)) && !t.IsAbstract).Select(t => (GH_Component)Activator.CreateInstance(t));
if (args.Length == 0)
{
    Console.WriteLine(((GH_AssemblyInfo)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(GH_AssemblyInfo))))).Name);
    foreach (GH_Component c in components)
        Console.WriteLine($"{c.Category}/{c.SubCategory}: {c.Name} ({c.NickName})\n  in: {Names(c.Params.Input)}\n  out: {Names(c.Params.Output)}");
    return;
}

GH_Component component = components.Single(c => c.NickName == args[0]);
// Arguments beyond the component's input count are ignored.
for (int i = 1; i < args.Length && i <= component.Params.Input.Count; i++)
{
    GH_Param input = component.Params.Input[i - 1];
    // An empty argument keeps the input's current data, such as a point parameter's registered
    // default.
    if (args[i] == "") continue;
    input.VolatileData.Clear();
    // List inputs split on ';', so "1,2,3;4,5,6" gives two points; item inputs take the whole
    // argument.
    foreach (string s in input.Access == GH_ParamAccess.list ? args[i].Split(';') : [args[i]])
        input.VolatileData.Add(input.Type == typeof(Point3d) ? Point(s) : s);
}
component.ComputeData();
foreach (GH_Param output in component.Params.Output)
    Console.WriteLine($"{output.Name}:\n{string.Join("\n", output.VolatileData)}");
if (component.RuntimeMessage != null) Console.WriteLine("Error: " + component.RuntimeMessage);

static string Names(List<GH_Param> parameters) => string.Join(", ", parameters.Select(p => p.Name));

static Point3d Point(string text)
{
    // Expects "x,y,z" in invariant culture; fewer than three numbers throws at the index, and
    // extra numbers are ignored.
    double[] v = text.Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
    return new Point3d(v[0], v[1], v[2]);
}
