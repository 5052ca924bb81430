/// <summary>
/// Help > Options. Nothing in the program reads a setting, so the dialog holds none.
/// </summary>
public sealed class OptionsDialog : OkDialog
{
	public OptionsDialog()
		: base("Options", "There are no options to set.")
	{
	}
}
