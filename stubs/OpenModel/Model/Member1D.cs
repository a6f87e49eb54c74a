// Stand-in for the Open Model library: a member, a chain of elements with one cross-section.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Model
{
	public class Member1D : OpenElementId
	{
		public string Name { get; set; }

		public Member1DType Member1DType { get; set; }

		public List<ReferenceElement> Elements1D { get; set; } = new List<ReferenceElement>();

		public ReferenceElement CrossSection { get; set; }
	}

	public enum Member1DType
	{
		Beam,
	}
}
