using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MessagePack;
using PrideZa.Plugin;
using PrideZa.Plugin.Grpc;
using PrideZa.Plugin.Xml;
using SyneLin.OpenModel.Result;
using Xunit;

namespace VeltaLio.Tests
{
	public class PluginTests
	{
		/// <summary>The results of one member: a section with the internal forces of one load case.</summary>
		private static OpenModelResult Result(int memberId)
		{
			var section = new ResultOnSection { Position = 0.5 };
			section.Results.Add(new ResultOfInternalForces { My = -memberId * 1.5, Loading = new ResultOfLoading { Id = 7, Items = { new ResultOfLoadingItem { Coefficient = 1.35 } } } });
			var member = new ResultOnMember(new Member { MemberType = MemberType.Element, Id = memberId }, ResultType.InternalForces);
			member.Results.Add(section);
			return new OpenModelResult { ResultOnMembers = { new ResultOnMembers { Members = { member } } } };
		}

		private static ModelBIM Model(int memberId) => new ModelBIM
		{
			Model = new SyneLin.OpenModel.OpenModel(),
			Items = new List<BIMItemId> { new BIMItemId { Type = BIMItemType.Connection, Id = memberId } },
			Results = Result(memberId),
		};

		private static void AssertResult(int memberId, OpenModelResult result)
		{
			ResultOnMember member = result.ResultOnMembers.Single().Members.Single();
			Assert.Equal(MemberType.Element, member.Member.MemberType);
			Assert.Equal(memberId, member.Member.Id);
			var forces = (ResultOfInternalForces)((ResultOnSection)member.Results.Single()).Results.Single();
			Assert.Equal(-memberId * 1.5, forces.My);
			Assert.Equal(1.35, forces.Loading.Items.Single().Coefficient);
		}

		[Fact]
		public void ResultsTravelApartFromTheModelsAndMergeBack()
		{
			var models = new List<ModelBIM> { Model(1), null, Model(3) };
			string xml = ResultsTransfer.ModelsXmlApartFromResults(models, () => Tools.ModelToXml(models), out byte[] results);

			Assert.DoesNotContain("ResultOnMembers", xml);
			AssertResult(1, models[0].Results);
			Assert.Equal(3, ResultsTransfer.Deserialize(results).Count);

			List<ModelBIM> merged = Tools.ModelsFromXml(ResultsTransfer.ModelsXmlWithResults(xml, results));
			AssertResult(1, merged[0].Results);
			Assert.Null(merged[1]);
			AssertResult(3, merged[2].Results);
			Assert.Equal(3, merged[2].Items.Single().Id);

			string single = ResultsTransfer.ModelsXmlWithResults(Tools.ModelToXml(new ModelBIM()), ResultsTransfer.Serialize(new[] { Result(2) }));
			AssertResult(2, Tools.ModelFromXml(single).Results);
		}

		[Fact]
		public void RefusesResultsThatDoNotFit()
		{
			Assert.Throws<InvalidDataException>(() => ResultsTransfer.AttachResults(new[] { new ModelBIM() }, new List<OpenModelResult>()));

			byte[] format2 = MessagePackSerializer.Serialize(new object[] { 2, new object[0] },
				MessagePackSerializerOptions.Standard.WithCompression(MessagePackCompression.Lz4BlockArray));
			Assert.Throws<MessagePackSerializationException>(() => ResultsTransfer.Deserialize(format2));
		}

		[Fact]
		public void ReadsTheResultsFileBesideTheModelsFile()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string modelsPath = Path.Combine(dir, "Build.Model.xml");
				File.WriteAllText(modelsPath, Tools.ModelToXml(new List<ModelBIM> { new ModelBIM(), new ModelBIM() }), Encoding.Unicode);
				Assert.Equal(Path.Combine(dir, "Build.Model.Results.msgpack"), ResultsTransfer.ResultsFilePath(modelsPath));
				Assert.Null(Tools.ModelsFromXml(ResultsTransfer.ModelsXmlFileWithResults(modelsPath))[0].Results);

				// Two payloads written back to back.
				File.WriteAllBytes(ResultsTransfer.ResultsFilePath(modelsPath),
					ResultsTransfer.Serialize(new[] { Result(4) }).Concat(ResultsTransfer.Serialize(new[] { Result(5) })).ToArray());
				List<ModelBIM> merged = Tools.ModelsFromXml(ResultsTransfer.ModelsXmlFileWithResults(modelsPath));
				AssertResult(4, merged[0].Results);
				AssertResult(5, merged[1].Results);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ZipsMessagesForGrpc()
		{
			string text = string.Concat(Enumerable.Repeat("<OpenModel>ž</OpenModel>", 1000));
			Assert.Equal(text, CommunicationTools.Unzip(CommunicationTools.Zip(text)));
			// Below the margin the fast attempt never fits, and the optimal one is taken.
			Assert.Equal(text, CommunicationTools.Unzip(CommunicationTools.Zip(text, 1000)));
			Assert.All(CommunicationTools.GetChannelOptions(1234), option => Assert.Equal(1234, option.IntValue));
		}

		[Fact]
		public void BlobStoreKeepsTheNewestResultsForOneRead()
		{
			var provider = new ResultsTransferBlobStorageProvider(new ResultsTransferStorage(), null);
			var store = provider.GetBlobStorage(ResultsTransfer.BlobStorageId);
			byte[] results = ResultsTransfer.Serialize(new[] { Result(6) });
			for (int i = 1; i <= 5; i++)
			{
				store.Write(new MemoryStream(results), "r" + i);
			}

			Assert.Equal(new[] { "r2", "r3", "r4", "r5" }, store.GetEntries());
			using (var read = new MemoryStream())
			{
				store.Read("r3").CopyTo(read);
				AssertResult(6, ResultsTransfer.Deserialize(read.ToArray()).Single());
			}
			Assert.False(store.Exist("r3"));
			Assert.Throws<KeyNotFoundException>(() => store.Read("r3"));
			Assert.Throws<InvalidOperationException>(() => provider.GetBlobStorage("Other"));
		}
	}
}
