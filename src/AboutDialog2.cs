/// <summary>
/// The trial notice, shown wherever the trial copy asks for a locked function and by the Upgrade
/// button. It unlocks nothing.
/// </summary>
public sealed class AboutDialog2 : OkDialog
{
	public AboutDialog2()
		: base("Trial version", "This function needs the full version of the program. The trial version only shows messages.")
	{
	}
}
