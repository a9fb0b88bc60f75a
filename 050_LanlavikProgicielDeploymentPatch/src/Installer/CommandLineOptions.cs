/*
 * Declares the switches the patch installer accepts as public fields, each tagged with its short
 * switch name and a description. The constructor passes the raw argument array to the base type,
 * which fills these fields.
 */
namespace Lanlavik.Progiciel.Deployment.Patch.Installer;

public class CommandLineOptions : CommandLineOptionsBase
{
	[CommandLineOption(Description = "Mode silencieux (n'affiche pas de fenêtre de mises à jour)", Short = "Q", Value = true)]
	public bool QuietMode;

	[CommandLineOption(Description = "Chemin de l'application appelante.", Short = "App")]
	public string ApplicationPath;

	[CommandLineOption(Description = "Chemin de l'application appelante.", Short = "Dir")]
	public string ConfigDirectoryPath;

	[CommandLineOption(Description = "Mode forcée (Force la fermeture des application)", Short = "F", Value = true)]
	public bool ForcedMode;

	[CommandLineOption(Description = "Lancement de la mise à jour par une tâche planifiée", Short = "Planned", Value = true)]
	public bool ScheduledInstallation;

	[CommandLineOption(Description = "Culture forcée par l'application appelante.", Short = "Cul")]
	public string CultureInfo;

	[CommandLineOption(Description = "Lancement des processus post-installation", Short = "PostPatch", Value = true)]
	public bool LaunchPostPatchProcess;

	[CommandLineOption(Description = "Lancement des processus post-installation", Short = "StartApp")]
	public string StartingApplicationPath;

	/// <summary>
	/// Program reads the fields right after construction. It treats a null string field as an
	/// absent switch and substitutes its own default.
	/// </summary>
	public CommandLineOptions(string[] args)
		: base(args)
	{
	}
}
