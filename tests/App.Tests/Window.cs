using System.Threading;
using System.Windows.Forms;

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
}
