/*
 * Drives MainForm through its private fields and event handlers. Most tests build a mail tree with
 * Mail.Tree and open it with Window.Open, passing true for trial mode or false for full mode. They
 * then select a folder or message and assert on named controls. Expected dialogs appear as arrays
 * of names, such as AboutDialog2, or as MessageBox: followed by a fixed string. In trial mode
 * every save, export and upgrade path is expected to show AboutDialog2 and write nothing, while
 * full mode is expected to save files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    /// <summary>
    /// The app launched under mono passes only if it is still running after six seconds. It is then
    /// killed, and its standard error is the failure text if it had exited early.
    /// </summary>
    [Fact]
    public void StartOpensTheTrialMainWindow()
    {
        string app = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App.exe");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + app + "\"") { UseShellExecute = false, RedirectStandardError = true };
        using (Process process = Process.Start(start))
        {
            // WaitForExit returns false while the app is still up, which is the passing case, so
            // Kill runs only on success.
            bool exited = process.WaitForExit(6000);
            if (!exited)
            {
                process.Kill();
            }
            // Standard error is read only after the process has ended or been killed, so ReadToEnd
            // can reach the end of the stream.
            Assert.False(exited, process.StandardError.ReadToEnd());
        }
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(true))
            {
                form.Show();
                Assert.True(Ui.Field<ToolStripButton>(form, "buyButton").Visible);
                Assert.True(Ui.Field<ToolStripButton>(form, "upgradeButton").Visible);
                // With true passed, the buy and upgrade buttons must both be visible and the title
                // must equal this fixed text.
                Assert.Equal("1650491111", form.Text);
            }
        });
    }

    /// <summary>
    /// Expects the machine's node at the top with the Mail root under it. Each folder's text is its
    /// name and a count between two fixed strings. Mail holds no .msg directly, so its middle part
    /// is 0, while Inbox and Sub each hold one message and get 1.
    /// </summary>
    [Fact]
    public void OpenFillsTheTreeWithEachFolderAndItsMessageCount()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                TreeNode machine = Ui.Field<TreeView>(form, "folderTreeView").Nodes[0];
                Assert.Equal(Environment.MachineName, machine.Text);
                TreeNode mail = machine.Nodes[0];
                Assert.Equal("Mail" + "1650490929" + "0" + "1650490936", mail.Text);
                // Child nodes are compared by Name after sorting, so the order the scan adds them
                // does not matter; Sub sits under Inbox, not under Mail.
                Assert.Equal(new[] { "Archive", "Drafts", "Inbox" }, mail.Nodes.Cast<TreeNode>().Select(n => n.Name).OrderBy(n => n));
                TreeNode inbox = mail.Nodes.Find("Inbox", false)[0];
                Assert.Equal("Inbox" + "1650490929" + "1" + "1650490936", inbox.Text);
                Assert.Equal("Sub" + "1650490929" + "1" + "1650490936", inbox.Nodes[0].Text);
                // Expanding Inbox is expected to put that directory's UTC last write time, after a
                // fixed prefix, into the modified status label.
                inbox.Expand();
                Assert.Equal("1650490993" + new DirectoryInfo(Path.Combine(root, "Inbox")).LastWriteTimeUtc, Ui.Field<ToolStripStatusLabel>(form, "modifiedStatusLabel").Text);
            }
            // A folder that cannot be read leaves the machine's node alone, and the scan ends.
            using (MainForm form = Window.Open(Path.Combine(root, "gone"), true))
            {
                // Assert.Single fails if a second top node was added for the missing path, and
                // Assert.Empty then checks that the machine node got no child.
                Assert.Empty(Assert.Single(Ui.Field<TreeView>(form, "folderTreeView").Nodes.Cast<TreeNode>()).Nodes);
                Assert.False(Ui.Field<PictureBox>(form, "loadingPictureBox").Visible);
            }
        });
    }

    [Fact]
    public void SelectingAFolderListsEachOfItsMessagesAndSkipsOtherFiles()
    {
        // Several holds two .msg files, a .txt file and a subfolder with its own .msg, so a
        // correct listing has exactly the two direct messages.
        string root = Path.Combine(Mail.TempFolder(), "Several");
        Directory.CreateDirectory(root);
        Mail.Make(Path.Combine(root, "report.msg"), "Quarterly report", true, true, Mail.March3);
        Mail.Make(Path.Combine(root, "lunch.msg"), "Lunch: today?", false, false, Mail.March3);
        File.WriteAllText(Path.Combine(root, "readme.txt"), "not a message");
        Directory.CreateDirectory(Path.Combine(root, "Other"));
        Mail.Make(Path.Combine(root, "Other", "other.msg"), "Old news", true, false, Mail.March3);
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                // Chosen while the loader of another folder waits for the window, the folder is listed alone.
                TreeView tree = Ui.Field<TreeView>(form, "folderTreeView");
                // Selecting Other first starts its loader thread, which is captured so the test
                // can wait on that same thread after switching folders.
                tree.SelectedNode = tree.Nodes.Find("Other", true)[0];
                System.Threading.Thread other = Ui.Field<System.Threading.Thread>(form, "loadThread");
                // ThreadState is a flags enum, so the WaitSleepJoin bit is tested with & rather
                // than ==; the wait gives up after five seconds and fails the assert.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => (other.ThreadState & System.Threading.ThreadState.WaitSleepJoin) != 0, 5000));
                ListView list = Window.Select(form, "Several");
                // Waiting for the Other loader to end before reading the list means any items it
                // added late would be seen and make the Single and sorted checks fail.
                Ui.WaitFor(() => !other.IsAlive);
                // Column 3 holds the subject. Skip(1) drops the first column, and the rest must be
                // the sender address, the To recipient's display name, the subject and the long
                // date and time joined by a fixed string.
                ListViewItem report = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "Quarterly report");
                Assert.Equal(new[] { "alice@example.com", "Bob Jones", "Quarterly report", Mail.March3.ToLongDateString() + "1650490912" + Mail.March3.ToLongTimeString() }, report.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
                // The two sorted subjects show that both readme.txt and Other's message are left
                // out of the Several listing.
                Assert.Equal(new[] { "Lunch: today?", "Quarterly report" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).OrderBy(t => t));
                // After the load the progress bar is hidden and the status label holds the
                // selected folder's full path.
                Assert.False(Ui.Field<ToolStripProgressBar>(form, "progressBar").Visible);
                Assert.Equal(root, Ui.Field<ToolStripStatusLabel>(form, "statusLabel").Text);
            }
        });
    }

    [Fact]
    public void TheMessageIconFollowsTheReadFlagAndAttachments()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                // The expected indexes follow 2 × unread + attachments. Archive is read without
                // attachments (0), Inbox is read with them (1), Sub is unread without (2), and
                // Drafts is unread with (3).
                Assert.Equal(0, Window.Select(form, "Archive").Items[0].ImageIndex);
                Assert.Equal(1, Window.Select(form, "Inbox").Items[0].ImageIndex);
                Assert.Equal(2, Window.Select(form, "Sub").Items[0].ImageIndex);
                Assert.Equal(3, Window.Select(form, "Drafts").Items[0].ImageIndex);
            }
        });
    }

    [Fact]
    public void TheStopLabelEndsTheLoad()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                TreeView tree = Ui.Field<TreeView>(form, "folderTreeView");
                // Inbox is selected and the stop label clicked straight away, so the stop reaches
                // the loader before it adds the folder's one message.
                tree.SelectedNode = tree.Nodes.Find("Inbox", true)[0];
                // Progress bar and stop label are expected hidden at once, before the loader
                // thread has ended.
                Window.Click(form, "stopLabel");
                Assert.False(Ui.Field<ToolStripProgressBar>(form, "progressBar").Visible);
                Assert.False(Ui.Field<ToolStripStatusLabel>(form, "stopLabel").Visible);
                Ui.WaitFor(() => !Ui.Field<System.Threading.Thread>(form, "loadThread").IsAlive);
                // The list is checked only after the loader has ended, so an empty list shows the
                // stopped load added nothing.
                Assert.Empty(Ui.Field<ListView>(form, "messageListView").Items);
            }
        });
    }

    [Fact]
    public void SelectingAMessageFillsThePreview()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                // The Inbox message has a regular notes.txt and an inline logo.png, and only
                // notes.txt is expected in the attachment list, with icon index 15.
                Window.SelectMessage(form, "Inbox");
                Window.AssertShowsTheInboxMessage(form);
                ListViewItem attachment = Assert.Single(Ui.Field<ListView>(form, "attachmentListView").Items.Cast<ListViewItem>());
                Assert.Equal("notes.txt", attachment.Text);
                Assert.Equal(15, attachment.ImageIndex);

                Panel recipients = Ui.Field<Panel>(form, "recipientsPanel");
                // Each label handler is called twice to show it toggles. Details shows and then
                // hides the recipients panel, and Attachments moves the tab to index 1 and back to
                // 0.
                Ui.Call(form, "DetailsLabel_Click", null, EventArgs.Empty);
                Assert.True(recipients.Visible);
                Ui.Call(form, "DetailsLabel_Click", null, EventArgs.Empty);
                Assert.False(recipients.Visible);
                TabControl tabs = Ui.Field<TabControl>(form, "previewTabControl");
                Ui.Call(form, "AttachmentsLabel_Click", null, EventArgs.Empty);
                Assert.Equal(1, tabs.SelectedIndex);
                Ui.Call(form, "AttachmentsLabel_Click", null, EventArgs.Empty);
                Assert.Equal(0, tabs.SelectedIndex);

                // A message without attachments leaves none of the last one's.
                Window.SelectMessage(form, "Archive");
                // Archive was made without attachments, so after the Inbox selection the list must
                // be empty and the attachments label hidden.
                Assert.Empty(Ui.Field<ListView>(form, "attachmentListView").Items);
                Assert.False(Ui.Field<Label>(form, "attachmentsLabel").Visible);
            }
        });
    }

    [Fact]
    public void TheSelectionMenuChecksMessagesByTheirIcon()
    {
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(true))
            {
                ListView list = Ui.Field<ListView>(form, "messageListView");
                // Four bare items whose ImageIndex 0 to 3 stand for the four kinds in the icon
                // test, so each menu item is judged by which indexes end up checked.
                for (int icon = 0; icon < 4; icon++)
                {
                    list.Items.Add(new ListViewItem { ImageIndex = icon });
                }
                // Clicks the named menu item and returns the ImageIndex of every checked item, in
                // list order.
                Func<string, int[]> checkedBy = item =>
                {
                    Window.Click(form, item);
                    return list.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.ImageIndex).ToArray();
                };
                Assert.Equal(new[] { 0, 1, 2, 3 }, checkedBy("selectAllMenuItem"));
                Assert.Equal(new[] { 1, 3 }, checkedBy("selectWithAttachmentsMenuItem"));
                // Read after the attachment selection gives 0 and 1, not 0, 1 and 3, so each menu
                // item replaces the checked set rather than adding to it.
                Assert.Equal(new[] { 0, 1 }, checkedBy("selectReadMenuItem"));
                // The alternate attachment item must check the same indexes, 1 and 3, as the main
                // one.
                Assert.Equal(new[] { 1, 3 }, checkedBy("selectWithAttachmentsAltMenuItem"));
                Assert.Equal(new[] { 2, 3 }, checkedBy("selectUnreadMenuItem"));
                Assert.Empty(checkedBy("clearSelectionMenuItem"));
                CheckBox all = Ui.Field<CheckBox>(form, "selectAllCheckBox");
                // Toggling the select-all box must check and then uncheck every item, whatever the
                // menus left checked before.
                all.Checked = true;
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
                all.Checked = false;
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.False(i.Checked));
            }
        });
    }

    [Fact]
    public void EachSaveShowsTheTrialNoticeInTrialMode()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                Window.SelectMessage(form, "Inbox");
                // The output folder is set as the browse target and an attachment selected, so
                // each save has somewhere to write if the trial let it.
                Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = output;
                Ui.Field<ListView>(form, "attachmentListView").Items[0].Selected = true;
                foreach (string item in new[] { "saveAsEmlMenuItem", "saveAsRtfMenuItem", "saveAsHtmlMenuItem", "saveAsOtherMenuItem", "saveAttachmentMenuItem" })
                {
                    Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(form, item)));
                }
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Ui.DoubleClick(form, "AttachmentListView_MouseDoubleClick")));
                // The attachments tab, index 1 as the preview test shows, is brought up before the
                // save-all button is pressed.
                Ui.Call(form, "AttachmentsLabel_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Ui.Field<Button>(form, "saveAllAttachmentsButton").PerformClick()));
            }
        });
        // Checked after the form is disposed: no save path in trial mode may have written anything
        // into the output folder.
        Assert.Empty(Directory.GetFileSystemEntries(output));
    }

    [Fact]
    public void BehindTheTrialTheSelectedMessageSavesInEachFormatThroughTheFileDialog()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            // Full mode, with false passed; the four message save items are given in eml, rtf,
            // html and other order.
            using (MainForm form = Window.Open(root, false))
            {
                Window.SelectMessage(form, "Inbox");
                Window.AssertSavesTheInboxMessage(form, "saveAsEmlMenuItem", "saveAsRtfMenuItem", "saveAsHtmlMenuItem", "saveAsOtherMenuItem");
            }
        });
    }

    [Fact]
    public void BehindTheTrialAnAttachmentSavesFromTheMenuOrADoubleClick()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, false))
            {
                Window.SelectMessage(form, "Inbox");
                Window.AssertSavesTheInboxAttachment(form);
            }
        });
    }

    [Fact]
    public void SavingWithNoMessageSelectedShowsItsMessage()
    {
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(false))
            {
                // A new form with no folder opened has no selected message, so each message save
                // is expected to show the same message box.
                foreach (string item in new[] { "saveAsEmlMenuItem", "saveAsRtfMenuItem", "saveAsHtmlMenuItem", "saveAsOtherMenuItem" })
                {
                    Assert.Equal(new[] { "MessageBox:1650488032" }, Ui.Answering(() => Window.Click(form, item)));
                }
                // The attachment save shows a different message box, the same one a double-click
                // shows with no message selected.
                Assert.Equal(new[] { "MessageBox:1650491291" }, Ui.Answering(() => Window.Click(form, "saveAttachmentMenuItem")));
            }
        });
    }

    [Fact]
    public void SaveAllAttachmentsWritesThemIntoAFolderNamedFromTheSubject()
    {
        string root = Mail.Tree();
        string output = Mail.TempFolder();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, false))
            {
                // Drafts is the fixture with both attachments and the long subject with a colon.
                Window.SelectMessage(form, "Drafts");
                Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = output;
                Ui.Call(form, "AttachmentsLabel_Click", null, EventArgs.Empty);
                // Any entry not starting with MessageBox is mapped to FolderBrowserDialog before
                // comparing, so exactly one non-message-box answer and then the fixed message box
                // are expected.
                Assert.Equal(new[] { "FolderBrowserDialog", "MessageBox:1650488304" }, Ui.Answering(() => Ui.Field<Button>(form, "saveAllAttachmentsButton").PerformClick()).Select(s => s.StartsWith("MessageBox") ? s : "FolderBrowserDialog"));
            }
        });
        // The subject's ':' becomes '-' and the name is cut to its first 24 characters.
        string saved = output + "1650487862" + "Draft- a subject that ru" + "1650487836";
        // Both files are compared by content: the text through its string and the second
        // attachment through its raw bytes, as Mail.Make wrote them.
        Assert.Equal("attached notes", File.ReadAllText(saved + "notes.txt"));
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10 }, File.ReadAllBytes(saved + "logo.png"));
    }

    [Fact]
    public void ASaveOfAnExistingNameMovesToAFreeNameBesideIt()
    {
        string folder = Mail.TempFolder();
        string taken = Path.Combine(folder, "Quarterly report.eml");
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(false))
            {
                // While the file does not exist, GetUniqueFilePath must return the given path
                // unchanged.
                Assert.Equal(taken, Ui.Call(form, "GetUniqueFilePath", taken, ".eml"));
                File.WriteAllText(taken, "first");
                // Once the name is taken, a different path in the same folder that does not exist
                // yet must come back.
                string free = (string)Ui.Call(form, "GetUniqueFilePath", taken, ".eml");
                Assert.Equal(folder, Path.GetDirectoryName(free));
                Assert.False(File.Exists(free));
                File.WriteAllText(free, "second");
                // With both earlier names taken, a third call must again find a free path in the
                // same folder.
                string next = (string)Ui.Call(form, "GetUniqueFilePath", taken, ".eml");
                Assert.Equal(folder, Path.GetDirectoryName(next));
                Assert.False(File.Exists(next));
            }
        });
    }

    [Fact]
    public void DoubleClickingAMessageOpensTheMessageWindow()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                // With nothing selected, the double-click is expected to show a message box rather
                // than open a window.
                Assert.Equal(new[] { "MessageBox:1650491291" }, Ui.Answering(() => Ui.DoubleClick(form, "MessageListView_MouseDoubleClick")));
                Window.SelectMessage(form, "Inbox");
                // After selecting the Inbox message it opens AttachmentViewerForm, and the lambda
                // passed alongside closes that form.
                Assert.Equal(new[] { "AttachmentViewerForm" }, Ui.Answering(() => Ui.DoubleClick(form, "MessageListView_MouseDoubleClick"), f => f.Close()));
            }
        });
    }

    [Fact]
    public void HelpAndUpgradeOpenTheirDialogs()
    {
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(true))
            {
                Assert.Equal(new[] { "AboutDialog" }, Ui.Answering(() => Window.Click(form, "aboutMenuItem")));
                Assert.Equal(new[] { "OptionsDialog" }, Ui.Answering(() => Window.Click(form, "optionsMenuItem")));
                // In trial mode the upgrade button shows the same AboutDialog2 that the trial
                // saves show.
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(form, "upgradeButton")));
            }
        });
    }

    [Fact]
    public void ExitAsksBeforeClosing()
    {
        Ui.Run(() =>
        {
            using (MainForm form = new MainForm(true))
            {
                // Shown first, so the Visible check at the end tests that the answers kept the
                // window up.
                form.Show();
                // The first exit item is answered No and the tray exit item Cancel, and both must
                // show the same confirmation message box.
                Assert.Equal(new[] { "MessageBox:1650488204" }, Ui.Answering(() => Window.Click(form, "exitMenuItem"), f => f.DialogResult = DialogResult.No));
                Assert.Equal(new[] { "MessageBox:1650488204" }, Ui.Answering(() => Window.Click(form, "notifyExitMenuItem"), f => f.DialogResult = DialogResult.Cancel));
                // Neither answer may close or dispose the form.
                Assert.False(form.IsDisposed);
                Assert.True(form.Visible);
            }
        });
    }
}
