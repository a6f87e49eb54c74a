/*
 * Persists a session id and its expiry, one value per line, in a hidden text file under the local
 * application data folder. The constructor prepares the IDEA_RS directory and removes a file of
 * that name if one is there. TryRead and Write both open the file through an exclusive stream.
 * Write truncates the file and writes the GUID and a round-trip "O" timestamp, which TryRead
 * parses back; TryRead returns false on any exception or malformed line.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;


namespace PrideZa.Diagnostics.Internal
{
    public class SessionFileStore : ISessionFileStore
    {
        private const string SessionIdFileName = "SessionId.txt";

        public string SessionFilePath { get; private set; }

        public SessionFileStore()
        {
            string rootPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            rootPath = Path.Combine(rootPath, "IDEA_RS");

            // A plain file named IDEA_RS would block creation of the directory, so it is deleted
            // first.
            if (File.Exists(rootPath))
            {
                File.Delete(rootPath);
            }

            if (!Directory.Exists(rootPath))
            {
                Directory.CreateDirectory(rootPath);
            }

            SessionFilePath = Path.Combine(rootPath, SessionIdFileName);
        }

        public bool TryRead(out Guid id, out DateTime expires)
        {
            id = default;
            expires = default;

            try
            {
                // OpenOrCreate creates a missing file empty, so the first read gets null lines,
                // fails both parses and returns false.
                using var stream = new FileLocking.ExclusiveFileStream(SessionFilePath, FileMode.OpenOrCreate, FileOptions.None);
                using var streamReader = new StreamReader(stream, Encoding.UTF8, false, 1024, true);

                string idLine = streamReader.ReadLine();
                string expiresLine = streamReader.ReadLine();

                if (Guid.TryParse(idLine, out id) &&
                    DateTime.TryParse(expiresLine, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out expires))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        public void Write(Guid id, DateTime validTill)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFilePath));

            using (var fileStream = new FileLocking.ExclusiveFileStream(SessionFilePath, FileMode.OpenOrCreate, FileOptions.None))
            using (var streamWriter = new StreamWriter(fileStream, Encoding.UTF8, 1024, false))
            {
                // Truncating first means a shorter new value leaves no stale trailing bytes.
                fileStream.SetLength(0);

                streamWriter.WriteLine(id);
                streamWriter.WriteLine(validTill.ToString("O", CultureInfo.InvariantCulture));
            } // disposes and releases the handle

            File.SetAttributes(SessionFilePath, FileAttributes.Hidden);
        }
    }
}
