/*
 * Wraps a ProjectItem for Grasshopper without any serialisation or identity interfaces; its text
 * form is built from Value by Newtonsoft.Json rather than by Value.ToString().
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PrideZa.Plugin;
using Newtonsoft.Json;

namespace VeltaLio.GHGoo
{
    public class GH_IdeaLibraryItem : GH_Goo<ProjectItem>
    {
        public GH_IdeaLibraryItem() : base() { }
        public GH_IdeaLibraryItem(ProjectItem LibraryItem) : base(LibraryItem) { }
        public GH_IdeaLibraryItem(GH_IdeaLibraryItem LibraryItem) : base(LibraryItem.Value) { }

        public override string ToString()
        {
            // Formatting.Indented puts each property of Value on its own indented line, so the
            // text is a multi-line JSON object rather than one line; a null Value gives the text
            // null.
            return JsonConvert.SerializeObject(Value, Formatting.Indented);
        }

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "IdeaLibraryItem"; }
        }

        public override string TypeName
        {
            get { return "IdeaLibraryItem"; }
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLibraryItem(this);
        }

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
