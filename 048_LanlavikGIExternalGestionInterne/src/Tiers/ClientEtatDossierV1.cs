namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	/// <summary>
	/// Représente le type de dossier client : original ou copie.
	/// </summary>
	public enum ClientEtatDossierV1
  {
		/// <summary>
		/// Dossier original.
		/// </summary>
		Original = 0,
		/// <summary>
		/// Copie de dossier.
		/// </summary>
		Copie = 0x1,
		/// <summary>
		/// Dossier en cours.
		/// </summary>
		EnCours,
		/// <summary>
		/// Dossier transféré.
		/// </summary>
		Transfere,
	}
}
