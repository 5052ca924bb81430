/*
 * Shows one MAPI message in a fixed-size window, using Aspose.Email to convert it to a
 * MailMessage. The constructor fills the header labels, puts the content of each linked resource
 * into the HTML body as base64 and loads the result into the browser. It then lists the
 * attachments with file-type icons. The private attachments list and the attachment ListView are
 * filled in the same order, so the handlers use a ListView item index to find the attachment to
 * save. When the preview flag is set, every save and export action opens AboutDialog2 instead.
 * Every save goes through GetUniqueFilePath so that no existing file is overwritten.
 */
using System;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Aspose.Email;

public sealed class AttachmentViewerForm : Form
{
    /// <summary>
    /// Source message, kept for export and for the save-all action; that action saves from its
    /// MapiAttachment collection, not from the converted attachments.
    /// </summary>
    private MapiMessage message;

    /// <summary>
    /// Parallel to attachmentListView.Items: entry i is the attachment shown by item i. It is
    /// cleared just before loading so the two stay in step.
    /// </summary>
    private List<Aspose.Email.Attachment> attachments;

    /// <summary>
    /// When true, the save, save-all and export handlers show AboutDialog2 and do nothing else.
    /// </summary>
    private bool isPreview;

    private char[] digitChars;

    /// <summary>
    /// Characters that SaveAttachmentsButton_Click replaces with '-' in the folder name taken from
    /// the subject.
    /// </summary>
    private char[] invalidNameChars;

    /// <summary>
    /// Owns the context menu and the image list, which are created with it in InitializeComponent
    /// and disposed with it in Dispose.
    /// </summary>
    private IContainer components;

    private ListView messageListView;

    private TabPage attachmentsTabPage;

    private ListView attachmentListView;

    private ContextMenuStrip attachmentContextMenu;

    private ToolStripMenuItem saveAttachmentMenuItem;

    /// <summary>
    /// Images at positions 0 to 15, matching the ImageIndex values that LoadAttachments assigns.
    /// </summary>
    private ImageList fileIconImageList;

    private SaveFileDialog saveFileDialog;

    private WebBrowser bodyBrowser;

    private TabControl messageTabControl;

    private TabPage messageTabPage;

    /// <summary>
    /// Starts hidden; DetailsLabel_Click shows and hides it.
    /// </summary>
    private Panel recipientsPanel;

    private Label fromLabel;

    private Label bccLabel;

    private Label toLabel;

    private Label ccLabel;

    private ToolStrip toolStrip;

    private ToolStripButton exportButton;

    private ToolStripSeparator toolStripSeparator;

    private ToolStripButton saveAttachmentsButton;

    private Panel headerPanel;

    private Label detailsLabel;

    private Label attachmentsLabel;

    private Label subjectLabel;

    private Label dateLabel;

    private PictureBox senderPictureBox;

    private FolderBrowserDialog folderBrowserDialog;

    private LinkLabel websiteLinkLabel;

    /// <summary>
    /// InitializeComponent must run first, because the rest of the constructor writes to labels and
    /// the browser that it creates.
    /// </summary>
    public AttachmentViewerForm(MapiMessage mapiMessage, bool preview)
    {
        this.attachments = new List<Aspose.Email.Attachment>();
        this.digitChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
        this.invalidNameChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };
        this.InitializeComponent();
        this.message = mapiMessage;
        this.SetPreviewFlag(preview);

