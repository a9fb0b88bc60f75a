namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;

	/// <summary>
	/// Propriétés des différents fournisseurs à initialiser
	///  PreferencesFournisseur
	/// </summary>
	public class ParamFournInitPreference
	{
		public Guid DossierId { get; set; }

		/// <summary>
		/// Null means the choice is left unspecified, as opposed to an explicit yes or no.
		/// </summary>
		public bool? UtiliseDocumentsEnLigne { get; set; }
	}
}
