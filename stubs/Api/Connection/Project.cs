// Stand-in for the vendor's connection REST API models: a project, its connections and their items.
using System;
using System.Collections.Generic;

namespace PrideZa.Api.Connection.Model
{
	public class ConProject
	{
		public Guid ProjectId { get; set; }

		public ConProjectData ProjectInfo { get; set; }

		public List<ConConnection> Connections { get; set; } = new List<ConConnection>();
	}

	public class ConProjectData
	{
		public string Name { get; set; }
	}

	public enum ConAnalysisTypeEnum
	{
		StressStrain,
		Stiffness,
	}

	public class ConConnection
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string Identifier { get; set; }

		public ConAnalysisTypeEnum AnalysisType { get; set; }

		public bool IsCalculated { get; set; }
	}

	public class ConProductionCost
	{
		public double TotalEstimatedCost { get; set; }
	}

	/// <summary>What members and load effects of a connection share.</summary>
	public class ConItem
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public bool Active { get; set; } = true;
	}

	public class ConMember : ConItem
	{
		public bool IsContinuous { get; set; }

		public int? CrossSectionId { get; set; }

		public bool? MirrorY { get; set; }

		public bool? MirrorZ { get; set; }

		public bool IsBearing { get; set; }
	}

	public class ConOperation
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public bool IsActive { get; set; } = true;

		public bool IsImported { get; set; }
	}
}
