/*
 * Declares the data contracts passed between the application and its add-ons: library and project
 * item descriptors, a model bundle carrying the requested items with the model, its results and
 * messages, a status wrapper for events, and exceptions for link failures and an already open
 * project.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Message;

namespace PrideZa.Plugin
{
    [DataContract]
	public class LibraryItem
	{
		[DataMember]
		public string? Group { get; set; }
		[DataMember]
		public string? Identifier { get; set; }
        [DataMember]
        public string? Name { get; set; }
        [DataMember]
        public string? GroupId { get; set; }
	}

	[DataContract]
	public class ProjectItem
	{
		[DataMember]
		public int Identifier { get; set; }
		[DataMember]
		public string? Name { get; set; }
	}

    /// <summary>
    /// Inherits Identifier and Name, and adds the material the cross-section uses.
    /// </summary>
    [DataContract]
    public class CrossSectionProjectItem : ProjectItem
    {
        [DataMember]
        public int MaterialIdentifier { get; set; }
        [DataMember]
        public string? MaterialName { get; set; }
    }

	public class ISEventArgs : EventArgs
	{
		public AppStatus Status { get; set; }
	}

	/// <summary>
	/// Signals a connection failure with a structured code.
	/// </summary>
	public class LinkFailureException : Exception
	{
		/// <summary>
		/// Args is never null: a missing list becomes an empty array, so callers can enumerate it
		/// without checking.
		/// </summary>
		public LinkFailureException(LinkFailureCode code, string message, IReadOnlyList<string>? args = null, Exception? innerException = null)
			: base(message, innerException)
		{
			Code = code;
			Args = args ?? Array.Empty<string>();
		}

		public LinkFailureCode Code { get; }
		public IReadOnlyList<string> Args { get; }
	}

	[DataContract]
	public class ModelBIM
	{
		[DataMember]
		public string? Project { get; set; }
		
		[DataMember]
		public RequestedItemsType RequestedItems { get; set; }

		[DataMember]
		public List<BIMItemId>? Items { get; set; }

		[DataMember]
		public OpenModel? Model { get; set; }

		/// <summary>
		/// ResultsTransfer sets this to null while the model XML is written and then restores it,
		/// so results can travel separately.
		/// </summary>
		[DataMember]
		public OpenModelResult? Results { get; set; }

		[DataMember]
		public OpenMessages? Messages { get; set; }
	}

	public class ProjectAlreadyOpenException : Exception
	{
		public string ProjectDir { get; }

		public ProjectAlreadyOpenException(string projectDir)
			: base($"The project '{projectDir}' is already open in another Checkbot instance.")
		{
			ProjectDir = projectDir;
		}
	}
}
