/*
 * Exports Outlook messages, read as .msg files, either into one new PST archive or as separate
 * files in a chosen format, on a worker thread while this form shows progress. The constructor
 * clones the caller's folder tree. Load starts ExportMails, which skips each top-level branch that
 * has no checked node and sends the rest to ExportToPstFolder or ExportToDirectory. Those walk the
 * tree recursively, read the .msg files in the directory each checked node's Tag names, filter
 * them by delivery date, and then either add them to the archive or pass them through SaveMessage,
 * SaveMessageAs and GetUniqueFileName. Every control change goes back to the UI thread through
 * Invoke. Read and save errors gather in failures and are shown once the export ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using System.IO;

public sealed class MailExportForm
    : Form
{
    /// <summary>
    /// Holds a clone of the caller's root node; the export walks this copy, and its root's children
    /// are the top-level folders.
    /// </summary>
    TreeView folderTree = new TreeView();
    Thread workerThread;
    string outputPath;
    string exportFormat;
    bool filterByDate;
    DateTime startDate;
    DateTime endDate;
    /// <summary>
    /// Set only by FindCheckedNode and reset by ExportMails before each top-level node; it is read
    /// right after that search.
    /// </summary>
    bool hasCheckedNode;
    /// <summary>
    /// Each of these is replaced with '-' in the subject and sender name before they become part of
    /// a file name.
    /// </summary>
    private char[] invalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };
    private char[] numberChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
    string namingOption;
    /// <summary>
    /// Set only by the list constructor; when not null, ExportMails exports it before walking the
    /// tree.
    /// </summary>
    List<MapiMessage> messageList;
    // The messages that could not be read or saved, named when the export ends.
    List<string> failures = new List<string>();
    IContainer components;
    Button btnCancel;
    ProgressBar bar;
    Label labMsg;

    /// <summary>
    /// sourceTree needs at least one root node, or Nodes[0] throws; format is either "PST" or an
    /// extension such as ".eml", matched in SaveMessageAs.
    /// </summary>
    public MailExportForm(TreeView sourceTree, string naming, string folder, string format, bool useDateFilter, DateTime fromDate, DateTime toDate)
    {
        InitializeComponent();
        outputPath = folder;
        namingOption = naming;
        exportFormat = format;
        filterByDate = useDateFilter;
        startDate = fromDate;
        endDate = toDate;
        folderTree.Nodes.Add((TreeNode)sourceTree.Nodes[0].Clone());
    }

    /// <summary>
    /// Exports a list of messages the way one checked folder is exported, into the output folder
    /// itself, or the archive's root folder for PST. The tree is left with an empty root.
    /// </summary>
    public MailExportForm(List<MapiMessage> messages, string naming, string folder, string format, bool useDateFilter, DateTime fromDate, DateTime toDate)
        : this(new TreeView { Nodes = { new TreeNode() } }, naming, folder, format, useDateFilter, fromDate, toDate)
    {
        messageList = messages;
    }

    /// <summary>
    /// The export runs on its own thread so the form keeps painting while it works; the worker
    /// changes controls only through Invoke.
    /// </summary>
    void MailExportForm_Load(object sender, EventArgs e)
    {
        workerThread = new Thread(new ThreadStart(ExportMails));
        workerThread.Start();
    }
    void ExportMails()
    {
        // Invoke blocks the worker until the UI thread has run the delegate, so the label is set
        // before any file work starts.
        this.Invoke(new MethodInvoker(ShowStartStatus));

        if (!Directory.Exists(outputPath))
        {
            Directory.CreateDirectory(outputPath);
        }

        if (exportFormat == "PST")
        {
            // The archive is named after the current long time string with ':' and '/' turned into
            // '-', so a time shown as "14:05:09" gives "14-05-09.pst"; the text depends on the
            // current culture.
            using (PersonalStorage storage = PersonalStorage.Create(outputPath + "\\" + DateTime.Now.ToLongTimeString().Replace(':', '-').Replace('/', '-') + ".pst", FileFormatVersion.Unicode))
            {
                storage.Store.ChangeDisplayName("PST File Created By NordeLix MSG Viewer");
                // The message list goes straight into the archive's root folder, ahead of any tree
                // folders.
                if (messageList != null)
                {
                    ExportMessageList(storage.RootFolder);
                }
                // Only the root's children are visited, so the root node itself never becomes a
                // folder; for the list constructor the root has no children and this loop does
                // nothing.
                foreach (TreeNode node in folderTree.Nodes[0].Nodes)
                {
                    hasCheckedNode = false;
                    FindCheckedNode(node);

                    if (hasCheckedNode)
                    {
                        ExportToPstFolder(storage.RootFolder, node);
                    }
                }
            }
        }
        else
        {
            if (messageList != null)
            {
                ExportMessageList(null);
            }
            foreach (TreeNode node in folderTree.Nodes[0].Nodes)
            {
                hasCheckedNode = false;
                FindCheckedNode(node);

                if (hasCheckedNode)
                {
                    ExportToDirectory(outputPath, node);
                }
            }
        }

        this.Invoke(new MethodInvoker(ShowCompletedStatus));
    }
    /// <summary>
    /// A checked node becomes a subfolder named after node.Name, filled from the .msg files at the
    /// top level of the directory in node.Tag, and its children recurse into that subfolder. An
    /// unchecked node creates nothing and passes parentFolder down, so a checked folder under
    /// unchecked ones lands in the nearest checked ancestor's folder, or in the root.
    /// </summary>
    void ExportToPstFolder(FolderInfo parentFolder, TreeNode node)
    {
        FolderExportState state = new FolderExportState();
        state.owner = this;
        state.folderNode = node;

        if (state.folderNode.Checked)
        {
            FolderInfo subFolder = parentFolder.AddSubFolder(state.folderNode.Name);
            state.fileNames = Directory.GetFiles(state.folderNode.Tag.ToString(), "*.msg", SearchOption.TopDirectoryOnly);
            // The bar is reset for every folder, so it shows progress within the current folder
            // rather than across the whole export.
            this.Invoke(new MethodInvoker(state.ReadyProgressBar));

            foreach (string fileName in state.fileNames)
            {
                MessageExportState messageState = new MessageExportState();
                messageState.folderState = state;
                try
                {
                    messageState.message = MapiMessage.FromFile(fileName);
                }
                catch (Exception ex)
                {
                    // An unreadable file is noted and skipped; it does not step the bar.
                    failures.Add(fileName + ": " + ex.Message);
                    continue;
                }

                // Only the date parts are compared and both ends count; with a range from the 1st
                // to the 31st, a message delivered on the 31st at 23:59 passes. Filtered messages
                // don't step the bar either, so it may stop short of its maximum for that folder.
                if (filterByDate == true)
                {
                    if (messageState.message.DeliveryTime.Date >= startDate.Date == false)
                    {
                        continue;
                    }

                    if (messageState.message.DeliveryTime.Date <= endDate.Date == false)
                    {
                        continue;
                    }
                }

                subFolder.AddMessage(messageState.message);
                this.Invoke(new MethodInvoker(messageState.StepProgressBar));
            }

            if (state.folderNode.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in state.folderNode.Nodes)
                {
                    ExportToPstFolder(subFolder, childNode);
                }
            }
        }
        else if (state.folderNode.Nodes.Count > 0)
        {
            foreach (TreeNode childNode in state.folderNode.Nodes)
            {
                ExportToPstFolder(parentFolder, childNode);
            }
        }
    }
    /// <summary>
    /// Mirrors the checked folders as directories: with an output of C:\Out and a node named Inbox,
    /// messages go to C:\Out\Inbox. As in the PST walk, an unchecked node passes parentPath on, so
    /// its checked descendants are created one level higher.
    /// </summary>
    void ExportToDirectory(string parentPath, TreeNode node)
    {
        FolderState state = new FolderState();
        state.owner = this;
        state.folderNode = node;

        if (state.folderNode.Checked)
        {
            string folderPath = parentPath + "\\" + state.folderNode.Name;
            // CreateDirectory does nothing if the folder already exists, so exporting into an
            // earlier output goes on without error.
            Directory.CreateDirectory(folderPath);
            state.fileNames = Directory.GetFiles(state.folderNode.Tag.ToString(), "*.msg", SearchOption.TopDirectoryOnly);
            this.Invoke(new MethodInvoker(state.ReadyProgressBar));

            foreach (string fileName in state.fileNames)
            {
                MessageState messageState = new MessageState();
                messageState.folderState = state;
                try
                {
                    messageState.message = MapiMessage.FromFile(fileName);
                }
                catch (Exception ex)
                {
                    failures.Add(fileName + ": " + ex.Message);
                    continue;
                }

                if (filterByDate == true)
                {
                    if (messageState.message.DeliveryTime.Date >= startDate.Date == false)
                    {
                        continue;
                    }

                    if (messageState.message.DeliveryTime.Date <= endDate.Date == false)
                    {
                        continue;
                    }
                }

                // SaveMessage catches its own errors, so one bad message does not stop the folder.
                SaveMessage(messageState.message, folderPath);
                this.Invoke(new MethodInvoker(messageState.StepProgressBar));
            }

            if (state.folderNode.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in state.folderNode.Nodes)
                {
                    ExportToDirectory(folderPath, childNode);
                }
            }
        }
        else if (state.folderNode.Nodes.Count > 0)
        {
            foreach (TreeNode childNode in state.folderNode.Nodes)
            {
                ExportToDirectory(parentPath, childNode);
            }
        }
    }
    /// <summary>
    /// Adds each message of the list in the date range to pstFolder, or saves it into the output
    /// folder when there is no archive.
    /// </summary>
    void ExportMessageList(FolderInfo pstFolder)
    {
        // The maximum counts every message in the list, including those the date filter below
        // skips.
        this.Invoke(new MethodInvoker(delegate { bar.Maximum = messageList.Count; }));
        foreach (MapiMessage message in messageList)
        {
            // The same inclusive date range as the folder walk, written as the two ways of falling
            // outside it.
            if (filterByDate && (message.DeliveryTime.Date < startDate.Date || message.DeliveryTime.Date > endDate.Date))
            {
                continue;
            }
            if (pstFolder != null)
            {
                pstFolder.AddMessage(message);
            }
            else
            {
                // List messages go into the output folder itself, with no subfolder.
                SaveMessage(message, outputPath);
            }
            this.Invoke(new MethodInvoker(delegate { bar.Increment(1); }));
        }
    }
    /// <summary>
    /// A failure while naming or saving one message is noted, so the rest of the export goes on
    /// and that message is named when the export ends.
    /// </summary>
    void SaveMessage(MapiMessage message, string folderPath)
    {
        try
        {
            string subject = message.Subject;
            
            // The placeholder skips the replacement loop, so its brackets stay in the name even
            // though '[' and ']' are in invalidChars.
            if (subject == string.Empty || subject == null)
            {
                subject = "[No Subject]";
            }
            else
            {
                foreach (char invalidChar in invalidChars)
                {
                    subject = subject.Replace(invalidChar, '-');
                }
            }

            // A subject longer than 25 characters is cut to its first 24, so a 30-character
            // subject keeps 24; one of exactly 25 is kept whole.
            if (subject.Length > 25)
            {
                subject = subject.Substring(0, 24);
            }

            // The sender name is cleaned only when it has text; a null name adds nothing when
            // concatenated, so those names begin with a space.
            string senderName = message.SentRepresentingName;

            if (!string.IsNullOrEmpty(senderName))
            {
                foreach (char invalidChar in invalidChars)
                {
                    senderName = senderName.Replace(invalidChar, '-');
                }
            }

            // namingOption picks how the date, sender and subject are combined; any text not
            // listed falls to the default, which builds the same name as "Subject (Date, Hour,
            // Minutes)". The dd/MM/yyyy forms have '/' replaced so the date cannot add path
            // separators.
            switch (namingOption)
            {
                case "Subject Only":
                    SaveMessageAs(message, folderPath + "\\" + subject, exportFormat);
                    break;

                case "Subject (Date)":
                    SaveMessageAs(message, folderPath + "\\" + (subject + "(" + message.DeliveryTime.ToString("dd-MMM-yyyy") + ")").Replace(':', '-'), exportFormat);
                    break;

                case "Subject (Date, Hour, Minutes)":
                    SaveMessageAs(message, folderPath + "\\" + (subject + "(" + message.DeliveryTime.ToString("dd/MM/yyyy").Replace('/', '-') + ")").Replace(':', '-'), exportFormat);
                    break;

                case "Subject (Hours and Minutes)":
                    SaveMessageAs(message, folderPath + "\\" + ("(" + message.DeliveryTime.ToString("dd-MMM-yyyy") + " " + subject).Replace(':', '-'), exportFormat);
                    break;

                case "Subject (Email Address)":
                    SaveMessageAs(message, folderPath + "\\" + (senderName + " " + subject + "(" + message.DeliveryTime.ToString("dd/MM/yyyy").Replace('/', '-') + ")").Replace(':', '-'), exportFormat);
                    break;

                case "Subject (Date, Email Address)":
                    SaveMessageAs(message, folderPath + "\\" + (senderName + " " + subject + "(" + message.DeliveryTime.ToString("dd-MMM-yyyy") + ")").Replace(':', '-'), exportFormat);
                    break;

                case "DateTime, Email Address, Subject":
                    SaveMessageAs(message, folderPath + "\\" + ("(" + message.DeliveryTime.ToString("dd/MM/yyyy").Replace('/', '-') + " " + senderName + " " + subject).Replace(':', '-'), exportFormat);
                    break;

                case "DateTime, Email Address, Subject of Email":
                    SaveMessageAs(message, folderPath + "\\" + ("(" + message.DeliveryTime.ToString("dd-MMM-yyyy") + " " + senderName + subject).Replace(':', '-'), exportFormat);
                    break;

                default:
                    SaveMessageAs(message, folderPath + "\\" + (subject + "(" + message.DeliveryTime.ToString("dd/MM/yyyy").Replace('/', '-') + ")").Replace(':', '-'), exportFormat);
                    break;
            }
        }
        catch (Exception ex)
        {
            failures.Add(message.Subject + ": " + ex.Message);
        }
    }
    /// <summary>
    /// basePath has no extension; each case adds one and passes the full name through
    /// GetUniqueFileName, so an existing file is never overwritten.
    /// </summary>
    void SaveMessageAs(MapiMessage message, string basePath, string format)
    {
        // Every output format but .msg, which writes the message itself, starts from the same
        // converted MailMessage.
        Aspose.Email.MailMessage mail = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());

        // A format that matches no case, such as "PST" or an unknown extension, is saved as .eml.
        switch (format)
        {
            case ".eml":
                mail.Save(GetUniqueFileName(basePath + ".eml", ".eml"), new Aspose.Email.EmlSaveOptions(Aspose.Email.MailMessageSaveType.EmlFormat));
                break;

            case ".msg":
                message.Save(GetUniqueFileName(basePath + ".msg", ".msg"));
                break;

            case ".pdf":
                mail.Save(GetUniqueFileName(basePath + ".pdf", ".pdf"), Aspose.Email.SaveOptions.DefaultHtml);
                break;

            case ".mht":
                mail.Save(GetUniqueFileName(basePath + ".mht", ".mht"), Aspose.Email.SaveOptions.DefaultMhtml);
                break;

            case ".txt":
                // Only the body text is written, with no headers; FileMode.Create works here
                // because the name was already made unique.
                using (StreamWriter writer = new StreamWriter(new FileStream(GetUniqueFileName(basePath + ".txt", ".txt"), FileMode.Create)))
                {
                    writer.Write(mail.Body);
                    writer.Flush();
                }
                break;

            default:
                mail.Save(GetUniqueFileName(basePath + ".eml", ".eml"), Aspose.Email.SaveOptions.DefaultEml);
                break;
        }
    }
    /// <summary>
    /// Returns filePath unchanged when no file exists there; otherwise inserts " (n)" before the
    /// extension, trying n = 1, 2, … until a free name is found. If C:\Out\Report.eml exists, the
    /// first try is C:\Out\Report (1).eml. An empty extension keeps the path's own extension.
    /// </summary>
    string GetUniqueFileName(string filePath, string extension)
    {
        if (File.Exists(filePath))
        {
            string directory = Path.GetDirectoryName(filePath);
            string name = Path.GetFileNameWithoutExtension(filePath);
            string fileExtension = string.Empty;

            if (extension == string.Empty)
            {
                fileExtension = Path.GetExtension(filePath);
            }
            else
            {
                fileExtension = extension;
            }

            // counter is incremented before the first try, so numbering starts at 1.
            int counter = 0;
            Regex counterPattern = new Regex(" \\((\\d+)\\)\\.vmg");
            Match match = counterPattern.Match(name);
            string suffix = string.Empty;

            if (match.Success)
            {
                suffix = string.Empty;
                string number = match.Groups[1].Captures[0].Value;
                counter = int.Parse(number);
                name = name.Replace(" (" + number + ")", string.Empty);
            }

            do
            {
                counter++;
                filePath = Path.Combine(directory, string.Format("{0} ({1}){2}{3}", name, counter, fileExtension, suffix));
            }
            while (File.Exists(filePath));
        }

        return filePath;
    }
    /// <summary>
    /// Stops the worker thread, shows a message box and closes the form.
    /// </summary>
    void btnCancel_Click(object sender, EventArgs e)
    {
        workerThread.Abort();
        MessageBox.Show("Selected MSG file(s) successfully converted into selected format.", "Conversion Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        Close();
    }
    /// <summary>
    /// Hovering swaps the button's colours; MouseLeave swaps them back.
    /// </summary>
    void btnCancel_MouseEnter(object sender, EventArgs e)
    {
        btnCancel.BackColor = Color.FromArgb(67, 130, 197);
        btnCancel.ForeColor = Color.White;
    }
    void btnCancel_MouseLeave(object sender, EventArgs e)
    {
        btnCancel.BackColor = Color.White;
        btnCancel.ForeColor = Color.FromArgb(67, 130, 197);
    }

    /// <summary>
    /// Depth-first search that stops going down a branch at the first checked node; it only ever
    /// sets hasCheckedNode to true, so the caller must clear it first.
    /// </summary>
    void FindCheckedNode(TreeNode node)
    {
        if (node.Checked)
        {
            hasCheckedNode = true;
            return;
        }

        if (node.Nodes.Count > 0)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                FindCheckedNode(childNode);
            }
        }
    }
    /// <summary>
    /// Disposes the designer's components, if any, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the form's fixed layout, with equal minimum and maximum sizes, and hooks Load, which
    /// starts the export as soon as the form is shown.
    /// </summary>
    void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MailExportForm));
        btnCancel = new Button();
        bar = new ProgressBar();
        labMsg = new Label();
        SuspendLayout();
        btnCancel.BackColor = Color.White;
        btnCancel.FlatStyle = FlatStyle.Flat;
        btnCancel.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        btnCancel.ForeColor = Color.FromArgb(67, 130, 197);
        btnCancel.Location = new Point(216, 106);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(105, 31);
        btnCancel.TabIndex = 23;
        btnCancel.Text = "Stop";
        btnCancel.UseVisualStyleBackColor = false;
        btnCancel.Click += new EventHandler(btnCancel_Click);
        btnCancel.MouseEnter += new EventHandler(btnCancel_MouseEnter);
        btnCancel.MouseLeave += new EventHandler(btnCancel_MouseLeave);
        bar.Location = new Point(7, 66);
        bar.Name = "bar";
        bar.Size = new Size(521, 23);
        bar.TabIndex = 22;
        labMsg.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        labMsg.Location = new Point(14, 23);
        labMsg.Name = "labMsg";
        labMsg.Size = new Size(511, 40);
        labMsg.TabIndex = 24;
        labMsg.Text = ".";
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(537, 152);
        Controls.Add(labMsg);
        Controls.Add(btnCancel);
        Controls.Add(bar);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MaximumSize = new Size(553, 191);
        MinimizeBox = false;
        MinimumSize = new Size(553, 191);
        Name = "ctrlTemplateExport";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Converting...";
        Load += new EventHandler(MailExportForm_Load);
        ResumeLayout(false);
    }
    void ShowStartStatus()
    {
        // Shows the chosen format and zeroes the bar before any folder sets its maximum.
        labMsg.Text = "Please Wait.\nFunction Name : Mails_Convert_to_" + exportFormat + ".....";
        bar.Value = 0;
    }
    void ShowCompletedStatus()
    {
        // Fills the bar even when filtered or failed messages kept it short of its maximum.
        bar.Value = bar.Maximum;
        labMsg.Text = "Process Completed.........";
        if (failures.Count > 0)
        {
            MessageBox.Show("These messages could not be converted:\n" + string.Join("\n", failures), "Conversion Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // Setting DialogResult closes the form when it was opened with ShowDialog.
        DialogResult = DialogResult.OK;
    }
    /// <summary>
    /// Carries the form and the folder's file list so ReadyProgressBar can be passed to Invoke as a
    /// parameterless MethodInvoker.
    /// </summary>
    private sealed class FolderExportState
    {
        public MailExportForm owner;
        public TreeNode folderNode;
        public string[] fileNames;

        public void ReadyProgressBar()
        {
            owner.bar.Maximum = fileNames.Length;
            owner.bar.Value = 0;
        }
    }
    /// <summary>
    /// Links one message to its folder's state so StepProgressBar can reach the form's bar on the
    /// UI thread.
    /// </summary>
    private sealed class MessageExportState
    {
        public MapiMessage message;
        public FolderExportState folderState;

        public void StepProgressBar()
        {
            folderState.owner.bar.Increment(1);
        }
    }
    /// <summary>
    /// Plays the same role as FolderExportState for the directory export.
    /// </summary>
    private sealed class FolderState
    {
        public MailExportForm owner;
        public TreeNode folderNode;
        public string[] fileNames;

        public void ReadyProgressBar()
        {
            owner.bar.Maximum = fileNames.Length;
            owner.bar.Value = 0;
        }
    }
    /// <summary>
    /// Plays the same role as MessageExportState for the directory export, stepping the bar once
    /// per saved message.
    /// </summary>
    private sealed class MessageState
    {
        public MapiMessage message;
        public FolderState folderState;

        public void StepProgressBar()
        {
            folderState.owner.bar.Increment(1);
        }
    }
}
