/*
 * Wraps a project item as Grasshopper goo. Its displayed text is the item serialized to indented
 * JSON by Newtonsoft.Json, and Duplicate wraps this wrapper's Value again through the copy
 * constructor.
 */
using Grasshopper.Kernel.Types;
using PrideZa.Plugin;
using Newtonsoft.Json;

namespace PrideZa.Grasshopper
{
    public class GH_IdeaLibraryItem : GH_Goo<ProjectItem>
    {
        #region constructors
        public GH_IdeaLibraryItem() { }

        public GH_IdeaLibraryItem(ProjectItem LibraryItem) : base(LibraryItem) { }

        public GH_IdeaLibraryItem(GH_IdeaLibraryItem LibraryItem) : base(LibraryItem.Value) { }
        #endregion

        #region goo methodes
        /// <summary>
        /// Newtonsoft.Json by default writes every public property it can read, so the panel text
        /// follows whatever ProjectItem currently exposes.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(Value, Formatting.Indented);
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_IdeaLibraryItem(this);

        }

        /// <summary>
        /// Always valid; the item is never checked.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "IdeaLibraryItem";
            }
        }

        public override string TypeName
        {
            get
            {
                return "IdeaLibraryItem";
            }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }

        #endregion

    }
}
