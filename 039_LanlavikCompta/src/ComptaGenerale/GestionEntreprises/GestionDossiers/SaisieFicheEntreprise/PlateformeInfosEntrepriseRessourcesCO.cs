using Lanlavik.EInvoicing.UI;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Plateforme de ressources utilisées par les modules fils de CO.
    /// </summary>
    public class PlateformeInfosEntrepriseRessourcesCO : PlateformeInfosEntrepriseRessources
    {
		///<inheritdoc/>
		public override string InfoUtilisateurNonRenseigneeMessage
		{
			// Overrides the base message with this application's own resource text.
			get { return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.InfoUtilisateurNonRenseignee"); }
		}
	}
}
