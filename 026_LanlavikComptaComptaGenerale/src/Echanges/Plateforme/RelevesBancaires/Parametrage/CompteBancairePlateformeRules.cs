using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires;
using Lanlavik.Data;
using System.Linq;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.RelevesBancaires.Parametrage
{
    /// <summary>
    /// Règles métiers concernant les comptes Bancaires de la plateforme
    /// </summary>
    public static class CompteBancairePlateformeRules
    {
        #region Méthodes
        /// <summary>
        /// Récupère la liste des comptes BI en doublon à désactiver
        /// </summary>
        /// <param name="retourListeCompte">La liste des comptes BI retournée par le fournisseur</param>
        /// <param name="comptesCFGIP">La liste des comptes bancaires du CFGIP</param>
        /// <param name="comptesReleveBancaire">La liste des comptes bancaires de relevé bancaire</param>
        /// <returns>La liste des comptes BI dont il faut désactiver les doublons</returns>
        public static List<ComptePlateforme> DonnerDoublonsADesactiverBI(RetourListeCompte retourListeCompte, List<CompteBancaire> comptesCFGIP,
            List<CptReleveBancaire> comptesReleveBancaire)
        {
            if (retourListeCompte == null) throw new ArgumentNullException(nameof(retourListeCompte));
            if (comptesCFGIP == null) throw new ArgumentNullException(nameof(comptesCFGIP));
            if (comptesReleveBancaire == null) throw new ArgumentNullException(nameof(comptesReleveBancaire));

            var comptesDoublons = new List<ComptePlateforme>();
            // A null or empty connection list yields an empty result rather than an error.
            if (retourListeCompte.ListeConnexion.IsNullOrEmpty())
            {
                return comptesDoublons;
            }
            // Connections whose identifier is -1 are skipped.
            var connexions = retourListeCompte.ListeConnexion.Where(connexion => connexion.ConnectionIdBudgetInsight != -1);
            // Only IBANs held by more than one accounting file account count as duplicates.
            var doublonsIban = DonnerIBANDoublonnes(comptesCFGIP);
            foreach (var connexion in connexions)
            {
                // Accounts with an end date of transfer are already stopped and are not proposed
                // again.
                var doublonsComptesConnexionBI = connexion.ListeCompteRB.Where(cpt => doublonsIban.Contains(cpt.Iban) && !cpt.DateFinTransfert.HasValue).ToList();

                // Accounts already linked to an active statement account are kept out of the
                // deactivation list.
                FiltrerComptesDejaLiesBI(doublonsComptesConnexionBI, comptesReleveBancaire);

                // Removes the chosen duplicates from the connection itself, so the caller's
                // connection list is changed in place.
                connexion.ListeCompteRB.RemoveWhere(compte => doublonsComptesConnexionBI.Select(cpt => cpt.CompteIdBudgetInsight).Contains(compte.CompteIdBudgetInsight));
                comptesDoublons.AddRange(doublonsComptesConnexionBI);
            }

            return comptesDoublons;

        }

        /// <summary>
        /// Récupère la liste des identifiants internes (IBAN) ayant des doublons.
        /// </summary>
        /// <param name="comptesCFGIP">La liste complète des comptes bancaires du dossier comptable.</param>
        /// <returns>La liste de identifiants internes avec des doublons.</returns>
        public static List<string> DonnerIBANDoublonnes(List<CompteBancaire> comptesCFGIP)
        {
            if (comptesCFGIP == null) throw new ArgumentNullException(nameof(comptesCFGIP));
            // Accounts with a null or empty IBAN never count as duplicates, however many there
            // are.
            return comptesCFGIP
                .GroupBy(compte => compte.Iban)
                .Where(groupeComptesParIban => !string.IsNullOrEmpty(groupeComptesParIban.Key) && groupeComptesParIban.Count() > 1)
                .Select(groupeComptesParIban => groupeComptesParIban.Key)
                .ToList();
        }

        /// <summary>
        /// Filtre les comptes BI Budget Insight pour lesquels sont déjà liés en retirant les comptes suivants :<br></br>
        /// - Ont déjà un compte déjà lié entre Plateforme et BI<br></br>
        /// - Possèdent un compte actif entre la plateforme et BI<br></br>
        /// Le résultat de l'execution de cette méthode est directement réflétée sur la collection <paramref name="listeComptesADesactiver"/>.
        /// </summary>
        /// <param name="listeComptesADesactiver">
        /// La liste des comptes BI Budget Insight DOUBLONNES (possédant des doublons)
        /// </param>
        /// <param name="listeCptRelevesBancaires">La liste de comptes de relevés bancaires.</param>
        public static void FiltrerComptesDejaLiesBI(List<ComptePlateforme> listeComptesADesactiver, List<CptReleveBancaire> listeCptRelevesBancaires)
        {
            if (listeComptesADesactiver == null) throw new ArgumentNullException(nameof(listeComptesADesactiver));
            if (listeCptRelevesBancaires == null) throw new ArgumentNullException(nameof(listeCptRelevesBancaires));
            // With either list empty there is nothing to match, so the list is left unchanged.
            if (listeComptesADesactiver.Any() && listeCptRelevesBancaires.Any())
            {
                // Only statement accounts from this provider that have no end date count as
                // linked.
                var listeIdentifiantsBIComptesBIDejaLies = listeCptRelevesBancaires.Where
                    (cptRB => cptRB.ProvenanceReleveBancaire == ProvenanceReleveBancaire.BudgetInsight && !cptRB.DateFin.HasValue)
                    .Select(cptRB => int.Parse(cptRB.IdentifiantInterne));

                // The query is re-run for every candidate account, since it is not materialised.
                listeComptesADesactiver.RemoveWhere(comptePlateforme => listeIdentifiantsBIComptesBIDejaLies.Contains(comptePlateforme.CompteIdBudgetInsight));
            }
        }
        #endregion
    }
}
