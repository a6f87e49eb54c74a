// Stand-in for the Open Model library: a one-dimensional element on one segment, with its cross-section.
namespace SyneLin.OpenModel.Model
{
	public class Element1D : OpenElementId
	{
		public string Name { get; set; }

		public ReferenceElement Segment { get; set; }

		public ReferenceElement CrossSectionBegin { get; set; }
	}
}
