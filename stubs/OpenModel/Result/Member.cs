// Stand-in for the Open Model library: which member or element a result belongs to.
namespace SyneLin.OpenModel.Result
{
	public class Member
	{
		public MemberType MemberType { get; set; }

		public int Id { get; set; }
	}

	public enum MemberType
	{
		Member,
		Element,
	}

	public enum ResultType
	{
		InternalForces,
	}
}
