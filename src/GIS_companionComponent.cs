using System.Drawing;
using Grasshopper.Kernel;
using GH_GeneralClassLibrary.UI;
using System.Collections.Generic;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
using GIS_companion.Utils;


// In order to load the result of this wizard, you will also need to
// add the output bin/ folder of this project to the list of loaded
// folder in Grasshopper.
// You can use the _GrasshopperDeveloperSettings Rhino command for that.

namespace GIS_companion
{
    public class GIS_companionComponent : GH_MyExtendableComponent
    {

         public GIS_companionComponent()
            : base("Convert LatLong to UTM", "LatLong to UTM",
                "Description",
                "GIS_Tools", "Convert")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("InputPoints[]", "Pt[]", "", GH_ParamAccess.list);
            pManager.AddTextParameter("Source UTM_GridZone", "fromGZ",  "", GH_ParamAccess.item);
            pManager.AddTextParameter("Target UTM_GridZone", "toGZ", "", GH_ParamAccess.item);
            // SolveInstance looks these parameters up in inputParams by their exact names, so
            // renaming one here means renaming it there too.
            base.registrerInputParams(pManager);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("OutputPoints[]", "Pt[]", "", GH_ParamAccess.item);
            base.registrerOutputParams(pManager);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Point3d> inputPts = new List<Point3d>();
            // If any input is missing the solve stops here, leaving the output unset rather than
            // partly converted.
            if (!DA.GetDataList(inputParams["InputPoints[]"], inputPts)) return;
            string fromGzString = "";
            if (!DA.GetData(inputParams["Source UTM_GridZone"], ref fromGzString)) return;
            string toGzString = "";
            if (!DA.GetData(inputParams["Target UTM_GridZone"], ref toGzString)) return;
            
            // Holds one output point per input point in the same order, so output indices line up
            // with input indices.
            List<Point3d> cvtPts = new List<Point3d>();
            foreach (Point3d pt in inputPts)
            {
                cvtPts.Add(CoordinateTransforms.transform_UTM_To_UTM(pt, fromGzString, toGzString));
            }

            DA.SetDataList(outputParams["OutputPoints[]"], cvtPts);
        }

        // Set tab to development to hide this icon or add a custom one.
        protected override Bitmap Icon
        {
            get
            {
                return null;
            }
        }

         public override System.Guid ComponentGuid
         {
             // Grasshopper stores this id in saved definitions, so changing it breaks existing
             // placed copies of this component.
             get { return new System.Guid("7a8ccc33-ac86-4733-a794-d0e01a4dd698"); }
         }

    }
}
