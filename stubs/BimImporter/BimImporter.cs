// Stand-in for the vendor's BIM importer: turns a BIM API model into an Open Model (points, members on straight elements,
// cross-sections, materials, load cases, connection points where members meet) with the members' internal forces.
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace PrideZa.BimImporter
{
	public class BimImporter
	{
		private readonly IIdeaModel _model;
		private readonly Project _project;
		private readonly IPluginLogger _logger;
		private readonly IGeometryProvider _geometry;
		private readonly Dictionary<int, OpenElementId> _objects = new Dictionary<int, OpenElementId>();
		private OpenModel _openModel;

		private BimImporter(IIdeaModel model, Project project, IPluginLogger logger, IGeometryProvider geometry)
		{
			_model = model;
			_project = project;
			_logger = logger;
			_geometry = geometry;
		}

		/// <summary>
		/// The configuration argument is ignored in this stub, whereas the vendor's importer keeps
		/// it and uses its settings in the import it runs.
		/// </summary>
		public static BimImporter Create(IIdeaModel model, Project project, IPluginLogger logger, IGeometryProvider geometryProvider, BimImporterConfiguration configuration) =>
			new BimImporter(model, project, logger, geometryProvider);

		/// <summary>The model with a connection point at each node where two or more members meet; materials by the country's design code.</summary>
		public ModelBIM ImportConnections(CountryCode countryCode)
		{
			_openModel = new OpenModel { OriginSettings = _model.GetOriginSettings() };
			_objects.Clear();
			var results = new ResultOnMembers();
			int elementId = 0;
			foreach (IIdeaMember1D member in _model.GetMembers())
			{
				CrossSectionParameter css = Get(member.CrossSection, id =>
				{
					var cs = new CrossSectionParameter { Id = id, Name = member.CrossSection.Name, Material = new ReferenceElement(Get(member.CrossSection.Material, mid => Steel(countryCode, mid, member.CrossSection.Material.Name))) };
					CrossSectionFactory.FillLibraryShape(cs, cs.Name);
					return cs;
				});
				Member1D member1D = Get(member, id => new Member1D { Id = id, Name = member.Name, CrossSection = new ReferenceElement(css) });
				double length = 0;
				for (int i = 1; i < member.Nodes.Count; i++)
				{
					Point3D start = Point(member.Nodes[i - 1]), end = Point(member.Nodes[i]);
					var segment = new LineSegment3D { Id = ++elementId, StartPoint = new ReferenceElement(start), EndPoint = new ReferenceElement(end), LocalCoordinateSystem = LocalAxes(start, end) };
					var element = new Element1D { Id = elementId, Name = $"{member.Name}.{i}", Segment = new ReferenceElement(segment), CrossSectionBegin = new ReferenceElement(css) };
					_openModel.LineSegment3D.Add(segment);
					_openModel.Element1D.Add(element);
					member1D.Elements1D.Add(new ReferenceElement(element));
					length += Math.Sqrt(Math.Pow(end.X - start.X, 2) + Math.Pow(end.Y - start.Y, 2) + Math.Pow(end.Z - start.Z, 2));
				}
				ResultOnMember memberResults = Results(member, member1D, length);
				if (memberResults.Results.Count > 0)
				{
					results.Members.Add(memberResults);
				}
			}

			foreach (IIdeaNode node in _model.GetMembers().SelectMany(m => m.Nodes).Distinct())
			{
				List<IIdeaMember1D> members = _geometry.GetConnectedMembers(node).ToList();
				if (members.Count > 1)
				{
					Point3D point = Point(node);
					var connection = new ConnectionPoint { Id = point.Id, Name = node.Name, Node = new ReferenceElement(point) };
					foreach (IIdeaMember1D member in members)
					{
						var member1D = (Member1D)_objects[_project.GetIomId(member)];
						bool isContinuous = member.Nodes.First() != node && member.Nodes.Last() != node;
						connection.ConnectedMembers.Add(new ConnectedMember { Id = member1D.Id, MemberId = new ReferenceElement(member1D), IsContinuous = isContinuous });
					}
					_openModel.ConnectionPoint.Add(connection);
				}
			}
			_logger.LogInformation($"Imported {_openModel.Member1D.Count} members and {_openModel.ConnectionPoint.Count} connections.");

			return new ModelBIM
			{
				Model = _openModel,
				Results = new OpenModelResult { ResultOnMembers = { results } },
				RequestedItems = RequestedItemsType.Connections,
				Items = _openModel.ConnectionPoint.Select(c => new BIMItemId { Type = BIMItemType.Connection, Id = c.Id }).ToList(),
				Messages = new OpenMessages(),
			};
		}

		/// <summary>The object made for the source in this import; made and added to the model on first use.</summary>
		private T Get<T>(IIdeaPersistentObject source, Func<int, T> create) where T : OpenElementId
		{
			int id = _project.GetIomId(source);
			if (!_objects.TryGetValue(id, out OpenElementId obj))
			{
				obj = create(id);
				_objects.Add(id, obj);
				_openModel.AddObject(obj);
			}
			return (T)obj;
		}

		private Point3D Point(IIdeaNode node) => Get(node, id => new Point3D { Id = id, Name = node.Name, X = node.Location.X, Y = node.Location.Y, Z = node.Location.Z });

		private LoadCase LoadCase(IIdeaLoadCase loadCase) => Get(loadCase, id => new LoadCase
		{
			Id = id,
			Name = loadCase.Name,
			LoadGroup = new ReferenceElement(Get(loadCase.LoadGroup, groupId => new LoadGroupEC { Id = groupId, Name = loadCase.LoadGroup.Name })),
		});

		/// <summary>Sections at positions relative to the member's length, each with the forces of every load case there.</summary>
		private ResultOnMember Results(IIdeaMember1D member, Member1D member1D, double length)
		{
			var results = new ResultOnMember(new Member { MemberType = MemberType.Member, Id = member1D.Id }, ResultType.InternalForces) { LocalSystemType = ResultLocalSystemType.Local };
			foreach (IGrouping<double, IIdeaResult> position in member.GetResults().GroupBy(r => r.Position).OrderBy(g => g.Key))
			{
				var section = new ResultOnSection { AbsoluteRelative = AbsoluteRelative.Relative, Position = length > 0 ? position.Key / length : 0 };
				foreach (IIdeaResult r in position)
				{
					var loading = new ResultOfLoading { Id = LoadCase(r.LoadCase).Id, LoadingType = LoadingType.LoadCase, Items = { new ResultOfLoadingItem { Coefficient = 1 } } };
					section.Results.Add(new ResultOfInternalForces { Loading = loading, N = r.N, Qy = r.Qy, Qz = r.Qz, Mx = r.Mx, My = r.My, Mz = r.Mz });
				}
				results.Results.Add(section);
			}
			return results;
		}

		private static MatSteel Steel(CountryCode countryCode, int id, string name)
		{
			MatSteel material = countryCode switch
			{
				CountryCode.American => new MatSteelAISC(),
				CountryCode.Canada => new MatSteelCISC(),
				CountryCode.Australia => new MatSteelAUS(),
				CountryCode.CHN => new MatSteelCHN(),
				CountryCode.HKG => new MatSteelHKG(),
				CountryCode.India => new MatSteelIND(),
				CountryCode.RUS => new MatSteelRUS(),
				_ => new MatSteelEc2(),
			};
			material.Id = id;
			material.Name = name;
			material.LoadFromLibrary = true;
			return material;
		}

		/// <summary>X along the member, Y horizontal (global Y for a vertical member), Z = X × Y.</summary>
		private static CoordSystem LocalAxes(Point3D start, Point3D end)
		{
			Vector3D x = Unit(end.X - start.X, end.Y - start.Y, end.Z - start.Z);
			Vector3D y = Math.Abs(x.Z) > 0.999999 ? new Vector3D { Y = 1 } : Unit(-x.Y, x.X, 0);
			var z = new Vector3D { X = x.Y * y.Z - x.Z * y.Y, Y = x.Z * y.X - x.X * y.Z, Z = x.X * y.Y - x.Y * y.X };
			return new CoordSystemByVector { VecX = x, VecY = y, VecZ = z };
		}

		private static Vector3D Unit(double x, double y, double z)
		{
			double length = Math.Sqrt(x * x + y * y + z * z);
			return new Vector3D { X = x / length, Y = y / length, Z = z / length };
		}
	}
}
