/*
 * Identifies a model object by a type name plus one key chosen by ReferenceType: an integer Id, a
 * Name or a Guid Uid. SetReferenceElementId turns that key into an integer Id by looking up
 * members or load cases in a RhinoModel, and it stores the found Id back on the reference.
 * ReferenceElementComparer treats two references as equal when the type name, the reference type
 * and the selected key match, and it hashes the same fields so that the two agree.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using Rhino.Geometry;
using Rhino.Input.Custom;
using System;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino
{
    public class RhinoReferenceElement
    {
        private IOpenModelObject _iomObject;

        public int Id { get; set; }
        public string Name { get; set; } = "";

        public string TypeName { get; set; }

        public Guid Uid { get; set; } = Guid.Empty;

        /// <summary>
        /// This is get-only, so it is fixed by the constructor, and the parameterless constructor
        /// leaves it at the enum's default value.
        /// </summary>
        public ReferenceType ReferenceType { get; }

        public RhinoReferenceElement() { }


        /// <summary>
        /// TypeName stays null here, so resolving this reference against a model ends in the
        /// NotImplementedException branch.
        /// </summary>
        public RhinoReferenceElement(IOpenModelObject openObject) 
        {
            _iomObject = openObject;
            ReferenceType = ReferenceType.Uid;
            Uid = openObject.Guid;
        }

        /// <summary>
        /// Only the field that matches searchType is set, and int.Parse or Guid.Parse throws when
        /// search does not parse. Any other reference type stores just TypeName and ReferenceType.
        /// </summary>
        public RhinoReferenceElement(string typeName, string search, ReferenceType searchType)
        {
            TypeName = typeName;
            ReferenceType = searchType;
            if (searchType == ReferenceType.Id)
            {
                Id = int.Parse(search);
                return;
            }

            if (searchType == ReferenceType.Name)
                Name = search;
            else if (searchType == ReferenceType.Uid)
                Uid = Guid.Parse(search);
        }

        public RhinoReferenceElement(string typeName, Guid guid)
        {
            TypeName = typeName;
            ReferenceType = ReferenceType.Uid;
            Uid = guid;
        }

       

        /// <summary>
        /// Changes Id as a side effect: a Name reference of type "Member1D" that finds a member
        /// with Id 7 sets Id to 7 and returns 7, while Name stays as given. Only an Id reference
        /// with a null model skips the lookup.
        /// </summary>
        internal int SetReferenceElementId(RhinoModel model)
        {
            if (ReferenceType == ReferenceType.Id && model == null)
            {
                return Id;
            }

            if (model != null)
            {
                if (TypeName == "Member1D")
                {
                    RhinoMember c;
                    switch (ReferenceType)
                    {
                        case ReferenceType.Name:
                            c = model.GetMember(this.Name);
                            break;
                        case ReferenceType.Uid:
                            c = model.GetMember(Uid);
                            break;
                        // The default arm covers Id references, so when a model is given an Id is
                        // still checked, and an id that is not in the model throws.
                        default:
                            c = model.GetMember(Id);
                            break;
                    }

                    if (c != null)
                        Id = c.Id;
                    else
                    {
                        // Name appears in the message even for Id or Uid references, where it is
                        // empty unless it was set.
                        throw new Exception("Member could not be found in model: " + TypeName + " " + Name);
                    }
                } else if (TypeName == "LoadCase")
                {
                    RhinoLoadCase l;
                    switch (ReferenceType)
                    {
                        case ReferenceType.Name:
                            l = model.GetLoadCase(Name);
                            break;
                        case ReferenceType.Uid:
                            l = model.GetLoadCase(Uid);
                            break;
                        default:
                            l = model.GetLoadCase(Id);
                            break;
                    }

                    if (l != null)
                        Id = l.Id;
                    else
                    {
                        throw new Exception("Item could not be found in model: " + TypeName + " " + Name);
                    }
                }
                else
                {
                    // Any other type name, null included, throws here even for Id references once
                    // a model is passed.
                    throw new NotImplementedException(TypeName + " Not implemented in Reference Search by Name");
                }
            }
            else
            {
                // Reached for Name, Uid or other non-Id references when the model is null.
                throw new Exception("Provide Model input to validate Member reference by Name or Guid");
            }
            return Id;
        }

        public override string ToString()
        {
            return string.Format("{0} (RefType={1} Ref={2})", typeof(SyneLin.OpenModel.ReferenceElement).Name, ReferenceType, getReferenceItem());
        }

        private string getReferenceItem()
        {
            switch (ReferenceType)
            {
                case ReferenceType.Uid:
                    return Uid.ToString();
                case ReferenceType.Name:
                    return Name;
                case ReferenceType.Id:
                    return Id.ToString();
                default:
                    return Id.ToString();
            }
        }
    }

    public class ReferenceElementComparer : IEqualityComparer<RhinoReferenceElement>
    {
        public bool Equals(RhinoReferenceElement x, RhinoReferenceElement y)
        {
            // This is reference equality, since the class defines no == operator, and it also
            // covers the case where both are null.
            if (x == y) { return true; }
            if (x == null || y == null) { return false; }
            bool general = x.TypeName == y.TypeName && x.ReferenceType == y.ReferenceType;

            bool parameter = false;

            // Switching on x alone is enough because general is already false when the reference
            // types differ, and the default arm compares Uid.
            switch (x.ReferenceType)
            {
                case ReferenceType.Id:
                    parameter = (x.Id == y.Id);
                    break;
                case ReferenceType.Name:
                    parameter = x.Name == y.Name;
                    break;
                default:
                    parameter = (x.Uid == y.Uid);
                    break;
            }

            return general && parameter;
        }

        public int GetHashCode(RhinoReferenceElement obj)
        {
            int hash = 17;
            // Hashes only what Equals compares. For an Id reference of type "LoadCase" with Id 5,
            // the result is ((17*23 + TypeName hash)*23 + ReferenceType hash)*23 + 5, so Name and
            // Uid never change it. A null TypeName adds 0.
            hash = hash * 23 + (obj.TypeName?.GetHashCode() ?? 0);
            hash = hash * 23 + obj.ReferenceType.GetHashCode();

            switch (obj.ReferenceType)
            {
                case ReferenceType.Id:
                    hash = hash * 23 + obj.Id;
                    break;
                case ReferenceType.Name:
                    hash = hash * 23 + obj.Name.GetHashCode();
                    break;
                default:
                    hash = hash * 23 + obj.Uid.GetHashCode();
                    break;
            }
            return hash;
        }
    }
}
