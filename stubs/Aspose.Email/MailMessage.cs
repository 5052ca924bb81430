// Replacement for the Aspose.Email library (see README): a MIME message held by MimeKit.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Aspose.Email.Mapi;
using MimeKit;

namespace Aspose.Email
{
    public sealed class MailMessage
    {
        private readonly MimeMessage mime;

        private readonly bool isRead;

        public MailMessage()
            : this(new MimeMessage(), false)
        {
        }

        internal MailMessage(MimeMessage mime, bool isRead)
        {
            this.mime = mime;
            this.isRead = isRead;
            foreach (MimePart part in mime.BodyParts.OfType<MimePart>())
            {
                if (part.IsAttachment)
                {
                    Attachments.Add(new Attachment(part));
                }
                else if (part.ContentId != null)
                {
                    LinkedResources.Add(new LinkedResource(part));
                }
            }
        }

        /// <summary>Reads an Outlook .msg file.</summary>
        public static MailMessage Load(string path)
        {
            return MapiMessage.FromFile(path).ToMailMessage(new MailConversionOptions());
        }

        public string Subject => mime.Subject;

        public string Body => mime.TextBody;

        public Collection<Attachment> Attachments { get; } = new Collection<Attachment>();

        public Collection<LinkedResource> LinkedResources { get; } = new Collection<LinkedResource>();

        public void Save(string path, SaveOptions options)
        {
            switch (options.SaveType)
            {
                case MailMessageSaveType.EmlxFormat:
                    SaveEmlx(path);
                    break;
                case MailMessageSaveType.HtmlFormat:
                    File.WriteAllText(path, mime.HtmlBody ?? WebUtility.HtmlEncode(mime.TextBody ?? string.Empty));
                    break;
                case MailMessageSaveType.MHtmlFormat:
                    SaveMhtml(path);
                    break;
                default:
                    mime.WriteTo(path);
                    break;
            }
        }

        /// <summary>
        /// Apple Mail's layout: the byte count of the MIME message on the first line, the message,
        /// then a property list with the time received and the flags (bit 0: read).
        /// </summary>
        private void SaveEmlx(string path)
        {
            byte[] message;
            using (MemoryStream stream = new MemoryStream())
            {
                mime.WriteTo(stream);
                message = stream.ToArray();
            }
            string properties = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
                + "<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n"
                + "<plist version=\"1.0\">\n<dict>\n"
                + "\t<key>date-received</key>\n\t<integer>" + mime.Date.ToUnixTimeSeconds() + "</integer>\n"
                + "\t<key>flags</key>\n\t<integer>" + (isRead ? 1 : 0) + "</integer>\n"
                + "</dict>\n</plist>\n";
            using (FileStream file = File.Create(path))
            {
                byte[] count = Encoding.ASCII.GetBytes(message.Length + "\n");
                byte[] list = Encoding.UTF8.GetBytes(properties);
                file.Write(count, 0, count.Length);
                file.Write(message, 0, message.Length);
                file.Write(list, 0, list.Length);
            }
        }

        /// <summary>MHTML: the message's headers over a multipart/related of the HTML body and its linked resources.</summary>
        private void SaveMhtml(string path)
        {
            MultipartRelated related = new MultipartRelated();
            related.Root = new TextPart("html") { Text = mime.HtmlBody ?? WebUtility.HtmlEncode(mime.TextBody ?? string.Empty) };
            foreach (MimePart part in mime.BodyParts.OfType<MimePart>().Where(part => !part.IsAttachment && part.ContentId != null))
            {
                related.Add(part);
            }
            MimeMessage page = new MimeMessage(mime.From, mime.To, mime.Subject, related);
            page.Cc.AddRange(mime.Cc);
            page.Date = mime.Date;
            page.WriteTo(path);
        }
    }
}
