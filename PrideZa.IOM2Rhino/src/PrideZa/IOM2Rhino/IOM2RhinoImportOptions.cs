/*
 * Holds a set of on/off flags, all true by default, choosing which kinds of model content an
 * import brings in; RhinoPoint.BakeToRhino, for one, receives these options.
 */
namespace PrideZa.IOM2Rhino
{
    public class IOM2RhinoImportOptions
    {
        public bool ImportPoints = true;

        public bool ImportMembers = true;

        public bool ImportMemberVolumes = true;

        public bool ImportSections = true;

        public bool ImportPlates = true;

        public bool ImportPlateCentre = true;

        public bool ImportPlateVolumes = true;

        public bool ImportBolts = true;

        public bool ImportBoltHoleOpeningGeometry = true;

        public bool ImportWelds = true;

        public bool ImportCuts = true;

        public bool ImportConcreteBlock = true;
    }
}
