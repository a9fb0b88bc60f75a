namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	/// <summary>
	/// Utilisée pour encapsuler le résultat de l'interface ICreerDossier
	/// </summary>
	public class ResultatInitialisationDossier
	{
		/// <summary>
		/// Code du dossier qui vient d'être initialisé.
		/// </summary>
		public string CodeDossier
		{
			// Null until the initialisation has produced a code.
			get; set;
		}
	}
}
