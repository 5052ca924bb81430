/*
 * Collects export settings for a list of MAPI messages and hands them to MailExportForm. The
 * settings are a format chosen by six radio buttons, a file option from a combo box, a destination
 * folder and an optional date range. Convert_Click does the work. If the separateFiles flag is
 * set, it shows AboutDialog2 instead of exporting. Otherwise it requires a destination, creates a
 * subfolder there, picks a format key from the checked radio button and opens MailExportForm
 * modally with the message list the constructor received. InitializeComponent must run before
 * anything else, because it creates every control the handlers touch.
 */
using Aspose.Email.Mapi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class MapiExportForm : Form
{
    /// <summary>
    /// Read on every click, so a SetSeparateFiles call after construction still takes effect. While
    /// true, Convert_Click exports nothing.
    /// </summary>
    private bool separateFiles = false;
    /// <summary>
    /// Passed through to MailExportForm as received. This form neither reads nor changes the list.
    /// </summary>
    private List<MapiMessage> messages;
    private IContainer components = null; //Container to dispose.
    private Button cancelButton;
    private Button convertButton; //Convert Now
    private GroupBox fileOptionGroupBox;
    private Label fileOptionLabel;
    private ComboBox fileOptionComboBox;
    private GroupBox destinationGroupBox;
    private PictureBox browsePictureBox;
    private TextBox destinationTextBox;
    private Label destinationLabel;
    private GroupBox formatGroupBox;
    private RadioButton formatOption2;
    private RadioButton formatOption3;
    private RadioButton formatOption4;
    private RadioButton formatOption5;
    private RadioButton formatOption6;
    private FolderBrowserDialog folderBrowserDialog;
    private RadioButton formatOption1;
    private GroupBox dateFilterGroupBox;
    private CheckBox dateFilterCheckBox;
    private Label toLabel;
    private Label fromLabel;
    private DateTimePicker toDatePicker;
    private DateTimePicker fromDatePicker;

    public MapiExportForm(List<MapiMessage> messages, bool separateFiles)
    {
        // The control fields stay null until this call, so it has to run before the fields are
        // assigned or any handler can fire.
        InitializeComponent();
        this.messages = messages;
        SetSeparateFiles(separateFiles);
    }

    public bool GetSeparateFiles()
    {
        return separateFiles;
    }

    public void SetSeparateFiles(bool option)
    {
        separateFiles = option;
    }

    private void DateFilterCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        dateFilterGroupBox.Enabled = dateFilterCheckBox.Checked;
    }

    private void Convert_Click(object sender, EventArgs e)
    {
        // Re-enabled at the end on all three paths. The ShowDialog calls below are modal, so the
        // handler only reaches that line after those dialogs close.
        convertButton.Enabled = false;
        #region below is for checking the restriction flag, irrespective of destination
        if (GetSeparateFiles())
        {
            AboutDialog2 aboutDialog = new AboutDialog2();
            aboutDialog.ShowDialog();
        }
        #endregion
        else if (destinationTextBox.Text == string.Empty || destinationTextBox.Text == null) //a destination must be selected.
        {
            // The destination box is read-only, so it stays empty until Destination_Click fills
            // it.
            MessageBox.Show(Localizer.gl(1650483259), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else //destination is not empty.
        {
            // The subfolder path is built by plain string concatenation, so any separator must
            // come from the localized suffix. CreateDirectory raises no error when the folder
            // already exists, so repeated exports reuse it.
            Directory.CreateDirectory(destinationTextBox.Text + Localizer.gl(1650483700));
            string destinationFolder = destinationTextBox.Text + Localizer.gl(1650483700);

            // formatOption4 has no branch of its own. When it is checked, all five tests fail and
            // the final else sends the last key, the same one used if nothing were checked.
            if (formatOption1.Checked)
            {
                // Each branch passes the same arguments except the format key. The filter flag and
                // both picker values are always passed, even when the filter is off. MailExportForm
                // gets the raw state and decides whether to use the dates.
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483647), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }
            else if (formatOption3.Checked)
            {
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483689), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }
            else if (formatOption6.Checked)
            {
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483676), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }
            else if (formatOption2.Checked)
            {
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483654), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }
            else if(formatOption5.Checked)
            {
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483635), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }
            else
            {
                new MailExportForm(messages, fileOptionComboBox.Text, destinationFolder, Localizer.gl(1650483666), dateFilterCheckBox.Checked, fromDatePicker.Value, toDatePicker.Value).ShowDialog();
            }

            //Close this form
            Close();
            // Shown after MailExportForm has returned, because ShowDialog blocks until that form
            // closes.
            MessageBox.Show(Localizer.gl(1650485186), Localizer.gl(1650491263), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        // Also runs on the separate-files path, so the button is usable again after AboutDialog2
        // closes.
        convertButton.Enabled = true;
    }

    /// <summary>
    /// The hover colours are the resting colours swapped. MouseLeave puts back the values set in
    /// InitializeComponent, so the two handlers must stay in step with them.
    /// </summary>
    private void Convert_MouseEnter(object sender, EventArgs e)
    {
        convertButton.BackColor = Color.FromArgb(67, 130, 197);
        convertButton.ForeColor = Color.White;
    }

    private void Convert_MouseLeave(object sender, EventArgs e)
    {
        convertButton.BackColor = Color.White;
        convertButton.ForeColor = Color.FromArgb(67, 130, 197);
    }

    private void Cancel_Click(object sender, EventArgs e)
    {
        // When the form is shown with ShowDialog, setting DialogResult closes it and returns
        // Cancel to the caller.
        this.DialogResult = DialogResult.Cancel;
    }

    private void Cancel_MouseEnter(object sender, EventArgs e)
    {
        cancelButton.BackColor = Color.FromArgb(67, 130, 197);
        cancelButton.ForeColor = Color.White;
    }

    private void Cancel_MouseLeave(object sender, EventArgs e)
    {
        cancelButton.BackColor = Color.White;
        cancelButton.ForeColor = Color.FromArgb(67, 130, 197);
    }

    private void Destination_Click(object sender, EventArgs e)
    {
        // Only OK replaces the path. Cancelling the browser keeps whatever folder was chosen
        // before.
        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
        {
            destinationTextBox.Text = folderBrowserDialog.SelectedPath;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The child controls live in Controls, so base.Dispose disposes them whether or not
        // components holds anything.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Layout is suspended on every container while properties are set and resumed at the end.
    /// Equal minimum and maximum sizes keep the window at a fixed size.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MapiExportForm));
        this.cancelButton = new Button();
        this.fileOptionGroupBox = new GroupBox();
        this.fileOptionLabel = new Label();
        this.fileOptionComboBox = new ComboBox();
        this.destinationGroupBox = new GroupBox();
        this.browsePictureBox = new PictureBox();
        this.destinationTextBox = new TextBox();
        this.destinationLabel = new Label();
        this.formatGroupBox = new GroupBox();
        this.formatOption1 = new RadioButton();
        this.formatOption2 = new RadioButton();
        this.formatOption3 = new RadioButton();
        this.formatOption4 = new RadioButton();
        this.formatOption5 = new RadioButton();
        this.formatOption6 = new RadioButton();
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.convertButton = new Button();
        this.dateFilterGroupBox = new GroupBox();
        this.toLabel = new Label();
        this.fromLabel = new Label();
        this.toDatePicker = new DateTimePicker();
        this.fromDatePicker = new DateTimePicker();
        this.dateFilterCheckBox = new CheckBox();
        this.fileOptionGroupBox.SuspendLayout();
        this.destinationGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.browsePictureBox)).BeginInit();
        this.formatGroupBox.SuspendLayout();
        this.dateFilterGroupBox.SuspendLayout();
        SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.BackColor = Color.White;
        this.cancelButton.FlatStyle = FlatStyle.Flat;
        this.cancelButton.Font = new Font(Localizer.gl(1650489477), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.cancelButton.ForeColor = Color.FromArgb(67, 130, 197);
        this.cancelButton.Location = new Point(345, 370);
        this.cancelButton.Name = Localizer.gl(1650483524);
        this.cancelButton.Size = new Size(105, 31);
        this.cancelButton.TabIndex = 25;
        this.cancelButton.Text = Localizer.gl(1650483508);
        this.cancelButton.UseVisualStyleBackColor = false;
        this.cancelButton.Click += new EventHandler(this.Cancel_Click);
        this.cancelButton.MouseEnter += new EventHandler(this.Cancel_MouseEnter);
        this.cancelButton.MouseLeave += new EventHandler(this.Cancel_MouseLeave);
        // 
        // fileOptionGroupBox
        // 
        this.fileOptionGroupBox.Controls.Add(this.fileOptionLabel);
        this.fileOptionGroupBox.Controls.Add(this.fileOptionComboBox);
        this.fileOptionGroupBox.Location = new Point(11, 106);
        this.fileOptionGroupBox.Margin = new Padding(4, 3, 4, 3);
        this.fileOptionGroupBox.Name = Localizer.gl(1650483475);
        this.fileOptionGroupBox.Padding = new Padding(4, 3, 4, 3);
        this.fileOptionGroupBox.Size = new Size(596, 74);
        this.fileOptionGroupBox.TabIndex = 24;
        this.fileOptionGroupBox.TabStop = false;
        this.fileOptionGroupBox.Text = Localizer.gl(1650483462);
        // 
        // fileOptionLabel
        // 
        this.fileOptionLabel.AutoSize = true;
        this.fileOptionLabel.Location = new Point(23, 34);
        this.fileOptionLabel.Margin = new Padding(4, 0, 4, 0);
        this.fileOptionLabel.Name = Localizer.gl(1650489952);
        this.fileOptionLabel.Size = new Size(214, 13);
        this.fileOptionLabel.TabIndex = 1;
        this.fileOptionLabel.Text = Localizer.gl(1650483932);
        // 
        // fileOptionComboBox
        // 
        this.fileOptionComboBox.Font = new Font(Localizer.gl(1650489477), 9.25F);
        this.fileOptionComboBox.FormattingEnabled = true;
        this.fileOptionComboBox.Items.AddRange(new object[] {
        Localizer.gl(1650486712),
        Localizer.gl(1650483884),
        Localizer.gl(1650483853),
        Localizer.gl(1650483818),
        Localizer.gl(1650483787),
        Localizer.gl(1650483759),
        Localizer.gl(1650484211),
        Localizer.gl(1650484183),
        Localizer.gl(1650484155)});
        this.fileOptionComboBox.Location = new Point(255, 29);
        this.fileOptionComboBox.Margin = new Padding(4, 3, 4, 3);
        this.fileOptionComboBox.Name = Localizer.gl(1650484143);
        this.fileOptionComboBox.Size = new Size(311, 23);
        this.fileOptionComboBox.TabIndex = 0;
        // The box starts showing the first list item. The default drop-down style also lets the
        // user type text, and Convert_Click passes whatever text is showing straight to
        // MailExportForm.
        this.fileOptionComboBox.Text = Localizer.gl(1650486712);
        // 
        // destinationGroupBox
        // 
        this.destinationGroupBox.Controls.Add(this.browsePictureBox);
        this.destinationGroupBox.Controls.Add(this.destinationTextBox);
        this.destinationGroupBox.Controls.Add(this.destinationLabel);
        this.destinationGroupBox.Location = new Point(13, 271);
        this.destinationGroupBox.Margin = new Padding(4, 3, 4, 3);
        this.destinationGroupBox.Name = Localizer.gl(1650484098);
        this.destinationGroupBox.Padding = new Padding(4, 3, 4, 3);
        this.destinationGroupBox.Size = new Size(596, 84);
        this.destinationGroupBox.TabIndex = 23;
        this.destinationGroupBox.TabStop = false;
        this.destinationGroupBox.Text = Localizer.gl(1650484082);
        // 
        // browsePictureBox
        // 
        this.browsePictureBox.Image = ImageResources.Bitmap038();
        this.browsePictureBox.Location = new Point(541, 23);
        this.browsePictureBox.Margin = new Padding(4, 3, 4, 3);
        this.browsePictureBox.Name = Localizer.gl(1650484075);
        this.browsePictureBox.Size = new Size(48, 46);
        this.browsePictureBox.TabIndex = 2;
        this.browsePictureBox.TabStop = false;
        this.browsePictureBox.Click += new EventHandler(this.Destination_Click);
        // 
        // destinationTextBox
        // 
        this.destinationTextBox.BackColor = Color.White;
        this.destinationTextBox.Font = new Font(Localizer.gl(1650489477), 10F);
        this.destinationTextBox.Location = new Point(134, 36);
        this.destinationTextBox.Margin = new Padding(4, 3, 4, 3);
        this.destinationTextBox.Name = Localizer.gl(1650484054);
        this.destinationTextBox.ReadOnly = true;
        this.destinationTextBox.Size = new Size(392, 23);
        this.destinationTextBox.TabIndex = 1;
        // 
        // destinationLabel
        // 
        this.destinationLabel.AutoSize = true;
        this.destinationLabel.Location = new Point(11, 41);
        this.destinationLabel.Margin = new Padding(4, 0, 4, 0);
        this.destinationLabel.Name = Localizer.gl(1650489987);
        this.destinationLabel.Size = new Size(118, 13);
        this.destinationLabel.TabIndex = 0;
        this.destinationLabel.Text = Localizer.gl(1650484044);
        // 
        // formatGroupBox
        // 
        this.formatGroupBox.Controls.Add(this.formatOption1);
        this.formatGroupBox.Controls.Add(this.formatOption2);
        this.formatGroupBox.Controls.Add(this.formatOption3);
        this.formatGroupBox.Controls.Add(this.formatOption4);
        this.formatGroupBox.Controls.Add(this.formatOption5);
        this.formatGroupBox.Controls.Add(this.formatOption6);
        this.formatGroupBox.Location = new Point(11, 6);
        this.formatGroupBox.Margin = new Padding(4, 3, 4, 3);
        this.formatGroupBox.Name = Localizer.gl(1650484010);
        this.formatGroupBox.Padding = new Padding(4, 3, 4, 3);
        this.formatGroupBox.Size = new Size(596, 93);
        this.formatGroupBox.TabIndex = 22;
        this.formatGroupBox.TabStop = false;
        this.formatGroupBox.Text = Localizer.gl(1650483994);
        // 
        // formatOption1
        // 
        this.formatOption1.AutoSize = true;
        this.formatOption1.Checked = true;
        this.formatOption1.Location = new Point(21, 18);
        this.formatOption1.Name = Localizer.gl(1650485089);
        this.formatOption1.Size = new Size(169, 17);
        this.formatOption1.TabIndex = 4;
        this.formatOption1.TabStop = true;
        this.formatOption1.Text = Localizer.gl(1650484459);
        this.formatOption1.UseVisualStyleBackColor = true;
        // 
        // formatOption2
        // 
        this.formatOption2.AutoSize = true;
        this.formatOption2.Location = new Point(21, 41);
        this.formatOption2.Margin = new Padding(4, 3, 4, 3);
        this.formatOption2.Name = Localizer.gl(1650484400);
        this.formatOption2.Size = new Size(236, 17);
        this.formatOption2.TabIndex = 2;
        this.formatOption2.Text = Localizer.gl(1650484390);
        this.formatOption2.UseVisualStyleBackColor = true;
        // 
        // formatOption3
        // 
        this.formatOption3.AutoSize = true;
        this.formatOption3.Location = new Point(283, 18);
        this.formatOption3.Name = Localizer.gl(1650484340);
        this.formatOption3.Size = new Size(87, 17);
        this.formatOption3.TabIndex = 1;
        this.formatOption3.Text = Localizer.gl(1650484330);
        this.formatOption3.UseVisualStyleBackColor = true;
        // 
        // formatOption4
        // 
        this.formatOption4.AutoSize = true;
        this.formatOption4.Location = new Point(283, 41);
        this.formatOption4.Margin = new Padding(4, 3, 4, 3);
        this.formatOption4.Name = Localizer.gl(1650484319);
        this.formatOption4.Size = new Size(135, 17);
        this.formatOption4.TabIndex = 0;
        this.formatOption4.Text = Localizer.gl(1650484274);
        this.formatOption4.UseVisualStyleBackColor = true;
        // 
        // formatOption5
        // 
        this.formatOption5.AutoSize = true;
        this.formatOption5.Location = new Point(283, 64);
        this.formatOption5.Margin = new Padding(4, 3, 4, 3);
        this.formatOption5.Name = Localizer.gl(1650484240);
        this.formatOption5.Size = new Size(254, 17);
        this.formatOption5.TabIndex = 0;
        this.formatOption5.Text = Localizer.gl(1650484233);
        this.formatOption5.UseVisualStyleBackColor = true;
        // 
        // formatOption6
        // 
        this.formatOption6.AutoSize = true;
        this.formatOption6.Location = new Point(21, 64);
        this.formatOption6.Margin = new Padding(4, 3, 4, 3);
        this.formatOption6.Name = Localizer.gl(1650484697);
        this.formatOption6.Size = new Size(145, 17);
        this.formatOption6.TabIndex = 0;
        this.formatOption6.Text = Localizer.gl(1650484684);
        this.formatOption6.UseVisualStyleBackColor = true;
        // 
        // convertButton
        // 
        this.convertButton.BackColor = Color.White;
        this.convertButton.FlatStyle = FlatStyle.Flat;
        this.convertButton.Font = new Font(Localizer.gl(1650489477), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.convertButton.ForeColor = Color.FromArgb(67, 130, 197);
        this.convertButton.Image = ImageResources.Bitmap036();
        this.convertButton.ImageAlign = ContentAlignment.MiddleRight;
        this.convertButton.Location = new Point(504, 370);
        this.convertButton.Name = Localizer.gl(1650483491);
        this.convertButton.Size = new Size(105, 31);
        this.convertButton.TabIndex = 26;
        this.convertButton.Text = Localizer.gl(1650488328);
        this.convertButton.TextAlign = ContentAlignment.MiddleLeft;
        this.convertButton.UseVisualStyleBackColor = false;
        this.convertButton.Click += new EventHandler(this.Convert_Click);
        this.convertButton.MouseEnter += new EventHandler(this.Convert_MouseEnter);
        this.convertButton.MouseLeave += new EventHandler(this.Convert_MouseLeave);
        // 
        // dateFilterGroupBox
        // 
        this.dateFilterGroupBox.Controls.Add(this.toLabel);
        this.dateFilterGroupBox.Controls.Add(this.fromLabel);
        this.dateFilterGroupBox.Controls.Add(this.toDatePicker);
        this.dateFilterGroupBox.Controls.Add(this.fromDatePicker);
        // Disabled at start to match the unticked dateFilterCheckBox.
        // DateFilterCheckBox_CheckedChanged keeps the two in step after that.
        this.dateFilterGroupBox.Enabled = false;
        this.dateFilterGroupBox.Location = new Point(12, 192);
        this.dateFilterGroupBox.Name = Localizer.gl(1650484608);
        this.dateFilterGroupBox.Size = new Size(596, 68);
        this.dateFilterGroupBox.TabIndex = 27;
        this.dateFilterGroupBox.TabStop = false;
        this.dateFilterGroupBox.Text = Localizer.gl(1650485076);
        // 
        // toLabel
        // 
        this.toLabel.AutoSize = true;
        this.toLabel.Location = new Point(335, 33);
        this.toLabel.Margin = new Padding(4, 0, 4, 0);
        this.toLabel.Name = Localizer.gl(1650489470);
        this.toLabel.Size = new Size(31, 13);
        this.toLabel.TabIndex = 18;
        this.toLabel.Text = Localizer.gl(1650490902);
        // 
        // fromLabel
        // 
        this.fromLabel.AutoSize = true;
        this.fromLabel.Location = new Point(34, 32);
        this.fromLabel.Margin = new Padding(4, 0, 4, 0);
        this.fromLabel.Name = Localizer.gl(1650489453);
        this.fromLabel.Size = new Size(47, 13);
        this.fromLabel.TabIndex = 17;
        this.fromLabel.Text = Localizer.gl(1650490920);
        // 
        // toDatePicker
        // 
        this.toDatePicker.Location = new Point(373, 29);
        this.toDatePicker.Name = Localizer.gl(1650484566);
        this.toDatePicker.Size = new Size(200, 20);
        this.toDatePicker.TabIndex = 16;
        // 
        // fromDatePicker
        // 
        this.fromDatePicker.Location = new Point(81, 29);
        this.fromDatePicker.Name = Localizer.gl(1650484549);
        this.fromDatePicker.Size = new Size(200, 20);
        this.fromDatePicker.TabIndex = 15;
        // 
        // dateFilterCheckBox
        // 
        this.dateFilterCheckBox.AutoSize = true;
        this.dateFilterCheckBox.Location = new Point(30, 192);
        this.dateFilterCheckBox.Margin = new Padding(4, 3, 4, 3);
        this.dateFilterCheckBox.Name = Localizer.gl(1650484652);
        this.dateFilterCheckBox.Size = new Size(15, 14);
        this.dateFilterCheckBox.TabIndex = 19;
        this.dateFilterCheckBox.UseVisualStyleBackColor = true;
        this.dateFilterCheckBox.CheckedChanged += new EventHandler(this.DateFilterCheckBox_CheckedChanged);
        // 
        // MapiExportForm
        // 
        this.AcceptButton = this.convertButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(621, 413);
        this.Controls.Add(this.dateFilterCheckBox);
        this.Controls.Add(this.dateFilterGroupBox);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.convertButton);
        this.Controls.Add(this.fileOptionGroupBox);
        this.Controls.Add(this.destinationGroupBox);
        this.Controls.Add(this.formatGroupBox);
        this.Icon = ((Icon)(resources.GetObject(Localizer.gl(1650489967))));
        this.MaximizeBox = false;
        this.MaximumSize = new Size(637, 452);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(637, 452);
        this.Name = Localizer.gl(1650485040);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = Localizer.gl(1650488372);
        this.fileOptionGroupBox.ResumeLayout(false);
        this.fileOptionGroupBox.PerformLayout();
        this.destinationGroupBox.ResumeLayout(false);
        this.destinationGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.browsePictureBox)).EndInit();
        this.formatGroupBox.ResumeLayout(false);
        this.formatGroupBox.PerformLayout();
        this.dateFilterGroupBox.ResumeLayout(false);
        this.dateFilterGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
