using System.Reflection;

/// <summary>
/// Help > About: the program's name and version, from the assembly.
/// </summary>
public sealed class AboutDialog : OkDialog
{
	public AboutDialog()
		: base("About", Assembly.GetExecutingAssembly().GetName().Name + " " + Assembly.GetExecutingAssembly().GetName().Version)
	{
	}
}
