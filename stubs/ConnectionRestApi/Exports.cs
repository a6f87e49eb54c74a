// Stand-in for the connection calculation service: what a connection is exported as: its Open Model (container XML),
// a plain IFC text of its items, and its report (PDF or Word) from its state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace PrideZa.ConnectionRestApi
{
	internal static class Exports
	{
		/// <summary>The connection's part of the model (its point, members with their geometry and sections, the library, the loading) with its results.</summary>
		public static string Iom(Project project, Connection connection)
		{
			OpenModel source = project.Model;
			List<Member1D> members = connection.Point.ConnectedMembers.Select(c => (Member1D)c.MemberId.Element).ToList();
			List<Element1D> elements = members.SelectMany(m => m.Elements1D).Select(e => e.Element).OfType<Element1D>().ToList();
			List<LineSegment3D> segments = elements.Select(e => e.Segment?.Element).OfType<LineSegment3D>().Distinct().ToList();
			var points = new HashSet<int?>(segments.SelectMany(s => new[] { s.StartPoint?.Id, s.EndPoint?.Id }).Append(connection.Point.Node?.Id));
			var sections = new HashSet<int?>(members.Select(m => m.CrossSection?.Id).Concat(elements.Select(e => e.CrossSectionBegin?.Id)));
			var ids = new HashSet<int>(members.Select(m => m.Id));
			var model = new OpenModel
			{
				OriginSettings = source.OriginSettings,
				Point3D = source.Point3D.Where(p => points.Contains(p.Id)).ToList(),
				LineSegment3D = segments,
				MatSteel = source.MatSteel,
				MatConcrete = source.MatConcrete,
				MatReinforcement = source.MatReinforcement,
				MatWelding = source.MatWelding,
				MatBoltGrade = source.MatBoltGrade,
				CrossSection = source.CrossSection.Where(c => sections.Contains(c.Id)).ToList(),
				BoltAssembly = source.BoltAssembly,
				Pin = source.Pin,
				Element1D = elements,
				Member1D = members,
				LoadGroup = source.LoadGroup,
				LoadCase = source.LoadCase,
				CombiInput = source.CombiInput,
				ConnectionPoint = new List<ConnectionPoint> { connection.Point },
				Connections = new List<ConnectionData> { connection.Data },
			};
			OpenModelResult result = project.Result == null ? null : new OpenModelResult
			{
				ResultOnMembers = project.Result.ResultOnMembers
					.Select(r => new ResultOnMembers { Members = r.Members.Where(m => m.Member.MemberType == MemberType.Member && ids.Contains(m.Member.Id)).ToList() }).ToList(),
			};
			using (var writer = new StringWriter(CultureInfo.InvariantCulture))
			{
				new XmlSerializer(typeof(OpenModelContainer)).Serialize(writer, new OpenModelContainer { OpenModel = model, OpenModelResult = result });
				return writer.ToString();
			}
		}

		/// <summary>An IFC (STEP) text naming the connection's members, plates, welds and bolt grids.</summary>
		public static string Ifc(Project project, Connection connection)
		{
			var data = new List<string> { Entity(1, "IFCPROJECT", project.Model.OriginSettings?.ProjectName ?? project.Id.ToString(), connection.Info.Name) };
			var entities = connection.Members.Select(m => ("IFCBEAM", m.Name, $"Cross-section {project.Model.CrossSection.FirstOrDefault(c => c.Id == m.CrossSectionId)?.Name}"))
				.Concat(connection.Data.Plates.Select(p => ("IFCPLATE", p.Name, $"{p.Material}, thickness {p.Thickness.ToString("R", CultureInfo.InvariantCulture)} m")))
				.Concat(connection.Data.Welds.Select(w => ("IFCFASTENER", w.Name, $"Weld {w.Material}, throat {w.Thickness.ToString("R", CultureInfo.InvariantCulture)} m")))
				.Concat(connection.Data.BoltGrids.Select(b => ("IFCMECHANICALFASTENER", b.Name, $"{b.Positions.Count} x {(b.BoltAssembly?.Element as SyneLin.OpenModel.Material.BoltAssembly)?.Name}")));
			data.AddRange(entities.Select((e, i) => Entity(i + 2, e.Item1, e.Item2, e.Item3)));
			return "ISO-10303-21;\nHEADER;\nFILE_DESCRIPTION(('ViewDefinition [CoordinationView]'),'2;1');\n"
				+ $"FILE_NAME('{Text(connection.Info.Name)}.ifc','{DateTime.UtcNow:yyyy-MM-ddTHH:mm:ss}',(''),(''),'{typeof(Exports).Assembly.GetName().Name}','','');\n"
				+ "FILE_SCHEMA(('IFC2X3'));\nENDSEC;\nDATA;\n" + string.Join("\n", data) + "\nENDSEC;\nEND-ISO-10303-21;\n";
		}

		private static string Entity(int number, string type, string name, string description) =>
			$"#{number}={type}('{Guid.NewGuid():N}',$,'{Text(name)}','{Text(description)}',$,$,$,$);";

		private static string Text(string value) => (value ?? "").Replace("'", "''");

		/// <summary>The report's lines: the connection, its members, operations, load effects and check results.</summary>
		private static List<string> Report(Project project, Connection connection)
		{
			var lines = new List<string> { "Connection " + connection.Info.Name, "Project " + project.Model.OriginSettings?.ProjectName, "", "Members" };
			lines.AddRange(connection.Members.Select(m => $"  {m.Name}: {project.Model.CrossSection.FirstOrDefault(c => c.Id == m.CrossSectionId)?.Name}{(m.IsBearing ? ", bearing" : "")}{(m.Active ? "" : ", inactive")}"));
			lines.Add("Operations");
			lines.AddRange(connection.Operations.Select(o => $"  {o.Info.Id} {o.Info.Name}{(o.Info.IsImported ? " (imported)" : "")}"));
			lines.Add("Load effects");
			lines.AddRange(connection.LoadEffects.Select(l => $"  {l.Id} {l.Name}{(l.Active ? "" : " (inactive)")}"));
			lines.Add("Check results");
			lines.AddRange(connection.Results == null
				? new[] { "  Not calculated." }
				: connection.Results.CheckResSummary.Select(s => $"  {s.Name}: {s.UnityCheckMessage} {(s.CheckStatus ? "OK" : "NOT OK")}"));
			return lines;
		}

		/// <summary>The report as a one-page PDF of text lines.</summary>
		public static byte[] Pdf(Project project, Connection connection)
		{
			string text = string.Concat(Report(project, connection).Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n"));
			string content = "BT /F1 10 Tf 14 TL 50 800 Td\n" + text + "ET";
			var objects = new[]
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
				$"<< /Length {Encoding.Latin1.GetByteCount(content)} >>\nstream\n{content}\nendstream",
			};
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				offsets.Add(Encoding.Latin1.GetByteCount(pdf.ToString()));
				pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
			}

			int xref = Encoding.Latin1.GetByteCount(pdf.ToString());
			pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
			offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
			pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
			return Encoding.Latin1.GetBytes(pdf.ToString());
		}

		/// <summary>The report as a Word document, one paragraph per line.</summary>
		public static byte[] Word(Project project, Connection connection)
		{
			using (var stream = new MemoryStream())
			{
				using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
				{
					Add(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
						+ "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
						+ "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
					Add(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
						+ "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
					Add(zip, "word/document.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>"
						+ string.Concat(Report(project, connection).Select(l => $"<w:p><w:r><w:t xml:space=\"preserve\">{SecurityElement.Escape(l)}</w:t></w:r></w:p>"))
						+ "</w:body></w:document>");
				}

				return stream.ToArray();
			}
		}

		private static void Add(ZipArchive zip, string name, string content)
		{
			using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
			{
				writer.Write(content);
			}
		}
	}
}
