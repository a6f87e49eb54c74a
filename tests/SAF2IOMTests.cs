using System.IO;
using System.Linq;
using System.Text;
using PrideZa.Plugin;
using PrideZa.SAF2IOM;
using PrideZa.SAF2IOM.ContentConverter.Inputs;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using Xunit;

namespace VeltaLio.Tests
{
	public class SAF2IOMTests
	{
		/// <summary>Saf/frame.xlsx: columns B1 (N1-N2) and B3 (N4-N3) of section Column, beam B2 (N2-N3, 6 m) of IPE300, all S355; load case LC1 with forces on B1 and B2.</summary>
		[Fact]
		public void ConvertsSafWorkbookToModelAndResults()
		{
			var persistence = new MemoryStream();
			ModelBIM modelBim;
			using (var saf = new FileStream(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Saf", "frame.xlsx"), FileMode.Open, FileAccess.Read))
			{
				modelBim = new SAF2IOMConverter().Convert(new SafConvertInput(CountryCode.CountryCode_CZ, saf, persistence));
			}

			OpenModel model = modelBim.Model;
			Assert.Equal(CountryCode.CountryCode_CZ, model.OriginSettings.CountryCode);
			Assert.Equal(new[] { "N1", "N2", "N3", "N4" }, model.Point3D.Select(p => p.Name).OrderBy(n => n));
			Assert.Equal((6.0, 0.0, 4.0), model.Point3D.Where(p => p.Name == "N3").Select(p => (p.X, p.Y, p.Z)).Single());
			Member1D beam = model.Member1D.Single(m => m.Name == "B2");
			var section = (CrossSectionParameter)beam.CrossSection.Element;
			Assert.Equal("IPE300", section.Name);
			Assert.Equal("S355", Assert.IsType<MatSteelEc2>(section.Material.Element).Name);
			Assert.Equal(new[] { "Column", "IPE300" }, model.CrossSection.Select(c => c.Name).OrderBy(n => n));
			Assert.Equal(new[] { "N2", "N3" }, model.ConnectionPoint.Select(c => c.Name).OrderBy(n => n));
			ConnectionPoint n2 = model.ConnectionPoint.Single(c => c.Name == "N2");
			Assert.Equal(new[] { "B1", "B2" }, n2.ConnectedMembers.Select(c => ((Member1D)c.MemberId.Element).Name).OrderBy(n => n));
			Assert.Equal(model.ConnectionPoint.Select(c => c.Id), modelBim.Items.Select(i => i.Id));

			LoadCase lc1 = Assert.Single(model.LoadCase);
			Assert.Equal("LG1", ((LoadGroup)lc1.LoadGroup.Element).Name);
			ResultOnMember beamResults = modelBim.Results.ResultOnMembers.Single().Members.Single(m => m.Member.Id == beam.Id);
			var sections = beamResults.Results.Cast<ResultOnSection>().ToList();
			Assert.Equal(new[] { 0, 0.5, 1 }, sections.Select(s => s.Position));
			var start = (ResultOfInternalForces)sections[0].Results.Single();
			Assert.Equal((lc1.Id, -12500.0, 30000.0, -45000.0), (start.Loading.Id, start.N, start.Qz, start.My));
			ResultOnMember columnResults = modelBim.Results.ResultOnMembers.Single().Members.Single(m => m.Member.Id == model.Member1D.Single(c => c.Name == "B1").Id);
			var foot = (ResultOfInternalForces)((ResultOnSection)columnResults.Results[0]).Results.Single();
			Assert.Equal((0.0, 10000.0), (foot.Mx, foot.My));

			Assert.Contains("1c1e8dfb-6372-5fba-8dd6-5145035baed8", Encoding.UTF8.GetString(persistence.ToArray()));

			var notSaf = new MemoryStream(Encoding.UTF8.GetBytes("Name;X [m]\nN1;0\n"));
			Assert.Throws<InvalidDataException>(() => new SAF2IOMConverter().Convert(new SafConvertInput(CountryCode.CountryCode_CZ, notSaf, new MemoryStream())));
		}
	}
}
