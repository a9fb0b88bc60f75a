namespace Lanlavik.Windows
{
	/// <summary>
	/// Fenêtre principale d'une application : indique si ses contrôles exposent leurs pairs d'automatisation.
	/// </summary>
	public interface IMainWindowApplication
	{
		/// <summary>
		/// Indique si les contrôles de l'application exposent leurs pairs d'automatisation standard.
		/// </summary>
		bool IsUseAutomationPeer { get; }
	}
}
