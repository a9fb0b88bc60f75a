using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Entreprises;
using Lanlavik.Data;
using GestionInterne = Lanlavik.GI.External.GestionInterne;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Entreprises
{
    /// <summary>
    ///     Classe de contrôle de validation d'une entreprise
    /// </summary>
    public static class EntrepriseRules
    {
        /// <summary>
        /// On filtre la liste des entreprises collaboratif sur un client venant du webservice de GI : SuivzenmeDexCollaboratifV1()
        /// </summary>
        /// <param name="listeClientCollaboratifV1">Liste des clients collaboratifs</param>
        /// <returns>La liste des entreprises collaboratif filtrée</returns>
        public static List<GestionInterne.Tiers.ClientCollaboratifV1> FiltrerListeEntrepriseCollaboratif(List<GestionInterne.Tiers.ClientCollaboratifV1> listeClientCollaboratifV1)
        {
            // A client is kept only if at least one of its modules is both active and of the
            // mobile access type. Clients with a null or empty module list are dropped. The result
            // is a new list and the input is not modified.
            var listeEntreprisesCollaboratif = listeClientCollaboratifV1.Where(c => !c.ListeModulesComptaCollaboratif.IsNullOrEmpty()
                && c.ListeModulesComptaCollaboratif.Any(m => m.TypeAccesComptaCollaboratif == GestionInterne.Tiers.TypeAccesComptaCollaboratifV1.Mobile && m.Actif)).ToList();
            return listeEntreprisesCollaboratif;
        }

        /// <summary>
        /// Calcul du pourcentage de détention.
        /// </summary>
        /// <param name="nbPartsTotal">Le nombre de parts total</param>
        /// <param name="nbPartsAssocie">Le nombre de parts de l'associé</param>
        /// <returns>Le pourcentage de parts détenu par l'associé</returns>
        public static decimal CalculerPourcentageDetention(decimal? nbPartsTotal, decimal? nbPartsAssocie)
        {
            // Zero is returned when either count is missing or the total is zero, so a missing
            // total never causes a division by zero.
            decimal pourcentageDetention = 0;
            if (nbPartsAssocie != null
                && nbPartsTotal != null
                && nbPartsTotal != 0)
            {
                // The result is a percentage rounded to 4 decimals, with ties going to even. For
                // example, 1 share out of 3 gives 33.3333.
                pourcentageDetention = Math.Round(Math.RoundKind.RoundOff, (nbPartsAssocie.Value / nbPartsTotal.Value) * 100, 4);
            }
            return pourcentageDetention;
        }
    }
}
