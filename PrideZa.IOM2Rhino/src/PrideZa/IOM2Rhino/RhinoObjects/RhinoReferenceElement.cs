/*
 * Holds a reference to another model item by integer id, by name or by Guid, together with which
 * of the three keys to use. SetReferenceElementId resolves the reference to an integer id. Without
 * a model, only Id references resolve, returning the stored id. With a model, a member or a load
 * case is looked up by the chosen key, and Id is overwritten with the id of the item found.
 * Unknown type names, items that cannot be found and non-Id references without a model all throw.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using PrideZa.IOM2Rhino.Interfaces;
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using System;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class RhinoReferenceElement 
    {
        private IOpenModelObject _iomObject;

        public int Id { get; set; }
        public string Name { get; set; } = "";
        public Guid Uid { get; set; } = Guid.Empty;

        public string TypeName { get; set; }

        /// <summary>
        /// Set only in the constructors. The parameterless constructor leaves it at the enum's
        /// default value.
        /// </summary>
        public ReferenceType ReferenceType { get; }
        


        public RhinoReferenceElement()
        {

        }

        /// <summary>
        /// Always a Uid reference. TypeName stays null, so resolving against a model throws
        /// NotImplementedException, and resolving without a model throws the missing-model
        /// exception.
        /// </summary>
        public RhinoReferenceElement(IOpenModelObject openObject)
        {
            _iomObject = openObject;
            ReferenceType = ReferenceType.Uid;
            Uid = openObject.Guid;
        }

        /// <summary>
        /// For the Id type, search must parse as an int or int.Parse throws; for the Uid type, as
        /// a Guid or Guid.Parse throws.
        /// </summary>
        public RhinoReferenceElement(string typeName, string search, ReferenceType searchType)
        {
            TypeName = typeName;
            ReferenceType = searchType;
            // Only the field for the chosen key is filled; the others keep 0, "" or Guid.Empty.
            // Example: ("Member1D", "12", Id) sets Id to 12.
            switch (searchType)
            {
                case ReferenceType.Id:
                    Id = int.Parse(search);
                    break;
                case ReferenceType.Name:
                    Name = search;
                    break;
                case ReferenceType.Uid:
                    Uid = Guid.Parse(search);
                    break;
                default:
                    break;
            }
        }

        public RhinoReferenceElement(string typeName, Guid guid)
        {
            TypeName = typeName;
            ReferenceType = ReferenceType.Uid;
            Uid = guid;
        }

        internal int SetReferenceElementId(RhinoModel model)
        {
            // Id references can resolve without a model. With a model given, they are still
            // checked by the lookup below.
            if (ReferenceType == ReferenceType.Id && model == null)
            {
                return Id;
            }

            if (model != null)
            {
                // Type names are matched exactly and are case-sensitive; only "Member1D" and
                // "LoadCase" can be resolved.
                if (TypeName == "Member1D")
                {
                    RhinoMember oMember;
                    switch (ReferenceType)
                    {
                        case ReferenceType.Name:
                            oMember = model.GetMember(Name);
                            break;
                        case ReferenceType.Uid:
                            oMember = model.GetMember(Uid);
                            break;
                        // Id references, and any other key type, are looked up by Id.
                        default:
                            oMember = model.GetMember(Id);
                            break;
                    }
                    if (oMember != null)
                    {
                        Id = oMember.Id;
                    }
                    else
                    {
                        // For Id and Uid references, Name is usually empty, so the message carries
                        // only the type name.
                        throw new Exception("Member could not be found in model: " + TypeName + " " + Name);
                    }
                }
                else if (TypeName == "LoadCase")
                {
                    RhinoLoadCase oLoadCase;
                    switch (ReferenceType)
                    {
                        case ReferenceType.Name:
                            oLoadCase = model.GetLoadCase(Name);
                            break;
                        case ReferenceType.Uid:
                            oLoadCase = model.GetLoadCase(Uid);
                            break;
                        default:
                            oLoadCase = model.GetLoadCase(Id);
                            break;
                    }
                    if (oLoadCase != null)
                    {
                        Id = oLoadCase.Id;
                    }
                    else
                    {
                        throw new Exception("Item could not be found in model: " + TypeName + " " + Name);
                    }
                }
                else
                {
                    throw new NotImplementedException(TypeName + " Not implemented in Reference Search by Name");
                }
            }
            else
            {
                throw new Exception("Provide Model input to validate Member reference by Name or Guid");
            }
            // Returns the Id of the item found, which replaces any earlier value.
            return Id;
        }

        public override string ToString()
        {
            return $"{typeof(ReferenceElement).Name} (RefType={ReferenceType} Ref={getReferenceItem()})";
        }

        private string getReferenceItem()
        {
            // Returns the text of whichever key the reference type uses. Any unknown type falls
            // back to the Id.
            return ReferenceType switch
            {
                ReferenceType.Uid => Uid.ToString(),
                ReferenceType.Name => Name,
                ReferenceType.Id => Id.ToString(),
                _ => Id.ToString(),
            };
        }
    }
}
