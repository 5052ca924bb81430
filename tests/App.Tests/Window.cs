using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>Drives the main window as a user does.</summary>
internal static class Window
{
    /// <summary>Opens the main window and scans root through File > Open.</summary>
    public static MainForm Open(string root, bool trialMode)
    {
        MainForm form = new MainForm(trialMode);
        form.Show();
        Ui.Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = root;
        Ui.Answering(() => Ui.Field<ToolStripMenuItem>(form, "openMenuItem").PerformClick());
        TreeView tree = Ui.Field<TreeView>(form, "folderTreeView");
        Ui.WaitFor(() => tree.Nodes.Count > 0);
        return form;
    }

    /// <summary>Selects a folder of the tree and waits for its messages to load.</summary>
    public static ListView Select(MainForm form, string folder)
    {
        TreeView tree = Ui.Field<TreeView>(form, "folderTreeView");
        tree.SelectedNode = tree.Nodes.Find(folder, true)[0];
        Ui.WaitFor(() => !Ui.Field<Thread>(form, "loadThread").IsAlive);
        return Ui.Field<ListView>(form, "messageListView");
    }

    /// <summary>Selects the one message listed for a folder.</summary>
    public static ListView SelectMessage(MainForm form, string folder)
    {
        ListView list = Select(form, folder);
        list.Items[0].Selected = true;
        Application.DoEvents();
        return list;
    }

    public static void Click(object owner, string item)
    {
        Ui.Field<ToolStripItem>(owner, item).PerformClick();
    }

    /// <summary>
    /// Saves the selected Inbox message through each of the four save items given (EML, RTF, HTML
    /// and the fourth format), each through Mono's file dialog into a folder of its own, and
    /// checks what each file holds.
    /// </summary>
    public static void AssertSavesTheInboxMessage(object owner, params string[] items)
    {
        string[] saved = items.Select(item =>
        {
            string folder = Mail.TempFolder();
            Ui.Answering(() => Click(owner, item), Ui.SaveAs(Path.Combine(folder, "saved")));
            return File.ReadAllText(Assert.Single(Directory.GetFiles(folder)));
        }).ToArray();
        Assert.Contains("Subject: Quarterly report", saved[0]);
        Assert.Equal("{\\rtf1 RTF body}", saved[1]);
        Assert.Contains("HTML body of Quarterly report", saved[2]);
        Assert.Contains("HTML body of Quarterly report", saved[3]);
    }

    /// <summary>Saves the Inbox message's attachment from the menu and by a double-click, through Mono's file dialog, under the names chosen there.</summary>
    public static void AssertSavesTheInboxAttachment(Form form)
    {
        string output = Mail.TempFolder();
        Ui.Call(form, "AttachmentsLabel_Click", null, EventArgs.Empty);
        Ui.Field<ListView>(form, "attachmentListView").Items[0].Selected = true;
        Ui.Answering(() => Click(form, "saveAttachmentMenuItem"), Ui.SaveAs(Path.Combine(output, "menu.txt")));
        Ui.Answering(() => Ui.DoubleClick(form, "AttachmentListView_MouseDoubleClick"), Ui.SaveAs(Path.Combine(output, "double.txt")));
        Assert.Equal(new[] { "double.txt", "menu.txt" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name));
        Assert.Equal(new[] { "attached notes", "attached notes" }, Directory.GetFiles(output).Select(File.ReadAllText));
    }

    /// <summary>The header labels of the main window's preview and of the message window.</summary>
    public static void AssertShowsTheInboxMessage(Form form)
    {
        Assert.Equal(Mail.March3.ToLongDateString() + "1650490912" + Mail.March3.ToLongTimeString(), Ui.Field<Label>(form, "dateLabel").Text);
        Assert.Equal("1650490920Alice Smith", Ui.Field<Label>(form, "fromLabel").Text);
        Assert.Equal("1650490902Bob Jones", Ui.Field<Label>(form, "toLabel").Text);
        Assert.Equal("1650490882Carol White", Ui.Field<Label>(form, "ccLabel").Text);
        Assert.Equal("1650490894Dave Black", Ui.Field<Label>(form, "bccLabel").Text);
        Assert.Equal("1650491389Quarterly report", Ui.Field<Label>(form, "subjectLabel").Text);
    }
}
