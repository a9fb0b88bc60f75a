namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Base des implémentations de service : le <see cref="ServiceProvider"/> et les adaptateurs de service
	/// préfèrent, pour un contrat, l'implémentation qui en dérive.
	/// </summary>
	public abstract class ServiceBase
	{
	}
}
