/*
 * Generic base holding a typed model object; AddToOpenModel only runs the validation hook, and
 * both overridable hooks do nothing by default.
 */
using SyneLin.OpenModel;

namespace PrideZa.IOM2Rhino
{
    public abstract class OpenObject<T> : SyneLin.OpenModel.OpenObject
    {
        protected T _iomObject;


        public virtual void AddToOpenModel(OpenModel model)
        {
            ValidateToIomModel(model);
        }

        internal virtual void ValidateToIomModel(OpenModel model) { }

        internal virtual void SetIomObject() { }

       
    }

}
