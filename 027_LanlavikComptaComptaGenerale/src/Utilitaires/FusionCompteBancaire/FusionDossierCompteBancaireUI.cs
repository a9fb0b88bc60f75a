using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    /// <summary>
    /// UIEntity de la fusion des comptes bancaires d'un dossier
    /// </summary>
    public class FusionDossierCompteBancaireUI
    {
        /// <summary>
        /// Compte bancaire de destination de la fusion (liste d'un seul élément)
        /// </summary>
        public List<DossierCompteBancaireUI> CompteBancaireDestination { get; set; }

        /// <summary>
        /// Comptes bancaires à fusionner dans le compte de destination
        /// </summary>
        public List<DossierCompteBancaireUI> ComptesBancairesAFusionner { get; set; }
    }
}
