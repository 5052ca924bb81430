// Replacement for the Aspose.Email library (see README): a MIME message held by MimeKit.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using Aspose.Email.Mapi;
using MimeKit;

namespace Aspose.Email
{
    public sealed class MailMessage
    {
        private readonly MimeMessage mime;

        internal MailMessage(MimeMessage mime)
        {
            this.mime = mime;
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
            // Only Outlook .msg files load in this stub, through MapiMessage; Aspose.Email's
            // MailMessage.Load also reads other formats, such as .eml.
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
