/*
 * Lets the user tick folders in a copy of a folder tree and search the message files in those
 * folders. A search matches text in the recipient, sender, subject or body, and can also filter by
 * date range, read state and attachments; the hits can then be viewed, saved or exported.
 * SearchButton_Click checks the criteria and starts SearchWorker on a background thread. The
 * worker walks the ticked nodes through SearchNode, loads each file as a MapiMessage and uses
 * Invoke to add matching rows to the list view on the UI thread. CreateListItem appends each hit
 * to the messages list as its row is built, so a row's position selects its message for viewing,
 * saving or exporting. The save handlers build a default name from the subject and pass the chosen
 * path through GetUniqueFileName, which picks a numbered name when that path is already taken.
 */
using Aspose.Email;
using Aspose.Email.Mapi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

public sealed class FolderInfoDialog : Form
{
	/// <summary>
	/// Hits, kept in the same order as the rows of resultListView. The view, save and export
	/// handlers index it by a row's position, so it is cleared whenever the list is cleared for a
	/// new search or a reset.
	/// </summary>
	List<MapiMessage> messages = new List<MapiMessage>();
	/// <summary>
	/// Background thread that runs SearchWorker. StopButton_Click and ResetButton_Click abort it.
	/// </summary>
	private Thread searchThread;
	/// <summary>
	/// Set by FindCheckedNode, which only ever sets it to true, so every caller resets it to false
	/// before each call.
	/// </summary>
	private bool hasCheckedNode;
	/// <summary>
	/// When true, the save menu items show AboutDialog2 instead of saving. The value is also passed
	/// on to the viewer and export forms.
	/// </summary>
	private bool trialMode;
	private char[] digitChars = new char[]
	{
		'0',
		'1',
		'2',
		'3',
		'4',
		'5',
		'6',
		'7',
		'8',
		'9',
		'(',
		')',
		' '
	};
	/// <summary>
	/// Characters that the save handlers replace with '-' when they turn a subject into a default
	/// file name. For example, "Re: Q3?" becomes "Re- Q3-".
	/// </summary>
	private char[] invalidFileNameChars = new char[]
	{
		'\\',
		'/',
		':',
		'*',
		'?',
		'"',
		'<',
		'>',
		'|',
		'[',
		']',
		'^',
		'`',
		'~'
	};
	private System.ComponentModel.IContainer components = null;
	private GroupBox searchGroupBox;
	private RadioButton subjectRadioButton;
	private TextBox toTextBox;
	private DateTimePicker toDatePicker;
	private Button searchButton;
	private RadioButton toRadioButton;
	private Button stopButton;
	private RadioButton fromRadioButton;
	private Button resetButton;
	private DateTimePicker fromDatePicker;
	private ListView resultListView;
	private ColumnHeader iconColumn;
	private ColumnHeader fromColumn;
	private ColumnHeader toColumn;
	private ColumnHeader subjectColumn;
	private ColumnHeader dateColumn;
	private ImageList messageImageList;
	private TextBox subjectTextBox;
	private TextBox fromTextBox;
	private ContextMenuStrip resultContextMenu;
	private ToolStripMenuItem saveEmlMenuItem;
	private ToolStripMenuItem saveRtfMenuItem;
	private ToolStripMenuItem saveHtmlMenuItem;
	private ToolStripMenuItem saveHtmMenuItem;
	private SaveFileDialog saveFileDialog;
	private Button exportButton;
	private Button closeButton;
	private SplitContainer splitContainer;
	private TreeView folderTreeView;
	private ImageList folderImageList;
	private CheckBox attachmentCheckBox;
	private CheckBox unreadCheckBox;
	private CheckBox readCheckBox;
	private Label fromDateLabel;
	private Label toDateLabel;
	private TextBox bodyTextBox;
	private RadioButton bodyRadioButton;
	private CheckBox dateRangeCheckBox;
	private PictureBox loadingPictureBox;
	/// <summary>
	/// Clones the first root node of sourceTree with its subtree, so ticking boxes here leaves the
	/// source tree untouched. SearchNode reads each node's Tag as a directory path.
	/// </summary>
	public FolderInfoDialog(TreeView sourceTree, bool trialMode)
	{
		this.InitializeComponent();
		this.folderTreeView.Nodes.Add((TreeNode)sourceTree.Nodes[0].Clone());
		this.folderTreeView.ExpandAll();
		this.SetTrialMode(trialMode);
	}
	public bool GetTrialMode()
	{
		return this.trialMode;
	}
	public void SetTrialMode(bool value)
	{
		this.trialMode = value;
	}
	/// <summary>
	/// A blank search text is rejected only when no date, read, unread or attachment filter is
	/// ticked. For example, To selected with empty text and Read ticked passes the checks, and the
	/// empty string then matches every recipient because Contains("") is true.
	/// </summary>
	private void SearchButton_Click(object sender, EventArgs e)
	{
		this.hasCheckedNode = false;
		this.FindCheckedNode(this.folderTreeView.Nodes[0]);
		if (this.hasCheckedNode)
		{
			this.searchButton.Enabled = false;
			this.resultListView.Items.Clear();
			// The thread is created before validation but is started only after every check
			// passes. Each early return re-enables the search button.
			this.searchThread = new Thread(new ThreadStart(this.SearchWorker));
			bool noFilter = !this.dateRangeCheckBox.Checked && !this.readCheckBox.Checked && !this.unreadCheckBox.Checked && !this.attachmentCheckBox.Checked;
			if ((!this.toRadioButton.Checked && !this.fromRadioButton.Checked && !this.subjectRadioButton.Checked && !this.bodyRadioButton.Checked) && noFilter)
			{
				MessageBox.Show(Localizer.gl(1650480232), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.searchButton.Enabled = true;
				return;
			}
			if (this.toRadioButton.Checked && this.toTextBox.Text == string.Empty && noFilter)
			{
				MessageBox.Show(Localizer.gl(1650480177), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.toTextBox.Focus();
				this.searchButton.Enabled = true;
				return;
			}
			if (this.fromRadioButton.Checked && this.fromTextBox.Text == string.Empty && noFilter)
			{
				MessageBox.Show(Localizer.gl(1650480150), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.fromTextBox.Focus();
				this.searchButton.Enabled = true;
				return;
			}
			if (this.subjectRadioButton.Checked && this.subjectTextBox.Text == string.Empty && noFilter)
			{
				MessageBox.Show(Localizer.gl(1650480609), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.subjectTextBox.Focus();
				this.searchButton.Enabled = true;
				return;
			}
			if (this.bodyRadioButton.Checked && this.bodyTextBox.Text == string.Empty && noFilter)
			{
				MessageBox.Show(Localizer.gl(1650480589), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.bodyTextBox.Focus();
				this.searchButton.Enabled = true;
				return;
			}
			// A date range with both pickers still on today's date is treated as untouched and
			// rejected.
			if (this.dateRangeCheckBox.Checked && this.fromDatePicker.Value.Date == DateTime.Now.Date && this.toDatePicker.Value.Date == DateTime.Now.Date)
			{
				MessageBox.Show(Localizer.gl(1650480532), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.fromDatePicker.Focus();
				this.searchButton.Enabled = true;
				return;
			}
			this.stopButton.Enabled = true;
			this.searchThread.Start();
			// The search button stays disabled and the stop button enabled until the search
			// finishes or is stopped.
			return;
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650480468), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		this.searchButton.Enabled = true;
	}
	/// <summary>
	/// Runs on searchThread. It searches only the subtrees under the root's children and uses
	/// FindCheckedNode to skip any subtree with nothing ticked. Results and button state reach the
	/// UI through Invoke.
	/// </summary>
	public void SearchWorker()
	{
		this.Invoke(new MethodInvoker(this.ShowSearchProgress));
		this.messages.Clear();
		foreach (TreeNode treeNode in this.folderTreeView.Nodes[0].Nodes)
		{
			this.hasCheckedNode = false;
			this.FindCheckedNode(treeNode);
			if (this.hasCheckedNode)
			{
				this.SearchNode(treeNode);
			}
		}
		this.Invoke(new MethodInvoker(this.OnSearchFinished));
		if (this.resultListView.Items.Count > 0)
		{
			MessageBox.Show(this.resultListView.Items.Count.ToString() + Localizer.gl(1650480387), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		MessageBox.Show(Localizer.gl(1650480888), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
	/// <summary>
	/// Recursive. A node that is not ticked still recurses into its children, because a child can
	/// be ticked on its own. A file that fails to load or compare is skipped by the inner catch. A
	/// failure outside it, such as an unreadable directory in Tag, abandons this node and its whole
	/// subtree through the outer catch.
	/// </summary>
	private void SearchNode(TreeNode node)
	{
		try
		{
			if (node.Checked)
			{
				bool readMatch = false;
				bool unreadMatch = false;
				bool attachmentMatch = false;
				// Reads only the node's own directory, not subdirectories, because child folders
				// are reached through the tree's child nodes.
				string[] files = Directory.GetFiles(node.Tag.ToString(), Localizer.gl(1650490949), SearchOption.TopDirectoryOnly);
				if (files.Length != 0)
				{
					foreach (string fileName in files)
					{
						try
						{
							MapiMessage message = MapiMessage.FromFile(fileName);
							MailMessage mailMessage = message.ToMailMessage(new MailConversionOptions());
							// Compares dates only, inclusive at both ends. With a range of 1 to 3
							// March, a message delivered on 3 March at 23:59 is included.
							if (this.dateRangeCheckBox.Checked)
							{
								DateTime deliveryDate = message.DeliveryTime.Date;
								if (!(deliveryDate >= this.fromDatePicker.Value.Date && deliveryDate <= this.toDatePicker.Value.Date))
								{
									continue;
								}
							}
							// Each flag is true when its box is unticked, so an unticked filter
							// lets every message through. Read and Unread cannot both be ticked
							// because their CheckedChanged handlers clear each other.
							readMatch = !this.readCheckBox.Checked || message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ);
							unreadMatch = !this.unreadCheckBox.Checked || !message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ);
							attachmentMatch = !this.attachmentCheckBox.Checked || mailMessage.Attachments.Count > 0;
							// Exactly one text test runs. Body is the fallback when To, From and
							// Subject are all unchecked. Matching is a case-insensitive substring
							// test done by lowering both sides.
							if (this.toRadioButton.Checked)
							{
								if (message.DisplayTo.ToLower().Contains(this.toTextBox.Text.ToLower()) && readMatch && unreadMatch && attachmentMatch)
								{
									// The add runs on the UI thread because CreateListItem appends
									// to messages and builds the row in one step, which keeps
									// their positions aligned.
									this.Invoke(new MethodInvoker(delegate
									{
										if (message.DisplayTo.ToLower().Contains(this.toTextBox.Text.ToLower()))
										{
											this.resultListView.Items.Add(this.CreateListItem(message));
										}
									}));
								}
							}
							else if (this.fromRadioButton.Checked)
							{
								// A message matches when the text appears in the sender address,
								// if one is present, or in the sender name.
								if (((message.SenderEmailAddress != null && message.SenderEmailAddress.ToLower().Contains(this.fromTextBox.Text.ToLower())) || message.SenderName.ToLower().Contains(this.fromTextBox.Text.ToLower())) && readMatch && unreadMatch && attachmentMatch)
								{
									this.Invoke(new MethodInvoker(delegate
									{
										if ((message.SenderEmailAddress != null && message.SenderEmailAddress.ToLower().Contains(this.fromTextBox.Text.ToLower())) || message.SenderName.ToLower().Contains(this.fromTextBox.Text.ToLower()))
										{
											this.resultListView.Items.Add(this.CreateListItem(message));
										}
									}));
								}
							}
							else if (this.subjectRadioButton.Checked)
							{
								if (message.Subject.ToLower().Contains(this.subjectTextBox.Text.ToLower()) && readMatch && unreadMatch && attachmentMatch)
								{
									this.Invoke(new MethodInvoker(delegate
									{
										if (message.Subject.ToLower().Contains(this.subjectTextBox.Text.ToLower()))
										{
											this.resultListView.Items.Add(this.CreateListItem(message));
										}
									}));
								}
							}
							else if (message.Body.ToLower().Contains(this.bodyTextBox.Text.ToLower()) && readMatch && unreadMatch && attachmentMatch)
							{
								this.Invoke(new MethodInvoker(delegate
								{
									if (message.Body.ToLower().Contains(this.bodyTextBox.Text.ToLower()))
									{
										this.resultListView.Items.Add(this.CreateListItem(message));
									}
								}));
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}
			if (node.Nodes.Count > 0)
			{
				foreach (TreeNode treeNode in node.Nodes)
				{
					this.SearchNode(treeNode);
				}
			}
		}
		catch (Exception)
		{
		}
	}
	/// <summary>
	/// Appends the message before building the row, so the positions stay aligned only if the
	/// caller adds the returned item to resultListView. The icon index is 0 for read without
	/// attachments, 1 for read with attachments, 2 for unread without and 3 for unread with.
	/// Sub-items follow the columns after the icon column: sender name, recipients, subject, then
	/// long date and time joined by a localized separator. If an exception occurs, the partly
	/// filled item is still returned.
	/// </summary>
	public ListViewItem CreateListItem(MapiMessage message)
	{
		this.messages.Add(message);
		MailMessage mailMessage = message.ToMailMessage(new MailConversionOptions());
		ListViewItem result = new ListViewItem();
		try
		{
			if (message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count <= 0)
			{
				result.ImageIndex = 0;
			}
			else if (message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count > 0)
			{
				result.ImageIndex = 1;
			}
			else if (!message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count <= 0)
			{
				result.ImageIndex = 2;
			}
			else if (!message.Flags.HasFlag(MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count > 0)
			{
				result.ImageIndex = 3;
			}
			result.SubItems.Add(message.SenderName);
			result.SubItems.Add(message.DisplayTo);
			result.SubItems.Add(message.Subject);
			result.SubItems.Add(message.DeliveryTime.ToLongDateString() + Localizer.gl(1650490912) + message.DeliveryTime.ToLongTimeString());
		}
		catch (Exception)
		{
		}
		return result;
	}
	/// <summary>
	/// Each text box is enabled only while its radio button is checked. The designer starts with
	/// only the To box enabled.
	/// </summary>
	private void ToRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.toTextBox.Enabled = this.toRadioButton.Checked;
	}
	private void FromRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.fromTextBox.Enabled = this.fromRadioButton.Checked;
	}
	private void SubjectRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.subjectTextBox.Enabled = this.subjectRadioButton.Checked;
	}
	/// <summary>
	/// The pickers are enabled only while the date range filter is ticked.
	/// </summary>
	private void DateRangeCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.fromDatePicker.Enabled = this.dateRangeCheckBox.Checked;
		this.toDatePicker.Enabled = this.dateRangeCheckBox.Checked;
	}
	private void ResultListView_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		if (this.resultListView.SelectedItems.Count > 0)
		{
			// The selected row's position in Items is the index of its message in messages.
			int index = this.resultListView.Items.IndexOf(this.resultListView.SelectedItems[0]);
			new AttachmentViewerForm(this.messages[index], this.GetTrialMode()).ShowDialog();
			return;
		}
		MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}
	/// <summary>
	/// In trial mode, shows AboutDialog2 and saves nothing. Otherwise it suggests a name built from
	/// the subject, falls back to a localized default for a null or empty subject, and saves the
	/// selected hit in EML format.
	/// </summary>
	private void SaveEmlMenuItem_Click(object sender, EventArgs e)
	{
		if (this.GetTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.resultListView.SelectedItems.Count > 0)
		{
			MailMessage mailMessage = this.messages[this.resultListView.Items.IndexOf(this.resultListView.SelectedItems[0])].ToMailMessage(new MailConversionOptions());
			string fileName = mailMessage.Subject;
			if (fileName == string.Empty || fileName == null)
			{
				fileName = Localizer.gl(1650487571);
			}
			else
			{
				foreach (char invalidChar in this.invalidFileNameChars)
				{
					fileName = fileName.Replace(invalidChar, '-');
				}
			}
			// A name longer than 25 characters is cut to its first 24. A 30-character subject
			// becomes 24 characters, while one of exactly 25 is kept.
			fileName = ((fileName.Length > 25) ? fileName.Substring(0, 24) : fileName);
			this.saveFileDialog.Filter = Localizer.gl(1650487556);
			this.saveFileDialog.FileName = fileName;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The extension passed here is applied only when the chosen path already exists
				// and GetUniqueFileName has to build a new name.
				mailMessage.Save(this.GetUniqueFileName(this.saveFileDialog.FileName, Localizer.gl(1650488055)), SaveOptions.DefaultEml);
				return;
			}
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
	/// <summary>
	/// Follows the same naming steps as SaveEmlMenuItem_Click but writes the message's BodyRtf text
	/// as it stands, with no conversion.
	/// </summary>
	private void SaveRtfMenuItem_Click(object sender, EventArgs e)
	{
		if (this.GetTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.resultListView.SelectedItems.Count > 0)
		{
			MapiMessage mapiMessage = this.messages[this.resultListView.Items.IndexOf(this.resultListView.SelectedItems[0])];
			string fileName = mapiMessage.ToMailMessage(new MailConversionOptions()).Subject;
			if (fileName == string.Empty || fileName == null)
			{
				fileName = Localizer.gl(1650487571);
			}
			else
			{
				foreach (char invalidChar in this.invalidFileNameChars)
				{
					fileName = fileName.Replace(invalidChar, '-');
				}
			}
			fileName = ((fileName.Length > 25) ? fileName.Substring(0, 24) : fileName);
			this.saveFileDialog.Filter = Localizer.gl(1650487979);
			this.saveFileDialog.FileName = fileName;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				using (StreamWriter streamWriter = new StreamWriter(new FileStream(this.GetUniqueFileName(this.saveFileDialog.FileName, Localizer.gl(1650491222)), FileMode.Create)))
				{
					streamWriter.Write(mapiMessage.BodyRtf);
					streamWriter.Flush();
				}
				return;
			}
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
	/// <summary>
	/// Uses the HTML save options. It differs from SaveHtmMenuItem_Click only in the dialog filter
	/// and the extension passed to GetUniqueFileName.
	/// </summary>
	private void SaveHtmlMenuItem_Click(object sender, EventArgs e)
	{
		if (this.GetTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.resultListView.SelectedItems.Count > 0)
		{
			MailMessage mailMessage = this.messages[this.resultListView.Items.IndexOf(this.resultListView.SelectedItems[0])].ToMailMessage(new MailConversionOptions());
			string fileName = mailMessage.Subject;
			if (fileName == string.Empty || fileName == null)
			{
				fileName = Localizer.gl(1650487571);
			}
			else
			{
				foreach (char invalidChar in this.invalidFileNameChars)
				{
					fileName = fileName.Replace(invalidChar, '-');
				}
			}
			fileName = ((fileName.Length > 25) ? fileName.Substring(0, 24) : fileName);
			this.saveFileDialog.Filter = Localizer.gl(1650487962);
			this.saveFileDialog.FileName = fileName;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				mailMessage.Save(this.GetUniqueFileName(this.saveFileDialog.FileName, Localizer.gl(1650491212)), SaveOptions.DefaultHtml);
				return;
			}
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
	private void SaveHtmMenuItem_Click(object sender, EventArgs e)
	{
		if (this.GetTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.resultListView.SelectedItems.Count > 0)
		{
			MailMessage mailMessage = this.messages[this.resultListView.Items.IndexOf(this.resultListView.SelectedItems[0])].ToMailMessage(new MailConversionOptions());
			string fileName = mailMessage.Subject;
			if (fileName == string.Empty || fileName == null)
			{
				fileName = Localizer.gl(1650487571);
			}
			else
			{
				foreach (char invalidChar in this.invalidFileNameChars)
				{
					fileName = fileName.Replace(invalidChar, '-');
				}
			}
			fileName = ((fileName.Length > 25) ? fileName.Substring(0, 24) : fileName);
			this.saveFileDialog.Filter = Localizer.gl(1650487951);
			this.saveFileDialog.FileName = fileName;
			if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				mailMessage.Save(this.GetUniqueFileName(this.saveFileDialog.FileName, Localizer.gl(1650487906)), SaveOptions.DefaultHtml);
				return;
			}
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}
	/// <summary>
	/// Aborts the search, reports how many hits were found before it stopped, and restores the
	/// buttons and loading image.
	/// </summary>
	private void StopButton_Click(object sender, EventArgs e)
	{
		this.searchThread.Abort();
		if (this.resultListView.Items.Count > 0)
		{
			MessageBox.Show(this.resultListView.Items.Count.ToString() + Localizer.gl(1650480387), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		else
		{
			MessageBox.Show(Localizer.gl(1650480888), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		this.Invoke(new MethodInvoker(this.OnSearchStopped));
	}
	private void SearchButton_MouseEnter(object sender, EventArgs e)
	{
		this.searchButton.BackColor = Color.FromArgb(67, 130, 197);
		this.searchButton.ForeColor = Color.White;
	}
	private void SearchButton_MouseLeave(object sender, EventArgs e)
	{
		this.searchButton.BackColor = Color.White;
		this.searchButton.ForeColor = Color.FromArgb(67, 130, 197);
	}
	private void StopButton_MouseEnter(object sender, EventArgs e)
	{
		this.stopButton.BackColor = Color.FromArgb(67, 130, 197);
		this.stopButton.ForeColor = Color.White;
	}
	private void StopButton_MouseLeave(object sender, EventArgs e)
	{
		this.stopButton.BackColor = Color.White;
		this.stopButton.ForeColor = Color.FromArgb(67, 130, 197);
	}
	private void ResetButton_MouseEnter(object sender, EventArgs e)
	{
		this.resetButton.BackColor = Color.FromArgb(67, 130, 197);
		this.resetButton.ForeColor = Color.White;
	}
	private void ResetButton_MouseLeave(object sender, EventArgs e)
	{
		this.resetButton.BackColor = Color.White;
		this.resetButton.ForeColor = Color.FromArgb(67, 130, 197);
	}
	/// <summary>
	/// Clears the search texts, date pickers, hits and messages. It aborts the search thread only
	/// if a search has ever been started, because searchThread stays null until the first search.
	/// </summary>
	private void ResetButton_Click(object sender, EventArgs e)
	{
		this.toTextBox.Text = string.Empty;
		this.fromTextBox.Text = string.Empty;
		this.subjectTextBox.Text = string.Empty;
		this.bodyTextBox.Text = string.Empty;
		this.fromDatePicker.ResetText();
		this.toDatePicker.ResetText();
		this.resultListView.Items.Clear();
		this.messages.Clear();
		if (this.searchThread != null)
		{
			this.searchThread.Abort();
			this.OnSearchStopped();
		}
		this.loadingPictureBox.Visible = false;
		this.attachmentCheckBox.Checked = false;
		this.readCheckBox.Checked = false;
		this.unreadCheckBox.Checked = false;
	}
	private void ExportButton_MouseEnter(object sender, EventArgs e)
	{
		this.exportButton.BackColor = Color.FromArgb(67, 130, 197);
		this.exportButton.ForeColor = Color.White;
	}
	private void ExportButton_MouseLeave(object sender, EventArgs e)
	{
		this.exportButton.BackColor = Color.White;
		this.exportButton.ForeColor = Color.FromArgb(67, 130, 197);
	}
	/// <summary>
	/// The button is disabled while the modal export form is open. Every hit is handed over, not
	/// just the selected one, and nothing opens when there are no hits.
	/// </summary>
	private void ExportButton_Click(object sender, EventArgs e)
	{
		this.exportButton.Enabled = false;
		try
		{
			if (this.messages.Count > 0)
			{
				new MapiExportForm(this.messages, this.GetTrialMode()).ShowDialog();
			}
		}
		catch (Exception)
		{
		}
		this.exportButton.Enabled = true;
	}
	private void CloseButton_MouseEnter(object sender, EventArgs e)
	{
		this.closeButton.BackColor = Color.FromArgb(67, 130, 197);
		this.closeButton.ForeColor = Color.White;
	}
	private void CloseButton_MouseLeave(object sender, EventArgs e)
	{
		this.closeButton.BackColor = Color.White;
		this.closeButton.ForeColor = Color.FromArgb(67, 130, 197);
	}
	private void CloseButton_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
	}
	/// <summary>
	/// Ticking Unread clears Read. Unticking it leaves Read as it is. Setting Read raises
	/// ReadCheckBox_CheckedChanged, which then leaves Unread unchanged, so the two handlers do not
	/// loop.
	/// </summary>
	private void UnreadCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.readCheckBox.Checked = (!this.unreadCheckBox.Checked && this.readCheckBox.Checked);
	}
	/// <summary>
	/// Mirrors UnreadCheckBox_CheckedChanged: ticking Read clears Unread.
	/// </summary>
	private void ReadCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		this.unreadCheckBox.Checked = (!this.readCheckBox.Checked && this.unreadCheckBox.Checked);
	}
	/// <summary>
	/// Depth-first. It stops descending a branch at the first ticked node but still visits sibling
	/// branches. It only ever sets hasCheckedNode to true.
	/// </summary>
	private void FindCheckedNode(TreeNode node)
	{
		if (node.Checked)
		{
			this.hasCheckedNode = true;
			return;
		}
		if (node.Nodes.Count > 0)
		{
			foreach (TreeNode treeNode in node.Nodes)
			{
				this.FindCheckedNode(treeNode);
			}
		}
	}
	/// <summary>
	/// Setting a child's Checked raises AfterCheck again for that child, so the whole subtree
	/// follows the ticked or cleared parent.
	/// </summary>
	private void FolderTreeView_AfterCheck(object sender, TreeViewEventArgs e)
	{
		foreach (TreeNode node in e.Node.Nodes)
		{
			node.Checked = e.Node.Checked;
		}
	}
	private void BodyRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		this.bodyTextBox.Enabled = this.bodyRadioButton.Checked;
	}
	/// <summary>
	/// Returns path unchanged when no file exists there. Otherwise it keeps the directory and base
	/// name and uses newExtension, or the original extension when newExtension is empty. It then
	/// increments a counter until the formatted path is free.
	/// </summary>
	private string GetUniqueFileName(string path, string newExtension)
	{
		if (File.Exists(path))
		{
			string directoryName = Path.GetDirectoryName(path);
			string fileName = Path.GetFileNameWithoutExtension(path);
			string extension = string.Empty;
			if (newExtension == string.Empty)
			{
				extension = Path.GetExtension(path);
			}
			else
			{
				extension = newExtension;
			}
			int counter = 0;
			// If the base name already ends in a counter matched by this pattern, counting resumes
			// from that number and the counter text is removed from the name. For example, a name
			// carrying counter 2 is tried first with 3 rather than 1.
			Regex regex = new Regex(Localizer.gl(1650488113));
			Match match = regex.Match(fileName);
			string separator = Localizer.gl(1650490912);
			if (match.Success)
			{
				// A name that already carried a counter gets no separator, because the separator
				// was part of the text removed from it.
				separator = string.Empty;
				string value = match.Groups[1].Captures[0].Value;
				counter = int.Parse(value);
				fileName = fileName.Replace(Localizer.gl(1650488101) + value + Localizer.gl(1650490936), string.Empty);
			}
			do
			{
				counter++;
				path = Path.Combine(directoryName, string.Format(Localizer.gl(1650488109), new object[]
				{
					fileName,
					counter,
					extension,
					separator
				}));
			}
			while (File.Exists(path));
		}
		return path;
	}
	/// <summary>
	/// Disposes the designer components container, which owns the context menu and image lists.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the layout and wires every event handler. Initially the To radio button is checked
	/// with its text box enabled, the other text boxes, both date pickers and the stop button are
	/// disabled, and equal minimum and maximum sizes fix the window size. Indices 0 to 3 of
	/// messageImageList are the icons that CreateListItem assigns.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FolderInfoDialog));
		this.searchGroupBox = new GroupBox();
		this.dateRangeCheckBox = new CheckBox();
		this.bodyTextBox = new TextBox();
		this.attachmentCheckBox = new CheckBox();
		this.unreadCheckBox = new CheckBox();
		this.bodyRadioButton = new RadioButton();
		this.fromDateLabel = new Label();
		this.readCheckBox = new CheckBox();
		this.toDateLabel = new Label();
		this.subjectTextBox = new TextBox();
		this.fromTextBox = new TextBox();
		this.subjectRadioButton = new RadioButton();
		this.toTextBox = new TextBox();
		this.toDatePicker = new DateTimePicker();
		this.searchButton = new Button();
		this.toRadioButton = new RadioButton();
		this.stopButton = new Button();
		this.fromRadioButton = new RadioButton();
		this.resetButton = new Button();
		this.fromDatePicker = new DateTimePicker();
		this.resultListView = new ListView();
		this.iconColumn = new ColumnHeader();
		this.fromColumn = new ColumnHeader();
		this.toColumn = new ColumnHeader();
		this.subjectColumn = new ColumnHeader();
		this.dateColumn = new ColumnHeader();
		this.resultContextMenu = new ContextMenuStrip(this.components);
		this.saveEmlMenuItem = new ToolStripMenuItem();
		this.saveRtfMenuItem = new ToolStripMenuItem();
		this.saveHtmlMenuItem = new ToolStripMenuItem();
		this.saveHtmMenuItem = new ToolStripMenuItem();
		this.messageImageList = new ImageList(this.components);
		this.saveFileDialog = new SaveFileDialog();
		this.closeButton = new Button();
		this.splitContainer = new SplitContainer();
		this.folderTreeView = new TreeView();
		this.folderImageList = new ImageList(this.components);
		this.loadingPictureBox = new PictureBox();
		this.exportButton = new Button();
		this.searchGroupBox.SuspendLayout();
		this.resultContextMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.splitContainer).BeginInit();
		this.splitContainer.Panel1.SuspendLayout();
		this.splitContainer.Panel2.SuspendLayout();
		this.splitContainer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.loadingPictureBox).BeginInit();
		base.SuspendLayout();
		this.searchGroupBox.Controls.Add(this.dateRangeCheckBox);
		this.searchGroupBox.Controls.Add(this.bodyTextBox);
		this.searchGroupBox.Controls.Add(this.attachmentCheckBox);
		this.searchGroupBox.Controls.Add(this.unreadCheckBox);
		this.searchGroupBox.Controls.Add(this.bodyRadioButton);
		this.searchGroupBox.Controls.Add(this.fromDateLabel);
		this.searchGroupBox.Controls.Add(this.readCheckBox);
		this.searchGroupBox.Controls.Add(this.toDateLabel);
		this.searchGroupBox.Controls.Add(this.subjectTextBox);
		this.searchGroupBox.Controls.Add(this.fromTextBox);
		this.searchGroupBox.Controls.Add(this.subjectRadioButton);
		this.searchGroupBox.Controls.Add(this.toTextBox);
		this.searchGroupBox.Controls.Add(this.toDatePicker);
		this.searchGroupBox.Controls.Add(this.searchButton);
		this.searchGroupBox.Controls.Add(this.toRadioButton);
		this.searchGroupBox.Controls.Add(this.stopButton);
		this.searchGroupBox.Controls.Add(this.fromRadioButton);
		this.searchGroupBox.Controls.Add(this.resetButton);
		this.searchGroupBox.Controls.Add(this.fromDatePicker);
		this.searchGroupBox.Location = new Point(14, 8);
		this.searchGroupBox.Name = Localizer.gl(1650480848);
		this.searchGroupBox.Size = new Size(612, 244);
		this.searchGroupBox.TabIndex = 19;
		this.searchGroupBox.TabStop = false;
		this.searchGroupBox.Text = Localizer.gl(1650480839);
		this.dateRangeCheckBox.AutoSize = true;
		this.dateRangeCheckBox.Location = new Point(13, 175);
		this.dateRangeCheckBox.Name = Localizer.gl(1650480829);
		this.dateRangeCheckBox.Size = new Size(84, 17);
		this.dateRangeCheckBox.TabIndex = 28;
		this.dateRangeCheckBox.Text = Localizer.gl(1650480785);
		this.dateRangeCheckBox.UseVisualStyleBackColor = true;
		this.dateRangeCheckBox.CheckedChanged += new EventHandler(this.DateRangeCheckBox_CheckedChanged);
		this.bodyTextBox.Enabled = false;
		this.bodyTextBox.Font = new Font(Localizer.gl(1650489477), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.bodyTextBox.Location = new Point(83, 133);
		this.bodyTextBox.Name = Localizer.gl(1650480768);
		this.bodyTextBox.Size = new Size(402, 26);
		this.bodyTextBox.TabIndex = 27;
		this.attachmentCheckBox.AutoSize = true;
		this.attachmentCheckBox.Location = new Point(175, 211);
		this.attachmentCheckBox.Name = Localizer.gl(1650480781);
		this.attachmentCheckBox.Size = new Size(102, 17);
		this.attachmentCheckBox.TabIndex = 25;
		this.attachmentCheckBox.Text = Localizer.gl(1650480741);
		this.attachmentCheckBox.UseVisualStyleBackColor = true;
		this.unreadCheckBox.AutoSize = true;
		this.unreadCheckBox.Location = new Point(92, 213);
		this.unreadCheckBox.Name = Localizer.gl(1650480728);
		this.unreadCheckBox.Size = new Size(61, 17);
		this.unreadCheckBox.TabIndex = 24;
		this.unreadCheckBox.Text = Localizer.gl(1650488915);
		this.unreadCheckBox.UseVisualStyleBackColor = true;
		this.unreadCheckBox.CheckedChanged += new EventHandler(this.UnreadCheckBox_CheckedChanged);
		this.bodyRadioButton.AutoSize = true;
		this.bodyRadioButton.Location = new Point(13, 138);
		this.bodyRadioButton.Name = Localizer.gl(1650480712);
		this.bodyRadioButton.Size = new Size(49, 17);
		this.bodyRadioButton.TabIndex = 26;
		this.bodyRadioButton.Text = Localizer.gl(1650480768);
		this.bodyRadioButton.UseVisualStyleBackColor = true;
		this.bodyRadioButton.CheckedChanged += new EventHandler(this.BodyRadioButton_CheckedChanged);
		this.fromDateLabel.AutoSize = true;
		this.fromDateLabel.Font = new Font(Localizer.gl(1650489477), 8.25f);
		this.fromDateLabel.Location = new Point(107, 178);
		this.fromDateLabel.Name = Localizer.gl(1650489470);
		this.fromDateLabel.Size = new Size(47, 13);
		this.fromDateLabel.TabIndex = 21;
		this.fromDateLabel.Text = Localizer.gl(1650490920);
		this.readCheckBox.AutoSize = true;
		this.readCheckBox.Location = new Point(12, 213);
		this.readCheckBox.Name = Localizer.gl(1650480697);
		this.readCheckBox.Size = new Size(52, 17);
		this.readCheckBox.TabIndex = 23;
		this.readCheckBox.Text = Localizer.gl(1650488968);
		this.readCheckBox.UseVisualStyleBackColor = true;
		this.readCheckBox.CheckedChanged += new EventHandler(this.ReadCheckBox_CheckedChanged);
		this.toDateLabel.AutoSize = true;
		this.toDateLabel.Font = new Font(Localizer.gl(1650489477), 8.25f);
		this.toDateLabel.Location = new Point(370, 178);
		this.toDateLabel.Name = Localizer.gl(1650489453);
		this.toDateLabel.Size = new Size(31, 13);
		this.toDateLabel.TabIndex = 20;
		this.toDateLabel.Text = Localizer.gl(1650490902);
		this.subjectTextBox.Enabled = false;
		this.subjectTextBox.Font = new Font(Localizer.gl(1650489477), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.subjectTextBox.Location = new Point(83, 96);
		this.subjectTextBox.Name = Localizer.gl(1650486712);
		this.subjectTextBox.Size = new Size(402, 26);
		this.subjectTextBox.TabIndex = 19;
		this.fromTextBox.Enabled = false;
		this.fromTextBox.Font = new Font(Localizer.gl(1650489477), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.fromTextBox.Location = new Point(83, 59);
		this.fromTextBox.Name = Localizer.gl(1650486724);
		this.fromTextBox.Size = new Size(402, 26);
		this.fromTextBox.TabIndex = 18;
		this.subjectRadioButton.AutoSize = true;
		this.subjectRadioButton.Location = new Point(13, 100);
		this.subjectRadioButton.Name = Localizer.gl(1650480679);
		this.subjectRadioButton.Size = new Size(73, 17);
		this.subjectRadioButton.TabIndex = 17;
		this.subjectRadioButton.Text = Localizer.gl(1650480665);
		this.subjectRadioButton.UseVisualStyleBackColor = true;
		this.subjectRadioButton.CheckedChanged += new EventHandler(this.SubjectRadioButton_CheckedChanged);
		this.toTextBox.Font = new Font(Localizer.gl(1650489477), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.toTextBox.Location = new Point(83, 22);
		this.toTextBox.Name = Localizer.gl(1650480647);
		this.toTextBox.Size = new Size(402, 26);
		this.toTextBox.TabIndex = 1;
		this.toDatePicker.Enabled = false;
		this.toDatePicker.Location = new Point(406, 174);
		this.toDatePicker.Name = Localizer.gl(1650480654);
		this.toDatePicker.Size = new Size(200, 20);
		this.toDatePicker.TabIndex = 14;
		this.searchButton.BackColor = Color.White;
		this.searchButton.FlatStyle = FlatStyle.Flat;
		this.searchButton.Font = new Font(Localizer.gl(1650489477), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.searchButton.ForeColor = Color.FromArgb(67, 130, 197);
		this.searchButton.Location = new Point(499, 21);
		this.searchButton.Name = Localizer.gl(1650481121);
		this.searchButton.Size = new Size(105, 31);
		this.searchButton.TabIndex = 12;
		this.searchButton.Text = Localizer.gl(1650481106);
		this.searchButton.UseVisualStyleBackColor = false;
		this.searchButton.Click += new EventHandler(this.SearchButton_Click);
		this.searchButton.MouseEnter += new EventHandler(this.SearchButton_MouseEnter);
		this.searchButton.MouseLeave += new EventHandler(this.SearchButton_MouseLeave);
		this.toRadioButton.AutoSize = true;
		this.toRadioButton.Checked = true;
		this.toRadioButton.Location = new Point(13, 26);
		this.toRadioButton.Name = Localizer.gl(1650481089);
		this.toRadioButton.Size = new Size(40, 17);
		this.toRadioButton.TabIndex = 15;
		this.toRadioButton.TabStop = true;
		this.toRadioButton.Text = Localizer.gl(1650480647);
		this.toRadioButton.UseVisualStyleBackColor = true;
		this.toRadioButton.CheckedChanged += new EventHandler(this.ToRadioButton_CheckedChanged);
		this.stopButton.BackColor = Color.White;
		this.stopButton.Enabled = false;
		this.stopButton.FlatStyle = FlatStyle.Flat;
		this.stopButton.Font = new Font(Localizer.gl(1650489477), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.stopButton.ForeColor = Color.FromArgb(67, 130, 197);
		this.stopButton.Location = new Point(499, 76);
		this.stopButton.Name = Localizer.gl(1650481100);
		this.stopButton.Size = new Size(105, 31);
		this.stopButton.TabIndex = 12;
		this.stopButton.Text = Localizer.gl(1650486517);
		this.stopButton.UseVisualStyleBackColor = false;
		this.stopButton.Click += new EventHandler(this.StopButton_Click);
		this.stopButton.MouseEnter += new EventHandler(this.StopButton_MouseEnter);
		this.stopButton.MouseLeave += new EventHandler(this.StopButton_MouseLeave);
		this.fromRadioButton.AutoSize = true;
		this.fromRadioButton.Location = new Point(13, 65);
		this.fromRadioButton.Name = Localizer.gl(1650481087);
		this.fromRadioButton.Size = new Size(56, 17);
		this.fromRadioButton.TabIndex = 15;
		this.fromRadioButton.Text = Localizer.gl(1650481068);
		this.fromRadioButton.UseVisualStyleBackColor = true;
		this.fromRadioButton.CheckedChanged += new EventHandler(this.FromRadioButton_CheckedChanged);
		this.resetButton.BackColor = Color.White;
		this.resetButton.FlatStyle = FlatStyle.Flat;
		this.resetButton.Font = new Font(Localizer.gl(1650489477), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.resetButton.ForeColor = Color.FromArgb(67, 130, 197);
		this.resetButton.Location = new Point(499, 128);
		this.resetButton.Name = Localizer.gl(1650481049);
		this.resetButton.Size = new Size(105, 31);
		this.resetButton.TabIndex = 12;
		this.resetButton.Text = Localizer.gl(1650481039);
		this.resetButton.UseVisualStyleBackColor = false;
		this.resetButton.Click += new EventHandler(this.ResetButton_Click);
		this.resetButton.MouseEnter += new EventHandler(this.ResetButton_MouseEnter);
		this.resetButton.MouseLeave += new EventHandler(this.ResetButton_MouseLeave);
		this.fromDatePicker.Enabled = false;
		this.fromDatePicker.Location = new Point(157, 174);
		this.fromDatePicker.Name = Localizer.gl(1650481022);
		this.fromDatePicker.Size = new Size(200, 20);
		this.fromDatePicker.TabIndex = 14;
		this.resultListView.AllowColumnReorder = true;
		this.resultListView.BorderStyle = BorderStyle.FixedSingle;
		this.resultListView.Columns.AddRange(new ColumnHeader[]
		{
			this.iconColumn,
			this.fromColumn,
			this.toColumn,
			this.subjectColumn,
			this.dateColumn
		});
		this.resultListView.ContextMenuStrip = this.resultContextMenu;
		this.resultListView.FullRowSelect = true;
		this.resultListView.GridLines = true;
		this.resultListView.ImeMode = ImeMode.NoControl;
		this.resultListView.LargeImageList = this.messageImageList;
		this.resultListView.Location = new Point(13, 258);
		this.resultListView.MultiSelect = false;
		this.resultListView.Name = Localizer.gl(1650480979);
		this.resultListView.ShowItemToolTips = true;
		this.resultListView.Size = new Size(613, 248);
		this.resultListView.SmallImageList = this.messageImageList;
		this.resultListView.TabIndex = 18;
		this.resultListView.UseCompatibleStateImageBehavior = false;
		this.resultListView.View = View.Details;
		this.resultListView.MouseDoubleClick += new MouseEventHandler(this.ResultListView_MouseDoubleClick);
		this.iconColumn.Text = "";
		this.iconColumn.Width = 24;
		this.fromColumn.Text = Localizer.gl(1650481068);
		this.fromColumn.Width = 100;
		this.toColumn.Text = Localizer.gl(1650480647);
		this.toColumn.Width = 130;
		this.subjectColumn.Text = Localizer.gl(1650480665);
		this.subjectColumn.Width = 120;
		this.dateColumn.Text = Localizer.gl(1650480960);
		this.dateColumn.Width = 220;
		this.resultContextMenu.Items.AddRange(new ToolStripItem[]
		{
			this.saveEmlMenuItem,
			this.saveRtfMenuItem,
			this.saveHtmlMenuItem,
			this.saveHtmMenuItem
		});
		this.resultContextMenu.Name = Localizer.gl(1650485528);
		this.resultContextMenu.Size = new Size(178, 172);
		this.saveEmlMenuItem.Image = ImageResources.Bitmap032();
		this.saveEmlMenuItem.ImageScaling = ToolStripItemImageScaling.None;
		this.saveEmlMenuItem.Name = Localizer.gl(1650486000);
		this.saveEmlMenuItem.Size = new Size(177, 42);
		this.saveEmlMenuItem.Text = Localizer.gl(1650485971);
		this.saveEmlMenuItem.Click += new EventHandler(this.SaveEmlMenuItem_Click);
		this.saveRtfMenuItem.Image = ImageResources.Bitmap087();
		this.saveRtfMenuItem.ImageScaling = ToolStripItemImageScaling.None;
		this.saveRtfMenuItem.Name = Localizer.gl(1650485957);
		this.saveRtfMenuItem.Size = new Size(177, 42);
		this.saveRtfMenuItem.Text = Localizer.gl(1650485924);
		this.saveRtfMenuItem.Click += new EventHandler(this.SaveRtfMenuItem_Click);
		this.saveHtmlMenuItem.Image = ImageResources.Bitmap044();
		this.saveHtmlMenuItem.ImageScaling = ToolStripItemImageScaling.None;
		this.saveHtmlMenuItem.Name = Localizer.gl(1650485910);
		this.saveHtmlMenuItem.Size = new Size(177, 42);
		this.saveHtmlMenuItem.Text = Localizer.gl(1650485880);
		this.saveHtmlMenuItem.Click += new EventHandler(this.SaveHtmlMenuItem_Click);
		this.saveHtmMenuItem.Image = ImageResources.Bitmap062();
		this.saveHtmMenuItem.ImageScaling = ToolStripItemImageScaling.None;
		this.saveHtmMenuItem.Name = Localizer.gl(1650485869);
		this.saveHtmMenuItem.Size = new Size(177, 42);
		this.saveHtmMenuItem.Text = Localizer.gl(1650485838);
		this.saveHtmMenuItem.Click += new EventHandler(this.SaveHtmMenuItem_Click);
		this.messageImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650486678));
		this.messageImageList.TransparentColor = Color.Transparent;
		this.messageImageList.Images.SetKeyName(0, Localizer.gl(1650486646));
		this.messageImageList.Images.SetKeyName(1, Localizer.gl(1650486631));
		this.messageImageList.Images.SetKeyName(2, Localizer.gl(1650485744));
		this.messageImageList.Images.SetKeyName(3, Localizer.gl(1650486593));
		this.messageImageList.Images.SetKeyName(4, Localizer.gl(1650486589));
		this.messageImageList.Images.SetKeyName(5, Localizer.gl(1650486574));
		this.messageImageList.Images.SetKeyName(6, Localizer.gl(1650486543));
		this.messageImageList.Images.SetKeyName(7, Localizer.gl(1650487014));
		this.messageImageList.Images.SetKeyName(8, Localizer.gl(1650487004));
		this.messageImageList.Images.SetKeyName(9, Localizer.gl(1650486989));
		this.closeButton.BackColor = Color.White;
		this.closeButton.FlatStyle = FlatStyle.Flat;
		this.closeButton.Font = new Font(Localizer.gl(1650489477), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.closeButton.ForeColor = Color.FromArgb(67, 130, 197);
		this.closeButton.Location = new Point(383, 513);
		this.closeButton.Name = Localizer.gl(1650483524);
		this.closeButton.Size = new Size(105, 31);
		this.closeButton.TabIndex = 12;
		this.closeButton.Text = Localizer.gl(1650483508);
		this.closeButton.UseVisualStyleBackColor = false;
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		this.closeButton.MouseEnter += new EventHandler(this.CloseButton_MouseEnter);
		this.closeButton.MouseLeave += new EventHandler(this.CloseButton_MouseLeave);
		this.splitContainer.Dock = DockStyle.Fill;
		this.splitContainer.Location = new Point(0, 0);
		this.splitContainer.Name = Localizer.gl(1650486526);
		this.splitContainer.Panel1.Controls.Add(this.folderTreeView);
		this.splitContainer.Panel2.Controls.Add(this.loadingPictureBox);
		this.splitContainer.Panel2.Controls.Add(this.exportButton);
		this.splitContainer.Panel2.Controls.Add(this.closeButton);
		this.splitContainer.Panel2.Controls.Add(this.resultListView);
		this.splitContainer.Panel2.Controls.Add(this.searchGroupBox);
		this.splitContainer.Size = new Size(905, 553);
		this.splitContainer.SplitterDistance = 260;
		this.splitContainer.TabIndex = 20;
		this.folderTreeView.BorderStyle = BorderStyle.None;
		this.folderTreeView.CheckBoxes = true;
		this.folderTreeView.Dock = DockStyle.Fill;
		this.folderTreeView.Font = new Font(Localizer.gl(1650489477), 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.folderTreeView.ImageIndex = 4;
		this.folderTreeView.ImageList = this.folderImageList;
		this.folderTreeView.Location = new Point(0, 0);
		this.folderTreeView.Name = Localizer.gl(1650486462);
		this.folderTreeView.SelectedImageIndex = 0;
		this.folderTreeView.Size = new Size(260, 553);
		this.folderTreeView.TabIndex = 1;
		this.folderTreeView.AfterCheck += new TreeViewEventHandler(this.FolderTreeView_AfterCheck);
		this.folderImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650486419));
		this.folderImageList.TransparentColor = Color.Transparent;
		this.folderImageList.Images.SetKeyName(0, Localizer.gl(1650486387));
		this.folderImageList.Images.SetKeyName(1, Localizer.gl(1650486373));
		this.folderImageList.Images.SetKeyName(2, Localizer.gl(1650486363));
		this.folderImageList.Images.SetKeyName(3, Localizer.gl(1650486320));
		this.folderImageList.Images.SetKeyName(4, Localizer.gl(1650486306));
		this.loadingPictureBox.Image = (Image)componentResourceManager.GetObject(Localizer.gl(1650480944));
		this.loadingPictureBox.Location = new Point(14, 510);
		this.loadingPictureBox.Name = Localizer.gl(1650480936);
		this.loadingPictureBox.Size = new Size(168, 40);
		this.loadingPictureBox.TabIndex = 35;
		this.loadingPictureBox.TabStop = false;
		this.loadingPictureBox.Visible = false;
		this.exportButton.BackColor = Color.White;
		this.exportButton.FlatStyle = FlatStyle.Flat;
		this.exportButton.Font = new Font(Localizer.gl(1650489477), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.exportButton.ForeColor = Color.FromArgb(67, 130, 197);
		this.exportButton.Image = ImageResources.Bitmap036();
		this.exportButton.ImageAlign = ContentAlignment.MiddleRight;
		this.exportButton.Location = new Point(521, 513);
		this.exportButton.Name = Localizer.gl(1650483491);
		this.exportButton.Size = new Size(105, 31);
		this.exportButton.TabIndex = 12;
		this.exportButton.Text = Localizer.gl(1650488328);
		this.exportButton.TextAlign = ContentAlignment.MiddleLeft;
		this.exportButton.UseVisualStyleBackColor = false;
		this.exportButton.Click += new EventHandler(this.ExportButton_Click);
		this.exportButton.MouseEnter += new EventHandler(this.ExportButton_MouseEnter);
		this.exportButton.MouseLeave += new EventHandler(this.ExportButton_MouseLeave);
		base.AcceptButton = this.searchButton;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(905, 553);
		base.Controls.Add(this.splitContainer);
		base.Icon = (Icon)componentResourceManager.GetObject(Localizer.gl(1650489967));
		this.MaximizeBox = false;
		base.MaximumSize = new Size(921, 592);
		this.MinimizeBox = false;
		base.MinimumSize = new Size(921, 592);
		base.Name = Localizer.gl(1650480922);
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = Localizer.gl(1650488792);
		this.searchGroupBox.ResumeLayout(false);
		this.searchGroupBox.PerformLayout();
		this.resultContextMenu.ResumeLayout(false);
		this.splitContainer.Panel1.ResumeLayout(false);
		this.splitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.splitContainer).EndInit();
		this.splitContainer.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.loadingPictureBox).EndInit();
		base.ResumeLayout(false);
	}
	/// <summary>
	/// Invoked from SearchWorker at the start of a search. It clears old rows and shows the loading
	/// image.
	/// </summary>
	private void ShowSearchProgress()
	{
		this.resultListView.Items.Clear();
		this.loadingPictureBox.Visible = true;
	}
	/// <summary>
	/// Invoked from SearchWorker when the walk ends. It re-enables searching, disables the stop
	/// button and hides the loading image.
	/// </summary>
	private void OnSearchFinished()
	{
		this.searchButton.Enabled = true;
		this.stopButton.Enabled = false;
		this.loadingPictureBox.Visible = false;
	}
	/// <summary>
	/// Restores the same state as OnSearchFinished after a stop or reset.
	/// </summary>
	private void OnSearchStopped()
	{
		this.searchButton.Enabled = true;
		this.stopButton.Enabled = false;
		this.loadingPictureBox.Visible = false;
	}
}
