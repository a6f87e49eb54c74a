using VeltaLio.GHGoo.Tools;
using Grasshopper.Kernel.Types;
using System;
using IC = PrideZa.Api.Connection.Model;

namespace VeltaLio.GHGoo
{
    /// <summary>
    /// Goo (Geometry object) of a connection
    /// </summary>
    public class GH_ConConnection : GH_Goo<IC.ConConnection>
    {
        #region properties

        /// <summary>
        /// Id of the connection
        /// </summary>
        [GHPropertyAttribute(isEditable: true)]
        public string Name { get { return Value?.Name; } set { Value.Name = value; } }

        /// <summary>
        /// Description of the connection. Such as creator, or something other.
        /// </summary>
        [GHPropertyAttribute(isEditable: true)]
        public string Description { get { return Value?.Description; } set { Value.Description = value; } }

        /// <summary>
        /// Connection can have internal state <see cref="IC.ConAnalysisTypeEnum.Capacity"/> and <see cref="IC.ConAnalysisTypeEnum.Stiffness"/>. Default setting is <see cref="IC.ConAnalysisTypeEnum.Capacity"/>.
        /// </summary>
        [GHPropertyAttribute(isEditable: true)]
        public IC.ConAnalysisTypeEnum AnalysisType { get { return Value?.AnalysisType ?? default; } set { Value.AnalysisType = value; } }

        /// <summary>
        /// Unique connection Id
        /// </summary>
        [GHPropertyAttribute]
        public int Id { get { return Value?.Id ?? 0; } }

        /// <summary>
        /// Unique connection Identifier 
        /// </summary>
        [GHPropertyAttribute]
        public string Identifier { get { return Value?.Identifier; } }

        /// <summary>
        /// Check if the connection was calculated. Connection has to be calculated for updating Grasshopper results, getting check messages and utilization.
        /// </summary>
        [GHPropertyAttribute]
        public bool IsCalculated { get { return Value?.IsCalculated ?? false; } }

        [GHPropertyAttribute]
        public GH_ConProject Project { get; } = null;
        
        /// <summary>
        /// Id of the <see cref="Project"/> that holds the connection
        /// </summary>
        public Guid ConProjectId { get => Project.Value.ProjectId; }

        #endregion properties

        #region constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GH_ConConnection"/> class.
        /// </summary>
        public GH_ConConnection() : base() { }

        /// <summary>
		  /// Initializes a new instance of the <see cref="GH_ConConnection"/> class.
		 /// </summary>
		 /// <param name="connection"></param>
        public GH_ConConnection(IC.ConConnection connection, GH_ConProject project) : base(connection) { Project = project; }

        public GH_ConConnection(GH_ConConnection ghConnection) : base(ghConnection.Value) { Project = ghConnection.Project; }
        #endregion constructors

        #region methods
        public override string ToString()
        {
            return $"Connection ({Value?.Name})";
        }

        public override IGH_Goo Duplicate()
        {
            return new GH_ConConnection(Value.DeepCopyJson(), (GH_ConProject)Project?.Duplicate());        
        }
        #endregion methods

        #region interface

        public override bool IsValid
        {
            get { return true; }
        }

        public override string TypeDescription
        {
            get { return "Connection"; }
        }

        public override string TypeName
        {
            get { return "Connection"; }
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            return false;
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            return true;
        }
        #endregion interface
    }
}
