using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise
{
    /// <summary>
    /// Entreprise trouvée par la recherche SIREN de la comptabilité : l'entreprise SIREN partagée,
    /// avec son état administratif et son statut de diffusion.
    /// </summary>
    public class EntrepriseSirenCO : EntrepriseSiren
    {
        /// <summary>
        /// Libellé de l'état administratif de l'établissement (active ou fermée).
        /// </summary>
        public string EtatAdmininstratif { get; set; }

        /// <summary>
        /// Statut de diffusion des informations de l'entreprise.
        /// </summary>
        public string StatutDiffusion { get; set; }
    }
}
