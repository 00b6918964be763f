using System;
using System.Drawing;
using Grasshopper.Kernel;

namespace GIS_companion
{
    public class GIS_companionInfo : GH_AssemblyInfo
    {
        public override string Name
        {
            get
            {
                // This is the library name Grasshopper displays. It need not match the namespace
                // or the GIS_Tools tab the components use.
                return "GIS_Toolbox";
            }
        }
                public override Bitmap Icon
        {
              get
            {
                //Return a 24x24 pixel bitmap to represent this GHA library.
                return null;
            }
        }

        public override string Description
        {
            get
            {
                //Return a short string describing the purpose of this GHA library.
                return "";
            }
        }

        public override Guid Id
        {
              get
            {
                // Identifies this library to Grasshopper. Keep it fixed so saved definitions can
                // still find it.
                return new Guid("d6566b39-6008-4558-8242-55373d18fa58");
            }
        }

        public override string AuthorName
        {
            get
            {
                //Return a string identifying you or your company.
                return "Jane Doe";
            }
        }

        public override string AuthorContact
        {
            get
            {
                //Return a string representing your preferred contact details.
                return "";
            }
        }
    }
}
