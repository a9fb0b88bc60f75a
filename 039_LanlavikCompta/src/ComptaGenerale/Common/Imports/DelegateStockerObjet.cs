namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	/// <summary>
	/// Méthode déléguée qui enregistre l'objet décodé d'une ligne d'import dans son groupe de lignes.
	/// </summary>
	/// <typeparam name="TGroupe">Type du groupe de lignes.</typeparam>
	/// <typeparam name="TObjet">Type de l'objet décodé.</typeparam>
	/// <param name="grappe">Groupe de lignes en cours.</param>
	/// <param name="objet">Objet décodé.</param>
	public delegate void DelegateStockerObjet<TGroupe, TObjet>(TGroupe grappe, TObjet objet);
}
