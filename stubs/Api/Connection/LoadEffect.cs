// Stand-in for the vendor's connection REST API models: load effects, the internal forces at the members' ends.
using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model
{
	public class ConLoadEffect : ConItem
	{
		public bool IsPercentage { get; set; }

		public List<ConLoadEffectMemberLoad> MemberLoadings { get; set; } = new List<ConLoadEffectMemberLoad>();
	}

	public enum ConLoadEffectPositionEnum
	{
		Begin,
		End,
	}

	public class ConLoadEffectMemberLoad
	{
		public int MemberId { get; set; }

		public ConLoadEffectPositionEnum Position { get; set; }

		public ConLoadEffectSectionLoad SectionLoad { get; set; } = new ConLoadEffectSectionLoad();
	}

	public class ConLoadEffectSectionLoad
	{
		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
