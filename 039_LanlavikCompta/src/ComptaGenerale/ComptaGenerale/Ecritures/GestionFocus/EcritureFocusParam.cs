using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus
{
	/// <summary>
	/// Paramètres de la détermination de la colonne focalisable dans la grille des écritures
	/// </summary>
	public class EcritureFocusParam : FocusParamBase
	{
		/// <summary>
		/// Indique si l'écriture courante est en modification
		/// </summary>
		public bool EstEcritureEnModification { get; set; }

		/// <summary>
		/// Indique si le dossier gère les devises
		/// </summary>
		public bool EstGestionDevise { get; set; }

		/// <summary>
		/// Droit forçant l'affichage des colonnes de devise
		/// </summary>
		public RightType DroitForceAffichageDevise { get; set; }

		/// <summary>
		/// Fournisseur de données des devises
		/// </summary>
		public IFournisseurDonneesDevise FournisseurDonneesDevise { get; set; }
	}
}
