// Replacement for the Aspose.Email library (see README): an attachment of a .msg message.
using System.IO;

namespace Aspose.Email.Mapi
{
    public sealed class MapiAttachment
    {
        internal MapiAttachment(string fileName, byte[] data, string contentId, string mimeType)
        {
            FileName = fileName;
            Data = data;
            ContentId = contentId;
            MimeType = mimeType;
        }

        public string FileName { get; }

        internal byte[] Data { get; }

        internal string ContentId { get; }

        internal string MimeType { get; }

        public void Save(string path)
        {
            File.WriteAllBytes(path, Data);
        }
    }
}
