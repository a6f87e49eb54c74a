using SyneLin.OpenModel;

namespace PrideZa.IOM2Rhino.OpenModelRS
{
	/// <summary>
	/// Generic OpenObject for converting IOM object's into Rhino
	/// </summary>
	/// <typeparam name="T">
	/// The type of OpenElementId to convert with this object and its objects
	/// </typeparam>
    public abstract class OpenObject<T> : OpenObject
    {
		/// <summary>
		/// IOM object
		/// </summary>
	    protected T _iomObject;
	    /// <summary>
	    /// Gets the IOM object corresponding to this OpenObject
	    /// </summary>
	    public T IomObject
	    {
		    get
		    {
			    // Unlike OpenModelObject, this runs on every read. Overrides must tolerate being
			    // called repeatedly.
			    SetIomObject();
			    return _iomObject;
		    }
	    }

		/// <summary>
		/// Adds this objects data to an IOM object
		/// </summary>
		/// <param name="model">
		/// The model containing IOM details to add this data to
		/// </param>
	    public virtual void AddToOpenModel(OpenModel model)
	    {
		    // Only validation happens here. Derived classes add the object to the model
		    // themselves.
		    ValidateToIomModel(model);
	    }

		/// <summary>
		/// Validates that the IOM object is ready to be added to an OpenModel
		/// </summary>
		/// <param name="model">
		/// The model containing IOM details
		/// </param>
	    internal virtual void ValidateToIomModel(OpenModel model)
	    {
		    //nothing to do here
	    }

		/// <summary>
		/// Creates the IOM object if it hasn't be done already
		/// </summary>
	    internal virtual void SetIomObject()
	    {
		    //nothing to do here
	    }
    }
}
