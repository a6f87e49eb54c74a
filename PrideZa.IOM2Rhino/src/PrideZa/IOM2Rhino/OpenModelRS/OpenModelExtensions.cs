/*
 * Extension methods on an OpenModel: one checks whether any connection uses a given connection
 * point id, the other finds an element of a chosen type by id and wraps it in a ReferenceElement.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using PrideZa.IOM2Rhino.RhinoObjects;
using System.Linq;

namespace PrideZa.IOM2Rhino.OpenModelRS
{
    public static class OpenModelExtensions
    {

        public static bool DoesConnectionDataExist(this OpenModel openModel, int ConnectionPointId)
        {
            if (openModel.Connections.Count > 0)
            {
                foreach (var item in openModel.Connections)
                {
                    // Returns on the first match, so later connections are never visited.
                    if (item.ConnectionPoint.Id == ConnectionPointId)
                        { return true; }
                }
            }
            return false;

        }


        public static ReferenceElement GetReferenceElement<T>(this OpenModel model, int Id) where T : OpenElementId
        {
            T iom_object = null;
            // Dispatch uses T's simple type name, so any other T leaves iom_object null.
            switch (typeof(T).Name)
            {
                case nameof(Member1D):
                    // FirstOrDefault gives null when no item has the id, and the as cast gives
                    // null if the match is not a T.
                    iom_object = model.Member1D.FirstOrDefault(x => x.Id == Id) as T;
                    break;

                case nameof(Element1D):
                    iom_object = model.Element1D.FirstOrDefault(x => x.Id == Id) as T;
                    break;
                case nameof(MatSteel):
                    iom_object = model.MatSteel.FirstOrDefault(x => x.Id == Id) as T;
                    break;
                case nameof(MatConcrete):
                    iom_object = model.MatConcrete.FirstOrDefault(x => x.Id == Id) as T;
                    break;
                case nameof(CrossSection):
                    iom_object = model.CrossSection.FirstOrDefault(x => x.Id == Id) as T;
                    break;
                case nameof(ReinforcedCrossSection):
                    iom_object = model.ReinforcedCrossSection.FirstOrDefault(x => x.Id == Id) as T;
                    break;
            }
            // A missing element yields null, not an empty ReferenceElement.
            return iom_object != null ? new ReferenceElement(iom_object) : null;
        }

    }
}