        string bodyHtml;
        // The converted MailMessage supplies the linked resources and attachments; the header
        // fields are read straight from the MapiMessage.
        MailMessage mailMessage = mapiMessage.ToMailMessage(new MailConversionOptions());
        this.dateLabel.Text = mapiMessage.DeliveryTime.ToLongDateString() + Localizer.gl(1650490912) + this.message.DeliveryTime.ToLongTimeString();
        this.fromLabel.Text = Localizer.gl(1650490920) + mapiMessage.SenderName;
        this.toLabel.Text = Localizer.gl(1650490902) + mapiMessage.DisplayTo;
        this.ccLabel.Text = Localizer.gl(1650490882) + mapiMessage.DisplayCc;
        this.bccLabel.Text = Localizer.gl(1650490894) + mapiMessage.DisplayBcc;
        this.subjectLabel.Text = Localizer.gl(1650491389) + mapiMessage.Subject;
        bodyHtml = mapiMessage.BodyHtml;
        // Each occurrence of the string built from a resource's ContentId is replaced by one that
        // holds the resource's media type and its base64 content. The body therefore carries the
        // resource itself. EncodeStreamBase64 reads each ContentStream from its current position.
        foreach (LinkedResource resource in mailMessage.LinkedResources)
        {
            bodyHtml = bodyHtml.Replace(Localizer.gl(1650491372) + resource.ContentId, Localizer.gl(1650491353) + resource.ContentType.MediaType + Localizer.gl(1650491333) + this.EncodeStreamBase64(resource.ContentStream) + Localizer.gl(1650491314));
        }
        bodyHtml = bodyHtml.Replace(Localizer.gl(1650491322), Localizer.gl(1650491307));
        this.bodyBrowser.DocumentText = MainForm.RemoveActiveContent(bodyHtml);
        // The attachments label stays hidden unless the converted message has at least one
        // attachment.
        if (mailMessage.Attachments.Count > 0)
        {
            this.attachmentsLabel.Visible = true;
            this.attachments.Clear();
            this.LoadAttachments(mailMessage);
        }
    }

    public bool GetPreviewFlag()
    {
        return isPreview;
    }

    public void SetPreviewFlag(bool preview)
    {
        isPreview = preview;
    }

    /// <summary>
    /// Adds each attachment to the list and to the ListView in the same order. The icon index comes
    /// from the first branch whose strings equal the extension returned by Path.GetExtension, which
    /// includes the leading dot. The == comparison is case-sensitive, so an extension that differs
    /// from a listed string only in case falls through to a later branch. Index 10 uses StartsWith,
    /// so any extension with that prefix matches it. An extension that matches nothing gets index
    /// 15.
    /// </summary>
    private void LoadAttachments(MailMessage mailMessage)
    {
        if (mailMessage.Attachments.Count > 0)
        {
            foreach (Aspose.Email.Attachment attachment in mailMessage.Attachments)
            {
                this.attachments.Add(attachment);
                ListViewItem item = new ListViewItem();
                string extension = Path.GetExtension(attachment.Name);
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
                else if (extension == Localizer.gl(1650491173) ||
                    extension == Localizer.gl(1650491182) ||
                    extension == Localizer.gl(1650491163) ||
                    extension == Localizer.gl(1650491143) ||
                    extension == Localizer.gl(1650487536) ||
                    extension == Localizer.gl(1650487548) ||
                    extension == Localizer.gl(1650487529) ||
                    extension == Localizer.gl(1650487506))
                {
                    item.ImageIndex = 4;
                }
                else if (extension == Localizer.gl(1650487519) ||
                    extension == Localizer.gl(1650487496) ||
                    extension == Localizer.gl(1650487477) ||
                    extension == Localizer.gl(1650487486))
                {
                    item.ImageIndex = 5;
                }
                else if (extension == Localizer.gl(1650487467) ||
                    extension == Localizer.gl(1650487447) ||
                    extension == Localizer.gl(1650487424) ||
                    extension == Localizer.gl(1650487437) ||
                    extension == Localizer.gl(1650487414) ||
                    extension == Localizer.gl(1650487395) ||
                    extension == Localizer.gl(1650487467))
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
                else if (extension == Localizer.gl(1650487355) ||
                    extension == Localizer.gl(1650487332) ||
                    extension == Localizer.gl(1650487312) ||
                    extension == Localizer.gl(1650487325))
                {
                    item.ImageIndex = 9;
                }
                else if (extension.StartsWith(Localizer.gl(1650487303)))
                {
                    item.ImageIndex = 10;
                }
                else if (extension == Localizer.gl(1650487792) ||
                    extension == Localizer.gl(1650487805) ||
                    extension == Localizer.gl(1650487782) ||
                    extension == Localizer.gl(1650487763))
                {
                    item.ImageIndex = 11;
                }
                else if (extension == Localizer.gl(1650487772))
                {
                    item.ImageIndex = 12;
                }
                else if (extension == Localizer.gl(1650487753) ||
                    extension == Localizer.gl(1650487730) ||
                    extension == Localizer.gl(1650487740))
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
                attachmentListView.Items.Add(item);
            }
        }
    }

    /// <summary>
    /// The message tab is selected first, because recipientsPanel sits on it and would not be seen
    /// from the attachments tab. The panel's visibility is then flipped.
    /// </summary>
    private void DetailsLabel_Click(object sender, EventArgs e)
    {
        messageTabControl.SelectTab(messageTabPage);
        if (!recipientsPanel.Visible)
        {
            recipientsPanel.Visible = true;
        }
        else
        {
            recipientsPanel.Visible = false;
        }
    }

    /// <summary>
    /// Switches to the attachments tab, or back to the message tab if the attachments tab is
    /// already shown.
    /// </summary>
    private void AttachmentsLabel_Click(object sender, EventArgs e)
    {
        if (this.messageTabControl.SelectedTab != this.attachmentsTabPage)
        {
            this.messageTabControl.SelectedTab = this.attachmentsTabPage;
        }
        else
        {
            this.messageTabControl.SelectedTab = this.messageTabPage;
        }
    }

    /// <summary>
    /// Only the first selected item is used. Its position in the ListView indexes attachments,
    /// which relies on the two being filled in the same order.
    /// </summary>
    private void AttachmentListView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (GetPreviewFlag())
        {
            AboutDialog2 aboutDialog = new AboutDialog2();
            aboutDialog.ShowDialog();
            return;
        }
        if (attachmentListView.SelectedItems.Count > 0)
        {
            Aspose.Email.Attachment attachment = attachments[attachmentListView.Items.IndexOf(attachmentListView.SelectedItems[0])];
            string pattern = Localizer.gl(1650487584) + Path.GetExtension(attachment.Name);
            // The same string forms both halves of the SaveFileDialog Filter, its description and
            // its pattern.
            saveFileDialog.Filter = pattern + Localizer.gl(1650487592) + pattern;
            saveFileDialog.FileName = Path.GetFileName(attachment.Name);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // If the chosen file exists, GetUniqueFilePath builds a numbered name and uses
                // pattern as its extension instead of the one in the chosen path.
                attachment.Save(this.GetUniqueFilePath(saveFileDialog.FileName, pattern));
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Runs the same steps as the ListView double-click handler, so the two give the same result
    /// for the same selection.
    /// </summary>
    private void SaveAttachmentMenuItem_Click(object sender, EventArgs e)
    {
        if (GetPreviewFlag())
        {
            AboutDialog2 aboutDialog = new AboutDialog2();
            aboutDialog.ShowDialog();
            return;
        }
        if (attachmentListView.SelectedItems.Count > 0)
        {
            Aspose.Email.Attachment attachment = attachments[attachmentListView.Items.IndexOf(attachmentListView.SelectedItems[0])];
            string pattern = Localizer.gl(1650487584) + Path.GetExtension(attachment.Name);
            saveFileDialog.Filter = pattern + Localizer.gl(1650487592) + pattern;
            saveFileDialog.FileName = Path.GetFileName(attachment.Name);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                attachment.Save(this.GetUniqueFilePath(saveFileDialog.FileName, pattern));
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(Localizer.gl(1650491291), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Passes the single shown message to MapiExportForm as a one-item list. Inside this branch the
    /// preview flag is always false.
    /// </summary>
    private void ExportButton_Click(object sender, EventArgs e)
    {
        if (GetPreviewFlag())
        {
            AboutDialog2 aboutDialog = new AboutDialog2();
            aboutDialog.ShowDialog();
        }
        else
        {
            List<MapiMessage> messages = new List<MapiMessage>();
            messages.Add(message);
            new MapiExportForm(messages, GetPreviewFlag()).ShowDialog();
        }
    }

    /// <summary>
    /// Does nothing and shows no message if the folder dialog is cancelled or the message has no
    /// attachments.
    /// </summary>
    private void SaveAttachmentsButton_Click(object sender, EventArgs e)
    {
        if (GetPreviewFlag())
        {
            AboutDialog2 aboutDialog = new AboutDialog2();
            aboutDialog.ShowDialog();
            return;
        }
        try
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && message.Attachments.Count > 0)
            {
                string folderName;
                if (message.Subject != null && message.Subject != string.Empty)
                {
                    folderName = message.Subject;
                }
                else
                {
                    folderName = Localizer.gl(1650487889);
                }
                // Example: a 30-character subject keeps its first 24 characters, while a subject
                // of exactly 25 characters is kept whole.
                folderName = folderName.Length > 25 ? folderName.Substring(0, 24) : folderName;
                if (folderName == string.Empty || folderName == null)
                {
                    folderName = Localizer.gl(1650487571);
                }
                else
                {
                    // Example: if the name is "Re: Q1/Q2", the loop turns ':' and '/' into '-' and
                    // gives "Re- Q1-Q2".
                    for (int i = 0; i < invalidNameChars.Length; i++)
                    {
                        folderName = folderName.Replace(invalidNameChars[i], '-');
                    }
                }
                // Directory.CreateDirectory also creates any missing parent folders and does
                // nothing if the folder already exists, so running this again on the same message
                // does not fail here.
                Directory.CreateDirectory(folderBrowserDialog.SelectedPath + Localizer.gl(1650487876));
                Directory.CreateDirectory(folderBrowserDialog.SelectedPath + Localizer.gl(1650487862) + folderName + Localizer.gl(1650487851));
                foreach (MapiAttachment attachment in message.Attachments)
                {
                    string attachmentFileName = Path.GetFileName(attachment.FileName);
                    // Each attachment is saved with its own extension through GetUniqueFilePath,
                    // so attachments with the same name get numbered copies and do not overwrite
                    // one another.
                    attachment.Save(GetUniqueFilePath(folderBrowserDialog.SelectedPath + Localizer.gl(1650487862) + folderName + Localizer.gl(1650487836) + attachmentFileName, Path.GetExtension(attachmentFileName)));
                }
                System.Windows.Forms.MessageBox.Show(Localizer.gl(1650488304), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        catch (Exception exception)
        {
            // Any failure in the dialog, folder creation or a save ends the loop and is reported
            // here. Attachments saved before the failure stay on disk.
            System.Windows.Forms.MessageBox.Show(exception.Message, Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void WebsiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Process.Start(Localizer.gl(1650488208));
    }

    /// <summary>
    /// Returns the path unchanged if no file exists there. Otherwise it builds names from a counter
    /// until it finds one that does not exist. If the regex matches the name, the text in group 1
    /// becomes the starting counter and is removed from the name. Example: with no match the
    /// counter starts at 0, so the first candidate uses 1, then 2, and so on. With a captured "3"
    /// the first candidate uses 4. int.Parse throws if the captured text is not an integer that
    /// fits in Int32.
    /// </summary>
    private string GetUniqueFilePath(string path, string extensionOverride)
    {
        if (File.Exists(path))
        {
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(path);
            string directoryName = Path.GetDirectoryName(path);
            string extension;
            // An empty override keeps the path's own extension.
            if (extensionOverride == string.Empty)
            {
                extension = Path.GetExtension(path);
            }
            else
            {
                extension = extensionOverride;
            }
            int counter = 0;
            Regex regex = new Regex(Localizer.gl(1650488113));
            System.Text.RegularExpressions.Match match = regex.Match(fileNameWithoutExtension);
            string separator = Localizer.gl(1650490912);
            if (match.Success)
            {
                separator = string.Empty;
                CaptureCollection captures = match.Groups[1].Captures;
                string counterText = captures[0].Value;
                counter = int.Parse(counterText);
                fileNameWithoutExtension = fileNameWithoutExtension.Replace(Localizer.gl(1650488101) + counterText + Localizer.gl(1650490936), string.Empty);
            }
            do
            {
                counter++;
                path = Path.Combine(directoryName, string.Format(Localizer.gl(1650488109), fileNameWithoutExtension, counter, extension, separator));
            }
            while (File.Exists(path));
        }
        return path;
    }

    /// <summary>
    /// Copies the stream from its current position to the end and returns the bytes as base64. The
    /// input stream is neither rewound nor disposed. Example: 3 bytes give 4 characters, and 4
    /// bytes give 8 characters with padding.
    /// </summary>
    public string EncodeStreamBase64(Stream stream)
    {
        using (MemoryStream memoryStream = new MemoryStream())
        {
            stream.CopyTo(memoryStream);
            return Convert.ToBase64String(memoryStream.ToArray());
        }
    }

    /// <summary>
    /// components holds only the items created with it. The other controls are disposed by
    /// base.Dispose through the form's Controls collection.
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
    /// Builds and wires every control. Layout is suspended while properties are set and resumed at
    /// the end, so it is computed once. The message tab is added before the attachments tab, which
    /// makes it index 0 and the one shown at start. Equal minimum and maximum sizes fix the window
    /// at 888 by 545.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AttachmentViewerForm));
        this.messageListView = new ListView();
        this.attachmentsTabPage = new TabPage();
        this.attachmentListView = new ListView();
        this.attachmentContextMenu = new ContextMenuStrip(this.components);
        this.saveAttachmentMenuItem = new ToolStripMenuItem();
        this.fileIconImageList = new ImageList(this.components);
        this.saveFileDialog = new SaveFileDialog();
        this.bodyBrowser = new WebBrowser();
        this.messageTabControl = new TabControl();
        this.messageTabPage = new TabPage();
        this.recipientsPanel = new Panel();
        this.fromLabel = new Label();
        this.bccLabel = new Label();
        this.toLabel = new Label();
        this.ccLabel = new Label();
        this.toolStrip = new ToolStrip();
        this.exportButton = new ToolStripButton();
        this.toolStripSeparator = new ToolStripSeparator();
        this.saveAttachmentsButton = new ToolStripButton();
        this.headerPanel = new Panel();
        this.detailsLabel = new Label();
        this.attachmentsLabel = new Label();
        this.subjectLabel = new Label();
        this.dateLabel = new Label();
        this.senderPictureBox = new PictureBox();
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.websiteLinkLabel = new LinkLabel();
        this.attachmentsTabPage.SuspendLayout();
        this.attachmentContextMenu.SuspendLayout();
        this.messageTabControl.SuspendLayout();
        this.messageTabPage.SuspendLayout();
        this.recipientsPanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.headerPanel.SuspendLayout();
        ((ISupportInitialize)this.senderPictureBox).BeginInit();
        base.SuspendLayout();
        this.messageListView.BackColor = Color.White;
        this.messageListView.BorderStyle = BorderStyle.None;
        this.messageListView.Dock = DockStyle.Fill;
        this.messageListView.Location = new Point(0, 0);
        this.messageListView.MultiSelect = false;
        this.messageListView.Name = Localizer.gl(1650487073);
        this.messageListView.Size = new Size(872, 141);
        this.messageListView.TabIndex = 15;
        this.messageListView.UseCompatibleStateImageBehavior = false;
        this.attachmentsTabPage.Controls.Add(this.attachmentListView);
        this.attachmentsTabPage.Location = new Point(24, 4);
        this.attachmentsTabPage.Name = Localizer.gl(1650481645);
        this.attachmentsTabPage.Size = new Size(844, 357);
        this.attachmentsTabPage.TabIndex = 6;
        this.attachmentsTabPage.Text = Localizer.gl(1650481645);
        this.attachmentsTabPage.UseVisualStyleBackColor = true;
        this.attachmentListView.BorderStyle = BorderStyle.None;
        this.attachmentListView.ContextMenuStrip = this.attachmentContextMenu;
        this.attachmentListView.Dock = DockStyle.Fill;
        this.attachmentListView.LargeImageList = this.fileIconImageList;
        this.attachmentListView.Location = new Point(0, 0);
        this.attachmentListView.Name = Localizer.gl(1650481628);
        this.attachmentListView.Size = new Size(844, 357);
        this.attachmentListView.SmallImageList = this.fileIconImageList;
        this.attachmentListView.TabIndex = 0;
        this.attachmentListView.UseCompatibleStateImageBehavior = false;
        this.attachmentListView.MouseDoubleClick += this.AttachmentListView_MouseDoubleClick;
        this.attachmentContextMenu.Items.AddRange(new ToolStripItem[]
        {
            this.saveAttachmentMenuItem
        });
        this.attachmentContextMenu.Name = Localizer.gl(1650485794);
        this.attachmentContextMenu.RenderMode = ToolStripRenderMode.Professional;
        this.attachmentContextMenu.Size = new Size(115, 26);
        this.attachmentContextMenu.Text = Localizer.gl(1650485761);
        this.saveAttachmentMenuItem.Image = ImageResources.Bitmap088();
        this.saveAttachmentMenuItem.Name = Localizer.gl(1650481587);
        this.saveAttachmentMenuItem.Size = new Size(114, 22);
        this.saveAttachmentMenuItem.Text = Localizer.gl(1650486252);
        this.saveAttachmentMenuItem.Click += this.SaveAttachmentMenuItem_Click;
        this.fileIconImageList.ImageStream = (ImageListStreamer)resources.GetObject(Localizer.gl(1650487067));
        this.fileIconImageList.TransparentColor = Color.Transparent;
        this.fileIconImageList.Images.SetKeyName(0, Localizer.gl(1650489134));
        this.fileIconImageList.Images.SetKeyName(1, Localizer.gl(1650489119));
        this.fileIconImageList.Images.SetKeyName(2, Localizer.gl(1650489101));
        this.fileIconImageList.Images.SetKeyName(3, Localizer.gl(1650485499));
        this.fileIconImageList.Images.SetKeyName(4, Localizer.gl(1650485480));
        this.fileIconImageList.Images.SetKeyName(5, Localizer.gl(1650485464));
        this.fileIconImageList.Images.SetKeyName(6, Localizer.gl(1650485446));
        this.fileIconImageList.Images.SetKeyName(7, Localizer.gl(1650485433));
        this.fileIconImageList.Images.SetKeyName(8, Localizer.gl(1650485414));
        this.fileIconImageList.Images.SetKeyName(9, Localizer.gl(1650485398));
        this.fileIconImageList.Images.SetKeyName(10, Localizer.gl(1650485389));
        this.fileIconImageList.Images.SetKeyName(11, Localizer.gl(1650485372));
        this.fileIconImageList.Images.SetKeyName(12, Localizer.gl(1650485358));
        this.fileIconImageList.Images.SetKeyName(13, Localizer.gl(1650485340));
        this.fileIconImageList.Images.SetKeyName(14, Localizer.gl(1650485297));
        this.fileIconImageList.Images.SetKeyName(15, Localizer.gl(1650485311));
        this.bodyBrowser.Dock = DockStyle.Fill;
        this.bodyBrowser.Location = new Point(3, 3);
        this.bodyBrowser.MinimumSize = new Size(20, 20);
        this.bodyBrowser.Name = Localizer.gl(1650487176);
        this.bodyBrowser.Size = new Size(838, 351);
        this.bodyBrowser.TabIndex = 0;
        this.messageTabControl.Alignment = TabAlignment.Left;
        this.messageTabControl.Controls.Add(this.messageTabPage);
        this.messageTabControl.Controls.Add(this.attachmentsTabPage);
        this.messageTabControl.Dock = DockStyle.Bottom;
        this.messageTabControl.Font = new Font(Localizer.gl(1650489477), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.messageTabControl.HotTrack = true;
        this.messageTabControl.Location = new Point(0, 141);
        this.messageTabControl.Multiline = true;
        this.messageTabControl.Name = Localizer.gl(1650487281);
        this.messageTabControl.SelectedIndex = 0;
        this.messageTabControl.ShowToolTips = true;
        this.messageTabControl.Size = new Size(872, 365);
        this.messageTabControl.SizeMode = TabSizeMode.FillToRight;
        this.messageTabControl.TabIndex = 14;
        this.messageTabPage.Controls.Add(this.recipientsPanel);
        this.messageTabPage.Controls.Add(this.bodyBrowser);
        this.messageTabPage.ImageIndex = 2;
        this.messageTabPage.Location = new Point(24, 4);
        this.messageTabPage.Name = Localizer.gl(1650481574);
        this.messageTabPage.Padding = new Padding(3);
        this.messageTabPage.Size = new Size(844, 357);
        this.messageTabPage.TabIndex = 0;
        this.messageTabPage.Text = Localizer.gl(1650481574);
        this.messageTabPage.UseVisualStyleBackColor = true;
        this.recipientsPanel.BackColor = Color.WhiteSmoke;
        this.recipientsPanel.BorderStyle = BorderStyle.FixedSingle;
        this.recipientsPanel.Controls.Add(this.fromLabel);
        this.recipientsPanel.Controls.Add(this.bccLabel);
        this.recipientsPanel.Controls.Add(this.toLabel);
        this.recipientsPanel.Controls.Add(this.ccLabel);
        this.recipientsPanel.Location = new Point(80, 3);
        this.recipientsPanel.Name = Localizer.gl(1650487278);
        this.recipientsPanel.Size = new Size(572, 90);
        this.recipientsPanel.TabIndex = 5;
        this.recipientsPanel.Visible = false;
        this.fromLabel.AutoSize = true;
        this.fromLabel.Location = new Point(7, 5);
        this.fromLabel.Name = Localizer.gl(1650487262);
        this.fromLabel.Size = new Size(55, 15);
        this.fromLabel.TabIndex = 1;
        this.fromLabel.Text = Localizer.gl(1650487246);
        this.bccLabel.AutoSize = true;
        this.bccLabel.Location = new Point(7, 67);
        this.bccLabel.Name = Localizer.gl(1650487231);
        this.bccLabel.Size = new Size(36, 15);
        this.bccLabel.TabIndex = 1;
        this.bccLabel.Text = Localizer.gl(1650490894);
        this.toLabel.AutoSize = true;
        this.toLabel.Location = new Point(7, 24);
        this.toLabel.Name = Localizer.gl(1650487212);
        this.toLabel.Size = new Size(32, 15);
        this.toLabel.TabIndex = 1;
        this.toLabel.Text = Localizer.gl(1650490902);
        this.ccLabel.AutoSize = true;
        this.ccLabel.Location = new Point(7, 45);
        this.ccLabel.Name = Localizer.gl(1650487194);
        this.ccLabel.Size = new Size(30, 15);
        this.ccLabel.TabIndex = 1;
        this.ccLabel.Text = Localizer.gl(1650490882);
        this.toolStrip.ImageScalingSize = new Size(25, 25);
        this.toolStrip.Items.AddRange(new ToolStripItem[]
        {
            this.exportButton,
            this.toolStripSeparator,
            this.saveAttachmentsButton
        });
        this.toolStrip.Location = new Point(0, 0);
        this.toolStrip.Name = Localizer.gl(1650485731);
        this.toolStrip.Size = new Size(872, 32);
        this.toolStrip.TabIndex = 16;
        this.toolStrip.Text = Localizer.gl(1650485719);
        this.exportButton.Image = ImageResources.Bitmap088();
        this.exportButton.ImageTransparentColor = Color.Magenta;
        this.exportButton.Name = Localizer.gl(1650481554);
        this.exportButton.Size = new Size(109, 29);
        this.exportButton.Text = Localizer.gl(1650481545);
        this.exportButton.Click += this.ExportButton_Click;
        this.toolStripSeparator.Name = Localizer.gl(1650481530);
        this.toolStripSeparator.Size = new Size(6, 32);
        this.saveAttachmentsButton.Image = ImageResources.Bitmap084();
        this.saveAttachmentsButton.ImageTransparentColor = Color.Magenta;
        this.saveAttachmentsButton.Name = Localizer.gl(1650487149);
        this.saveAttachmentsButton.Size = new Size(148, 29);
        this.saveAttachmentsButton.Text = Localizer.gl(1650487108);
        this.saveAttachmentsButton.Click += this.SaveAttachmentsButton_Click;
        this.headerPanel.BackColor = Color.WhiteSmoke;
        this.headerPanel.Controls.Add(this.detailsLabel);
        this.headerPanel.Controls.Add(this.attachmentsLabel);
        this.headerPanel.Controls.Add(this.subjectLabel);
        this.headerPanel.Controls.Add(this.dateLabel);
        this.headerPanel.Controls.Add(this.senderPictureBox);
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Font = new Font(Localizer.gl(1650489477), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.headerPanel.Location = new Point(0, 32);
        this.headerPanel.Name = Localizer.gl(1650486932);
        this.headerPanel.Size = new Size(872, 114);
        this.headerPanel.TabIndex = 17;
        this.detailsLabel.AutoSize = true;
        this.detailsLabel.ForeColor = Color.Blue;
        this.detailsLabel.Image = ImageResources.Bitmap027();
        this.detailsLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.detailsLabel.Location = new Point(102, 93);
        this.detailsLabel.Name = Localizer.gl(1650486871);
        this.detailsLabel.Size = new Size(72, 15);
        this.detailsLabel.TabIndex = 5;
        this.detailsLabel.Text = Localizer.gl(1650486855);
        this.detailsLabel.TextAlign = ContentAlignment.MiddleRight;
        this.detailsLabel.Click += this.DetailsLabel_Click;
        this.attachmentsLabel.AutoSize = true;
        this.attachmentsLabel.ForeColor = Color.Blue;
        this.attachmentsLabel.Image = ImageResources.Bitmap007();
        this.attachmentsLabel.ImageAlign = ContentAlignment.MiddleLeft;
        this.attachmentsLabel.Location = new Point(769, 18);
        this.attachmentsLabel.Name = Localizer.gl(1650486918);
        this.attachmentsLabel.Size = new Size(92, 15);
        this.attachmentsLabel.TabIndex = 4;
        this.attachmentsLabel.Text = Localizer.gl(1650486911);
        this.attachmentsLabel.TextAlign = ContentAlignment.MiddleRight;
        this.attachmentsLabel.Click += this.AttachmentsLabel_Click;
        this.subjectLabel.AutoSize = true;
        this.subjectLabel.Font = new Font(Localizer.gl(1650489477), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.subjectLabel.Location = new Point(102, 59);
        this.subjectLabel.Name = Localizer.gl(1650486844);
        this.subjectLabel.Size = new Size(70, 15);
        this.subjectLabel.TabIndex = 3;
        this.subjectLabel.Text = Localizer.gl(1650491389);
        this.dateLabel.AutoSize = true;
        this.dateLabel.Location = new Point(102, 26);
        this.dateLabel.Name = Localizer.gl(1650486801);
        this.dateLabel.Size = new Size(64, 15);
        this.dateLabel.TabIndex = 2;
        this.dateLabel.Text = Localizer.gl(1650486785);
        this.senderPictureBox.Image = ImageResources.Bitmap080();
        this.senderPictureBox.Location = new Point(14, 14);
        this.senderPictureBox.Name = Localizer.gl(1650489491);
        this.senderPictureBox.Size = new Size(82, 82);
        this.senderPictureBox.TabIndex = 0;
        this.senderPictureBox.TabStop = false;
        this.websiteLinkLabel.ActiveLinkColor = Color.Transparent;
        this.websiteLinkLabel.AutoSize = true;
        this.websiteLinkLabel.Font = new Font(Localizer.gl(1650489477), 20.25f);
        this.websiteLinkLabel.Image = (Image)resources.GetObject(Localizer.gl(1650483453));
        this.websiteLinkLabel.LinkColor = Color.WhiteSmoke;
        this.websiteLinkLabel.Location = new Point(716, 1);
        this.websiteLinkLabel.Name = Localizer.gl(1650483416);
        this.websiteLinkLabel.Size = new Size(154, 31);
        this.websiteLinkLabel.TabIndex = 18;
        this.websiteLinkLabel.TabStop = true;
        this.websiteLinkLabel.Text = Localizer.gl(1650483377);
        this.websiteLinkLabel.VisitedLinkColor = Color.Transparent;
        this.websiteLinkLabel.LinkClicked += this.WebsiteLinkLabel_LinkClicked;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        base.ClientSize = new Size(872, 506);
        base.Controls.Add(this.websiteLinkLabel);
        base.Controls.Add(this.headerPanel);
        base.Controls.Add(this.toolStrip);
        base.Controls.Add(this.messageListView);
        base.Controls.Add(this.messageTabControl);
        base.Icon = (Icon)resources.GetObject(Localizer.gl(1650489967));
        base.MaximizeBox = false;
        base.MaximumSize = new Size(888, 545);
        base.MinimizeBox = false;
        base.MinimumSize = new Size(888, 545);
        base.Name = Localizer.gl(1650487269);
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = Localizer.gl(1650487269);
        this.attachmentsTabPage.ResumeLayout(false);
        this.attachmentContextMenu.ResumeLayout(false);
        this.messageTabControl.ResumeLayout(false);
        this.messageTabPage.ResumeLayout(false);
        this.recipientsPanel.ResumeLayout(false);
        this.recipientsPanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        ((ISupportInitialize)this.senderPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
