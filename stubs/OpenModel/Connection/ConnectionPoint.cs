// Stand-in for the Open Model library: a connection at a node of the model, with the members it joins.
using System.Collections.Generic;

namespace SyneLin.OpenModel.Connection
{
	public class ConnectionPoint : OpenElementId
	{
		public string Name { get; set; }

		public ReferenceElement Node { get; set; }

		public List<ConnectedMember> ConnectedMembers { get; set; } = new List<ConnectedMember>();

		public string ProjectFileName { get; set; }
	}

	public class ConnectedMember : OpenElementId
	{
		public ReferenceElement MemberId { get; set; }

		public string OriginalModelId { get; set; }

		public bool IsContinuous { get; set; }
	}
}
