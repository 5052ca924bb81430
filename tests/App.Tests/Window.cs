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
