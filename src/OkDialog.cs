using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A fixed dialog that shows a text and closes with its OK button: the shape of the About, trial
/// notice and Options dialogs.
/// </summary>
public class OkDialog : Form
{
	private Label textLabel;

	private Button okButton;

	protected OkDialog(string title, string text)
	{
		this.textLabel = new Label();
		this.okButton = new Button();
		this.textLabel.Location = new Point(12, 12);
		this.textLabel.Size = new Size(360, 48);
		this.textLabel.Text = text;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(297, 66);
		this.okButton.Size = new Size(75, 23);
		this.okButton.Text = "OK";
		base.AcceptButton = this.okButton;
		base.ClientSize = new Size(384, 101);
		base.Controls.Add(this.textLabel);
		base.Controls.Add(this.okButton);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = title;
	}
}
