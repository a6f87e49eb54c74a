// Stand-in for the vendor's BIM API: a structural model as the BIM importer reads it, reached from its members.
using System.Collections.Generic;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;

namespace PrideZa.BimApi
{
	public interface IIdeaModel
	{
		/// <summary>Where the model comes from and the design code it is for.</summary>
		OriginSettings GetOriginSettings();

		IEnumerable<IIdeaMember1D> GetMembers();
	}

	/// <summary>What an object carries so that it is known again in a later import.</summary>
	public interface IIdeaPersistenceToken
	{
	}

	public interface IIdeaPersistentObject
	{
		string Name { get; }

		IIdeaPersistenceToken Token { get; }
	}

	public interface IIdeaNode : IIdeaPersistentObject
	{
		/// <summary>Its position in metres.</summary>
		Vector3D Location { get; }
	}

	public interface IIdeaMaterial : IIdeaPersistentObject
	{
	}

	public interface IIdeaCrossSection : IIdeaPersistentObject
	{
		IIdeaMaterial Material { get; }
	}

	public interface IIdeaLoadGroup : IIdeaPersistentObject
	{
	}

	public interface IIdeaLoadCase : IIdeaPersistentObject
	{
		IIdeaLoadGroup LoadGroup { get; }
	}

	public interface IIdeaMember1D : IIdeaPersistentObject
	{
		IIdeaCrossSection CrossSection { get; }

		/// <summary>Its nodes from start to end; a straight element joins each two in turn.</summary>
		IList<IIdeaNode> Nodes { get; }

		IEnumerable<IIdeaResult> GetResults();
	}

	/// <summary>The internal forces (N, N·m) of a load case at a position (m from the member's start), in the member's local axes.</summary>
	public interface IIdeaResult
	{
		IIdeaLoadCase LoadCase { get; }

		double Position { get; }

		double N { get; }

		double Qy { get; }

		double Qz { get; }

		double Mx { get; }

		double My { get; }

		double Mz { get; }
	}
}
