/*
 * Writes Outlook .msg fixtures to disk for the tests. Make builds one message with fixed sender,
 * To, Cc and Bcc recipients and text, HTML and RTF bodies. It takes the subject and delivery time
 * from its arguments, adds two attachments when asked, and after saving patches the read bit into
 * the file when read is true. Tree lays out four folders under a new temporary directory, and
 * Folder creates each directory and writes message.msg into it through Make. TempFolder returns a
 * new GUID-named directory on each call.
 */
using System;
using System.IO;
using System.Text;
using OpenMcdf;

/// <summary>Outlook .msg files and folder trees made for the tests with MsgKit.</summary>
internal static class Mail
{
    /// <summary>
    /// Shared delivery time for tests that compare listed dates against it. The constructor gives
    /// it Kind Unspecified, so ToUniversalTime in Make treats it as local time.
    /// </summary>
    public static readonly DateTime March3 = new DateTime(2024, 3, 3, 23, 59, 0);

    /// <summary>
    /// read and attachments choose one of four message kinds. The attachment case also adds a
    /// cid:logo image reference to the HTML body.
    /// </summary>
    public static void Make(string path, string subject, bool read, bool attachments, DateTime delivered)
    {
        using (MsgKit.Email email = new MsgKit.Email(new MsgKit.Sender("alice@example.com", "Alice Smith"), subject, false, false))
        {
            email.Recipients.AddTo("bob@example.com", "Bob Jones");
            email.Recipients.AddCc("carol@example.com", "Carol White");
            email.Recipients.AddBcc("dave@example.com", "Dave Black");
            email.BodyText = "Text body of " + subject;
            // The img reference is written only when attachments is true, so messages without
            // attachments carry no dangling content-id link.
            email.BodyHtml = "<html><body><p>HTML body of " + subject + "</p>" + (attachments ? "<img src=\"cid:logo\">" : string.Empty) + "</body></html>";
            email.BodyRtf = "{\\rtf1 RTF body}";
            // Sent and received times are stored in UTC, converted from the local reading of
            // delivered; both get the same value.
            email.SentOn = delivered.ToUniversalTime();
            email.ReceivedOn = delivered.ToUniversalTime();
            if (attachments)
            {
                // The text attachment is added as a regular, non-inline attachment with no content
                // id.
                email.Attachments.Add(new MemoryStream(Encoding.ASCII.GetBytes("attached notes")), "notes.txt", -1, false, null);
                // The second attachment is inline, with content id logo, matching the cid:logo
                // reference in the HTML body.
                email.Attachments.Add(new MemoryStream(new byte[] { 137, 80, 78, 71, 13, 10 }), "logo.png", -1, true, "logo");
            }
            email.Save(path);
        }
        // The read bit is patched only after the using block has disposed the email, because
        // SetReadFlag opens the saved file itself for writing.
        if (read)
        {
            SetReadFlag(path);
        }
    }

    /// <summary>MsgKit writes PR_MESSAGE_FLAGS without the read flag, so it is set afterwards.</summary>
    private static void SetReadFlag(string path)
    {
        // Opens the saved compound file for writing and reads its top-level property stream into
        // memory. It then walks fixed 16-byte entries after the first 32 bytes, and for every
        // entry whose tag matches the constant it ORs bit 1 into the byte at offset 8. Only that
        // one byte is written back in place, so the stream length and the other flag bits are
        // unchanged.
        using (RootStorage root = RootStorage.Open(path, FileMode.Open))
        using (CfbStream properties = root.OpenStream("__properties_version1.0"))
        {
            // The whole stream is read into one array so tags can be matched without moving the
            // stream position between reads.
            byte[] bytes = new byte[properties.Length];
            properties.Read(bytes, 0, bytes.Length);
            // The bound entry + 16 <= Length makes sure a whole entry is present before its tag
            // and value byte are read.
            for (int entry = 32; entry + 16 <= bytes.Length; entry += 16)
            {
                if (BitConverter.ToUInt32(bytes, entry) == 0x0E070003)
                {
                    properties.Position = entry + 8;
                    // Worked example: a value byte of 0x00 becomes 0x01, and a byte that is
                    // already odd stays the same.
                    properties.WriteByte((byte)(bytes[entry + 8] | 1));
                }
            }
        }
    }

    public static string TempFolder()
    {
        // The N format gives 32 hex digits with no dashes, so each call gets its own directory
        // under the shared msgtests folder.
        string path = Path.Combine(Path.GetTempPath(), "msgtests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// A tree of four folders, each with one message, message.msg, the four kinds of read flag and
    /// attachments among them:
    /// Inbox (read, attachments), Inbox/Sub (unread, none), Archive (read, none), Drafts (unread, attachments).
    /// </summary>
    public static string Tree()
    {
        // Tree root named Mail inside a fresh temporary folder; the path returned is that Mail
        // folder, not the temporary one.
        string root = Path.Combine(TempFolder(), "Mail");
        Folder(root, "Inbox", "Quarterly report", true, true, March3);
        Folder(root, "Inbox/Sub", "Lunch: today?", false, false, new DateTime(2024, 3, 4, 12, 0, 0));
        Folder(root, "Archive", "Old news", true, false, new DateTime(2023, 1, 1, 9, 0, 0));
        // This subject is longer than 24 characters and contains a colon, which the save-all tests
        // rely on when they check the folder name built from it.
        Folder(root, "Drafts", "Draft: a subject that runs well past the limit", false, true, new DateTime(2024, 3, 5, 8, 30, 0));
        return root;
    }

    private static void Folder(string root, string folder, string subject, bool read, bool attachments, DateTime delivered)
    {
        string path = Path.Combine(root, folder);
        Directory.CreateDirectory(path);
        // Every folder gets the same file name, so folders are told apart only by their path.
        Make(Path.Combine(path, "message.msg"), subject, read, attachments, delivered);
    }
}
