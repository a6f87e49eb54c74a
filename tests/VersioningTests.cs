/*
 * Checks that ModelVersionReader.TryRead returns the Version text under an OpenModel root or under
 * ModelBIM/Model, and null otherwise.
 */
using PrideZa.IOM.VersioningService.Tools;
using Xunit;

namespace VeltaLio.Tests
{
	public class VersioningTests
	{
		private const string Xsi = " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";

		[Fact]
		public void ReadsTheModelVersionOrNull()
		{
			// A byte-order mark, an XML declaration and surrounding whitespace still yield "2.1".
			Assert.Equal("2.1", ModelVersionReader.TryRead("\uFEFF<?xml version=\"1.0\"?><OpenModel" + Xsi + ">\n  <Version>2.1</Version>\n</OpenModel>"));
			Assert.Equal("2.0", ModelVersionReader.TryRead("<ModelBIM" + Xsi + "><Project /><Model><Version>2.0</Version></Model></ModelBIM>"));

			// Null is expected for a missing, duplicated or wrapped Version, or an unclosed root.
			Assert.Null(ModelVersionReader.TryRead("<OpenModel><Point3D /></OpenModel>"));
			Assert.Null(ModelVersionReader.TryRead("<OpenModel><Version>2.1</Version><Version>2.1</Version></OpenModel>"));
			Assert.Null(ModelVersionReader.TryRead("<ArrayOfModelBIM><ModelBIM><Model><Version>2.0</Version></Model></ModelBIM></ArrayOfModelBIM>"));
			Assert.Null(ModelVersionReader.TryRead("<OpenModel><Version>2.1</Version>"));
		}
	}
}
