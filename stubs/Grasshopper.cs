// Stand-in for Grasshopper's SDK (not served): the members GIS_Toolbox uses, and the host's part
// of a solution: fill the inputs' VolatileData, ComputeData.
using System.Collections;
using System.Drawing;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Data
{
    /// <summary>
    /// A flat list here, whereas Grasshopper's GH_Structure is a tree of branches keyed by paths,
    /// holding IGH_Goo items.
    /// </summary>
    public class GH_Structure<T> : List<T> { }
}

namespace Grasshopper.Kernel
{
    public enum GH_ParamAccess { item, list }

    public class GH_Param
    {
        public string Name;
        public GH_ParamAccess Access;
        public Type Type;
        public GH_Structure<object> VolatileData = new GH_Structure<object>();
    }

    public interface IGH_DataAccess
    {
        bool GetData<T>(int index, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool SetDataList(int index, IEnumerable data);
    }

    public abstract class GH_AssemblyInfo
    {
        public abstract string Name { get; }
        public abstract Bitmap Icon { get; }
        public abstract string Description { get; }
        public abstract Guid Id { get; }
        public abstract string AuthorName { get; }
        public abstract string AuthorContact { get; }
    }

    public abstract class GH_Component : IGH_DataAccess
    {
        public readonly string Name, NickName, Description, Category, SubCategory;
        public readonly (GH_InputParamManager Input, GH_OutputParamManager Output) Params = (new(), new());
        /// <summary>
        /// Holds only the message of the last caught exception; Grasshopper keeps a list of
        /// messages with levels, added through AddRuntimeMessage.
        /// </summary>
        public string RuntimeMessage { get; private set; }

        // Registers the inputs and outputs, as Grasshopper does when it places a component.
        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
        {
            (Name, NickName, Description, Category, SubCategory) = (name, nickname, description, category, subCategory);
            RegisterInputParams(Params.Input);
            RegisterOutputParams(Params.Output);
        }

        public abstract Guid ComponentGuid { get; }
        protected virtual Bitmap Icon => null;
        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);

        // Solves once with the inputs' data; an exception becomes the runtime message.
        public void ComputeData()
        {
            RuntimeMessage = null;
            Params.Output.ForEach(output => output.VolatileData.Clear());
            try
            {
                SolveInstance(this);
            }
            catch (Exception e)
            {
                RuntimeMessage = e.Message;
            }
        }

        bool IGH_DataAccess.GetData<T>(int index, ref T destination)
        {
            GH_Structure<object> data = Params.Input[index].VolatileData;
            if (data.Count > 0) destination = (T)data[0];
            return data.Count > 0;
        }

        bool IGH_DataAccess.GetDataList<T>(int index, List<T> list)
        {
            list.AddRange(Params.Input[index].VolatileData.Cast<T>());
            return Params.Input[index].VolatileData.Count > 0;
        }

        bool IGH_DataAccess.SetDataList(int index, IEnumerable data)
        {
            Params.Output[index].VolatileData.AddRange(data.Cast<object>());
            return true;
        }

        public class GH_ParamManager : List<GH_Param>
        {
            public int ParamCount => Count;

            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(name, access, typeof(Point3d));

            protected int AddParameter(string name, GH_ParamAccess access, Type type)
            {
                Add(new GH_Param { Name = name, Access = access, Type = type });
                return Count - 1;
            }
        }

        public class GH_InputParamManager : GH_ParamManager
        {
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access, Point3d @default)
            {
                int index = AddPointParameter(name, nickname, description, access);
                // The default goes into VolatileData, so replacing the input's data loses it;
                // Grasshopper keeps defaults as persistent data and collects them again on each
                // solution.
                this[index].VolatileData.Add(@default);
                return index;
            }

            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) =>
                AddParameter(name, access, typeof(string));
        }

        public class GH_OutputParamManager : GH_ParamManager { }
    }
}
