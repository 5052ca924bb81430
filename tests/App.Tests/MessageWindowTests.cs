/*
 * Runs AttachmentViewerForm directly over a MapiMessage read from the Mail.Tree fixtures, with
 * true for trial mode and false for full mode, and reuses the main window's shared assertions. In
 * trial mode, export and every attachment save are expected to show AboutDialog2. In full mode,
 * export goes through MapiExportForm, and the Drafts attachments are saved twice into a folder
 * named from the cut subject.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using Xunit;

public class MessageWindowTests
{
    [Fact]
    public void TheMessageWindowShowsTheMessage()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (AttachmentViewerForm form = new AttachmentViewerForm(MapiMessage.FromFile(Path.Combine(root, "Inbox", "message.msg")), true))
            {
                Window.AssertShowsTheInboxMessage(form);
                // Only notes.txt is expected; the Inbox message's inline logo.png is not listed.
                Assert.Equal(new[] { "notes.txt" }, Ui.Field<ListView>(form, "attachmentListView").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        });
    }

    [Fact]
    public void ItsSavesAndExportShowTheTrialNoticeInTrialMode()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (AttachmentViewerForm form = new AttachmentViewerForm(MapiMessage.FromFile(Path.Combine(root, "Inbox", "message.msg")), true))
            {
                Ui.Field<ListView>(form, "attachmentListView").Items[0].Selected = true;
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(form, "exportButton")));
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(form, "saveAttachmentsButton")));
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(form, "saveAttachmentMenuItem")));
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Ui.DoubleClick(form, "AttachmentListView_MouseDoubleClick")));
            }
        });
    }

    [Fact]
    public void BehindTheTrialItExportsTheMessageAndSavesItsAttachments()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        string saved = Mail.TempFolder();
        Ui.Run(() =>
        {
            using (AttachmentViewerForm form = new AttachmentViewerForm(MapiMessage.FromFile(Path.Combine(root, "Drafts", "message.msg")), false))
            {
                // The export dialog and the output folder are passed to ExportTests.ConvertIn, and
                // a fixed message box is expected after the MapiExportForm.
                Assert.Equal(new[] { "MapiExportForm", "MessageBox:1650485186" }, Ui.Answering(() => Window.Click(form, "exportButton"), dialog => ExportTests.ConvertIn(dialog, output)));
                Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = saved;
                // Only the last answer is compared, so whatever dialogs come before the closing
                // message box are not pinned down.
                Assert.Equal("MessageBox:1650488304", Ui.Answering(() => Window.Click(form, "saveAttachmentsButton")).Last());
                // A second save into the same folder returns, and numbers the names it writes.
                Assert.Equal("MessageBox:1650488304", Ui.Answering(() => Window.Click(form, "saveAttachmentsButton")).Last());
            }
        });
        // Exactly one file must exist under the fixed subpath of output after the export.
        Assert.Single(Directory.GetFiles(output + "1650483700"));
        string folder = saved + "1650487862" + "Draft- a subject that ru" + "1650487836";
        Assert.Equal("attached notes", File.ReadAllText(folder + "notes.txt"));
        Assert.True(File.Exists(folder + "logo.png"));
        // Collects the files in the saved attachments' directory that match the folder name
        // pattern, covering both saves.
        string[] files = Directory.GetFiles(Path.GetDirectoryName(folder + "notes.txt"), Path.GetFileName(folder) + "*");
        // Two saves of two attachments give four files. Two of them are text files with the notes
        // content, so the second save added copies instead of overwriting.
        Assert.Equal(4, files.Length);
        Assert.Equal(2, files.Count(f => f.EndsWith(".txt") && File.ReadAllText(f) == "attached notes"));
    }

    [Fact]
    public void BehindTheTrialAnAttachmentSavesFromTheMenuOrADoubleClick()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (AttachmentViewerForm form = new AttachmentViewerForm(MapiMessage.FromFile(Path.Combine(root, "Inbox", "message.msg")), false))
            {
                form.Show();
                Window.AssertSavesTheInboxAttachment(form);
            }
        });
    }
}
