public sealed partial class MainForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Filled by LoadMessagesFromFolder in the same loop pass that builds each list item, so
	/// messages[i] belongs with messageListView.Items[i]. Every handler that turns a list position
	/// into a message relies on this pairing. The list is cleared and filled on loadThread and read
	/// on the UI thread.
	/// </summary>
	private System.Collections.Generic.List<Aspose.Email.Mapi.MapiMessage> messages;

	/// <summary>
	/// Rebuilt by ShowAttachments in the same order as attachmentListView.Items, so the save
	/// handlers can index it by the position of the selected list item.
	/// </summary>
	private System.Collections.Generic.List<Aspose.Email.Attachment> attachments = new System.Collections.Generic.List<Aspose.Email.Attachment>();

	/// <summary>
	/// Runs ScanFolder after OpenFolder_Click. No other code in the class stops or joins it.
	/// </summary>
	private System.Threading.Thread folderScanThread;

	/// <summary>
	/// Usually runs LoadMessages for the selected tree node. Export_Click, ExportSelected_Click and
	/// FolderInfo_Click also start ScanFolder on it. FolderTreeView_AfterSelect and StopLabel_Click
	/// abort whichever thread it holds.
	/// </summary>
	private System.Threading.Thread loadThread;

	/// <summary>
	/// Set for each file inside LoadMessagesFromFolder, so after a load it holds the last message
	/// that parsed.
	/// </summary>
	private Aspose.Email.Mapi.MapiMessage currentMessage;

	/// <summary>
	/// Set by tree selection before LoadMessages reads it on loadThread. The open-folder paths also
	/// set it, but ScanFolder reads folderBrowserDialog.SelectedPath directly.
	/// </summary>
	private string selectedFolderPath;

	private int loadedMessageCount;

	/// <summary>
	/// Created once in the constructor. ScanFolder clears and refills its children from the worker
	/// thread through Invoke, and only ShowScanFinished puts it into folderTreeView.
	/// </summary>
	private System.Windows.Forms.TreeNode rootNode;

	private bool trialMode;

	private readonly char[] digitChars = new char[]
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
	/// Each of these characters becomes '-' when a message subject is turned into a file or folder
	/// name, for example "Re: a/b" becomes "Re- a-b".
	/// </summary>
	private readonly char[] invalidFileNameChars = new char[]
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

	/// <summary>
	/// Owns the ImageLists, context menus and NotifyIcon, so Dispose(true) releases them together.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.MenuStrip mainMenuStrip;

	private System.Windows.Forms.ToolStripMenuItem fileMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectionMenuItem;

	private System.IO.FileSystemWatcher fileSystemWatcher;

	private System.Windows.Forms.ToolStrip toolStrip;

	private System.Windows.Forms.ToolStripButton exportButton;

	private System.Windows.Forms.ToolStripButton folderInfoButton;

	private System.Windows.Forms.ToolStripButton buyButton;

	private System.Windows.Forms.ToolStripButton upgradeButton;

	private System.Windows.Forms.ImageList smallImageList;

	private System.Windows.Forms.ImageList fileTypeImageList;

	private System.Windows.Forms.ContextMenuStrip messageContextMenu;

	private System.Windows.Forms.ToolStripMenuItem saveAsEmlMenuItem;

	private System.Windows.Forms.ToolStripMenuItem saveAsRtfMenuItem;

	private System.Windows.Forms.ToolStripMenuItem saveAsHtmlMenuItem;

	private System.Windows.Forms.ToolStripMenuItem saveAsOtherMenuItem;

	private System.Windows.Forms.ContextMenuStrip attachmentContextMenu;

	private System.Windows.Forms.ToolStripMenuItem saveAttachmentMenuItem;

	private System.Windows.Forms.SaveFileDialog saveFileDialog;

	private System.Windows.Forms.NotifyIcon notifyIcon;

	private System.Windows.Forms.ContextMenuStrip notifyIconMenu;

	private System.Windows.Forms.ToolStripMenuItem notifyExitMenuItem;

	private System.Windows.Forms.ToolStripMenuItem exportMenuItem;

	private System.Windows.Forms.ToolStripMenuItem folderInfoMenuItem;

	private System.Windows.Forms.ToolStripMenuItem exitMenuItem;

	private System.Windows.Forms.SplitContainer mainSplitContainer;

	private System.Windows.Forms.Panel recipientsPanel;

	private System.Windows.Forms.Label fromLabel;

	private System.Windows.Forms.Label bccLabel;

	private System.Windows.Forms.Label toLabel;

	private System.Windows.Forms.Label ccLabel;

	private System.Windows.Forms.TreeView folderTreeView;

	private System.Windows.Forms.SplitContainer contentSplitContainer;

	private System.Windows.Forms.ListView messageListView;

	private System.Windows.Forms.ColumnHeader checkColumn;

	private System.Windows.Forms.ColumnHeader senderColumn;

	private System.Windows.Forms.ColumnHeader toColumn;

	private System.Windows.Forms.ColumnHeader subjectColumn;

	private System.Windows.Forms.ColumnHeader dateColumn;

	private System.Windows.Forms.TabControl previewTabControl;

	private System.Windows.Forms.TabPage messageTabPage;

	private System.Windows.Forms.WebBrowser messageBrowser;

	private System.Windows.Forms.TabPage attachmentsTabPage;

	private System.Windows.Forms.Panel headerPanel;

	private System.Windows.Forms.Label attachmentsLabel;

	private System.Windows.Forms.Label detailsLabel;

	private System.Windows.Forms.Label subjectLabel;

	private System.Windows.Forms.Label dateLabel;

	private System.Windows.Forms.PictureBox headerPictureBox;

	private System.Windows.Forms.StatusStrip statusStrip;

	private System.Windows.Forms.ToolStripStatusLabel statusLabel;

	private System.Windows.Forms.ToolStripStatusLabel modifiedStatusLabel;

	private System.Windows.Forms.LinkLabel logoLinkLabel;

	private System.Windows.Forms.ListView attachmentListView;

	/// <summary>
	/// ShowAttachments chooses indices 0 to 15 by file extension, and index 15 is the fallback for
	/// anything unmatched.
	/// </summary>
	private System.Windows.Forms.ImageList attachmentImageList;

	/// <summary>
	/// Indices 0 to 3 encode the read and attachment state set in LoadMessagesFromFolder, and the
	/// Select*_Click handlers test the same numbers.
	/// </summary>
	private System.Windows.Forms.ImageList messageImageList;

	/// <summary>
	/// Directory and file nodes use image 2 and the machine root uses image 0. An unreadable
	/// directory gets 1 as its selected image.
	/// </summary>
	private System.Windows.Forms.ImageList folderImageList;

	private System.Windows.Forms.ToolStripButton openButton;

	private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

	private System.Windows.Forms.ToolStripMenuItem openMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectWithAttachmentsMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectWithAttachmentsAltMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectReadMenuItem;

	private System.Windows.Forms.ToolStripMenuItem selectUnreadMenuItem;

	private System.Windows.Forms.ToolStripMenuItem helpMenuItem;

	private System.Windows.Forms.ToolStripMenuItem clearSelectionMenuItem;

	private System.Windows.Forms.CheckBox selectAllCheckBox;

	private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;

	private System.Windows.Forms.ToolStripMenuItem websiteMenuItem;

	private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;

	private System.Windows.Forms.SplitContainer previewSplitContainer;

	private System.Windows.Forms.ToolStripButton exportSelectedButton;

	/// <summary>
	/// Its Maximum is set to the file count by ReadyProgressBar, and it steps by one for each
	/// message added to the list.
	/// </summary>
	private System.Windows.Forms.ToolStripProgressBar progressBar;

	/// <summary>
	/// Shown only while a load runs. Clicking it aborts loadThread.
	/// </summary>
	private System.Windows.Forms.ToolStripStatusLabel stopLabel;

	private System.Windows.Forms.ToolStripMenuItem exportSelectedMenuItem;

	private System.Windows.Forms.Button saveAllAttachmentsButton;

	/// <summary>
	/// Shown between ShowScanStarted and ShowScanFinished, covering the tree area while a folder
	/// scan runs.
	/// </summary>
	private System.Windows.Forms.PictureBox loadingPictureBox;

	public MainForm(bool trialMode)
	{
		// Must run first, because every later line in the constructor sets properties on controls
		// that InitializeComponent creates.
		this.InitializeComponent();
		this.SetTrialMode(trialMode);
		// In trial mode the buy and upgrade buttons are shown and the title uses a different
		// string. Elsewhere, the save handlers show AboutDialog2 instead of saving.
		if (this.IsTrialMode())
		{
			this.buyButton.Visible = true;
			this.upgradeButton.Visible = true;
			this.Text = Localizer.gl(1650491111);
		}
		else
		{
			this.buyButton.Visible = false;
			this.upgradeButton.Visible = false;
			this.Text = Localizer.gl(1650491087);
		}
		// Applies the Aspose.Email license before any MapiMessage is loaded by the handlers below.
		new Aspose.Email.License().SetLicense(Localizer.gl(1650491028));
		// Created here so it exists before the first tree selection starts LoadMessages, which
		// calls Clear on it.
		this.messages = new System.Collections.Generic.List<Aspose.Email.Mapi.MapiMessage>();
		// These three lines override the sizes and positions InitializeComponent gave the tab
		// control and recipients panel.
		this.previewTabControl.Location = new System.Drawing.Point(0, 110);
		this.previewTabControl.Height = 535;
		this.recipientsPanel.Size = new System.Drawing.Size(450, 120);
		// The root is labelled with the machine name, uses image 0 and has no Tag, so selecting it
		// starts no load.
		this.rootNode = new System.Windows.Forms.TreeNode(System.Environment.MachineName, 0, 0);
	}

	/// <summary>
	/// Passed into the export, viewer and info dialogs so they can apply the same trial limits.
	/// </summary>
	public bool IsTrialMode()
	{
		return this.trialMode;
	}

	public void SetTrialMode(bool trialMode)
	{
		this.trialMode = trialMode;
	}

	/// <summary>
	/// Populates a directory node the first time it is expanded, but only when its single child is
	/// the placeholder added below. Nodes built by AddDirectoryNode already carry real children and
	/// are left as they are.
	/// </summary>
	private void FolderTreeView_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			if (e.Node.Tag != null)
			{
				System.IO.DirectoryInfo nodeDirectory = new System.IO.DirectoryInfo(e.Node.Tag.ToString());
				// Shows the expanded directory's last write time in UTC, read from the path kept
				// in the node's Tag.
				this.modifiedStatusLabel.Text = Localizer.gl(1650490993) + nodeDirectory.LastWriteTimeUtc.ToString();
				// A placeholder is recognised by its marker text together with a null Tag. Real
				// directory nodes always carry a Tag, so a directory that happens to have the same
				// name is not mistaken for one.
				if (e.Node.Nodes.Count > 0 && e.Node.Nodes[0].Text == Localizer.gl(1650490971) && e.Node.Nodes[0].Tag == null)
				{
					// Removes the placeholder before adding the real children, so the marker never
					// sits beside them.
					e.Node.Nodes.Clear();
					foreach (string directoryPath in System.IO.Directory.GetDirectories(e.Node.Tag.ToString()))
					{
						System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(directoryPath);
						System.Windows.Forms.TreeNode directoryNode = new System.Windows.Forms.TreeNode(directory.Name, 2, 2);
						try
						{
							try
							{
								directoryNode.Tag = directoryPath;
								// A child directory that itself contains directories gets a
								// placeholder, so the tree shows an expand glyph and the next
								// expansion runs this method for it.
								if (directory.GetDirectories().Length > 0)
								{
									directoryNode.Nodes.Add(null, Localizer.gl(1650490971), 2, 2);
								}
								// File nodes get no Tag, so selecting one starts no load and
								// expanding one does nothing here.
								foreach (System.IO.FileInfo file in directory.GetFiles())
								{
									System.Windows.Forms.TreeNode fileNode = new System.Windows.Forms.TreeNode(file.Name, 2, 2);
									directoryNode.Nodes.Add(fileNode);
								}
							}
							catch (System.UnauthorizedAccessException)
							{
								// A directory whose contents cannot be read is still added,
								// through the finally block, but has no children and shows image 1
								// when selected.
								directoryNode.ImageIndex = 2;
								directoryNode.SelectedImageIndex = 1;
							}
							catch (System.Exception)
							{
							}
						}
						finally
						{
							// Runs whatever happened above, so every subdirectory listed by
							// GetDirectories appears under the node, even if its own listing
							// failed.
							e.Node.Nodes.Add(directoryNode);
						}
					}
				}
			}
		}
		catch (System.Exception)
		{
		}
	}

	private void FolderTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		try
		{
			// Stops an earlier load first, so two loaders do not fill messages and the list view
			// at the same time.
			if (this.loadThread != null && this.loadThread.IsAlive)
			{
				this.loadThread.Abort();
			}
			// Only nodes with a Tag, which are directories, hold a path. Selecting the root or a
			// file node leaves the current list unchanged.
			if (e != null && e.Node.Tag != null)
			{
				this.selectedFolderPath = e.Node.Tag.ToString();
				this.loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.LoadMessages));
				this.loadThread.Start();
			}
		}
		catch (System.Exception)
		{
		}
	}

	/// <summary>
	/// Runs on the scan thread and builds the tree depth-first. Each node is attached to its parent
	/// through Invoke before its own subdirectories are visited, so children always go under a node
	/// that is already attached. An exception from any directory, such as denied access, propagates
	/// to ScanFolder and ends the rest of the scan.
	/// </summary>
	private void AddDirectoryNode(System.IO.DirectoryInfo directory, System.Windows.Forms.TreeNode parentNode)
	{
		MainForm.DirectoryNodeContext context = new MainForm.DirectoryNodeContext();
		context.parentNode = parentNode;
		// Counts only matching files directly in this directory, and this count becomes part of
		// the node label.
		string[] messageFiles = System.IO.Directory.GetFiles(directory.FullName, Localizer.gl(1650490949), System.IO.SearchOption.TopDirectoryOnly);
		System.IO.DirectoryInfo[] subdirectories = directory.GetDirectories();
		// The label is the directory name followed by the file count between two fixed strings.
		// Name and Tag keep the bare name and the full path for lookups and loading.
		context.directoryNode = new System.Windows.Forms.TreeNode(directory.Name + Localizer.gl(1650490929) + messageFiles.Length.ToString() + Localizer.gl(1650490936), 2, 2);
		context.directoryNode.Name = directory.Name;
		context.directoryNode.Tag = directory.FullName;
		// Invoke blocks until the UI thread has run AddToParent, so the node is attached before
		// recursion continues.
		this.Invoke(new System.Windows.Forms.MethodInvoker(context.AddToParent));
		if (subdirectories.Length != 0)
		{
			foreach (System.IO.DirectoryInfo subdirectory in subdirectories)
			{
				this.AddDirectoryNode(subdirectory, context.directoryNode);
			}
		}
	}

	private void ScanFolder()
	{
		// Clears the root's children first, so scanning a second folder does not stack onto the
		// first result.
		this.Invoke(new System.Windows.Forms.MethodInvoker(this.ShowScanStarted));
		try
		{
			// Scans the path chosen in the folder dialog, not selectedFolderPath.
			this.AddDirectoryNode(new System.IO.DirectoryInfo(this.folderBrowserDialog.SelectedPath), this.rootNode);
		}
		catch (System.Exception)
		{
		}
		// Always runs, because the catch above swallows scan errors. Whatever part of the tree was
		// built before a failure is still shown.
		this.Invoke(new System.Windows.Forms.MethodInvoker(this.ShowScanFinished));
	}

	private void LoadMessages()
	{
		// ShowLoadStarted empties the list view on the UI thread before messages is cleared here,
		// so the two collections start empty together.
		this.Invoke(new System.Windows.Forms.MethodInvoker(this.ShowLoadStarted));
		this.messages.Clear();
		this.LoadMessagesFromFolder(this.selectedFolderPath);
		this.Invoke(new System.Windows.Forms.MethodInvoker(this.ShowLoadFinished));
	}

	private void LoadMessagesFromFolder(string folderPath)
	{
		MainForm.FolderLoadContext folderContext = new MainForm.FolderLoadContext();
		folderContext.owner = this;
		folderContext.folderPath = folderPath;
		try
		{
			MainForm.MessageLoadContext loadContext = new MainForm.MessageLoadContext();
			loadContext.folderContext = folderContext;
			// Only files directly in the folder are read. Subfolders are loaded when their own
			// node is selected.
			loadContext.messageFiles = System.IO.Directory.GetFiles(loadContext.folderContext.folderPath, Localizer.gl(1650490949), System.IO.SearchOption.TopDirectoryOnly);
			// Sets the progress maximum before any item is added, so Increment in AddLastItem
			// counts up from zero.
			this.Invoke(new System.Windows.Forms.MethodInvoker(loadContext.ReadyProgressBar));
			loadContext.messageItems = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
			loadContext.messageFileCount = loadContext.messageFiles.Length;
			foreach (string messageFile in loadContext.messageFiles)
			{
				try
				{
					// The file is opened twice: once as a MapiMessage for its flags and columns,
					// and once as a MailMessage whose attachment count decides the icon. A file
					// that fails to parse is skipped with no list item.
					this.currentMessage = Aspose.Email.Mapi.MapiMessage.FromFile(messageFile);
					Aspose.Email.MailMessage mailMessage = Aspose.Email.MailMessage.Load(messageFile);
					this.messages.Add(this.currentMessage);
					System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
					// Picks the icon from the read flag and attachment count: read without
					// attachments gives 0, read with attachments 1, unread without 2, and unread
					// with 3. For example, an unread message with two attachments gets 3. The
					// Select*_Click handlers decode these same indices.
					if (this.currentMessage.Flags.HasFlag(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count <= 0)
					{
						item.ImageIndex = 0;
					}
					else if (this.currentMessage.Flags.HasFlag(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count > 0)
					{
						item.ImageIndex = 1;
					}
					else if (!this.currentMessage.Flags.HasFlag(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count <= 0)
					{
						item.ImageIndex = 2;
					}
					else if (!this.currentMessage.Flags.HasFlag(Aspose.Email.Mapi.MapiMessageFlags.MSGFLAG_READ) && mailMessage.Attachments.Count > 0)
					{
						item.ImageIndex = 3;
					}
					// The item text stays empty for the check-box column. The sub-items follow the
					// column order: sender, To, subject, date.
					item.SubItems.Add(this.currentMessage.SenderEmailAddress);
					item.SubItems.Add(this.currentMessage.DisplayTo);
					item.SubItems.Add(this.currentMessage.Subject);
					// The date column is the delivery time's long date and long time in the
					// current culture, joined by a fixed separator string.
					item.SubItems.Add(this.currentMessage.DeliveryTime.ToLongDateString() + Localizer.gl(1650490912) + this.currentMessage.DeliveryTime.ToLongTimeString());
					loadContext.messageItems.Add(item);
					// Each item is handed to the UI thread as soon as it is built, so the list
					// fills and the progress bar advances while files are still being read.
					this.Invoke(new System.Windows.Forms.MethodInvoker(loadContext.AddLastItem));
				}
				catch (System.Exception)
				{
				}
			}
			// Shows the folder path in the status bar after all files are done. This is not
			// reached if listing the folder throws.
			this.Invoke(new System.Windows.Forms.MethodInvoker(loadContext.folderContext.ShowFolderPath));
		}
		catch (System.Exception)
		{
		}
	}

	private void MessageListView_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try
		{
			// Switches back to the message tab on every selection change, including when the
			// attachments tab was open.
			this.previewTabControl.SelectedTab = this.messageTabPage;
			// The event also fires when the selection is cleared. In that case the preview keeps
			// showing the last message.
			if (this.messageListView.SelectedItems.Count > 0)
			{
				// The list position indexes messages because both were filled in the same order by
				// LoadMessagesFromFolder.
				int index = this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0]);
				Aspose.Email.Mapi.MapiMessage message = this.messages[index];
				// The MailMessage form supplies the linked resources and attachments used below.
				Aspose.Email.MailMessage mailMessage = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
				this.dateLabel.Text = message.DeliveryTime.ToLongDateString() + Localizer.gl(1650490912) + message.DeliveryTime.ToLongTimeString();
				this.fromLabel.Text = Localizer.gl(1650490920) + message.SenderName;
				this.toLabel.Text = Localizer.gl(1650490902) + message.DisplayTo;
				this.ccLabel.Text = Localizer.gl(1650490882) + message.DisplayCc;
				this.bccLabel.Text = Localizer.gl(1650490894) + message.DisplayBcc;
				this.subjectLabel.Text = Localizer.gl(1650491389) + message.Subject;
				string html = message.BodyHtml;
				// Each inline resource referenced by content id is replaced with a data: address
				// holding its media type and base64 content, so the browser can show embedded
				// images without files on disk.
				foreach (Aspose.Email.LinkedResource resource in mailMessage.LinkedResources)
				{
					html = html.Replace(Localizer.gl(1650491372) + resource.ContentId, Localizer.gl(1650491353) + resource.ContentType.MediaType + Localizer.gl(1650491333) + this.EncodeStreamBase64(resource.ContentStream) + Localizer.gl(1650491314));
				}
				html = html.Replace(Localizer.gl(1650491322), Localizer.gl(1650491307));
				// The HTML is sanitized before it reaches the browser. Only the cleaned document
				// is rendered.
				this.messageBrowser.DocumentText = MainForm.RemoveActiveContent(html);
				// Both branches clear the stored attachments, so a message without attachments
				// never shows the previous message's list.
				if (mailMessage.Attachments.Count > 0)
				{
					this.attachmentsLabel.Visible = true;
					this.attachments.Clear();
					this.ShowAttachments(mailMessage);
				}
				else
				{
					this.attachmentsLabel.Visible = false;
					this.attachments.Clear();
					this.attachmentListView.Items.Clear();
				}
			}
		}
		catch (System.Exception)
		{
		}
	}

	private void MessageListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (this.messageListView.SelectedItems.Count > 0)
		{
			int index = this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0]);
			// Opens the selected message in a modal AttachmentViewerForm that gets the trial flag.
			// With nothing selected, an information box is shown instead.
			new AttachmentViewerForm(this.messages[index], this.IsTrialMode()).ShowDialog();
			return;
		}
		System.Windows.Forms.MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
	}

	private void DetailsLabel_Click(object sender, System.EventArgs e)
	{
		// Selects the message tab first, because the recipients panel sits on that tab.
		this.previewTabControl.SelectTab(this.messageTabPage);
		if (!this.recipientsPanel.Visible)
		{
			this.recipientsPanel.Visible = true;
			return;
		}
		this.recipientsPanel.Visible = false;
	}

	/// <summary>
	/// Rebuilds attachments and attachmentListView together in the same order, so a list position
	/// always indexes the matching Attachment.
	/// </summary>
	private void ShowAttachments(Aspose.Email.MailMessage mailMessage)
	{
		if (mailMessage.Attachments.Count > 0)
		{
			this.attachments.Clear();
			this.attachmentListView.Items.Clear();
			foreach (Aspose.Email.Attachment attachment in mailMessage.Attachments)
			{
				this.attachments.Add(attachment);
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
				// The extension includes its leading dot. It is compared with == as an ordinal,
				// case-sensitive match, so a case that differs from the listed strings falls
				// through to icon 15. The first matching branch wins.
				string extension = System.IO.Path.GetExtension(attachment.Name);
				item.Text = attachment.Name;
				if (extension == Localizer.gl(1650491245))
				{
					item.ImageIndex = 0;
				}
				else if (extension == Localizer.gl(1650491222))
				{
					item.ImageIndex = 1;
				}
				else if (extension == Localizer.gl(1650491203))
				{
					item.ImageIndex = 2;
				}
				else if (extension == Localizer.gl(1650491212) || extension == Localizer.gl(1650491192))
				{
					item.ImageIndex = 3;
				}
				else if (extension == Localizer.gl(1650491173) || extension == Localizer.gl(1650491182) || extension == Localizer.gl(1650491163) || extension == Localizer.gl(1650491143) || extension == Localizer.gl(1650487536) || extension == Localizer.gl(1650487548) || extension == Localizer.gl(1650487529) || extension == Localizer.gl(1650487506))
				{
					item.ImageIndex = 4;
				}
				else if (extension == Localizer.gl(1650487519) || extension == Localizer.gl(1650487496) || extension == Localizer.gl(1650487477) || extension == Localizer.gl(1650487486))
				{
					item.ImageIndex = 5;
				}
				else if (extension == Localizer.gl(1650487467) || extension == Localizer.gl(1650487447) || extension == Localizer.gl(1650487424) || extension == Localizer.gl(1650487437) || extension == Localizer.gl(1650487414) || extension == Localizer.gl(1650487395) || extension == Localizer.gl(1650487467))
				{
					item.ImageIndex = 6;
				}
				else if (extension == Localizer.gl(1650487405) || extension == Localizer.gl(1650487382))
				{
					item.ImageIndex = 7;
				}
				else if (extension == Localizer.gl(1650487362) || extension == Localizer.gl(1650487375))
				{
					item.ImageIndex = 8;
				}
				else if (extension == Localizer.gl(1650487355) || extension == Localizer.gl(1650487332) || extension == Localizer.gl(1650487312) || extension == Localizer.gl(1650487325))
				{
					item.ImageIndex = 9;
				}
				else if (extension.StartsWith(Localizer.gl(1650487303)))
				{
					item.ImageIndex = 10;
				}
				else if (extension == Localizer.gl(1650487792) || extension == Localizer.gl(1650487805) || extension == Localizer.gl(1650487782) || extension == Localizer.gl(1650487763))
				{
					item.ImageIndex = 11;
				}
				else if (extension == Localizer.gl(1650487772))
				{
					item.ImageIndex = 12;
				}
				else if (extension == Localizer.gl(1650487753) || extension == Localizer.gl(1650487730) || extension == Localizer.gl(1650487740))
				{
					item.ImageIndex = 13;
				}
				else if (extension == Localizer.gl(1650487721))
				{
					item.ImageIndex = 14;
				}
				else
				{
					item.ImageIndex = 15;
				}
				this.attachmentListView.Items.Add(item);
			}
		}
	}

	private void AttachmentsLabel_Click(object sender, System.EventArgs e)
	{
		// Clicking the label toggles between the attachments tab and the message tab.
		if (this.previewTabControl.SelectedTab != this.attachmentsTabPage)
		{
			this.previewTabControl.SelectedTab = this.attachmentsTabPage;
			return;
		}
		this.previewTabControl.SelectedTab = this.messageTabPage;
	}

	private void OpenFolder_Click(object sender, System.EventArgs e)
	{
		// Cancelling the dialog leaves the current tree and list untouched. OK starts the scan on
		// folderScanThread.
		if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			this.selectedFolderPath = this.folderBrowserDialog.SelectedPath;
			this.folderScanThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ScanFolder));
			this.folderScanThread.Start();
		}
	}

	private void Export_Click(object sender, System.EventArgs e)
	{
		try
		{
			// With an empty tree there is nothing to export. The user is told so and offered the
			// folder dialog, and the scan then runs on loadThread.
			if (this.folderTreeView.Nodes.Count <= 0)
			{
				System.Windows.Forms.MessageBox.Show(Localizer.gl(1650487698), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.selectedFolderPath = this.folderBrowserDialog.SelectedPath;
					this.loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ScanFolder));
					this.loadThread.Start();
				}
			}
			else
			{
				// Otherwise the whole scanned tree is handed to the modal export dialog.
				new FolderTreeDialog(this.folderTreeView, this.IsTrialMode()).ShowDialog();
			}
		}
		catch (System.Exception)
		{
		}
	}

	private void ExportSelected_Click(object sender, System.EventArgs e)
	{
		if (this.folderTreeView.Nodes.Count <= 0)
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650487698), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.selectedFolderPath = this.folderBrowserDialog.SelectedPath;
				this.loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ScanFolder));
				this.loadThread.Start();
				return;
			}
		}
		else
		{
			// Export uses check boxes, not the highlighted selection, and at least one item must
			// be checked.
			if (this.messageListView.CheckedItems.Count <= 0)
			{
				System.Windows.Forms.MessageBox.Show(Localizer.gl(1650487634), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			System.Collections.Generic.List<Aspose.Email.Mapi.MapiMessage> selectedMessages = new System.Collections.Generic.List<Aspose.Email.Mapi.MapiMessage>();
			// CheckedIndices are list positions, which index messages directly because the two
			// lists are filled in parallel.
			foreach (int index in this.messageListView.CheckedIndices)
			{
				selectedMessages.Add(this.messages[index]);
			}
			new MapiExportForm(selectedMessages, this.IsTrialMode()).ShowDialog();
		}
	}

	private void FolderInfo_Click(object sender, System.EventArgs e)
	{
		// Requires a scanned tree. Otherwise it prompts for a folder and scans it, just as
		// Export_Click does.
		if (this.folderTreeView.Nodes.Count > 0)
		{
			new FolderInfoDialog(this.folderTreeView, this.IsTrialMode()).ShowDialog();
			return;
		}
		System.Windows.Forms.MessageBox.Show(Localizer.gl(1650487698), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			this.selectedFolderPath = this.folderBrowserDialog.SelectedPath;
			this.loadThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ScanFolder));
			this.loadThread.Start();
		}
	}

	private void AttachmentListView_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// In trial mode the upgrade dialog appears and nothing is saved.
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.attachmentListView.SelectedItems.Count > 0)
		{
			Aspose.Email.Attachment attachment = this.attachments[this.attachmentListView.Items.IndexOf(this.attachmentListView.SelectedItems[0])];
			// pattern is a fixed prefix plus the attachment's extension. It serves as both the
			// filter description and the filter pattern, and it is also passed to
			// GetUniqueFilePath as the extension for any renamed copy.
			string pattern = Localizer.gl(1650487584) + System.IO.Path.GetExtension(attachment.Name);
			this.saveFileDialog.Filter = pattern + Localizer.gl(1650487592) + pattern;
			this.saveFileDialog.FileName = System.IO.Path.GetFileName(attachment.Name);
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// An existing file at the chosen path is not overwritten. GetUniqueFilePath picks
				// a numbered name instead.
				attachment.Save(this.GetUniqueFilePath(this.saveFileDialog.FileName, pattern));
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SaveAttachmentMenuItem_Click(object sender, System.EventArgs e)
	{
		// Context-menu twin of AttachmentListView_MouseDoubleClick, with the same trial check,
		// filter and unique-path rule.
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.attachmentListView.SelectedItems.Count > 0)
		{
			Aspose.Email.Attachment attachment = this.attachments[this.attachmentListView.Items.IndexOf(this.attachmentListView.SelectedItems[0])];
			string pattern = Localizer.gl(1650487584) + System.IO.Path.GetExtension(attachment.Name);
			this.saveFileDialog.Filter = pattern + Localizer.gl(1650487592) + pattern;
			this.saveFileDialog.FileName = System.IO.Path.GetFileName(attachment.Name);
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				attachment.Save(this.GetUniqueFilePath(this.saveFileDialog.FileName, pattern));
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void Exit_Click(object sender, System.EventArgs e)
	{
		// Ends the application message loop directly.
		System.Windows.Forms.Application.Exit();
	}

	private void SaveAsEml_Click(object sender, System.EventArgs e)
	{
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.messageListView.SelectedItems.Count > 0)
		{
			// The subject becomes the suggested file name. A null or empty subject falls back to a
			// default string, and each invalid character becomes '-'.
			Aspose.Email.MailMessage mailMessage = this.messages[this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0])].ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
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
			// Names longer than 25 characters are cut to their first 24. A 30-character subject
			// gives 24 characters, while a 25-character subject is kept whole.
			fileName = ((fileName.Length > 25) ? fileName.Substring(0, 24) : fileName);
			this.saveFileDialog.Filter = Localizer.gl(1650487556);
			this.saveFileDialog.FileName = fileName;
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Saves as EML through the MailMessage. GetUniqueFilePath numbers the name if the
				// file already exists.
				mailMessage.Save(this.GetUniqueFilePath(this.saveFileDialog.FileName, Localizer.gl(1650488055)), Aspose.Email.SaveOptions.DefaultEml);
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SaveAsRtf_Click(object sender, System.EventArgs e)
	{
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.messageListView.SelectedItems.Count > 0)
		{
			Aspose.Email.Mapi.MapiMessage message = this.messages[this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0])];
			string fileName = message.ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions()).Subject;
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
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Writes the message's RTF body as text with StreamWriter's default UTF-8
				// encoding. The path comes from GetUniqueFilePath, so FileMode.Create only ever
				// makes a new file.
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(this.GetUniqueFilePath(this.saveFileDialog.FileName, Localizer.gl(1650491222)), System.IO.FileMode.Create)))
				{
					writer.Write(message.BodyRtf);
					writer.Flush();
				}
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SaveAsHtml_Click(object sender, System.EventArgs e)
	{
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.messageListView.SelectedItems.Count > 0)
		{
			Aspose.Email.MailMessage mailMessage = this.messages[this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0])].ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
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
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Saves with DefaultHtml options, giving the whole converted message as HTML.
				mailMessage.Save(this.GetUniqueFilePath(this.saveFileDialog.FileName, Localizer.gl(1650491212)), Aspose.Email.SaveOptions.DefaultHtml);
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SaveAsOther_Click(object sender, System.EventArgs e)
	{
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		if (this.messageListView.SelectedItems.Count > 0)
		{
			Aspose.Email.MailMessage mailMessage = this.messages[this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0])].ToMailMessage(new Aspose.Email.Mapi.MailConversionOptions());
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
			if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Uses the same DefaultHtml save options as SaveAsHtml_Click. Only the dialog
				// filter and the extension used for numbered names differ.
				mailMessage.Save(this.GetUniqueFilePath(this.saveFileDialog.FileName, Localizer.gl(1650487906)), Aspose.Email.SaveOptions.DefaultHtml);
				return;
			}
		}
		else
		{
			System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488032), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}
	}

	private void SelectAll_Click(object sender, System.EventArgs e)
	{
		// Checks every item in the list, which marks it for ExportSelected_Click.
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			item.Checked = true;
		}
	}

	private void SelectWithAttachments_Click(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Icons 1 and 3 are the two with-attachment states, so only those items end up checked
			// and all others are unchecked.
			if (item.ImageIndex == 1 || item.ImageIndex == 3)
			{
				item.Checked = true;
			}
			else
			{
				item.Checked = false;
			}
		}
	}

	private void SelectWithAttachmentsAlt_Click(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Applies the same rule as SelectWithAttachments_Click, checking only items with icon
			// 1 or 3.
			if (item.ImageIndex == 1 || item.ImageIndex == 3)
			{
				item.Checked = true;
			}
			else
			{
				item.Checked = false;
			}
		}
	}

	private void SelectRead_Click(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Icons 0 and 1 are the read states, so read messages are checked and unread ones are
			// unchecked.
			if (item.ImageIndex == 0 || item.ImageIndex == 1)
			{
				item.Checked = true;
			}
			else
			{
				item.Checked = false;
			}
		}
	}

	private void SelectUnread_Click(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Icons 2 and 3 are the unread states.
			if (item.ImageIndex == 2 || item.ImageIndex == 3)
			{
				item.Checked = true;
			}
			else
			{
				item.Checked = false;
			}
		}
	}

	private void ClearSelection_Click(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Both branches uncheck the item, so every item ends up unchecked.
			if (item.ImageIndex == 1 || item.ImageIndex == 3)
			{
				item.Checked = false;
			}
			else
			{
				item.Checked = false;
			}
		}
	}

	private void SelectAllCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		foreach (System.Windows.Forms.ListViewItem item in this.messageListView.Items)
		{
			// Copies the header check box's state onto every item, so it checks or unchecks the
			// whole list.
			item.Checked = this.selectAllCheckBox.Checked;
		}
	}

	private void LogoLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		// Hands the string to the shell through Process.Start, which opens it with its associated
		// program.
		System.Diagnostics.Process.Start(Localizer.gl(1650488208));
	}

	private void BuyButton_Click(object sender, System.EventArgs e)
	{
		System.Diagnostics.Process.Start(Localizer.gl(1650490218));
	}

	private void UpgradeButton_Click(object sender, System.EventArgs e)
	{
		new AboutDialog2().ShowDialog();
	}

	private void About_Click(object sender, System.EventArgs e)
	{
		new AboutDialog().ShowDialog();
	}

	/// <summary>
	/// Once the main form has closed, the whole application is shut down.
	/// </summary>
	private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		System.Windows.Forms.Application.Exit();
	}

	private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Only Yes lets the window close. No, Cancel and dismissing the box all set e.Cancel and
		// keep the form open.
		System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488204), Localizer.gl(1650488131), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
		if (dialogResult == System.Windows.Forms.DialogResult.No || dialogResult == System.Windows.Forms.DialogResult.Cancel)
		{
			e.Cancel = true;
		}
	}

	private void StopLabel_Click(object sender, System.EventArgs e)
	{
		// The aborted thread never reaches ShowLoadFinished, so the progress bar and stop label
		// are hidden here instead. Items already added stay in the list.
		this.loadThread.Abort();
		this.progressBar.Visible = false;
		this.stopLabel.Visible = false;
	}

	/// <summary>
	/// Reads the stream from its current position to the end and returns standard base64, in which
	/// each 3 bytes become 4 characters. The stream is neither rewound nor closed.
	/// </summary>
	public string EncodeStreamBase64(System.IO.Stream stream)
	{
		using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
		{
			stream.CopyTo(memoryStream);
			return System.Convert.ToBase64String(memoryStream.ToArray());
		}
	}

	/// <summary>
	/// The message's HTML for the preview's browser, without scripts, event handlers and other
	/// active content. Its inline images, which the preview puts in as data: addresses, its style
	/// sheets and classes stay.
	/// </summary>
	internal static string RemoveActiveContent(string html)
	{
		Ganss.Xss.HtmlSanitizer sanitizer = new Ganss.Xss.HtmlSanitizer();
		// Without the data scheme, the sanitizer would strip the data: sources built in
		// MessageListView_SelectedIndexChanged. SanitizeDocument cleans a whole document, not a
		// fragment.
		sanitizer.AllowedSchemes.Add("data");
		sanitizer.AllowedTags.Add("style");
		sanitizer.AllowedAttributes.Add("class");
		return sanitizer.SanitizeDocument(html);
	}

	/// <summary>
	/// Returns path unchanged when no file exists there. Otherwise it counts upward until a free
	/// name is found. An empty extension argument means the path's own extension is kept.
	/// </summary>
	private string GetUniqueFilePath(string path, string extension)
	{
		if (System.IO.File.Exists(path))
		{
			string directoryName = System.IO.Path.GetDirectoryName(path);
			string fileName = System.IO.Path.GetFileNameWithoutExtension(path);
			string fileExtension = string.Empty;
			if (extension == string.Empty)
			{
				fileExtension = System.IO.Path.GetExtension(path);
			}
			else
			{
				fileExtension = extension;
			}
			int i = 0;
			// If the name already ends in a numbered suffix that the pattern captures, counting
			// resumes from that number and the old suffix is removed. For example, a captured "3"
			// makes the first candidate use 4.
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(Localizer.gl(1650488113));
			System.Text.RegularExpressions.Match match = regex.Match(fileName);
			// Without a captured number, i starts at 0, so the first candidate uses 1 along with
			// this separator.
			string separator = Localizer.gl(1650490912);
			if (match.Success)
			{
				separator = string.Empty;
				string value = match.Groups[1].Captures[0].Value;
				i = int.Parse(value);
				fileName = fileName.Replace(Localizer.gl(1650488101) + value + Localizer.gl(1650490936), string.Empty);
			}
			do
			{
				i++;
				// The four values fill a fixed format string: the base name, the counter, the
				// extension and the separator. The loop repeats until File.Exists is false.
				path = System.IO.Path.Combine(directoryName, string.Format(Localizer.gl(1650488109), new object[]
				{
					fileName,
					i,
					fileExtension,
					separator
				}));
			}
			while (System.IO.File.Exists(path));
		}
		return path;
	}

	private void Options_Click(object sender, System.EventArgs e)
	{
		new OptionsDialog().ShowDialog();
	}

	private void Website_Click(object sender, System.EventArgs e)
	{
		System.Diagnostics.Process.Start(Localizer.gl(1650488064));
	}

	private void SaveAllAttachments_Click(object sender, System.EventArgs e)
	{
		// Saves every attachment of the selected message into a folder named after its subject.
		// Trial mode shows the upgrade dialog instead.
		if (this.IsTrialMode())
		{
			new AboutDialog2().ShowDialog();
			return;
		}
		try
		{
			// With nothing selected, SelectedItems[0] throws, and the catch below shows that
			// message.
			int index = this.messageListView.Items.IndexOf(this.messageListView.SelectedItems[0]);
			Aspose.Email.Mapi.MapiMessage mapiMessage = this.messages[index];
			string folderName = mapiMessage.Subject;
			if (folderName == string.Empty || folderName == null)
			{
				folderName = Localizer.gl(1650487571);
			}
			else
			{
				foreach (char invalidChar in this.invalidFileNameChars)
				{
					folderName = folderName.Replace(invalidChar, '-');
				}
			}
			folderName = ((folderName.Length > 25) ? folderName.Substring(0, 24) : folderName);
			// Nothing is created unless the dialog returns OK and the message has at least one
			// attachment.
			if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && mapiMessage.Attachments.Count > 0)
			{
				// Creates the parent directory first, then the subject-named directory under the
				// chosen folder.
				System.IO.Directory.CreateDirectory(this.folderBrowserDialog.SelectedPath + Localizer.gl(1650487876));
				System.IO.Directory.CreateDirectory(this.folderBrowserDialog.SelectedPath + Localizer.gl(1650487862) + folderName + Localizer.gl(1650487851));
				foreach (Aspose.Email.Mapi.MapiAttachment attachment in mapiMessage.Attachments)
				{
					// Path.GetFileName keeps only the last part of the stored attachment file
					// name, so each file lands in the subject directory.
					attachment.Save(this.folderBrowserDialog.SelectedPath + Localizer.gl(1650487862) + folderName + Localizer.gl(1650487836) + System.IO.Path.GetFileName(attachment.FileName));
				}
				System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488304), Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		catch (System.Exception exception)
		{
			// Any failure, including a failed save partway through the loop, is reported with its
			// exception message. Files already written stay on disk.
			System.Windows.Forms.MessageBox.Show(exception.Message, Localizer.gl(1650491263), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Disposing components releases the image lists, context menus and tray icon, which
		// removes the icon from the notification area.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the controls and connects the event handlers above to their controls, menu items and
	/// buttons. Some handlers are shared, for example openMenuItem and openButton both call
	/// OpenFolder_Click. Property setup sits between SuspendLayout/BeginInit and
	/// ResumeLayout/EndInit, so layout runs once at the end.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
		this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exportSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.folderInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectWithAttachmentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectWithAttachmentsAltMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.selectUnreadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.clearSelectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fileTypeImageList = new System.Windows.Forms.ImageList(this.components);
		this.smallImageList = new System.Windows.Forms.ImageList(this.components);
		this.fileSystemWatcher = new System.IO.FileSystemWatcher();
		this.toolStrip = new System.Windows.Forms.ToolStrip();
		this.openButton = new System.Windows.Forms.ToolStripButton();
		this.exportButton = new System.Windows.Forms.ToolStripButton();
		this.exportSelectedButton = new System.Windows.Forms.ToolStripButton();
		this.folderInfoButton = new System.Windows.Forms.ToolStripButton();
		this.buyButton = new System.Windows.Forms.ToolStripButton();
		this.upgradeButton = new System.Windows.Forms.ToolStripButton();
		this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.messageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.saveAsEmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveAsRtfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveAsHtmlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveAsOtherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.attachmentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.saveAttachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
		this.notifyIconMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.notifyExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.statusStrip = new System.Windows.Forms.StatusStrip();
		this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.modifiedStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
		this.stopLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
		this.loadingPictureBox = new System.Windows.Forms.PictureBox();
		this.folderTreeView = new System.Windows.Forms.TreeView();
		this.folderImageList = new System.Windows.Forms.ImageList(this.components);
		this.contentSplitContainer = new System.Windows.Forms.SplitContainer();
		this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
		this.messageListView = new System.Windows.Forms.ListView();
		this.checkColumn = new System.Windows.Forms.ColumnHeader();
		this.senderColumn = new System.Windows.Forms.ColumnHeader();
		this.toColumn = new System.Windows.Forms.ColumnHeader();
		this.subjectColumn = new System.Windows.Forms.ColumnHeader();
		this.dateColumn = new System.Windows.Forms.ColumnHeader();
		this.messageImageList = new System.Windows.Forms.ImageList(this.components);
		this.previewSplitContainer = new System.Windows.Forms.SplitContainer();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.attachmentsLabel = new System.Windows.Forms.Label();
		this.detailsLabel = new System.Windows.Forms.Label();
		this.subjectLabel = new System.Windows.Forms.Label();
		this.dateLabel = new System.Windows.Forms.Label();
		this.headerPictureBox = new System.Windows.Forms.PictureBox();
		this.previewTabControl = new System.Windows.Forms.TabControl();
		this.messageTabPage = new System.Windows.Forms.TabPage();
		this.recipientsPanel = new System.Windows.Forms.Panel();
		this.fromLabel = new System.Windows.Forms.Label();
		this.bccLabel = new System.Windows.Forms.Label();
		this.toLabel = new System.Windows.Forms.Label();
		this.ccLabel = new System.Windows.Forms.Label();
		this.messageBrowser = new System.Windows.Forms.WebBrowser();
		this.attachmentsTabPage = new System.Windows.Forms.TabPage();
		this.saveAllAttachmentsButton = new System.Windows.Forms.Button();
		this.attachmentListView = new System.Windows.Forms.ListView();
		this.attachmentImageList = new System.Windows.Forms.ImageList(this.components);
		this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.logoLinkLabel = new System.Windows.Forms.LinkLabel();
		this.mainMenuStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.fileSystemWatcher).BeginInit();
		this.toolStrip.SuspendLayout();
		this.messageContextMenu.SuspendLayout();
		this.attachmentContextMenu.SuspendLayout();
		this.notifyIconMenu.SuspendLayout();
		this.statusStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.mainSplitContainer).BeginInit();
		this.mainSplitContainer.Panel1.SuspendLayout();
		this.mainSplitContainer.Panel2.SuspendLayout();
		this.mainSplitContainer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.loadingPictureBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.contentSplitContainer).BeginInit();
		this.contentSplitContainer.Panel1.SuspendLayout();
		this.contentSplitContainer.Panel2.SuspendLayout();
		this.contentSplitContainer.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.previewSplitContainer).BeginInit();
		this.previewSplitContainer.Panel1.SuspendLayout();
		this.previewSplitContainer.Panel2.SuspendLayout();
		this.previewSplitContainer.SuspendLayout();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.headerPictureBox).BeginInit();
		this.previewTabControl.SuspendLayout();
		this.messageTabPage.SuspendLayout();
		this.recipientsPanel.SuspendLayout();
		this.attachmentsTabPage.SuspendLayout();
		base.SuspendLayout();
		this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.fileMenuItem,
			this.selectionMenuItem,
			this.helpMenuItem
		});
		this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
		this.mainMenuStrip.Name = Localizer.gl(1650488515);
		this.mainMenuStrip.Size = new System.Drawing.Size(1012, 24);
		this.mainMenuStrip.TabIndex = 0;
		this.mainMenuStrip.Text = Localizer.gl(1650488503);
		this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.openMenuItem,
			this.exportSelectedMenuItem,
			this.exportMenuItem,
			this.folderInfoMenuItem,
			this.exitMenuItem
		});
		this.fileMenuItem.Name = Localizer.gl(1650488486);
		this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
		this.fileMenuItem.Text = Localizer.gl(1650488450);
		this.openMenuItem.Image = ImageResources.Bitmap089();
		this.openMenuItem.Name = Localizer.gl(1650488463);
		this.openMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control);
		this.openMenuItem.Size = new System.Drawing.Size(227, 22);
		this.openMenuItem.Text = Localizer.gl(1650488422);
		this.openMenuItem.Click += new System.EventHandler(this.OpenFolder_Click);
		this.exportSelectedMenuItem.Image = ImageResources.Bitmap088();
		this.exportSelectedMenuItem.Name = Localizer.gl(1650488407);
		this.exportSelectedMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E);
		this.exportSelectedMenuItem.Size = new System.Drawing.Size(227, 22);
		this.exportSelectedMenuItem.Text = Localizer.gl(1650488372);
		this.exportSelectedMenuItem.Click += new System.EventHandler(this.ExportSelected_Click);
		this.exportMenuItem.Image = ImageResources.Bitmap088();
		this.exportMenuItem.Name = Localizer.gl(1650488362);
		this.exportMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E);
		this.exportMenuItem.Size = new System.Drawing.Size(227, 22);
		this.exportMenuItem.Text = Localizer.gl(1650488328);
		this.exportMenuItem.Click += new System.EventHandler(this.Export_Click);
		this.folderInfoMenuItem.Image = ImageResources.Bitmap090();
		this.folderInfoMenuItem.Name = Localizer.gl(1650488823);
		this.folderInfoMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S);
		this.folderInfoMenuItem.Size = new System.Drawing.Size(227, 22);
		this.folderInfoMenuItem.Text = Localizer.gl(1650488792);
		this.folderInfoMenuItem.Click += new System.EventHandler(this.FolderInfo_Click);
		this.exitMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject(Localizer.gl(1650488781));
		this.exitMenuItem.Name = Localizer.gl(1650488750);
		this.exitMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4);
		this.exitMenuItem.Size = new System.Drawing.Size(227, 22);
		this.exitMenuItem.Text = Localizer.gl(1650488717);
		this.exitMenuItem.Click += new System.EventHandler(this.Exit_Click);
		this.selectionMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.selectAllMenuItem,
			this.selectWithAttachmentsMenuItem,
			this.selectWithAttachmentsAltMenuItem,
			this.selectReadMenuItem,
			this.selectUnreadMenuItem,
			this.clearSelectionMenuItem
		});
		this.selectionMenuItem.Name = Localizer.gl(1650488694);
		this.selectionMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A);
		this.selectionMenuItem.Size = new System.Drawing.Size(50, 20);
		this.selectionMenuItem.Text = Localizer.gl(1650488658);
		this.selectAllMenuItem.Image = ImageResources.Bitmap102();
		this.selectAllMenuItem.Name = Localizer.gl(1650488641);
		this.selectAllMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A);
		this.selectAllMenuItem.Size = new System.Drawing.Size(253, 22);
		this.selectAllMenuItem.Text = Localizer.gl(1650488608);
		this.selectAllMenuItem.Click += new System.EventHandler(this.SelectAll_Click);
		this.selectWithAttachmentsMenuItem.Image = ImageResources.Bitmap084();
		this.selectWithAttachmentsMenuItem.Name = Localizer.gl(1650488597);
		this.selectWithAttachmentsMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A);
		this.selectWithAttachmentsMenuItem.Size = new System.Drawing.Size(253, 22);
		this.selectWithAttachmentsMenuItem.Text = Localizer.gl(1650489057);
		this.selectWithAttachmentsMenuItem.Click += new System.EventHandler(this.SelectWithAttachments_Click);
		this.selectWithAttachmentsAltMenuItem.Image = ImageResources.Bitmap083();
		this.selectWithAttachmentsAltMenuItem.Name = Localizer.gl(1650489047);
		this.selectWithAttachmentsAltMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Alt);
		this.selectWithAttachmentsAltMenuItem.Size = new System.Drawing.Size(253, 22);
		this.selectWithAttachmentsAltMenuItem.Text = Localizer.gl(1650489013);
		this.selectWithAttachmentsAltMenuItem.Click += new System.EventHandler(this.SelectWithAttachmentsAlt_Click);
		this.selectReadMenuItem.Image = ImageResources.Bitmap083();
		this.selectReadMenuItem.Name = Localizer.gl(1650489004);
		this.selectReadMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R);
		this.selectReadMenuItem.Size = new System.Drawing.Size(253, 22);
		this.selectReadMenuItem.Text = Localizer.gl(1650488968);
		this.selectReadMenuItem.Click += new System.EventHandler(this.SelectRead_Click);
		this.selectUnreadMenuItem.Image = ImageResources.Bitmap102();
		this.selectUnreadMenuItem.Name = Localizer.gl(1650488949);
		this.selectUnreadMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U);
		this.selectUnreadMenuItem.Size = new System.Drawing.Size(253, 22);
		this.selectUnreadMenuItem.Text = Localizer.gl(1650488915);
		this.selectUnreadMenuItem.Click += new System.EventHandler(this.SelectUnread_Click);
		this.clearSelectionMenuItem.Image = ImageResources.Bitmap069();
		this.clearSelectionMenuItem.Name = Localizer.gl(1650488926);
		this.clearSelectionMenuItem.ShortcutKeys = (System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C);
		this.clearSelectionMenuItem.Size = new System.Drawing.Size(253, 22);
		this.clearSelectionMenuItem.Text = Localizer.gl(1650488868);
		this.clearSelectionMenuItem.Click += new System.EventHandler(this.ClearSelection_Click);
		this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.aboutMenuItem,
			this.optionsMenuItem,
			this.websiteMenuItem
		});
		this.helpMenuItem.Name = Localizer.gl(1650488858);
		this.helpMenuItem.Size = new System.Drawing.Size(44, 20);
		this.helpMenuItem.Text = Localizer.gl(1650489337);
		this.aboutMenuItem.Image = ImageResources.Bitmap060();
		this.aboutMenuItem.Name = Localizer.gl(1650489314);
		this.aboutMenuItem.Size = new System.Drawing.Size(167, 22);
		this.aboutMenuItem.Text = Localizer.gl(1650489283);
		this.aboutMenuItem.Click += new System.EventHandler(this.About_Click);
		this.optionsMenuItem.Image = ImageResources.Bitmap002();
		this.optionsMenuItem.Name = Localizer.gl(1650489264);
		this.optionsMenuItem.Size = new System.Drawing.Size(167, 22);
		this.optionsMenuItem.Text = Localizer.gl(1650489243);
		this.optionsMenuItem.Click += new System.EventHandler(this.Options_Click);
		this.websiteMenuItem.Image = ImageResources.Bitmap048();
		this.websiteMenuItem.Name = Localizer.gl(1650489202);
		this.websiteMenuItem.Size = new System.Drawing.Size(167, 22);
		this.websiteMenuItem.Text = Localizer.gl(1650489177);
		this.websiteMenuItem.Click += new System.EventHandler(this.Website_Click);
		this.fileTypeImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650489164));
		this.fileTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.fileTypeImageList.Images.SetKeyName(0, Localizer.gl(1650489134));
		this.fileTypeImageList.Images.SetKeyName(1, Localizer.gl(1650489119));
		this.fileTypeImageList.Images.SetKeyName(2, Localizer.gl(1650489101));
		this.fileTypeImageList.Images.SetKeyName(3, Localizer.gl(1650485499));
		this.fileTypeImageList.Images.SetKeyName(4, Localizer.gl(1650485480));
		this.fileTypeImageList.Images.SetKeyName(5, Localizer.gl(1650485464));
		this.fileTypeImageList.Images.SetKeyName(6, Localizer.gl(1650485446));
		this.fileTypeImageList.Images.SetKeyName(7, Localizer.gl(1650485433));
		this.fileTypeImageList.Images.SetKeyName(8, Localizer.gl(1650485414));
		this.fileTypeImageList.Images.SetKeyName(9, Localizer.gl(1650485398));
		this.fileTypeImageList.Images.SetKeyName(10, Localizer.gl(1650485389));
		this.fileTypeImageList.Images.SetKeyName(11, Localizer.gl(1650485372));
		this.fileTypeImageList.Images.SetKeyName(12, Localizer.gl(1650485358));
		this.fileTypeImageList.Images.SetKeyName(13, Localizer.gl(1650485340));
		this.fileTypeImageList.Images.SetKeyName(14, Localizer.gl(1650485297));
		this.fileTypeImageList.Images.SetKeyName(15, Localizer.gl(1650485311));
		this.smallImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650485292));
		this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.smallImageList.Images.SetKeyName(0, Localizer.gl(1650485744));
		this.fileSystemWatcher.EnableRaisingEvents = true;
		this.fileSystemWatcher.SynchronizingObject = this;
		this.toolStrip.ImageScalingSize = new System.Drawing.Size(28, 28);
		this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.openButton,
			this.exportButton,
			this.exportSelectedButton,
			this.folderInfoButton,
			this.buyButton,
			this.upgradeButton
		});
		this.toolStrip.Location = new System.Drawing.Point(0, 24);
		this.toolStrip.Name = Localizer.gl(1650485731);
		this.toolStrip.Size = new System.Drawing.Size(1012, 35);
		this.toolStrip.TabIndex = 1;
		this.toolStrip.Text = Localizer.gl(1650485719);
		this.openButton.Image = ImageResources.Bitmap089();
		this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.openButton.Name = Localizer.gl(1650485702);
		this.openButton.Size = new System.Drawing.Size(83, 32);
		this.openButton.Text = Localizer.gl(1650488422);
		this.openButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.openButton.Click += new System.EventHandler(this.OpenFolder_Click);
		this.exportButton.Image = ImageResources.Bitmap088();
		this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.exportButton.Name = Localizer.gl(1650485692);
		this.exportButton.Size = new System.Drawing.Size(73, 32);
		this.exportButton.Text = Localizer.gl(1650488328);
		this.exportButton.Click += new System.EventHandler(this.Export_Click);
		this.exportSelectedButton.Image = ImageResources.Bitmap088();
		this.exportSelectedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.exportSelectedButton.Name = Localizer.gl(1650485656);
		this.exportSelectedButton.Size = new System.Drawing.Size(120, 32);
		this.exportSelectedButton.Text = Localizer.gl(1650488372);
		this.exportSelectedButton.Click += new System.EventHandler(this.ExportSelected_Click);
		this.folderInfoButton.Image = ImageResources.Bitmap091();
		this.folderInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.folderInfoButton.Name = Localizer.gl(1650485623);
		this.folderInfoButton.Size = new System.Drawing.Size(105, 32);
		this.folderInfoButton.Text = Localizer.gl(1650488792);
		this.folderInfoButton.Click += new System.EventHandler(this.FolderInfo_Click);
		this.buyButton.Image = ImageResources.Bitmap009();
		this.buyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.buyButton.Name = Localizer.gl(1650485613);
		this.buyButton.Size = new System.Drawing.Size(112, 32);
		this.buyButton.Text = Localizer.gl(1650485576);
		this.buyButton.Click += new System.EventHandler(this.BuyButton_Click);
		this.upgradeButton.Image = ImageResources.Bitmap002();
		this.upgradeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.upgradeButton.Name = Localizer.gl(1650485562);
		this.upgradeButton.Size = new System.Drawing.Size(82, 32);
		this.upgradeButton.Text = Localizer.gl(1650490542);
		this.upgradeButton.Click += new System.EventHandler(this.UpgradeButton_Click);
		this.messageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.saveAsEmlMenuItem,
			this.saveAsRtfMenuItem,
			this.saveAsHtmlMenuItem,
			this.saveAsOtherMenuItem
		});
		this.messageContextMenu.Name = Localizer.gl(1650485528);
		this.messageContextMenu.Size = new System.Drawing.Size(177, 172);
		this.saveAsEmlMenuItem.Image = ImageResources.Bitmap032();
		this.saveAsEmlMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.saveAsEmlMenuItem.Name = Localizer.gl(1650486000);
		this.saveAsEmlMenuItem.Size = new System.Drawing.Size(176, 42);
		this.saveAsEmlMenuItem.Text = Localizer.gl(1650485971);
		this.saveAsEmlMenuItem.Click += new System.EventHandler(this.SaveAsEml_Click);
		this.saveAsRtfMenuItem.Image = ImageResources.Bitmap087();
		this.saveAsRtfMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.saveAsRtfMenuItem.Name = Localizer.gl(1650485957);
		this.saveAsRtfMenuItem.Size = new System.Drawing.Size(176, 42);
		this.saveAsRtfMenuItem.Text = Localizer.gl(1650485924);
		this.saveAsRtfMenuItem.Click += new System.EventHandler(this.SaveAsRtf_Click);
		this.saveAsHtmlMenuItem.Image = ImageResources.Bitmap044();
		this.saveAsHtmlMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.saveAsHtmlMenuItem.Name = Localizer.gl(1650485910);
		this.saveAsHtmlMenuItem.Size = new System.Drawing.Size(176, 42);
		this.saveAsHtmlMenuItem.Text = Localizer.gl(1650485880);
		this.saveAsHtmlMenuItem.Click += new System.EventHandler(this.SaveAsHtml_Click);
		this.saveAsOtherMenuItem.Image = ImageResources.Bitmap062();
		this.saveAsOtherMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.saveAsOtherMenuItem.Name = Localizer.gl(1650485869);
		this.saveAsOtherMenuItem.Size = new System.Drawing.Size(176, 42);
		this.saveAsOtherMenuItem.Text = Localizer.gl(1650485838);
		this.saveAsOtherMenuItem.Click += new System.EventHandler(this.SaveAsOther_Click);
		this.attachmentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.saveAttachmentMenuItem
		});
		this.attachmentContextMenu.Name = Localizer.gl(1650485794);
		this.attachmentContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
		this.attachmentContextMenu.Size = new System.Drawing.Size(115, 26);
		this.attachmentContextMenu.Text = Localizer.gl(1650485761);
		this.saveAttachmentMenuItem.Image = ImageResources.Bitmap088();
		this.saveAttachmentMenuItem.Name = Localizer.gl(1650485774);
		this.saveAttachmentMenuItem.Size = new System.Drawing.Size(114, 22);
		this.saveAttachmentMenuItem.Text = Localizer.gl(1650486252);
		this.saveAttachmentMenuItem.Click += new System.EventHandler(this.SaveAttachmentMenuItem_Click);
		this.notifyIcon.ContextMenuStrip = this.notifyIconMenu;
		this.notifyIcon.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(Localizer.gl(1650486234));
		this.notifyIcon.Text = Localizer.gl(1650489911);
		this.notifyIcon.Visible = true;
		this.notifyIconMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.notifyExitMenuItem
		});
		this.notifyIconMenu.Name = Localizer.gl(1650486192);
		this.notifyIconMenu.Size = new System.Drawing.Size(94, 26);
		this.notifyExitMenuItem.Image = ImageResources.Bitmap035();
		this.notifyExitMenuItem.Name = Localizer.gl(1650486191);
		this.notifyExitMenuItem.Size = new System.Drawing.Size(93, 22);
		this.notifyExitMenuItem.Text = Localizer.gl(1650488717);
		this.notifyExitMenuItem.Click += new System.EventHandler(this.Exit_Click);
		this.statusStrip.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
		this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
		this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.statusLabel,
			this.modifiedStatusLabel,
			this.progressBar,
			this.stopLabel
		});
		this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
		this.statusStrip.Location = new System.Drawing.Point(0, 532);
		this.statusStrip.Name = Localizer.gl(1650486155);
		this.statusStrip.Size = new System.Drawing.Size(1012, 22);
		this.statusStrip.TabIndex = 8;
		this.statusStrip.Text = Localizer.gl(1650486113);
		this.statusLabel.ForeColor = System.Drawing.Color.White;
		this.statusLabel.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
		this.statusLabel.Name = Localizer.gl(1650486098);
		this.statusLabel.Size = new System.Drawing.Size(51, 17);
		this.statusLabel.Text = Localizer.gl(1650486084);
		this.modifiedStatusLabel.ForeColor = System.Drawing.Color.White;
		this.modifiedStatusLabel.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
		this.modifiedStatusLabel.Name = Localizer.gl(1650486068);
		this.modifiedStatusLabel.Size = new System.Drawing.Size(219, 17);
		this.modifiedStatusLabel.Text = Localizer.gl(1650490993);
		this.progressBar.ForeColor = System.Drawing.Color.LimeGreen;
		this.progressBar.Margin = new System.Windows.Forms.Padding(320, 3, 1, 3);
		this.progressBar.Name = Localizer.gl(1650486063);
		this.progressBar.Size = new System.Drawing.Size(200, 19);
		this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
		this.progressBar.Value = 50;
		this.progressBar.Visible = false;
		this.stopLabel.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
		this.stopLabel.ForeColor = System.Drawing.Color.White;
		this.stopLabel.Image = ImageResources.Bitmap094();
		this.stopLabel.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
		this.stopLabel.Name = Localizer.gl(1650486023);
		this.stopLabel.Size = new System.Drawing.Size(51, 20);
		this.stopLabel.Text = Localizer.gl(1650486517);
		this.stopLabel.Visible = false;
		this.stopLabel.Click += new System.EventHandler(this.StopLabel_Click);
		this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainSplitContainer.Location = new System.Drawing.Point(0, 59);
		this.mainSplitContainer.Name = Localizer.gl(1650486526);
		this.mainSplitContainer.Panel1.Controls.Add(this.loadingPictureBox);
		this.mainSplitContainer.Panel1.Controls.Add(this.folderTreeView);
		this.mainSplitContainer.Panel2.Controls.Add(this.contentSplitContainer);
		this.mainSplitContainer.Size = new System.Drawing.Size(1012, 473);
		this.mainSplitContainer.SplitterDistance = 196;
		this.mainSplitContainer.TabIndex = 9;
		this.loadingPictureBox.BackColor = System.Drawing.Color.White;
		this.loadingPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Localizer.gl(1650486484));
		this.loadingPictureBox.Location = new System.Drawing.Point(21, 174);
		this.loadingPictureBox.Name = Localizer.gl(1650486476);
		this.loadingPictureBox.Size = new System.Drawing.Size(156, 54);
		this.loadingPictureBox.TabIndex = 4;
		this.loadingPictureBox.TabStop = false;
		this.loadingPictureBox.Visible = false;
		this.folderTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.folderTreeView.Font = new System.Drawing.Font(Localizer.gl(1650489477), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.folderTreeView.ImageIndex = 4;
		this.folderTreeView.ImageList = this.folderImageList;
		this.folderTreeView.Location = new System.Drawing.Point(0, 0);
		this.folderTreeView.Name = Localizer.gl(1650486462);
		this.folderTreeView.SelectedImageIndex = 1;
		this.folderTreeView.Size = new System.Drawing.Size(196, 473);
		this.folderTreeView.StateImageList = this.folderImageList;
		this.folderTreeView.TabIndex = 0;
		this.folderTreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.FolderTreeView_AfterExpand);
		this.folderTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FolderTreeView_AfterSelect);
		this.folderImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650486419));
		this.folderImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.folderImageList.Images.SetKeyName(0, Localizer.gl(1650486387));
		this.folderImageList.Images.SetKeyName(1, Localizer.gl(1650486373));
		this.folderImageList.Images.SetKeyName(2, Localizer.gl(1650486363));
		this.folderImageList.Images.SetKeyName(3, Localizer.gl(1650486320));
		this.folderImageList.Images.SetKeyName(4, Localizer.gl(1650486306));
		this.contentSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.contentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentSplitContainer.Location = new System.Drawing.Point(0, 0);
		this.contentSplitContainer.Name = Localizer.gl(1650486290);
		this.contentSplitContainer.Panel1.Controls.Add(this.selectAllCheckBox);
		this.contentSplitContainer.Panel1.Controls.Add(this.messageListView);
		this.contentSplitContainer.Panel2.Controls.Add(this.previewSplitContainer);
		this.contentSplitContainer.Size = new System.Drawing.Size(812, 473);
		this.contentSplitContainer.SplitterDistance = 467;
		this.contentSplitContainer.TabIndex = 0;
		this.selectAllCheckBox.AutoSize = true;
		this.selectAllCheckBox.Location = new System.Drawing.Point(4, 6);
		this.selectAllCheckBox.Name = Localizer.gl(1650486280);
		this.selectAllCheckBox.Size = new System.Drawing.Size(15, 14);
		this.selectAllCheckBox.TabIndex = 1;
		this.selectAllCheckBox.Tag = Localizer.gl(1650486752);
		this.selectAllCheckBox.UseVisualStyleBackColor = true;
		this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.SelectAllCheckBox_CheckedChanged);
		this.messageListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.messageListView.CheckBoxes = true;
		this.messageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.checkColumn,
			this.senderColumn,
			this.toColumn,
			this.subjectColumn,
			this.dateColumn
		});
		this.messageListView.ContextMenuStrip = this.messageContextMenu;
		this.messageListView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.messageListView.Font = new System.Drawing.Font(Localizer.gl(1650489477), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.messageListView.FullRowSelect = true;
		this.messageListView.GridLines = true;
		this.messageListView.HideSelection = false;
		this.messageListView.LargeImageList = this.messageImageList;
		this.messageListView.Location = new System.Drawing.Point(0, 0);
		this.messageListView.Name = Localizer.gl(1650486739);
		this.messageListView.Size = new System.Drawing.Size(465, 471);
		this.messageListView.SmallImageList = this.messageImageList;
		this.messageListView.TabIndex = 0;
		this.messageListView.UseCompatibleStateImageBehavior = false;
		this.messageListView.View = System.Windows.Forms.View.Details;
		this.messageListView.SelectedIndexChanged += new System.EventHandler(this.MessageListView_SelectedIndexChanged);
		this.messageListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MessageListView_MouseDoubleClick);
		this.checkColumn.Text = string.Empty;
		this.checkColumn.Width = 40;
		this.senderColumn.Text = Localizer.gl(1650486724);
		this.senderColumn.Width = 150;
		this.toColumn.Text = Localizer.gl(1650486705);
		this.toColumn.Width = 150;
		this.subjectColumn.Text = Localizer.gl(1650486712);
		this.subjectColumn.Width = 150;
		this.dateColumn.Text = Localizer.gl(1650486694);
		this.dateColumn.Width = 150;
		this.messageImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650486678));
		this.messageImageList.TransparentColor = System.Drawing.Color.Transparent;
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
		this.previewSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		this.previewSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.previewSplitContainer.IsSplitterFixed = true;
		this.previewSplitContainer.Location = new System.Drawing.Point(0, 0);
		this.previewSplitContainer.Name = Localizer.gl(1650486974);
		this.previewSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.previewSplitContainer.Panel1.Controls.Add(this.headerPanel);
		this.previewSplitContainer.Panel1MinSize = 97;
		this.previewSplitContainer.Panel2.Controls.Add(this.previewTabControl);
		this.previewSplitContainer.Size = new System.Drawing.Size(339, 471);
		this.previewSplitContainer.SplitterDistance = 97;
		this.previewSplitContainer.SplitterWidth = 1;
		this.previewSplitContainer.TabIndex = 0;
		this.headerPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.headerPanel.Controls.Add(this.attachmentsLabel);
		this.headerPanel.Controls.Add(this.detailsLabel);
		this.headerPanel.Controls.Add(this.subjectLabel);
		this.headerPanel.Controls.Add(this.dateLabel);
		this.headerPanel.Controls.Add(this.headerPictureBox);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.headerPanel.Font = new System.Drawing.Font(Localizer.gl(1650489477), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = Localizer.gl(1650486932);
		this.headerPanel.Size = new System.Drawing.Size(339, 97);
		this.headerPanel.TabIndex = 14;
		this.attachmentsLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.attachmentsLabel.AutoSize = true;
		this.attachmentsLabel.Font = new System.Drawing.Font(Localizer.gl(1650489477), 9f);
		this.attachmentsLabel.ForeColor = System.Drawing.Color.Blue;
		this.attachmentsLabel.Image = ImageResources.Bitmap007();
		this.attachmentsLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.attachmentsLabel.Location = new System.Drawing.Point(236, 16);
		this.attachmentsLabel.Name = Localizer.gl(1650486918);
		this.attachmentsLabel.Size = new System.Drawing.Size(92, 15);
		this.attachmentsLabel.TabIndex = 3;
		this.attachmentsLabel.Text = Localizer.gl(1650486911);
		this.attachmentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.attachmentsLabel.Click += new System.EventHandler(this.AttachmentsLabel_Click);
		this.detailsLabel.AutoSize = true;
		this.detailsLabel.ForeColor = System.Drawing.Color.Blue;
		this.detailsLabel.Image = ImageResources.Bitmap027();
		this.detailsLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailsLabel.Location = new System.Drawing.Point(102, 71);
		this.detailsLabel.Name = Localizer.gl(1650486871);
		this.detailsLabel.Size = new System.Drawing.Size(72, 15);
		this.detailsLabel.TabIndex = 2;
		this.detailsLabel.Text = Localizer.gl(1650486855);
		this.detailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailsLabel.Click += new System.EventHandler(this.DetailsLabel_Click);
		this.subjectLabel.AutoSize = true;
		this.subjectLabel.Location = new System.Drawing.Point(102, 46);
		this.subjectLabel.Name = Localizer.gl(1650486844);
		this.subjectLabel.Size = new System.Drawing.Size(70, 15);
		this.subjectLabel.TabIndex = 1;
		this.subjectLabel.Text = Localizer.gl(1650491389);
		this.dateLabel.AutoSize = true;
		this.dateLabel.Location = new System.Drawing.Point(102, 16);
		this.dateLabel.Name = Localizer.gl(1650486801);
		this.dateLabel.Size = new System.Drawing.Size(64, 15);
		this.dateLabel.TabIndex = 1;
		this.dateLabel.Text = Localizer.gl(1650486785);
		this.headerPictureBox.Image = ImageResources.Bitmap080();
		this.headerPictureBox.Location = new System.Drawing.Point(6, 4);
		this.headerPictureBox.Name = Localizer.gl(1650489491);
		this.headerPictureBox.Size = new System.Drawing.Size(81, 82);
		this.headerPictureBox.TabIndex = 0;
		this.headerPictureBox.TabStop = false;
		this.previewTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
		this.previewTabControl.Controls.Add(this.messageTabPage);
		this.previewTabControl.Controls.Add(this.attachmentsTabPage);
		this.previewTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.previewTabControl.Font = new System.Drawing.Font(Localizer.gl(1650489477), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.previewTabControl.HotTrack = true;
		this.previewTabControl.Location = new System.Drawing.Point(0, 0);
		this.previewTabControl.Multiline = true;
		this.previewTabControl.Name = Localizer.gl(1650487281);
		this.previewTabControl.SelectedIndex = 0;
		this.previewTabControl.ShowToolTips = true;
		this.previewTabControl.Size = new System.Drawing.Size(339, 373);
		this.previewTabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
		this.previewTabControl.TabIndex = 15;
		this.messageTabPage.Controls.Add(this.recipientsPanel);
		this.messageTabPage.Controls.Add(this.messageBrowser);
		this.messageTabPage.Font = new System.Drawing.Font(Localizer.gl(1650489477), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.messageTabPage.Location = new System.Drawing.Point(4, 4);
		this.messageTabPage.Name = Localizer.gl(1650487269);
		this.messageTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.messageTabPage.Size = new System.Drawing.Size(331, 345);
		this.messageTabPage.TabIndex = 0;
		this.messageTabPage.Text = Localizer.gl(1650487269);
		this.messageTabPage.UseVisualStyleBackColor = true;
		this.recipientsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		this.recipientsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.recipientsPanel.Controls.Add(this.fromLabel);
		this.recipientsPanel.Controls.Add(this.bccLabel);
		this.recipientsPanel.Controls.Add(this.toLabel);
		this.recipientsPanel.Controls.Add(this.ccLabel);
		this.recipientsPanel.Font = new System.Drawing.Font(Localizer.gl(1650489477), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.recipientsPanel.Location = new System.Drawing.Point(47, 6);
		this.recipientsPanel.Name = Localizer.gl(1650487278);
		this.recipientsPanel.Size = new System.Drawing.Size(266, 119);
		this.recipientsPanel.TabIndex = 17;
		this.recipientsPanel.Visible = false;
		this.fromLabel.AutoSize = true;
		this.fromLabel.Location = new System.Drawing.Point(12, 9);
		this.fromLabel.Name = Localizer.gl(1650487262);
		this.fromLabel.Size = new System.Drawing.Size(55, 15);
		this.fromLabel.TabIndex = 1;
		this.fromLabel.Text = Localizer.gl(1650487246);
		this.bccLabel.AutoSize = true;
		this.bccLabel.Location = new System.Drawing.Point(13, 93);
		this.bccLabel.Name = Localizer.gl(1650487231);
		this.bccLabel.Size = new System.Drawing.Size(36, 15);
		this.bccLabel.TabIndex = 1;
		this.bccLabel.Text = Localizer.gl(1650490894);
		this.toLabel.AutoSize = true;
		this.toLabel.Location = new System.Drawing.Point(12, 37);
		this.toLabel.Name = Localizer.gl(1650487212);
		this.toLabel.Size = new System.Drawing.Size(32, 15);
		this.toLabel.TabIndex = 1;
		this.toLabel.Text = Localizer.gl(1650490902);
		this.ccLabel.AutoSize = true;
		this.ccLabel.Location = new System.Drawing.Point(13, 65);
		this.ccLabel.Name = Localizer.gl(1650487194);
		this.ccLabel.Size = new System.Drawing.Size(30, 15);
		this.ccLabel.TabIndex = 1;
		this.ccLabel.Text = Localizer.gl(1650490882);
		this.messageBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
		this.messageBrowser.Location = new System.Drawing.Point(3, 3);
		this.messageBrowser.MinimumSize = new System.Drawing.Size(20, 20);
		this.messageBrowser.Name = Localizer.gl(1650487176);
		this.messageBrowser.Size = new System.Drawing.Size(325, 339);
		this.messageBrowser.TabIndex = 0;
		this.attachmentsTabPage.Controls.Add(this.saveAllAttachmentsButton);
		this.attachmentsTabPage.Controls.Add(this.attachmentListView);
		this.attachmentsTabPage.ImageIndex = 1;
		this.attachmentsTabPage.Location = new System.Drawing.Point(4, 4);
		this.attachmentsTabPage.Name = Localizer.gl(1650487163);
		this.attachmentsTabPage.Size = new System.Drawing.Size(331, 345);
		this.attachmentsTabPage.TabIndex = 6;
		this.attachmentsTabPage.Text = Localizer.gl(1650487163);
		this.attachmentsTabPage.UseVisualStyleBackColor = true;
		this.saveAllAttachmentsButton.BackColor = System.Drawing.Color.FromArgb(67, 130, 197);
		this.saveAllAttachmentsButton.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.saveAllAttachmentsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.saveAllAttachmentsButton.Font = new System.Drawing.Font(Localizer.gl(1650489477), 10f);
		this.saveAllAttachmentsButton.ForeColor = System.Drawing.Color.White;
		this.saveAllAttachmentsButton.Location = new System.Drawing.Point(0, 313);
		this.saveAllAttachmentsButton.Name = Localizer.gl(1650487149);
		this.saveAllAttachmentsButton.Size = new System.Drawing.Size(331, 32);
		this.saveAllAttachmentsButton.TabIndex = 6;
		this.saveAllAttachmentsButton.Text = Localizer.gl(1650487108);
		this.saveAllAttachmentsButton.UseVisualStyleBackColor = false;
		this.saveAllAttachmentsButton.Click += new System.EventHandler(this.SaveAllAttachments_Click);
		this.attachmentListView.ContextMenuStrip = this.attachmentContextMenu;
		this.attachmentListView.Dock = System.Windows.Forms.DockStyle.Fill;
		this.attachmentListView.HideSelection = false;
		this.attachmentListView.LargeImageList = this.attachmentImageList;
		this.attachmentListView.Location = new System.Drawing.Point(0, 0);
		this.attachmentListView.Name = Localizer.gl(1650487073);
		this.attachmentListView.Size = new System.Drawing.Size(331, 345);
		this.attachmentListView.SmallImageList = this.attachmentImageList;
		this.attachmentListView.TabIndex = 5;
		this.attachmentListView.UseCompatibleStateImageBehavior = false;
		this.attachmentListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.AttachmentListView_MouseDoubleClick);
		this.attachmentImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject(Localizer.gl(1650487067));
		this.attachmentImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.attachmentImageList.Images.SetKeyName(0, Localizer.gl(1650489134));
		this.attachmentImageList.Images.SetKeyName(1, Localizer.gl(1650489119));
		this.attachmentImageList.Images.SetKeyName(2, Localizer.gl(1650489101));
		this.attachmentImageList.Images.SetKeyName(3, Localizer.gl(1650485499));
		this.attachmentImageList.Images.SetKeyName(4, Localizer.gl(1650485480));
		this.attachmentImageList.Images.SetKeyName(5, Localizer.gl(1650485464));
		this.attachmentImageList.Images.SetKeyName(6, Localizer.gl(1650485446));
		this.attachmentImageList.Images.SetKeyName(7, Localizer.gl(1650485433));
		this.attachmentImageList.Images.SetKeyName(8, Localizer.gl(1650485414));
		this.attachmentImageList.Images.SetKeyName(9, Localizer.gl(1650485398));
		this.attachmentImageList.Images.SetKeyName(10, Localizer.gl(1650485389));
		this.attachmentImageList.Images.SetKeyName(11, Localizer.gl(1650485372));
		this.attachmentImageList.Images.SetKeyName(12, Localizer.gl(1650485358));
		this.attachmentImageList.Images.SetKeyName(13, Localizer.gl(1650485340));
		this.attachmentImageList.Images.SetKeyName(14, Localizer.gl(1650485297));
		this.attachmentImageList.Images.SetKeyName(15, Localizer.gl(1650485311));
		this.logoLinkLabel.ActiveLinkColor = System.Drawing.Color.Transparent;
		this.logoLinkLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.logoLinkLabel.AutoSize = true;
		this.logoLinkLabel.Font = new System.Drawing.Font(Localizer.gl(1650489477), 20.25f);
		this.logoLinkLabel.Image = (System.Drawing.Image)componentResourceManager.GetObject(Localizer.gl(1650483453));
		this.logoLinkLabel.LinkColor = System.Drawing.Color.WhiteSmoke;
		this.logoLinkLabel.Location = new System.Drawing.Point(856, 28);
		this.logoLinkLabel.Name = Localizer.gl(1650483416);
		this.logoLinkLabel.Size = new System.Drawing.Size(154, 31);
		this.logoLinkLabel.TabIndex = 11;
		this.logoLinkLabel.TabStop = true;
		this.logoLinkLabel.Text = Localizer.gl(1650483377);
		this.logoLinkLabel.VisitedLinkColor = System.Drawing.Color.Transparent;
		this.logoLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LogoLinkLabel_LinkClicked);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1012, 554);
		base.Controls.Add(this.logoLinkLabel);
		base.Controls.Add(this.mainSplitContainer);
		base.Controls.Add(this.statusStrip);
		base.Controls.Add(this.toolStrip);
		base.Controls.Add(this.mainMenuStrip);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(Localizer.gl(1650489967));
		base.MainMenuStrip = this.mainMenuStrip;
		this.MinimumSize = new System.Drawing.Size(1028, 593);
		base.Name = Localizer.gl(1650483370);
		this.Text = Localizer.gl(1650489911);
		base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
		this.mainMenuStrip.ResumeLayout(false);
		this.mainMenuStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.fileSystemWatcher).EndInit();
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.messageContextMenu.ResumeLayout(false);
		this.attachmentContextMenu.ResumeLayout(false);
		this.notifyIconMenu.ResumeLayout(false);
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.mainSplitContainer.Panel1.ResumeLayout(false);
		this.mainSplitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.mainSplitContainer).EndInit();
		this.mainSplitContainer.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.loadingPictureBox).EndInit();
		this.contentSplitContainer.Panel1.ResumeLayout(false);
		this.contentSplitContainer.Panel1.PerformLayout();
		this.contentSplitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.contentSplitContainer).EndInit();
		this.contentSplitContainer.ResumeLayout(false);
		this.previewSplitContainer.Panel1.ResumeLayout(false);
		this.previewSplitContainer.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.previewSplitContainer).EndInit();
		this.previewSplitContainer.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.headerPictureBox).EndInit();
		this.previewTabControl.ResumeLayout(false);
		this.messageTabPage.ResumeLayout(false);
		this.recipientsPanel.ResumeLayout(false);
		this.recipientsPanel.PerformLayout();
		this.attachmentsTabPage.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Runs on the UI thread through Invoke before AddDirectoryNode starts adding children to
	/// rootNode.
	/// </summary>
	private void ShowScanStarted()
	{
		this.loadingPictureBox.Visible = true;
		this.rootNode.Nodes.Clear();
	}

	private void ShowScanFinished()
	{
		// Puts the freshly built root into the tree, replacing any earlier contents, then expands
		// it and its first child.
		this.folderTreeView.Nodes.Clear();
		this.folderTreeView.Nodes.Add(this.rootNode);
		this.rootNode.Expand();
		if (this.rootNode.Nodes.Count > 0)
		{
			this.rootNode.Nodes[0].Expand();
		}
		this.loadingPictureBox.Visible = false;
	}

	private void ShowLoadStarted()
	{
		// Empties the list on the UI thread while LoadMessages clears messages, keeping the two
		// lists aligned from the start.
		this.messageListView.Items.Clear();
		this.progressBar.Visible = true;
		this.stopLabel.Visible = true;
	}

	private void ShowLoadFinished()
	{
		this.progressBar.Visible = false;
		this.stopLabel.Visible = false;
	}

	/// <summary>
	/// Carries a parent and child node into a parameterless MethodInvoker. A new instance is made
	/// for each directory, so each Invoke call adds its own node.
	/// </summary>
	private sealed class DirectoryNodeContext
	{
		public System.Windows.Forms.TreeNode parentNode;

		public System.Windows.Forms.TreeNode directoryNode;

		public void AddToParent()
		{
			this.parentNode.Nodes.Add(this.directoryNode);
		}
	}

	/// <summary>
	/// As a nested class, it can set the form's private statusLabel through owner.
	/// </summary>
	private sealed class FolderLoadContext
	{
		public MainForm owner;

		public string folderPath;

		public void ShowFolderPath()
		{
			this.owner.statusLabel.Text = this.folderPath;
		}
	}

	/// <summary>
	/// Shared between the loading loop on loadThread and the UI-thread callbacks it invokes.
	/// </summary>
	private sealed class MessageLoadContext
	{
		public string[] messageFiles;

		public int messageFileCount;

		public System.Collections.Generic.List<System.Windows.Forms.ListViewItem> messageItems;

		public MainForm.FolderLoadContext folderContext;

		/// <summary>
		/// Called through Invoke before any file is parsed. A folder with no matching files gives a
		/// maximum of 0.
		/// </summary>
		public void ReadyProgressBar()
		{
			this.folderContext.owner.progressBar.Maximum = this.messageFiles.Length;
			this.folderContext.owner.progressBar.Value = 0;
		}

		/// <summary>
		/// Adds only the newest item. Invoke is synchronous, so the loop appends one item and waits
		/// for this call before appending the next. A file that fails to parse adds nothing, so the
		/// bar can stop short of Maximum.
		/// </summary>
		public void AddLastItem()
		{
			this.folderContext.owner.messageListView.Items.Add(this.messageItems[this.messageItems.Count - 1]);
			this.folderContext.owner.progressBar.Increment(1);
		}
	}
}
