/*
 * Tests FolderInfoDialog searches over the tree that MainForm scans from Mail.Tree. WithSearch
 * opens both windows, shows the dialog and runs the test body, and Check ticks a folder node in
 * the dialog's own tree. Search resets the dialog, fills one field and any filters, clicks Search
 * and waits for the worker, and Found reads the sorted subjects of the results. When results are
 * found, the expected message box starts with their count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class SearchTests
{
    /// <summary>Opens Folder info over the main window's scanned tree, as File > Folder info does.</summary>
    private static void WithSearch(bool trialMode, Action<FolderInfoDialog> use)
    {
        // Each call builds its own tree in a new temporary folder.
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            // The dialog is given the main form's folder tree, and both windows are disposed when
            // the test body returns.
            using (MainForm form = Window.Open(root, trialMode))
            using (FolderInfoDialog dialog = new FolderInfoDialog(Ui.Field<TreeView>(form, "folderTreeView"), trialMode))
            {
                dialog.Show();
                use(dialog);
            }
        });
    }

    private static void Check(FolderInfoDialog dialog, string folder)
    {
        // Find with searchAllChildren true finds the node by Name at any depth; [0] throws if no
        // node has that name.
        Ui.Field<TreeView>(dialog, "folderTreeView").Nodes.Find(folder, true)[0].Checked = true;
    }

    /// <summary>Searches one field for a text, with the filter boxes given, and waits for the worker.</summary>
    private static List<string> Search(FolderInfoDialog dialog, string field, string text, string[] filters = null, DateTime? from = null, DateTime? to = null)
    {
        // Reset first, so text, filters and dates from an earlier Search call do not carry over.
        Ui.Call(dialog, "ResetButton_Click", null, EventArgs.Empty);
        if (from.HasValue)
        {
            // to is read only when from has a value, so both must be passed together; a null to
            // here throws InvalidOperationException.
            Ui.Field<DateTimePicker>(dialog, "fromDatePicker").Value = from.Value;
            Ui.Field<DateTimePicker>(dialog, "toDatePicker").Value = to.Value;
        }
        // field is the prefix of both control names; for example, to selects toRadioButton and
        // toTextBox.
        Ui.Field<RadioButton>(dialog, field + "RadioButton").Checked = true;
        Ui.Field<TextBox>(dialog, field + "TextBox").Text = text;
        // A null filters array is treated as no filters.
        foreach (string filter in filters ?? new string[0])
        {
            Ui.Field<CheckBox>(dialog, filter + "CheckBox").Checked = true;
        }
        return Ui.Answering(() =>
        {
            Ui.Field<Button>(dialog, "searchButton").PerformClick();
            Thread worker = Ui.Field<Thread>(dialog, "searchThread");
            // The thread field is read once, right after the click. The null check keeps the wait
            // from throwing when no thread was stored, and the wait also ends for a thread never
            // started or already finished.
            Ui.WaitFor(() => worker == null || (worker.ThreadState & ThreadState.Unstarted) != 0 || !worker.IsAlive);
        });
    }

    private static string[] Found(FolderInfoDialog dialog)
    {
        // Subjects in column 3 are sorted, so the order the worker adds results does not matter.
        return Ui.Field<ListView>(dialog, "resultListView").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).OrderBy(s => s).ToArray();
    }

    /// <summary>
    /// Same subject as the Drafts message in Mail.Tree.
    /// </summary>
    private const string Draft = "Draft: a subject that runs well past the limit";

    [Fact]
    public void SearchingTheCheckedFoldersListsTheMatchingMessages()
    {
        WithSearch(true, dialog =>
        {
            Check(dialog, "Inbox");
            // Checking Inbox also covers its Sub folder, so 2 messages are found. The upper-case
            // query matching the lower-case recipient data shows the search ignores case.
            Assert.Equal(new[] { "MessageBox:2" + "1650480387" }, Search(dialog, "to", "BOB"));
            Assert.Equal(new[] { "Lunch: today?", "Quarterly report" }, Found(dialog));
            // Column 1 of a result holds the sender's display name.
            Assert.Equal("Alice Smith", Ui.Field<ListView>(dialog, "resultListView").Items[0].SubItems[1].Text);
            // Checking Mail adds all four folders, and the query matches the sender address shared
            // by every fixture, giving 4.
            Check(dialog, "Mail");
            Search(dialog, "from", "alice@");
            Assert.Equal(4, Found(dialog).Length);
            // A second click while the search runs starts no second search.
            Assert.Equal(new[] { "MessageBox:4" + "1650480387" }, Ui.Answering(() =>
            {
                Button search = Ui.Field<Button>(dialog, "searchButton");
                search.PerformClick();
                Thread first = Ui.Field<Thread>(dialog, "searchThread");
                // The second click comes while the first search runs. Both thread fields are
                // captured and waited on, and only one count message, for 4, may appear.
                search.PerformClick();
                Thread second = Ui.Field<Thread>(dialog, "searchThread");
                Ui.WaitFor(() => !first.IsAlive && !second.IsAlive);
            }));
            Assert.Equal(4, Found(dialog).Length);
            Search(dialog, "subject", "report");
            Assert.Equal(new[] { "Quarterly report" }, Found(dialog));
            // The lower-case query matches the Lunch message's body, which Mail.Make builds from
            // its subject, while the other three bodies do not contain it.
            Search(dialog, "body", "of lunch");
            Assert.Equal(new[] { "Lunch: today?" }, Found(dialog));
            // A search with no match shows its own message box and leaves the result list empty.
            Assert.Equal(new[] { "MessageBox:1650480888" }, Search(dialog, "body", "nowhere"));
            Assert.Empty(Found(dialog));
        });
    }

    [Fact]
    public void TheReadUnreadAttachmentAndDateFiltersNarrowTheSearch()
    {
        WithSearch(true, dialog =>
        {
            Check(dialog, "Mail");
            // read keeps Archive and Inbox, and unread then keeps Drafts and Sub.
            Search(dialog, "to", "bob", new[] { "read" });
            Assert.Equal(new[] { "Old news", "Quarterly report" }, Found(dialog));
            Search(dialog, "to", "bob", new[] { "unread" });
            Assert.Equal(new[] { Draft, "Lunch: today?" }, Found(dialog));
            // An empty to text is accepted here because a filter is on; with the attachment
            // filter, the results are Drafts and Inbox.
            Search(dialog, "to", string.Empty, new[] { "attachment" });
            Assert.Equal(new[] { Draft, "Quarterly report" }, Found(dialog));
            // The range takes in the Inbox and Sub delivery times and leaves out Archive's earlier
            // one and Drafts' later one.
            Search(dialog, "to", "bob", new[] { "dateRange" }, new DateTime(2024, 3, 3, 12, 0, 0), new DateTime(2024, 3, 4));
            Assert.Equal(new[] { "Lunch: today?", "Quarterly report" }, Found(dialog));
        });
    }

    [Fact]
    public void AnIncompleteSearchShowsItsMessage()
    {
        WithSearch(true, dialog =>
        {
            // With no folder checked, the search shows a message box before any field is looked
            // at.
            Assert.Equal(new[] { "MessageBox:1650480468" }, Search(dialog, "to", "bob"));
            Check(dialog, "Mail");
            // With a folder checked, an empty text in each field gives that field's own message
            // box.
            Assert.Equal(new[] { "MessageBox:1650480177" }, Search(dialog, "to", string.Empty));
            Assert.Equal(new[] { "MessageBox:1650480150" }, Search(dialog, "from", string.Empty));
            Assert.Equal(new[] { "MessageBox:1650480609" }, Search(dialog, "subject", string.Empty));
            Assert.Equal(new[] { "MessageBox:1650480589" }, Search(dialog, "body", string.Empty));
            // Search checked body just before, so unchecking it leaves no field chosen, which has
            // its own message.
            Ui.Field<RadioButton>(dialog, "bodyRadioButton").Checked = false;
            Assert.Equal(new[] { "MessageBox:1650480232" }, Ui.Answering(() => Ui.Field<Button>(dialog, "searchButton").PerformClick()));
            // The date filter with both pickers left as reset set them is expected to be refused
            // with another message box.
            Assert.Equal(new[] { "MessageBox:1650480532" }, Search(dialog, "to", "bob", new[] { "dateRange" }));
        });
    }

    [Fact]
    public void ResetClearsTheSearchAndItsResults()
    {
        WithSearch(true, dialog =>
        {
            Check(dialog, "Mail");
            Search(dialog, "subject", "report", new[] { "read", "attachment" });
            Assert.Single(Found(dialog));
            // Reset must clear the results, the subject text and both filter boxes set by the
            // search before it.
            Ui.Field<Button>(dialog, "resetButton").PerformClick();
            Assert.Empty(Found(dialog));
            Assert.Equal(string.Empty, Ui.Field<TextBox>(dialog, "subjectTextBox").Text);
            Assert.False(Ui.Field<CheckBox>(dialog, "readCheckBox").Checked);
            Assert.False(Ui.Field<CheckBox>(dialog, "attachmentCheckBox").Checked);
            // Nothing is listed, so there is nothing to export.
            Assert.Empty(Ui.Answering(() => Ui.Field<Button>(dialog, "exportButton").PerformClick()));

            // Reset while the search runs stops it: Search is offered again, Stop is not.
            Ui.Field<RadioButton>(dialog, "toRadioButton").Checked = true;
            // Search and reset are clicked back to back, so the reset comes while the worker runs.
            Ui.Field<TextBox>(dialog, "toTextBox").Text = "bob";
            Ui.Field<Button>(dialog, "searchButton").PerformClick();
            Ui.Field<Button>(dialog, "resetButton").PerformClick();
            // Unlike Search, this wait reads the thread field again on each check.
            Ui.WaitFor(() => !Ui.Field<Thread>(dialog, "searchThread").IsAlive);
            Assert.Empty(Found(dialog));
            Assert.True(Ui.Field<Button>(dialog, "searchButton").Enabled);
            Assert.False(Ui.Field<Button>(dialog, "stopButton").Enabled);
        });
    }

    [Fact]
    public void AFoundMessageOpensInTheMessageWindowAndExports()
    {
        WithSearch(true, dialog =>
        {
            // With no result selected, the double-click shows a message box.
            Assert.Equal(new[] { "MessageBox:1650491291" }, Ui.Answering(() => Ui.DoubleClick(dialog, "ResultListView_MouseDoubleClick")));
            Check(dialog, "Mail");
            Search(dialog, "subject", "report");
            Ui.Field<ListView>(dialog, "resultListView").Items[0].Selected = true;
            // Selecting the one found message and double-clicking it opens AttachmentViewerForm,
            // which the lambda closes.
            Assert.Equal(new[] { "AttachmentViewerForm" }, Ui.Answering(() => Ui.DoubleClick(dialog, "ResultListView_MouseDoubleClick"), f => f.Close()));
            // In trial mode, the export runs MapiExportForm through ExportTests.ConvertIn and then
            // shows AboutDialog2.
            Assert.Equal(new[] { "MapiExportForm", "AboutDialog2" }, Ui.Answering(() => Ui.Field<Button>(dialog, "exportButton").PerformClick(), f => ExportTests.ConvertIn(f, Mail.TempFolder())));
            foreach (string item in new[] { "saveEmlMenuItem", "saveRtfMenuItem", "saveHtmlMenuItem", "saveHtmMenuItem" })
            {
                Assert.Equal(new[] { "AboutDialog2" }, Ui.Answering(() => Window.Click(dialog, item)));
            }
        });
    }

    [Fact]
    public void BehindTheTrialAFoundMessageSavesInEachFormatThroughTheFileDialog()
    {
        WithSearch(false, dialog =>
        {
            // Full mode, with false passed; the found Inbox message is selected before the four
            // save items are checked.
            Check(dialog, "Mail");
            Search(dialog, "subject", "report");
            Ui.Field<ListView>(dialog, "resultListView").Items[0].Selected = true;
            Window.AssertSavesTheInboxMessage(dialog, "saveEmlMenuItem", "saveRtfMenuItem", "saveHtmlMenuItem", "saveHtmMenuItem");
        });
    }

    [Fact]
    public void SavingWithNoFoundMessageSelectedShowsItsMessage()
    {
        WithSearch(false, dialog =>
        {
            // Nothing was searched, so no found message is selected and each save shows the same
            // no-selection message box as the main window.
            foreach (string item in new[] { "saveEmlMenuItem", "saveRtfMenuItem", "saveHtmlMenuItem", "saveHtmMenuItem" })
            {
                Assert.Equal(new[] { "MessageBox:1650488032" }, Ui.Answering(() => Window.Click(dialog, item)));
            }
        });
    }

    [Fact]
    public void FolderInfoOpensOverTheScannedTree()
    {
        string root = Mail.Tree();
        Ui.Run(() =>
        {
            using (MainForm form = Window.Open(root, true))
            {
                // The Folder info menu item must open FolderInfoDialog, which the lambda closes.
                Assert.Equal(new[] { "FolderInfoDialog" }, Ui.Answering(() => Window.Click(form, "folderInfoMenuItem"), f => f.Close()));
            }
        });
    }
}
