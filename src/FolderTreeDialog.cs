/*
 * Lets the user tick folders in a private copy of the main window's folder tree and choose an
 * output format, a file-naming option, a destination folder and an optional delivery-date range.
 * When Export is clicked, it passes all of these to MailExportForm. The trial copy gets the trial
 * notice instead, and an empty destination gets a prompt; both leave the dialog open for another
 * try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// File > Export: exports the checked folders of a copy of the folder tree through MailExportForm.
/// </summary>
public sealed class FolderTreeDialog : Form
{
    private bool trialMode;
    private TreeView folderTreeView;
    private GroupBox formatGroupBox;
    private ComboBox formatComboBox;
    private GroupBox fileOptionGroupBox;
    private ComboBox fileOptionComboBox;
    private GroupBox destinationGroupBox;
    private TextBox destinationTextBox;
    private Button browseButton;
    private CheckBox dateFilterCheckBox;
    private GroupBox dateFilterGroupBox;
    private Label fromLabel;
    private Label toLabel;
    private DateTimePicker fromDatePicker;
    private DateTimePicker toDatePicker;
    private Button convertButton;
    private Button cancelButton;
    private FolderBrowserDialog folderBrowserDialog;

    /// <summary>
    /// The folder tree is copied from sourceTree.Nodes[0], so checking boxes here never changes
    /// the caller's tree.
    /// </summary>
    public FolderTreeDialog(TreeView sourceTree, bool trialMode)
    {
        this.InitializeComponent();
        // Nodes[0] must exist, so a source tree with no nodes makes this line throw.
        this.folderTreeView.Nodes.Add((TreeNode)sourceTree.Nodes[0].Clone());
        this.folderTreeView.ExpandAll();
        this.trialMode = trialMode;
    }

    /// <summary>
    /// Checking a folder checks its subfolders, and unchecking it unchecks them.
    /// </summary>
    private void FolderTreeView_AfterCheck(object sender, TreeViewEventArgs e)
    {
        // Setting Checked on a child raises AfterCheck for that child as well, so the change runs
        // down every level of the subtree; a parent is never changed by its children.
        foreach (TreeNode node in e.Node.Nodes)
        {
            node.Checked = e.Node.Checked;
        }
    }

    private void DateFilterCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.dateFilterGroupBox.Enabled = this.dateFilterCheckBox.Checked;
    }

    private void Browse_Click(object sender, EventArgs e)
    {
        if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            this.destinationTextBox.Text = this.folderBrowserDialog.SelectedPath;
        }
    }

    private void Convert_Click(object sender, EventArgs e)
    {
        // The trial check comes before the destination check, so the trial copy shows the notice
        // even when a destination has been chosen.
        if (this.trialMode)
        {
            new AboutDialog2().ShowDialog();
        }
        else if (this.destinationTextBox.Text == string.Empty)
        {
            MessageBox.Show("Choose the folder to export to.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            // The whole tree goes to MailExportForm, unchecked folders included. Both dates go
            // even when the filter is off, with the checkbox state beside them. The success
            // message below is shown whatever MailExportForm reports, since its result is not
            // checked.
            new MailExportForm(this.folderTreeView, this.fileOptionComboBox.Text, this.destinationTextBox.Text, this.formatComboBox.Text, this.dateFilterCheckBox.Checked, this.fromDatePicker.Value, this.toDatePicker.Value).ShowDialog();
            this.Close();
            MessageBox.Show("The checked folders have been exported.", "Export", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void InitializeComponent()
    {
        this.folderTreeView = new TreeView();
        this.formatGroupBox = new GroupBox();
        this.formatComboBox = new ComboBox();
        this.fileOptionGroupBox = new GroupBox();
        this.fileOptionComboBox = new ComboBox();
        this.destinationGroupBox = new GroupBox();
        this.destinationTextBox = new TextBox();
        this.browseButton = new Button();
        this.dateFilterCheckBox = new CheckBox();
        this.dateFilterGroupBox = new GroupBox();
        this.fromLabel = new Label();
        this.toLabel = new Label();
        this.fromDatePicker = new DateTimePicker();
        this.toDatePicker = new DateTimePicker();
        this.convertButton = new Button();
        this.cancelButton = new Button();
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.SuspendLayout();
        this.folderTreeView.CheckBoxes = true;
        this.folderTreeView.Location = new Point(12, 12);
        this.folderTreeView.Size = new Size(250, 350);
        this.folderTreeView.AfterCheck += new TreeViewEventHandler(this.FolderTreeView_AfterCheck);
        // The format keys are those MailExportForm switches on.
        this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.formatComboBox.Items.AddRange(new object[] { "PST", ".eml", ".msg", ".pdf", ".mht", ".txt" });
        this.formatComboBox.SelectedIndex = 1;
        this.formatComboBox.Location = new Point(12, 20);
        this.formatComboBox.Size = new Size(310, 21);
        this.formatGroupBox.Controls.Add(this.formatComboBox);
        this.formatGroupBox.Location = new Point(275, 12);
        this.formatGroupBox.Size = new Size(335, 52);
        this.formatGroupBox.Text = "Format";
        // The names are those MailExportForm's SaveMessage switches on.
        this.fileOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.fileOptionComboBox.Items.AddRange(new object[]
        {
            "Subject Only",
            "Subject (Date)",
            "Subject (Date, Hour, Minutes)",
            "Subject (Hours and Minutes)",
            "Subject (Email Address)",
            "Subject (Date, Email Address)",
            "DateTime, Email Address, Subject",
            "DateTime, Email Address, Subject of Email"
        });
        this.fileOptionComboBox.SelectedIndex = 0;
        this.fileOptionComboBox.Location = new Point(12, 20);
        this.fileOptionComboBox.Size = new Size(310, 21);
        this.fileOptionGroupBox.Controls.Add(this.fileOptionComboBox);
        this.fileOptionGroupBox.Location = new Point(275, 72);
        this.fileOptionGroupBox.Size = new Size(335, 52);
        this.fileOptionGroupBox.Text = "File naming";
        // Read-only, so the path comes from the folder browser.
        this.destinationTextBox.ReadOnly = true;
        this.destinationTextBox.Location = new Point(12, 20);
        this.destinationTextBox.Size = new Size(230, 20);
        this.browseButton.Location = new Point(248, 18);
        this.browseButton.Size = new Size(75, 23);
        this.browseButton.Text = "Browse...";
        this.browseButton.Click += new EventHandler(this.Browse_Click);
        this.destinationGroupBox.Controls.Add(this.destinationTextBox);
        this.destinationGroupBox.Controls.Add(this.browseButton);
        this.destinationGroupBox.Location = new Point(275, 132);
        this.destinationGroupBox.Size = new Size(335, 52);
        this.destinationGroupBox.Text = "Destination";
        this.dateFilterCheckBox.AutoSize = true;
        this.dateFilterCheckBox.Location = new Point(287, 192);
        this.dateFilterCheckBox.Text = "Only messages delivered between";
        this.dateFilterCheckBox.CheckedChanged += new EventHandler(this.DateFilterCheckBox_CheckedChanged);
        this.fromLabel.Location = new Point(12, 28);
        this.fromLabel.Size = new Size(40, 20);
        this.fromLabel.Text = "From";
        this.fromDatePicker.Location = new Point(55, 25);
        this.fromDatePicker.Size = new Size(267, 20);
        this.toLabel.Location = new Point(12, 58);
        this.toLabel.Size = new Size(40, 20);
        this.toLabel.Text = "To";
        this.toDatePicker.Location = new Point(55, 55);
        this.toDatePicker.Size = new Size(267, 20);
        this.dateFilterGroupBox.Controls.Add(this.fromLabel);
        this.dateFilterGroupBox.Controls.Add(this.fromDatePicker);
        this.dateFilterGroupBox.Controls.Add(this.toLabel);
        this.dateFilterGroupBox.Controls.Add(this.toDatePicker);
        this.dateFilterGroupBox.Enabled = false;
        this.dateFilterGroupBox.Location = new Point(275, 212);
        this.dateFilterGroupBox.Size = new Size(335, 88);
        this.convertButton.Location = new Point(404, 330);
        this.convertButton.Size = new Size(100, 30);
        this.convertButton.Text = "Export";
        this.convertButton.Click += new EventHandler(this.Convert_Click);
        this.cancelButton.Location = new Point(510, 330);
        this.cancelButton.Size = new Size(100, 30);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new EventHandler(this.Cancel_Click);
        this.AcceptButton = this.convertButton;
        this.ClientSize = new Size(622, 374);
        this.Controls.Add(this.folderTreeView);
        this.Controls.Add(this.formatGroupBox);
        this.Controls.Add(this.fileOptionGroupBox);
        this.Controls.Add(this.destinationGroupBox);
        this.Controls.Add(this.dateFilterCheckBox);
        this.Controls.Add(this.dateFilterGroupBox);
        this.Controls.Add(this.convertButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Export folders";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
