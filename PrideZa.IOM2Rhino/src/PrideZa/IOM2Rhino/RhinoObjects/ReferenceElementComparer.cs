/*
 * Decides when two Rhino reference elements point to the same thing, so they can serve as set or
 * dictionary keys. Both must have the same TypeName and ReferenceType. They are then matched by
 * Id, by Name, or for any other reference type by Uid. GetHashCode mixes exactly those fields, so
 * elements that compare equal also hash alike.
 */
using PrideZa.IOM2Rhino.RhinoObjects.Enums;
using System;
using System.Collections.Generic;

namespace PrideZa.IOM2Rhino.RhinoObjects
{
    public class ReferenceElementComparer : IEqualityComparer<RhinoReferenceElement>
    {
        public bool Equals(RhinoReferenceElement x, RhinoReferenceElement y)
        {
            if (Object.ReferenceEquals(x, y)) return true;

            if ((x == null) || (y == null))
                return false;

            bool typesEqual = x.TypeName == y.TypeName && x.ReferenceType == y.ReferenceType;
            bool refElementsEqual = false;

            // Switching on x alone is enough: when the reference types differ, typesEqual is
            // already false and the result is false whatever this compares.
            switch (x.ReferenceType)
            {
                case ReferenceType.Id:
                    refElementsEqual = x.Id == y.Id;
                    break;
                case ReferenceType.Name:
                    refElementsEqual = x.Name == y.Name;
                    break;

                default:
                    refElementsEqual = x.Uid == y.Uid;
                    break;
            }

            return typesEqual && refElementsEqual;
        }

        public int GetHashCode(RhinoReferenceElement obj)
        {
            int hashcode = 17;
            hashcode = (hashcode * 23) + obj.TypeName.GetHashCode();
            hashcode = (hashcode * 23) + obj.ReferenceType.GetHashCode();

            switch (obj.ReferenceType)
            {
                case ReferenceType.Id:
                    hashcode = (hashcode * 23) + obj.Id;
                    break;

                case ReferenceType.Name:
                    hashcode = (hashcode * 23) + obj.Name.GetHashCode();
                    break;

                default:
                    hashcode = (hashcode * 23) + obj.Uid.GetHashCode();
                    break;
            }

            return hashcode;
        }
    }
}
