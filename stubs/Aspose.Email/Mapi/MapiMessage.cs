// Replacement for the Aspose.Email library (see README): an Outlook .msg message, read by MsgReader.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MimeKit;
using MsgReader.Outlook;
using OutlookStorage = MsgReader.Outlook.Storage;

namespace Aspose.Email.Mapi
{
    /// <summary>
    /// Only the read flag is named in this stub, while Aspose.Email's enum names other message
    /// flags as well; other bits still reach Flags, just unnamed.
    /// </summary>
    [Flags]
    public enum MapiMessageFlags
    {
        MSGFLAG_READ = 0x1
    }

    /// <summary>
    /// Holds no settings in this stub, unlike Aspose.Email's MailConversionOptions, which carries
    /// conversion settings; ToMailMessage ignores the argument.
    /// </summary>
    public sealed class MailConversionOptions
    {
    }

    public sealed class MapiMessage
    {
        private const string MessageFlagsProperty = "0E07";

        private const string DisplayToProperty = "0E04";

        private const string DisplayCcProperty = "0E03";

        private const string DisplayBccProperty = "0E02";

        private string bodyHtml;

        /// <summary>The .msg file the message was read from.</summary>
        private byte[] content;

        private readonly List<OutlookStorage.Recipient> recipients = new List<OutlookStorage.Recipient>();

        public string Subject { get; private set; } = string.Empty;

        public string Body { get; private set; } = string.Empty;

        /// <summary>The HTML body, or the text body HTML-encoded where there is none.</summary>
        public string BodyHtml => bodyHtml ?? WebUtility.HtmlEncode(Body);

        public string BodyRtf { get; private set; } = string.Empty;

        public string SenderName { get; private set; } = string.Empty;

        public string SenderEmailAddress { get; private set; } = string.Empty;

        public string SentRepresentingName { get; private set; } = string.Empty;

        public string DisplayTo { get; private set; } = string.Empty;

        public string DisplayCc { get; private set; } = string.Empty;

        public string DisplayBcc { get; private set; } = string.Empty;

        /// <summary>The delivery time, local; the sent time where the message has none.</summary>
        public DateTime DeliveryTime { get; private set; }

        public MapiMessageFlags Flags { get; private set; }

        public List<MapiAttachment> Attachments { get; } = new List<MapiAttachment>();

        public static MapiMessage FromFile(string path)
        {
            byte[] content = File.ReadAllBytes(path);
            using (OutlookStorage.Message msg = new OutlookStorage.Message(new MemoryStream(content)))
            {
                MapiMessage message = new MapiMessage
                {
                    content = content,
                    Subject = msg.Subject ?? string.Empty,
                    Body = msg.BodyText ?? string.Empty,
                    bodyHtml = msg.BodyHtml,
                    BodyRtf = msg.BodyRtf ?? string.Empty,
                    SenderName = msg.Sender?.DisplayName ?? string.Empty,
                    SenderEmailAddress = msg.Sender?.Email ?? string.Empty,
                    SentRepresentingName = msg.SenderRepresenting?.DisplayName ?? msg.Sender?.DisplayName ?? string.Empty,
                    DisplayTo = msg.GetMapiProperty(DisplayToProperty) as string ?? string.Empty,
                    DisplayCc = msg.GetMapiProperty(DisplayCcProperty) as string ?? string.Empty,
                    DisplayBcc = msg.GetMapiProperty(DisplayBccProperty) as string ?? string.Empty,
                    DeliveryTime = (msg.ReceivedOn ?? msg.SentOn)?.LocalDateTime ?? DateTime.MinValue,
                    Flags = (MapiMessageFlags)(msg.GetMapiProperty(MessageFlagsProperty) as int? ?? 0)
                };
                message.recipients.AddRange(msg.Recipients);
                foreach (OutlookStorage.Attachment attachment in msg.Attachments.OfType<OutlookStorage.Attachment>())
                {
                    message.Attachments.Add(new MapiAttachment(attachment.FileName, attachment.Data, attachment.ContentId, attachment.MimeType));
                }
                return message;
            }
        }

        /// <summary>Writes the message as an Outlook .msg file.</summary>
        public void Save(string path)
        {
            File.WriteAllBytes(path, content);
        }

        /// <summary>
        /// The message as MIME: attachments that the HTML body names by "cid:" become its linked
        /// resources, the others its attachments.
        /// </summary>
        public MailMessage ToMailMessage(MailConversionOptions options)
        {
            MimeMessage mime = new MimeMessage { Subject = Subject };
            mime.From.Add(new MailboxAddress(SenderName, SenderEmailAddress));
            foreach (OutlookStorage.Recipient recipient in recipients)
            {
                MailboxAddress address = new MailboxAddress(recipient.DisplayName ?? string.Empty, recipient.Email ?? string.Empty);
                switch (recipient.Type)
                {
                    case RecipientType.To:
                        mime.To.Add(address);
                        break;
                    case RecipientType.Cc:
                        mime.Cc.Add(address);
                        break;
                    case RecipientType.Bcc:
                        mime.Bcc.Add(address);
                        break;
                }
            }
            if (DeliveryTime != DateTime.MinValue)
            {
                mime.Date = DeliveryTime;
            }
            BodyBuilder builder = new BodyBuilder { TextBody = Body, HtmlBody = bodyHtml };
            foreach (MapiAttachment attachment in Attachments)
            {
                ContentType contentType = ContentType.Parse(attachment.MimeType ?? "application/octet-stream");
                if (bodyHtml != null && attachment.ContentId != null && bodyHtml.Contains("cid:" + attachment.ContentId))
                {
                    builder.LinkedResources.Add(attachment.FileName, attachment.Data, contentType).ContentId = attachment.ContentId;
                }
                else
                {
                    builder.Attachments.Add(attachment.FileName, attachment.Data, contentType);
                }
            }
            mime.Body = builder.ToMessageBody();
            return new MailMessage(mime);
        }
    }
}
