// Replacement for the Aspose.Email library (see README): the formats MailMessage.Save writes.
namespace Aspose.Email
{
    public enum MailMessageSaveType
    {
        EmlFormat,
        HtmlFormat,
        MHtmlFormat
    }

    /// <summary>
    /// Only EML, HTML and MHTML defaults here; Aspose.Email has more, like DefaultMsgUnicode.
    /// </summary>
    public class SaveOptions
    {
        public static SaveOptions DefaultEml => new SaveOptions(MailMessageSaveType.EmlFormat);

        public static SaveOptions DefaultHtml => new SaveOptions(MailMessageSaveType.HtmlFormat);

        public static SaveOptions DefaultMhtml => new SaveOptions(MailMessageSaveType.MHtmlFormat);

        internal SaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        internal MailMessageSaveType SaveType { get; }
    }

    public sealed class EmlSaveOptions : SaveOptions
    {
        public EmlSaveOptions(MailMessageSaveType saveType)
            : base(saveType)
        {
        }
    }
}
