/*
 * Gives each SAF object the BIM API shape that SAFModel builds: a read-only name and persistence
 * token set at construction, with links such as a cross-section's material or a member's nodes set
 * afterwards through public setters. Every class here except SafResult derives from SafObject, so
 * results carry no name or token.
 */
using PrideZa.BimApi;
using PrideZa.BimImporter.Persistence;
using System;
using System.Collections.Generic;

namespace PrideZa.SAF2IOM.BimApi
{
	/// <summary>
	/// A SAF object as a BIM API object: its SAF name, and its kind and SAF id as persistence token.
	/// </summary>
	internal abstract class SafObject : IIdeaPersistentObject
	{
		protected SafObject(string name, TokenObjectType type, Guid safId)
		{
			Name = name;
			// The token pairs the object kind with its SAF id, the same id that SAFModel caches
			// objects under.
			Token = new PersistenceToken(type, safId);
		}

		public string Name { get; }

		public IIdeaPersistenceToken Token { get; }
	}

	internal sealed class SafNode : SafObject, IIdeaNode
	{
		public SafNode(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}

		/// <summary>
		/// SAFModel fills this with the point coordinates in meters.
		/// </summary>
		public SyneLin.OpenModel.Geometry3D.Vector3D Location { get; set; }
	}

	internal sealed class SafMaterial : SafObject, IIdeaMaterial
	{
		public SafMaterial(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}
	}

	internal sealed class SafCrossSection : SafObject, IIdeaCrossSection
	{
		public SafCrossSection(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}

		public IIdeaMaterial Material { get; set; }
	}

	internal sealed class SafLoadGroup : SafObject, IIdeaLoadGroup
	{
		public SafLoadGroup(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}
	}

	internal sealed class SafLoadCase : SafObject, IIdeaLoadCase
	{
		public SafLoadCase(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}

		public IIdeaLoadGroup LoadGroup { get; set; }
	}

	internal sealed class SafMember : SafObject, IIdeaMember1D
	{
		public SafMember(string name, TokenObjectType type, Guid safId) : base(name, type, safId)
		{
		}

		public IIdeaCrossSection CrossSection { get; set; }

		public IList<IIdeaNode> Nodes { get; set; }

		public List<IIdeaResult> Results { get; set; }

		/// <summary>
		/// Returns the Results list itself, so a null list gives a null sequence.
		/// </summary>
		public IEnumerable<IIdeaResult> GetResults() => Results;
	}

	internal sealed class SafResult : IIdeaResult
	{
		public IIdeaLoadCase LoadCase { get; set; }

		/// <summary>
		/// SAFModel sets this in meters and falls back to 0 when the position is missing.
		/// </summary>
		public double Position { get; set; }

		public double N { get; set; }

		public double Qy { get; set; }

		public double Qz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}
}
