/*
 * Runs each export path through the forms themselves: opens MainForm on a mail tree from
 * Mail.Tree, fills the export dialogs through their private controls, and checks both the dialogs
 * and message boxes that appear and the files written. ExportFolders drives File > Export through
 * FolderTreeDialog into MailExportForm. ExportSelected drives File > Export selected through
 * MapiExportForm. One test builds MailExportForm straight from a message list. Each export gets
 * its own folder from Mail.TempFolder, except where a test exports twice into one folder to check
 * that names are made unique.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using MimeKit;
using Xunit;

public class ExportTests
{
    /// <summary>File > Export: checks the folders, picks the format, naming and destination, and exports.</summary>
    private static List<string> ExportFolders(string root, bool trialMode, string[] folders, string format, string naming, string destination, DateTime? from = null, DateTime? to = null)
    {
        List<string> shown = null;
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, trialMode))
            {
                // The callback handles every dialog that appears: FolderTreeDialog is filled in
                // and submitted, and anything else (the trial notice, a prompt, a result message)
                // gets OK.
                shown = Ui.Answering(() => Window.Click(form, "exportMenuItem"), dialog =>
                {
                    if (!(dialog is FolderTreeDialog))
                    {
                        Ui.Ok(dialog);
                        return;
                    }
                    TreeView tree = Ui.Field<TreeView>(dialog, "folderTreeView");
                    foreach (string folder in folders)
                    {
                        // Nodes.Find matches node names at every depth and [0] takes the first
                        // match, so the name must be in the tree. Checking it also checks its
                        // subfolders through the dialog's AfterCheck handler.
                        tree.Nodes.Find(folder, true)[0].Checked = true;
                    }
                    Ui.Field<ComboBox>(dialog, "formatComboBox").SelectedItem = format;
                    Ui.Field<ComboBox>(dialog, "fileOptionComboBox").SelectedItem = naming;
                    Ui.Field<TextBox>(dialog, "destinationTextBox").Text = destination;
                    // Only from decides whether the filter is on. The pickers get a value either
                    // way, because the dialog passes both dates to MailExportForm regardless of
                    // the checkbox.
                    Ui.Field<CheckBox>(dialog, "dateFilterCheckBox").Checked = from.HasValue;
                    Ui.Field<DateTimePicker>(dialog, "fromDatePicker").Value = from ?? DateTime.Today;
                    Ui.Field<DateTimePicker>(dialog, "toDatePicker").Value = to ?? DateTime.Today;
                    Ui.Field<Button>(dialog, "convertButton").PerformClick();
                    // Needed because the trial notice and the empty-destination prompt leave the
                    // dialog open; after a completed export it has already closed itself.
                    dialog.Close();
                });
            }
        });
        return shown;
    }

    private static string[] Files(string folder)
    {
        // Lists every file below folder as a sorted path relative to it; empty directories do not
        // appear. The Substring skips exactly one character after folder, so folder must not end
        // in a separator: for folder out, out\Inbox\a.eml becomes Inbox\a.eml.
        return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();
    }

    [Fact]
    public void CheckedFoldersExportToEachFormat()
    {
        string root = Mail.Tree();
        Dictionary<string, string> output = new[] { ".eml", ".msg", ".pdf", ".mht", ".txt" }.ToDictionary(format => format, format => Mail.TempFolder());
        foreach (KeyValuePair<string, string> export in output)
        {
            // Each format goes to its own folder from the same tree, and every run must show just
            // the dialog and the success message.
            Assert.Equal(new[] { "FolderTreeDialog", "MessageBox:The checked folders have been exported." }, ExportFolders(root, false, new[] { "Inbox" }, export.Key, "Subject Only", export.Value));
        }

        // .eml: the message as MIME, with its bodies, attachment and linked resource.
        MimeMessage eml = MimeMessage.Load(Path.Combine(output[".eml"], "Inbox", "Quarterly report.eml"));
        Assert.Equal("\"Alice Smith\" <alice@example.com>", eml.From.ToString());
        Assert.Equal("\"Bob Jones\" <bob@example.com>", eml.To.ToString());
        Assert.Equal("\"Carol White\" <carol@example.com>", eml.Cc.ToString());
        Assert.Equal(new DateTimeOffset(Mail.March3), eml.Date);
        Assert.Equal("Text body of Quarterly report", eml.TextBody.TrimEnd());
        Assert.Contains("HTML body of Quarterly report", eml.HtmlBody);
        // Only notes.txt stays an attachment: the HTML body names the logo by cid:, so
        // MapiMessage.ToMailMessage makes it an inline linked resource, while the .msg output
        // below still lists both files.
        Assert.Equal(new[] { "notes.txt" }, eml.Attachments.Select(a => a.ContentDisposition.FileName));
        Assert.Contains(eml.BodyParts, part => part.ContentId == "logo" && !part.IsAttachment);

        // .msg: an Outlook message again.
        MapiMessage msg = MapiMessage.FromFile(Path.Combine(output[".msg"], "Inbox", "Quarterly report.msg"));
        Assert.Equal("Quarterly report", msg.Subject);
        Assert.Equal(new[] { "notes.txt", "logo.png" }, msg.Attachments.Select(a => a.FileName));

        Assert.Contains("HTML body of Quarterly report", File.ReadAllText(Path.Combine(output[".pdf"], "Inbox", "Quarterly report.pdf")));

        // .mht: multipart/related of the HTML body and the image it names.
        MultipartRelated related = Assert.IsType<MultipartRelated>(MimeMessage.Load(Path.Combine(output[".mht"], "Inbox", "Quarterly report.mht")).Body);
        Assert.Contains("HTML body of Quarterly report", ((TextPart)related.Root).Text);
        Assert.Equal("image/png", ((MimePart)related.Single(part => part.ContentId == "logo")).ContentType.MimeType);

        Assert.Equal("Text body of Quarterly report", File.ReadAllText(Path.Combine(output[".txt"], "Inbox", "Quarterly report.txt")).TrimEnd());

        // Checking a folder checks its subfolders.
        Assert.Equal(new[] { Path.Combine("Inbox", "Quarterly report.eml"), Path.Combine("Inbox", "Sub", "Lunch- today-.eml") }, Files(output[".eml"]));
    }

    [Fact]
    public void TheCheckedSubfolderOfAnUncheckedFolderStillExports()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        ExportFolders(root, false, new[] { "Sub" }, ".eml", "Subject Only", output);
        // Output paths start at the checked folder, Sub, not at the tree root. The subject "Lunch:
        // today?" (as the PST listing shows it) becomes the file name "Lunch- today-", with ':'
        // and '?' each turned into '-'.
        Assert.Equal(new[] { Path.Combine("Sub", "Lunch- today-.eml") }, Files(output));
    }

    [Fact]
    public void TheDateFilterKeepsOnlyTheMessagesInRangeByCalendarDay()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        // From is noon on 3 March, yet the message dated 3 March still exports, so days are
        // compared, not times. Old news from 2023, in Archive, is left out.
        ExportFolders(root, false, new[] { "Mail" }, ".eml", "Subject Only", output, new DateTime(2024, 3, 3, 12, 0, 0), new DateTime(2024, 3, 4));
        Assert.Equal(new[] { Path.Combine("Mail", "Inbox", "Quarterly report.eml"), Path.Combine("Mail", "Inbox", "Sub", "Lunch- today-.eml") }, Files(output).Where(f => f.EndsWith(".eml")));
    }

    [Fact]
    public void EachNamingOptionNamesTheFiles()
    {
        string root = Mail.Tree();
        // Expected names for the one Archive message, "Old news", dated 1 January 2023. These
        // strings, not the option labels, set what each naming option must produce; for example,
        // "Subject (Hours and Minutes)" gives "(01-Jan-2023 Old news".
        Dictionary<string, string> names = new Dictionary<string, string>
        {
            { "Subject Only", "Old news" },
            { "Subject (Date)", "Old news(01-Jan-2023)" },
            { "Subject (Date, Hour, Minutes)", "Old news(01-01-2023)" },
            { "Subject (Hours and Minutes)", "(01-Jan-2023 Old news" },
            { "Subject (Email Address)", "Alice Smith Old news(01-01-2023)" },
            { "Subject (Date, Email Address)", "Alice Smith Old news(01-Jan-2023)" },
            { "DateTime, Email Address, Subject", "(01-01-2023 Alice Smith Old news" },
            { "DateTime, Email Address, Subject of Email", "(01-Jan-2023 Alice SmithOld news" }
        };
        foreach (KeyValuePair<string, string> option in names)
        {
            string output = Mail.TempFolder();
            ExportFolders(root, false, new[] { "Archive" }, ".eml", option.Key, output);
            Assert.Equal(new[] { Path.Combine("Archive", option.Value + ".eml") }, Files(output));
        }
    }

    [Fact]
    public void AMessageThatCannotBeReadOrSavedIsNamedAndTheRestExports()
    {
        string root = Mail.Tree();
        // Text that is not a message fails to load. The folder made below stands at the Inbox
        // message's target path, so saving that message fails too.
        File.WriteAllText(Path.Combine(root, "Archive", "broken.msg"), "not a message");
        string output = Mail.TempFolder();
        // A folder stands where the Inbox message's file would go.
        Directory.CreateDirectory(Path.Combine(output, "Inbox", "Quarterly report.eml"));
        List<string> shown = ExportFolders(root, false, new[] { "Archive", "Inbox" }, ".eml", "Subject Only", output);
        // The three entries are the dialog, one message box naming both failures, and the success
        // message that FolderTreeDialog shows after any export. The blocked path is a folder, so
        // Files does not list it.
        Assert.Equal(3, shown.Count);
        Assert.StartsWith("MessageBox:These messages could not be converted:", shown[1]);
        Assert.Contains("broken.msg", shown[1]);
        Assert.Contains("Quarterly report", shown[1]);
        Assert.Equal(new[] { Path.Combine("Archive", "Old news.eml"), Path.Combine("Inbox", "Sub", "Lunch- today-.eml") }, Files(output));
    }

    [Fact]
    public void PstLeavesTheListingOfTheCheckedFolders()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        ExportFolders(root, false, new[] { "Inbox" }, "PST", "Subject Only", output);
        string archive = Assert.Single(Directory.GetFiles(output, "*.pst"));
        // Skip(1) drops the display-name line that PersonalStorage writes first. Each folder line
        // is its path from the store root, and each message line is its folder's path, a tab and
        // the raw subject, so ':' and '?' stay.
        Assert.Equal(new[] { "/Inbox", "/Inbox\tQuarterly report", "/Inbox/Sub", "/Inbox/Sub\tLunch: today?" }, File.ReadAllLines(archive).Skip(1));
    }

    [Fact]
    public void ExportFoldersShowsTheTrialNoticeOrAsksForADestination()
    {
        string root = Mail.Tree();
        // In trial mode the notice follows the dialog even though a destination is given, and no
        // success message appears; with an empty destination, only the prompt does.
        Assert.Equal(new[] { "FolderTreeDialog", "AboutDialog2" }, ExportFolders(root, true, new[] { "Inbox" }, ".msg", "Subject Only", Mail.TempFolder()));
        Assert.Equal(new[] { "FolderTreeDialog", "MessageBox:Choose the folder to export to." }, ExportFolders(root, false, new[] { "Inbox" }, ".msg", "Subject Only", string.Empty));
    }

    /// <summary>File > Export selected: checks the listed message and exports it through MapiExportForm.</summary>
    private static List<string> ExportSelected(string root, bool trialMode, string destination)
    {
        List<string> shown = null;
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, trialMode))
            {
                Window.Select(form, "Inbox").Items[0].Checked = true;
                shown = Ui.Answering(() => Window.Click(form, "exportSelectedMenuItem"), dialog => ConvertIn(dialog, destination));
            }
        });
        return shown;
    }

    /// <summary>
    /// Fills in and submits MapiExportForm, then closes it; any other dialog gets OK.
    /// </summary>
    internal static void ConvertIn(Form dialog, string destination)
    {
        if (dialog is MapiExportForm)
        {
            Ui.Field<TextBox>(dialog, "destinationTextBox").Text = destination;
            Ui.Field<Button>(dialog, "convertButton").PerformClick();
            dialog.Close();
        }
        else
        {
            Ui.Ok(dialog);
        }
    }

    [Fact]
    public void ExportSelectedWritesTheCheckedMessagesIntoTheDestination()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        // MapiExportForm's texts come from Localizer, which returns each id as its decimal text,
        // so the expected message and the folder suffix are ids. The suffix is appended to output
        // with no separator, so the files land in a sibling folder of output.
        Assert.Equal(new[] { "MapiExportForm", "MessageBox:1650485186" }, ExportSelected(root, false, output));
        // The format keys and the naming are hidden strings, so the default applies: .eml, named by subject and date.
        Assert.Equal("Quarterly report", MimeMessage.Load(Path.Combine(output + "1650483700", "Quarterly report(03-03-2024).eml")).Subject);
    }

    [Fact]
    public void ExportSelectedShowsItsMessagesAndTheTrialNotice()
    {
        string root = Mail.Tree();
        Assert.Equal(new[] { "MapiExportForm", "AboutDialog2" }, ExportSelected(root, true, Mail.TempFolder()));
        Assert.Equal(new[] { "MapiExportForm", "MessageBox:1650483259" }, ExportSelected(root, false, string.Empty));
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, false))
            {
                // With no message checked, the command shows only a message box and never opens
                // MapiExportForm.
                Assert.Equal(new[] { "MessageBox:1650487634" }, Ui.Answering(() => Window.Click(form, "exportSelectedMenuItem")));
            }
        });
    }

    [Fact]
    public void AListExportsWithTheDateFilterIntoTheOutputFolderOrTheArchiveRoot()
    {
        string root = Mail.Tree();
        List<MapiMessage> messages = new[] { "Inbox", "Archive", "Drafts" }.Select(folder => MapiMessage.FromFile(Path.Combine(root, folder, "message.msg"))).ToList();
        string output = Mail.TempFolder();
        string archive = Mail.TempFolder();
        Ui.Run(() =>
        {
            // This constructor takes a message list instead of a tree. The range from 1 January to
            // 5 March 2024 drops the 2023 message and keeps the other two. "Draft: a subject that
            // runs well past the limit" becomes "Draft- a subject that ru": ':' turns into '-' and
            // the name is cut to 24 characters.
            new MailExportForm(messages, "Subject Only", output, ".eml", true, new DateTime(2024, 1, 1), new DateTime(2024, 3, 5)).ShowDialog();
            new MailExportForm(messages, "Subject Only", archive, "PST", false, DateTime.Today, DateTime.Today).ShowDialog();
        });
        Assert.Equal(new[] { "Draft- a subject that ru.eml", "Quarterly report.eml" }, Files(output));
        // The filter is off for the PST run, so all three messages are listed, each at the root
        // path "/" because a list has no folders.
        Assert.Equal(new[] { "/\tQuarterly report", "/\tOld news", "/\tDraft: a subject that runs well past the limit" }, File.ReadAllLines(Assert.Single(Directory.GetFiles(archive))).Skip(1));
    }

    [Fact]
    public void ASecondExportOfTheSameNameDoesNotOverwriteTheFirst()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        ExportFolders(root, false, new[] { "Archive" }, ".eml", "Subject Only", output);
        ExportFolders(root, false, new[] { "Archive" }, ".eml", "Subject Only", output);
        // The second run finds Old news.eml taken and writes Old news (1).eml beside it, leaving
        // the first file as it was.
        Assert.Equal(new[] { Path.Combine("Archive", "Old news (1).eml"), Path.Combine("Archive", "Old news.eml") }, Files(output));
    }
}
