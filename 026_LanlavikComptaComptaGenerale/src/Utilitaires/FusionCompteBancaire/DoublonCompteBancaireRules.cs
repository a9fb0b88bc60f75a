using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    /// <summary>
    /// Rules pour le composant fusion des comptes bancaires
    /// </summary>
    public static class DoublonCompteBancaireRules
    {
        /// <summary>
        /// Taille d'une page de résultat, soit le nombre d'éléments maximum à retourner
        /// </summary>
        public static readonly int TaillePage = 20;

        /// <summary>
        /// Empty or null filter matches every account. Otherwise a case-insensitive substring match
        /// on any of the five fields qualifies; a null field throws.
        /// </summary>
        public static bool CorrespondCompteBancaireAuFiltre(CompteBancaire compteBancaire, string coordonneeBancaire)
        {
            if(string.IsNullOrEmpty(coordonneeBancaire))
                return true;

            return compteBancaire.CodeBanque.Contains(coordonneeBancaire, StringComparison.OrdinalIgnoreCase)
                    || compteBancaire.CodeGuichet.Contains(coordonneeBancaire, StringComparison.OrdinalIgnoreCase)
                    || compteBancaire.Iban.Contains(coordonneeBancaire, StringComparison.OrdinalIgnoreCase)
                    || compteBancaire.Libelle.Contains(coordonneeBancaire, StringComparison.OrdinalIgnoreCase)
                    || compteBancaire.NumeroCompte.Contains(coordonneeBancaire, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Méthode permettant de retrouver les doublons de comptes bancaires dans une liste
        /// </summary>
        /// <param name="listeCompteBancaire">Liste de comptes bancaires donnée pour trouver les doublons</param>
        /// <returns>Liste de comptes bancaire, qui contient chaque doublons</returns>
        public static List<CompteBancaire> TrouverDoublonsCompteBancaireDansListe(List<CompteBancaire> listeCompteBancaire)
        {
            var doublons = new List<CompteBancaire>();
            foreach(var referenceCompte in listeCompteBancaire)
            {
                var doublonsCourant = listeCompteBancaire.Where(x => !GuidHelper.IsEqual(x.Id, referenceCompte.Id)
                                                            && CompteBancaireComparer.Equals(x, referenceCompte)
                                                            && !doublons.Contains(x));
                doublons.AddRange(doublonsCourant);
            }

            return doublons;
        }

        /// <summary>
        /// Permet de créer la liste paginée des dossiers d'après la clef reçue en paramètre
        /// et de l'indice contenu dans la liste
        /// </summary>
        /// <param name="firstKey">Clef identifiant le premier élément de la page à construire</param>
        /// <param name="listeDossierCompteBancaire">Liste des dossiers dans laquelle on doit prendre l'extrait de la page de taille 20 (maximum)</param>
        /// <param name="nextKey">Clef identifiant le premier élément de la page suivante, null si arrivée en fin de liste</param>
        /// <returns>Liste des dossiers correspondant à la page demandée</returns>
        public static List<DossierCompteBancaire> CreerListePagineeEtProchaineCle(Guid? firstKey, List<DossierCompteBancaire> listeDossierCompteBancaire, out Guid? nextKey)
        {
            // With no key, or an empty list, paging starts at 0. An unknown key makes FindIndex
            // return -1, which GetRange rejects.
            var index = 0;
            nextKey = null;

            if(firstKey != null && listeDossierCompteBancaire.HasElement())
                index = listeDossierCompteBancaire.FindIndex(x => GuidHelper.IsEqual(x.DossierId, firstKey));

            var taillePageACreer = 0;
            // The last page is whatever remains and leaves nextKey null. Example: 45 items from
            // index 40 give 5. With exactly 20 remaining, no next key is given.
            if(index + TaillePage >= listeDossierCompteBancaire.Count)
            {
                taillePageACreer = listeDossierCompteBancaire.Count - index;
            }
            else
            {
                taillePageACreer = TaillePage;
                // The next page starts on the item just after this page. Example: index 0 returns
                // items 0 to 19 and the key of item 20.
                nextKey = listeDossierCompteBancaire[index + taillePageACreer].DossierId;
            }

            return listeDossierCompteBancaire.GetRange(index, taillePageACreer);
        }

        /// <summary>
        /// Appends the merged account's authorisations to the destination; nothing is moved if
        /// either account is null, the source list is empty, or the destination list is null. The
        /// destination is returned.
        /// </summary>
        public static CompteBancaire FusionnerReferenceUniqueMandat(CompteBancaire compteAFusionner, CompteBancaire compteDestination)
        {
            if(compteAFusionner != null && compteDestination != null && compteAFusionner.ListeAutorisations.IsNullOrEmpty() == false && compteDestination.ListeAutorisations != null)
                compteDestination.ListeAutorisations.AddRange(compteAFusionner.ListeAutorisations);

            return compteDestination;
        }

        /// <summary>
        /// Met à jour la liste de compte bancaire donnée en paramètres.
        /// Supprime le compte à fusionner et l'ancien compte destination.
        /// Ajoute le nouveau compte destination.
        /// </summary>
        /// <param name="compteAFusionner">Compte fusionné</param>
        /// <param name="compteDestination">Compte de destination</param>
        /// <param name="listeCompteBancaire">Liste sur laquelle faire la mise à jour</param>
        /// <returns>Liste de compte bancaire mise à jour</returns>
        public static List<CompteBancaire> MettreAJourListeCompteBancaire(CompteBancaire compteAFusionner, CompteBancaire compteDestination, List<CompteBancaire> listeCompteBancaire)
        {
            if(compteAFusionner != null && compteDestination != null && listeCompteBancaire.IsNullOrEmpty() == false)
            {
                var indexCompteDestination = listeCompteBancaire.FindIndex(c => GuidHelper.IsEqual(c.Id, compteDestination.Id));

                if(indexCompteDestination >= 0)
                {
                    // The destination is replaced before the merged account's index is looked up,
                    // because that index is searched in the updated list. If the destination is
                    // missing, the merged account is kept.
                    listeCompteBancaire.Replace(indexCompteDestination, compteDestination);

                    var indexCompteAFusionner = listeCompteBancaire.FindIndex(c => GuidHelper.IsEqual(c.Id, compteAFusionner.Id));
                    if(indexCompteAFusionner >= 0)
                        listeCompteBancaire.RemoveAt(indexCompteAFusionner);
                }
            }

            return listeCompteBancaire;
        }
    }
}
