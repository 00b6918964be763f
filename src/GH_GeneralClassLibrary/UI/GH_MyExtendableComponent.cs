/*
 * Gives derived components a map from each parameter's Name to its position in the input or output
 * manager. The registration methods read only the parameters the manager holds when called, so
 * they must run after the parameters are added.
 */
using Grasshopper.Kernel;

namespace GH_GeneralClassLibrary.UI
{
    // Finds each input's and output's index by its name.
    public abstract class GH_MyExtendableComponent : GH_Component
    {
        protected Dictionary<string, int> inputParams = new Dictionary<string, int>();
        protected Dictionary<string, int> outputParams = new Dictionary<string, int>();

        protected GH_MyExtendableComponent(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        protected void registrerInputParams(GH_InputParamManager pManager)
        {
            // A repeated name keeps the later index, and the maps are never cleared, so a second
            // call only overwrites or adds entries.
            for (int i = 0; i < pManager.ParamCount; i++) inputParams[pManager[i].Name] = i;
        }

        protected void registrerOutputParams(GH_OutputParamManager pManager)
        {
            for (int i = 0; i < pManager.ParamCount; i++) outputParams[pManager[i].Name] = i;
        }
    }
}
