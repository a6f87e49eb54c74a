using System;
using Newtonsoft.Json;
using System.IO;
using System.Text;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace PrideZa.Diagnostics
{
    /// <summary>
    /// Class implements storing and reading TelemetryItems from a stream
    /// </summary>
    public class ProjItemsTelemetryStorage : IProjItemsTelemetryStorage
    {
        /// <summary>
        /// Shared by all instances; the logger name groups every storage message under one
        /// category.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.telemetrystorage", LoggerCreationOptions.Standard_Logger);
        public static readonly string TelemetryFileName = "telemetry.json";

        /// <summary>
        /// Serializer for json
        /// </summary>
        private JsonSerializer Serializer;

        /// <summary>
        /// The stream provider for reading and storing TelemetryStorageData
        /// </summary>
        private ITelemetryStreamProvider TelemetryStreamProvider { get; set; }

        /// <summary>
        /// Contains all of stored data
        /// </summary>
        private TelemetryStorageData Data { get; set; }

        /// <summary>
        /// Returns a live view of the dictionary values, or null when the data or its dictionary is
        /// null.
        /// </summary>
        public ICollection<ItemTelemetryRecord> Records => Data?.Records?.Values;

        /// <summary>
        /// Opens the stream once to load existing data or to write an empty store when the stream
        /// has no content.
        /// </summary>
        public ProjItemsTelemetryStorage(ITelemetryStreamProvider telemetryStreamProvider)
        {
            TelemetryStreamProvider = telemetryStreamProvider;
            Serializer = new JsonSerializer();
            // Enums are written as their names rather than numbers, so reading must use the same
            // converter.
            Serializer.Converters.Add(new StringEnumConverter());

            using (Stream tempStream = TelemetryStreamProvider.GetTelemetryStream())
            {
                // A zero-length stream means a new store, so an empty record set is written at
                // once and the file is never left empty.
                if (tempStream.Length == 0)
                {
                    ideaLogger.LogDebug("ProjItemsTelemetryStorage : Creating new TelemetryStorageData");

                    Data = new TelemetryStorageData();
                    // create empty the item list when storing is created
                    WriteToStream(tempStream, Data);
                }
                else
                {
                    ideaLogger.LogDebug("ProjItemsTelemetryStorage : Reading existing TelemetryStorageData");

                    // Data can come back null if the stream holds only a JSON null; Get handles
                    // that, Set does not.
                    Data = ReadFromStream<TelemetryStorageData>(tempStream);
                }
            }
        }

        /// <summary>
        /// Get the <see cref="ItemTelemetryRecord"/> from the storage by ItemId
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns>ItemTelemetryRecord or null</returns>
        public ItemTelemetryRecord Get(string itemId)
        {
            // Covers a store whose JSON lacked a Records field or deserialized to null.
            if (Data?.Records == null)
            {
                ideaLogger.LogDebug("Get : Data?.Records is null");
                return null;
            }
        
            ItemTelemetryRecord res = null;
            // Lookup is by exact string key, so ids differing only in case are separate records.
            if (Data.Records.TryGetValue(itemId, out res))
            {
                ideaLogger.LogDebug("Get : ItemId '" + itemId + "' exists in the storage");
                return res;
            }
          
            ideaLogger.LogDebug("Get : ItemId '" + itemId + "' doesn't exists in the storage");
            return null;
        }

        /// <summary>
        ///  Set the <see cref="ItemTelemetryRecord"/> to the storage
        /// </summary>
        /// <param name="record"></param>
        public void Set(ItemTelemetryRecord record)
        {
            // The whole store is rewritten on every Set while the stream is held open.
            using (Stream tempStream = TelemetryStreamProvider.GetTelemetryStream())
            {
                ideaLogger.LogDebug("Set : ItemId '" + record?.Attributes?.Id + "'");

                // A record with an existing id replaces the old one; a null record or null
                // Attributes throws here.
                Data.Records[record.Attributes.Id] = record;

                WriteToStream(tempStream, Data);
            }
        }

        /// <summary>
        /// Read from stream any data and Deserialize them to type T
        /// </summary>
        /// <typeparam name="T">Type of data to be deserialized</typeparam>
        /// <param name="stream">Target stream to read from</param>
        /// <returns>specific type made from data from stream</returns>
        private T ReadFromStream<T>(Stream stream)
        {
            // Reading always starts at the beginning, whatever position the stream was left at.
            stream.Seek(0, SeekOrigin.Begin);

            JsonTextReader reader = new JsonTextReader(new StreamReader(stream, Encoding.UTF8));

            // Keeps the caller's stream open when the reader is disposed; the caller's using block
            // closes it.
            reader.CloseInput = false;
            using (reader)
            {
                T deserializeData = Serializer.Deserialize<T>(reader);
                return deserializeData;
            }
        }

        /// <summary>
        /// Format data to json and store them to a stream
        /// </summary>
        /// <typeparam name="T">Type of data to store in stream</typeparam>
        /// <param name="stream">Target stream where data should be stored</param>
        /// <param name="data">data to store</param>
        private void WriteToStream<T>(Stream stream, T data)
        {
            ideaLogger.LogDebug("WriteToStream");
           
            if (stream == null)
            {
                ideaLogger.LogDebug("WriteToStream - stream is NULL!");
                return;
            }

            // Writes from the start over an emptied stream, so a shorter JSON leaves no old bytes.
            stream.Seek(0, SeekOrigin.Begin);
            stream.SetLength(0);

            JsonTextWriter writer = new JsonTextWriter(new StreamWriter(stream, Encoding.UTF8));
          
            // Leaves the stream open after the writer is disposed so the caller owns its lifetime.
            writer.CloseOutput = false;
            using (writer)
            {
                Serializer.Serialize(writer, data);
                // Flushes the buffered text into the stream before the writer goes out of scope.
                writer.Flush();
            }
        }

        /// <summary>
        /// Class contains dictionary of typed ItemTelemetryRecord and class provides API for manipulate with it.
        /// Class is target to store of the data to json file.
        /// </summary>
        public class TelemetryStorageData
        {
            /// <summary>
            /// Written into every new store so readers can tell which layout they are loading.
            /// </summary>
            private const int CurrentDataVersion = 1;

            // keys are strings because the dictionary would be serialized as json and originally GUIDdd was a key,
            // but after the deserialization it was mapped to int
            public Dictionary<string, ItemTelemetryRecord> Records { get;  set; }

            /// <summary>
            /// Deserialized stores keep the version found in the JSON, not CurrentDataVersion.
            /// </summary>
            public int Version { get; set; }

            public TelemetryStorageData()
            {
                Records = new Dictionary<string, ItemTelemetryRecord>();
                Version = CurrentDataVersion;
            }
        }
    }
}
