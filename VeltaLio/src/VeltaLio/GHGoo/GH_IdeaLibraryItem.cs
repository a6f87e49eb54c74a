/*
 * Wraps a ProjectItem so it can pass between Grasshopper components. Unlike the other wrappers in
 * this namespace, its text form is not the item's own ToString but an indented JSON dump of the
 * item.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using SyneLin.OpenModel.Connection;
using PrideZa.Plugin;
using VeltaLio.GHGoo.Interfaces;
using Newtonsoft.Json;
using Rhino.Display;
using Rhino.Geometry;
using System.Xml.Serialization;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLibraryItem : GH_Goo<ProjectItem>
    {
        public GH_IdeaLibraryItem()
        {
        }
        public GH_IdeaLibraryItem(ProjectItem LibraryItem) : base(LibraryItem)
        {
        }
        public GH_IdeaLibraryItem(GH_IdeaLibraryItem LibraryItem) : base(LibraryItem.Value)
        {
        }

        /// <summary>
        /// JsonConvert writes the item's public properties over several indented lines. A null
        /// Value gives the text null rather than an exception.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(Value, Formatting.Indented);
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLibraryItem(this);
        }

        public override bool IsValid => true;

        public override string TypeDescription => "IdeaLibraryItem";

        public override string TypeName => "IdeaLibraryItem";

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
    }
}
