/*
 * Reads and writes a results payload as a two-element array: its format number, then its list of
 * results, which goes through the resolver's formatter for that list. Reading checks the pair
 * shape and the format number before the list is read. It throws a
 * MessagePackSerializationException when either check fails.
 */
namespace PrideZa.Plugin.Transfer
{
  using System.Collections.Generic;
  using SyneLin.OpenModel.Result;
  using MessagePack;
  using MessagePack.Formatters;

  /// <summary>
  /// Reads and writes a <see cref="ResultsPayload"/> as the pair of its format and its results; this version
  /// reads format 1.
  /// </summary>
  internal sealed class ResultsPayloadFormatter : IMessagePackFormatter<ResultsPayload>
  {
    public void Serialize(ref MessagePackWriter writer, ResultsPayload value, MessagePackSerializerOptions options)
    {
      writer.WriteArrayHeader(2);
      writer.Write(value.Format);
      // The list's formatter comes from the resolver in the options, so the results follow
      // whatever rules that resolver gives their classes.
      options.Resolver.GetFormatterWithVerify<List<OpenModelResult>>().Serialize(ref writer, value.Results, options);
    }

    public ResultsPayload Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
    {
      if (reader.ReadArrayHeader() != 2)
      {
        throw new MessagePackSerializationException("The results are not a pair of their format and their list.");
      }

      int format = reader.ReadInt32();
      // Only format 1 reads. A payload written with another Format value is refused here before
      // any result is read.
      if (format != 1)
      {
        throw new MessagePackSerializationException(
          $"The results are in format {format}, this version reads format {1}.");
      }

      return new ResultsPayload(format, options.Resolver.GetFormatterWithVerify<List<OpenModelResult>>().Deserialize(ref reader, options));
    }
  }
}
