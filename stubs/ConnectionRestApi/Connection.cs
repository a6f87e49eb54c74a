// Stand-in for the connection calculation service: one connection of a project: the connection point's members,
// its load effects from the model's loading and results, its operations (the plates, welds and fastener grids of
// its connection data), their common properties and parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PrideZa.Api.Connection.Model;
using PrideZa.ConnectionApi.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace PrideZa.ConnectionRestApi
{
	internal sealed class Connection
	{
		private readonly Project project;
		private readonly Dictionary<string, string> expressions = new Dictionary<string, string>();

		public Connection(Project project, ConnectionPoint point)
		{
			this.project = project;
			Point = point;
			Data = project.Model.Connections.FirstOrDefault(d => d.ConnectionPoint?.Id == point.Id);
			if (Data == null)
			{
				Data = new ConnectionData { ConnectionPoint = new ReferenceElement(point) };
				project.Model.Connections.Add(Data);
			}

			Info = new ConConnection { Id = point.Id, Name = point.Name, Description = "", Identifier = Guid.NewGuid().ToString() };
			string bearing = Data.Beams.FirstOrDefault(b => b.IsBearingMember)?.OriginalModelId;
			foreach (ConnectedMember connected in point.ConnectedMembers)
			{
				var member = connected.MemberId?.Element as Member1D ?? throw new ArgumentException($"Connection point {point.Name} joins a member that the model lacks.");
				Members.Add(new ConMember
				{
					Id = member.Id,
					Name = member.Name,
					IsContinuous = connected.IsContinuous,
					CrossSectionId = member.CrossSection?.Id,
					MirrorY = false,
					MirrorZ = false,
					IsBearing = bearing == null ? Members.Count == 0 : bearing == member.Id.ToString(CultureInfo.InvariantCulture),
				});
			}

			if (Data.Beams.Count == 0)
			{
				// The connection data names each connected member, in their order, as Open Model readers expect.
				Data.Beams.AddRange(Members.Select(m => new BeamData { Id = m.Id, Name = m.Name, OriginalModelId = m.Id.ToString(CultureInfo.InvariantCulture), IsBearingMember = m.IsBearing }));
			}

			LoadEffects.AddRange(project.Model.LoadCase.Select(c => LoadEffect(c.Name, new[] { (c.Id, 1.0) })));
			LoadEffects.AddRange(project.Model.CombiInput.Select(c => LoadEffect(c.Name, c.Items.Where(i => i.LoadCase != null).Select(i => (i.LoadCase.Id, i.Coeff)))));
			foreach (object item in Items())
			{
				AddOperation(item, true);
			}

			Common = new ConOperationCommonProperties
			{
				PlateMaterialId = project.Model.MatSteel.FirstOrDefault(m => m.Name == Data.Plates.FirstOrDefault()?.Material)?.Id ?? 0,
				WeldMaterialId = project.Model.MatWelding.FirstOrDefault(m => m.Name == Data.Welds.FirstOrDefault()?.Material)?.Id ?? 0,
				BoltAssemblyId = Data.BoltGrids.FirstOrDefault()?.BoltAssembly?.Id ?? 0,
			};
		}

		public ConConnection Info { get; }

		public ConnectionPoint Point { get; }

		public ConnectionData Data { get; }

		public List<ConMember> Members { get; } = new List<ConMember>();

		public List<ConLoadEffect> LoadEffects { get; } = new List<ConLoadEffect>();

		public List<Operation> Operations { get; } = new List<Operation>();

		public ConOperationCommonProperties Common { get; private set; }

		/// <summary>The check results; null until the connection is calculated, and again after any change.</summary>
		public ConnectionCheckRes Results { get; set; }

		public void Changed()
		{
			Results = null;
			Info.IsCalculated = false;
		}

		public ConConnection Update(ConConnection connection)
		{
			Info.Name = connection.Name;
			Info.Description = connection.Description;
			Info.AnalysisType = connection.AnalysisType;
			Point.Name = connection.Name;
			Changed();
			return Info;
		}

		public ConMember UpdateMember(ConMember member)
		{
			int index = Members.FindIndex(m => m.Id == member.Id);
			if (index < 0)
			{
				throw ServiceException.NotFound("Member " + member.Id);
			}

			Member1D model = project.Model.Member1D.First(m => m.Id == member.Id);
			if (member.CrossSectionId != null)
			{
				model.CrossSection = new ReferenceElement(project.Model.CrossSection.FirstOrDefault(c => c.Id == member.CrossSectionId)
					?? throw new ArgumentException($"The project has no cross-section {member.CrossSectionId}."));
			}

			model.Name = member.Name;
			Point.ConnectedMembers.First(c => c.MemberId.Id == member.Id).IsContinuous = member.IsContinuous;
			member.IsBearing = Members[index].IsBearing;
			Members[index] = member;
			Changed();
			return member;
		}

		public ConLoadEffect AddLoadEffect(ConLoadEffect loadEffect)
		{
			CheckMembers(loadEffect);
			loadEffect.Id = LoadEffects.Select(l => l.Id).DefaultIfEmpty().Max() + 1;
			LoadEffects.Add(loadEffect);
			Changed();
			return loadEffect;
		}

		public ConLoadEffect UpdateLoadEffect(ConLoadEffect loadEffect)
		{
			int index = LoadEffects.FindIndex(l => l.Id == loadEffect.Id);
			if (index < 0)
			{
				throw ServiceException.NotFound("Load effect " + loadEffect.Id);
			}

			CheckMembers(loadEffect);
			LoadEffects[index] = loadEffect;
			Changed();
			return loadEffect;
		}

		private void CheckMembers(ConLoadEffect loadEffect)
		{
			ConLoadEffectMemberLoad stranger = loadEffect.MemberLoadings.FirstOrDefault(l => Members.All(m => m.Id != l.MemberId));
			if (stranger != null)
			{
				throw new ArgumentException($"The connection has no member {stranger.MemberId}.");
			}
		}

		/// <summary>
		/// The internal forces at the connected end of each member, from the model's results: of one load case, or the
		/// sum of a combination's load cases by their coefficients.
		/// </summary>
		private ConLoadEffect LoadEffect(string name, IEnumerable<(int LoadCase, double Coefficient)> loadCases)
		{
			var loadEffect = new ConLoadEffect { Id = LoadEffects.Count + 1, Name = name };
			foreach (ConMember member in Members)
			{
				var model = project.Model.Member1D.First(m => m.Id == member.Id);
				bool atEnd = ((model.Elements1D.LastOrDefault()?.Element as Element1D)?.Segment?.Element as Segment3D)?.EndPoint?.Id == Point.Node?.Id;
				var load = new ConLoadEffectMemberLoad { MemberId = member.Id, Position = atEnd ? ConLoadEffectPositionEnum.End : ConLoadEffectPositionEnum.Begin };
				List<ResultOnSection> sections = (project.Result?.ResultOnMembers ?? new List<ResultOnMembers>()).SelectMany(r => r.Members)
					.Where(r => r.Member.MemberType == MemberType.Member && r.Member.Id == member.Id)
					.SelectMany(r => r.Results.OfType<ResultOnSection>()).OrderBy(s => s.Position).ToList();
				ResultOnSection section = atEnd ? sections.LastOrDefault() : sections.FirstOrDefault();
				foreach ((int loadCase, double coefficient) in loadCases)
				{
					ResultOfInternalForces forces = section?.Results.OfType<ResultOfInternalForces>().FirstOrDefault(f => f.Loading?.Id == loadCase);
					if (forces != null)
					{
						load.SectionLoad.N += coefficient * forces.N;
						load.SectionLoad.Vy += coefficient * forces.Qy;
						load.SectionLoad.Vz += coefficient * forces.Qz;
						load.SectionLoad.Mx += coefficient * forces.Mx;
						load.SectionLoad.My += coefficient * forces.My;
						load.SectionLoad.Mz += coefficient * forces.Mz;
					}
				}

				loadEffect.MemberLoadings.Add(load);
			}

			return loadEffect;
		}

		/// <summary>What the operations are made of: the connection data's items, its beams aside.</summary>
		private IEnumerable<object> Items() => ItemLists().SelectMany(list => list.Cast<object>()).ToList();

		private IEnumerable<IList> ItemLists() =>
			typeof(ConnectionData).GetProperties().Where(p => p.Name != nameof(ConnectionData.Beams) && typeof(IList).IsAssignableFrom(p.PropertyType)).Select(p => (IList)p.GetValue(Data));

		public Operation AddOperation(object item, bool imported)
		{
			var operation = new Operation(new ConOperation
			{
				Id = Operations.Select(o => o.Info.Id).DefaultIfEmpty().Max() + 1,
				Name = (string)item.GetType().GetProperty("Name")?.GetValue(item) ?? item.GetType().Name,
				IsImported = imported,
			}, item);
			Operations.Add(operation);
			return operation;
		}

		/// <summary>Removes the operations and what they are made of.</summary>
		public void DeleteOperations(Func<Operation, bool> which)
		{
			foreach (Operation operation in Operations.Where(which).ToList())
			{
				foreach (IList list in ItemLists())
				{
					list.Remove(operation.Item);
				}

				Operations.Remove(operation);
			}

			Changed();
		}

		/// <summary>Gives every plate, weld and bolt grid the materials and bolt assembly named; an id of 0 or less leaves its kind alone.</summary>
		public void SetCommon(ConOperationCommonProperties common)
		{
			MatSteel plates = Find(project.Model.MatSteel, common.PlateMaterialId);
			MatWelding welds = Find(project.Model.MatWelding, common.WeldMaterialId);
			BoltAssembly bolts = common.BoltAssemblyId > 0
				? project.Model.BoltAssembly.FirstOrDefault(b => b.Id == common.BoltAssemblyId) ?? throw new ArgumentException($"The project has no bolt assembly {common.BoltAssemblyId}.")
				: null;
			Data.Plates.ForEach(p => p.Material = plates?.Name ?? p.Material);
			Data.Welds.ForEach(w => w.Material = welds?.Name ?? w.Material);
			Data.BoltGrids.ForEach(b => b.BoltAssembly = bolts != null ? new ReferenceElement(bolts) : b.BoltAssembly);
			Common = new ConOperationCommonProperties
			{
				PlateMaterialId = plates?.Id ?? Common.PlateMaterialId,
				WeldMaterialId = welds?.Id ?? Common.WeldMaterialId,
				BoltAssemblyId = bolts?.Id ?? Common.BoltAssemblyId,
			};
			Changed();
		}

		private static T Find<T>(List<T> materials, int id) where T : Material =>
			id > 0 ? materials.FirstOrDefault(m => m.Id == id) ?? throw new ArgumentException($"The project has no material {id} of its kind.") : null;

		/// <summary>The thicknesses of the plates and welds, in metres, under keys made of their names.</summary>
		private Dictionary<string, (Operation Operation, double Value)> Thicknesses()
		{
			var thicknesses = new Dictionary<string, (Operation, double)>();
			foreach (Operation operation in Operations)
			{
				double? thickness = (operation.Item as PlateData)?.Thickness ?? (operation.Item as WeldData)?.Thickness;
				if (thickness != null)
				{
					string key = Regex.Replace(operation.Info.Name, @"\W", "_") + "_Thickness";
					thicknesses[thicknesses.ContainsKey(key) ? $"Op{operation.Info.Id}_{key}" : key] = (operation, thickness.Value);
				}
			}

			return thicknesses;
		}

		private Dictionary<string, double> Values() => Thicknesses().ToDictionary(t => t.Key, t => t.Value.Value);

		public List<IdeaParameter> Parameters(bool includeHidden) => Thicknesses()
			.Where(t => includeHidden || t.Value.Operation.Info.IsActive)
			.Select(t => new IdeaParameter
			{
				Key = t.Key,
				Expression = expressions.TryGetValue(t.Key, out string expression) ? expression : t.Value.Value.ToString("R", CultureInfo.InvariantCulture),
				Value = t.Value.Value,
				Unit = "m",
				ParameterType = "Double",
				Description = "Thickness of " + t.Value.Operation.Info.Name,
				ValidationStatus = "Valid",
				IsVisible = t.Value.Operation.Info.IsActive,
				ParameterValidation = new ConParameterValidation { ValidationExpression = t.Key + " > 0" },
			}).ToList();

		public string Evaluate(string expression) => Expression.Evaluate(expression, Values()).ToString("R", CultureInfo.InvariantCulture);

		/// <summary>Sets the parameters to their expressions, all of them or, when one fails its validation, none.</summary>
		public ParameterUpdateResponse UpdateParameters(List<IdeaParameterUpdate> updates)
		{
			Dictionary<string, (Operation Operation, double Value)> thicknesses = Thicknesses();
			Dictionary<string, double> values = Values();
			var response = new ParameterUpdateResponse();
			var accepted = new List<(string Key, string Expression, double Value)>();
			foreach (IdeaParameterUpdate update in updates)
			{
				string message = null;
				double value = 0;
				try
				{
					value = thicknesses.ContainsKey(update.Key) ? Expression.Evaluate(update.Expression, values) : throw new FormatException("The connection has no such parameter.");
					message = value > 0 ? null : $"{value.ToString(CultureInfo.InvariantCulture)} is not greater than 0.";
				}
				catch (FormatException e)
				{
					message = e.Message;
				}

				if (message == null)
				{
					accepted.Add((update.Key, update.Expression, value));
				}
				else
				{
					response.FailedValidations.Add(new IdeaParameterValidationResponse { Key = update.Key, Message = message, ValidationStatus = "Invalid" });
				}
			}

			response.SetToModel = response.FailedValidations.Count == 0;
			if (response.SetToModel)
			{
				foreach ((string key, string expression, double value) in accepted)
				{
					object item = thicknesses[key].Operation.Item;
					if (item is PlateData plate)
					{
						plate.Thickness = value;
					}
					else
					{
						((WeldData)item).Thickness = value;
					}

					expressions[key] = expression;
				}

				Changed();
			}

			response.Parameters = Parameters(true);
			return response;
		}
	}

	/// <summary>An operation of a connection and the item of the connection data it is made of.</summary>
	internal sealed class Operation
	{
		public Operation(ConOperation info, object item)
		{
			Info = info;
			Item = item;
		}

		public ConOperation Info { get; }

		public object Item { get; }
	}
}
