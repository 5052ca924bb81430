/*
 * Reads .msg files with MapiMessage and checks two results that no window shows under Mono. A
 * message with only a text body yields that text HTML-encoded as its HTML body, with trailing
 * whitespace ignored. A message from Mail.Make gives back its RTF body exactly as written.
 */
using System.IO;
using Aspose.Email.Mapi;
using Xunit;

/// <summary>What the Aspose.Email replacement reads that no form shows under Mono.</summary>
public class MessageFileTests
{
    [Fact]
    public void AMessageWithNoHtmlBodyGivesItsTextHtmlEncodedAndKeepsItsRtf()
    {
        string folder = Mail.TempFolder();
        using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender("alice@example.com", "Alice Smith"), "Plain", false, false))
        {
            email.BodyText = "x < y & z";
            email.Save(Path.Combine(folder, "plain.msg"));
        }
        Mail.Make(Path.Combine(folder, "rtf.msg"), "With RTF", false, false, Mail.March3);
        Assert.Equal("x &lt; y &amp; z", MapiMessage.FromFile(Path.Combine(folder, "plain.msg")).BodyHtml.TrimEnd());
        Assert.Equal("{\\rtf1 RTF body}", MapiMessage.FromFile(Path.Combine(folder, "rtf.msg")).BodyRtf);
    }
}
