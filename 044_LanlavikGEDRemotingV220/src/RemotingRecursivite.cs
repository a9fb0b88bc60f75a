namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Recherche récursive au travers de sous-dossier sur les fichiers d'un <see cref="RemotingClassement"/>.
	/// </summary>
	public enum RemotingRecursivite
	{
		/// <summary>
		/// Création des lieux de classement sans créer l'arborescence.
		/// Cela signifie que l'on trouve un chemin dans la liaison de repartoire
		/// qui contient un noeud liaison de repertoire et que l'arborescence n'existe pas encore
		/// alors le chemin peut par exemple ne pas etre trouvé lors de la recherch (dans le cas
		/// de la création d'une arboresecnce temporaire par exemple)
		/// </summary>
		SansCreationArborescence,

		/// <summary>
		/// Création d'arborescence si celle ci n'existe pas afin d'assurer le bon déroulement de la liaison de repertoire
		/// Notamment dans le cas de la création de lieux de classement pour une liaison de répertoire si l'arborescence
		/// n'existe pas elle est créée
		/// </summary>
		AvecCreationArborescence,

		/// <summary>
		/// Pas de récursivité.
		/// </summary>
		Aucun
	}
}
