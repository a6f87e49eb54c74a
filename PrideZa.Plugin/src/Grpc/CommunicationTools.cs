/*
 * Sets gRPC message-size limits and turns strings into gzip-compressed base64 and back. Zip
 * encodes the text as UTF-16 and first tries fast compression against a byte budget derived from
 * maxMessageSize. If that fails, it uses optimal compression with no limit. Unzip reverses the
 * steps and must use the same text encoding.
 */
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using CompressionLevel = System.IO.Compression.CompressionLevel;

namespace PrideZa.Plugin.Grpc
{
    /// <summary>
    /// Helper methods for gRPC channel options and message compression.
    /// </summary>
    internal class CommunicationTools
    {
        /// <summary>
        /// Margin of the size of string cannot be exceed. This represents the size of ID message and Message Execution.
        /// </summary>
        internal const int MessageFieldsMargin = 1 * 1024 * 1024; // 1MB

        internal static List<ChannelOption> GetChannelOptions(int bufferSize = int.MaxValue)
        {
            return new List<ChannelOption>()
            {
                new ChannelOption("grpc.max_receive_message_length", (int)bufferSize),
                new ChannelOption("grpc.max_send_message_length", (int)bufferSize),
            };
        }

        /// <summary>
        /// Serialize Data to zip and return back as base64 string.
        /// </summary>
        /// <param name="stringToCompress">String Message</param>
        public static string Zip(string stringToCompress)
        {
            // With int.MaxValue the budget is (2147483647 − 1048576) / 4 * 3, about 1.6 billion
            // bytes.
            return Zip(stringToCompress, int.MaxValue);
        }

        /// <summary>
        /// Serialize Data to zip and return back as base64 string.
        /// </summary>
        /// <param name="stringToCompress">String Message</param>
        public static string Zip(string stringToCompress, int maxMessageSize)
        {
            // UTF-16 takes two bytes per character for ASCII text, and Unzip decodes with the same
            // encoding.
            byte[] bytes = Encoding.Unicode.GetBytes(stringToCompress);

            // Base64 inflates 3 bytes to 4. The fast compression is used when it fits; otherwise the optimal one is used.
            long maxLength = (maxMessageSize - MessageFieldsMargin) / 4L * 3L;

            // For a 5 MB limit the budget is (5242880 − 1048576) / 4 * 3 = 3145728 bytes. The
            // fallback has no limit, so its result can exceed maxMessageSize. A maxMessageSize
            // below the margin makes the budget negative, so the fast attempt always returns null.
            return Convert.ToBase64String(Compress(bytes, CompressionLevel.Fastest, maxLength) ?? Compress(bytes, CompressionLevel.Optimal, long.MaxValue));
        }

        /// <summary>
        /// The compressed bytes, or null as soon as the result is already too big to be sent.
        /// </summary>
        private static byte[] Compress(byte[] bytes, CompressionLevel level, long maxLength)
        {
            using (MemoryStream msi = new MemoryStream())
            {
                // leaveOpen keeps msi readable after disposing gzip, which flushes the remaining
                // data and the footer.
                using (GZipStream gzip = new GZipStream(msi, level, leaveOpen: true))
                {
                    // Written in chunks so that an oversized result is noticed early.
                    const int chunk = 16 * 1024 * 1024;
                    for (int start = 0; start < bytes.Length; start += chunk)
                    {
                        gzip.Write(bytes, start, Math.Min(chunk, bytes.Length - start));
                        // msi holds only what the compressor has flushed so far, so this check is
                        // an early estimate.
                        if (msi.Length > maxLength)
                        {
                            return null;
                        }
                    }
                }

                // After disposal the full compressed length is known and is checked again.
                return msi.Length > maxLength ? null : msi.ToArray();
            }
        }

        /// <summary>
        /// Unzip base64 string and get data back.
        /// </summary>
        /// <param name="base64Data">Base64 string represantation of OpenModel</param>
        public static string Unzip(string base64Data)
        {
            using (MemoryStream msi = new MemoryStream(Convert.FromBase64String(base64Data)))
            using (MemoryStream mso = new MemoryStream())
            {
                using (var gs = new GZipStream(msi, CompressionMode.Decompress))
                {
                    // Reads to the end of the compressed stream before the bytes are decoded.
                    gs.CopyTo(mso);
                }

                return Encoding.Unicode.GetString(mso.ToArray());
            }
        }
    }
}
