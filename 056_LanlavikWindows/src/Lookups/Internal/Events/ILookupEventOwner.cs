namespace Lanlavik.Windows.Lookups.Internal.Events
{
	/// <summary>
	/// Objet qui porte des événements de recherche (modules et gestionnaires de recherche) ; il est transmis aux
	/// abonnés comme fournisseur des événements.
	/// </summary>
	public interface ILookupEventOwner
	{
	}
}
