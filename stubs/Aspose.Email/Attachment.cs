// Replacement for the Aspose.Email library (see README): the parts of a MailMessage.
using System.IO;
using MimeKit;

namespace Aspose.Email
{
    /// <summary>A part of the message that is not named by its HTML body.</summary>
    public sealed class Attachment
    {
        private readonly MimePart part;

        internal Attachment(MimePart part)
        {
            this.part = part;
        }

        public string Name => part.FileName;

        public void Save(string path)
        {
            using (FileStream file = File.Create(path))
            {
                part.Content.DecodeTo(file);
            }
        }
    }

    /// <summary>An inline part that the HTML body names by "cid:".</summary>
    public sealed class LinkedResource
    {
        private readonly MimePart part;

        internal LinkedResource(MimePart part)
        {
            this.part = part;
        }

        public Stream ContentStream
        {
            get
            {
                MemoryStream stream = new MemoryStream();
                part.Content.DecodeTo(stream);
                stream.Position = 0;
                return stream;
            }
        }

        public string ContentId => part.ContentId;

        public System.Net.Mime.ContentType ContentType => new System.Net.Mime.ContentType(part.ContentType.MimeType);
    }
}
