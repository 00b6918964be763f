/*
 * Turns a text file of space-separated X Y Z values into a list of Grasshopper points, each
 * shifted by an optional offset point. SolveInstance reads the file path and offset through the
 * name-keyed inputParams lookup. It parses every line into three invariant-culture doubles,
 * subtracts the offset component by component and writes the whole list to the Points output.
 */
using GH_GeneralClassLibrary.UI;
using Grasshopper.Kernel;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel.Data;
using Rhino.Geometry;
using GIS_companion.Utils;
using System.Globalization;
using System.IO;

namespace BELNOREN.Components
{
    public class CSVtoPoints3dComponent : GH_MyExtendableComponent
    {
        public CSVtoPoints3dComponent()
            : base("CSVtoPoints3d", "CSVtoPoints3d",
                "Used to generate points from CSV generated bu ex.Gdal2xyz in Qgis",
                "GIS_Tools", "Tools")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("CSV_FilePath", "CSV", "", GH_ParamAccess.item);
            // Defaults to the origin, so without a connected offset the points keep their file
            // coordinates.
            pManager.AddPointParameter("OffsetPoint", "offset", "", GH_ParamAccess.item, new Point3d(0,0,0));
            base.registrerInputParams(pManager);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "", GH_ParamAccess.list);
            base.registrerOutputParams(pManager);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            string CSV_FilePath = "";
            // Without a file path the solve stops before reading anything, and no points are
            // output.
            if (!DA.GetData(inputParams["CSV_FilePath"], ref CSV_FilePath)) return;
            Point3d offset = new Point3d();
            DA.GetData(inputParams["OffsetPoint"], ref offset);

            List<Point3d> points = new List<Point3d>();

            // load xyz file
            string[] lines = File.ReadAllLines(CSV_FilePath);
            foreach (string line in lines)
            {
                // Fields are split on single spaces, so each line must start with three numbers
                // that use a dot as decimal separator; any fields after the third are ignored.
                string[] ns = line.Split(' ');
                double X = double.Parse(ns[0], CultureInfo.InvariantCulture.NumberFormat);
                double Y = double.Parse(ns[1], CultureInfo.InvariantCulture.NumberFormat);
                double Z = double.Parse(ns[2], CultureInfo.InvariantCulture.NumberFormat);

                // Example: the line "100.5 200 3" with offset (100, 200, 0) gives the point (0.5,
                // 0, 3).
                points.Add(new Point3d(X - offset.X, Y - offset.Y, Z - offset.Z));
            }
            


            DA.SetDataList(outputParams["Points"], points);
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
            get { return new System.Guid("{15D526B1-E210-406C-BDCB-E2F845DC359F}"); }
        }

    }
}
