using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Permet d'obtenir un ensemble de méthodes contenant de la logique
    /// </summary>
    public static class MiseANiveauPointageRules
    {
        /// <summary>
        /// Permet de contrôler si un pointage TVA ne doit pas être ignoré à cause de la veille automatique de TVA.
        /// </summary>
        /// <param name="datePointage">date de pointage à tester</param>
        /// <param name="estRapproTVA">est ce potentiellement un pointage TVA on ne test pas le cas contraire</param>
        /// <param name="dateDerniereDeclCloturee">la date de la déclaration TVA cloturée ayant la date de décla la plus haute pour ce journal</param>
        /// <returns> T/F est-intégrable</returns>
        public static bool EstPointageIntegrable(DateTime datePointage, bool estRapproTVA, DateTime? dateDerniereDeclCloturee)
        {
            //on le considère automatiquement pointage compta si il ne peut y avoir de rapprochement TVA
            var estPointageEnCompta = !estRapproTVA || dateDerniereDeclCloturee == null;
            // Value is read only when estPointageEnCompta is false, which implies a non-null date,
            // so short-circuit evaluation protects it. Only month and year are compared. A mark in
            // March against a closed declaration in February is integrable; a mark in February
            // against that declaration is not.
            return estPointageEnCompta || datePointage.IsGreaterThan(dateDerniereDeclCloturee.Value, DateComparisonType.DateOnly);
        }

        #region logique spécifique marché moselle

        /// <summary>
        /// Permet de contrôler si un pointage TVA ne doit pas être ignoré à cause de la veille automatique de TVA.
        /// </summary>
        /// <param name="datePointage">date de pointage à tester</param>
        /// <param name="estRapproTVA">est ce potentiellement un pointage TVA on ne test pas le cas contraire</param>
        /// <param name="dateDerniereDeclCloturee">la date de la déclaration TVA cloturée ayant la date de décla la plus haute pour ce journal</param>
        /// <param name="listeDeclTVA"> Liste des déclarations TVA </param>
        /// <returns> test si le point est intégrable ou non </returns>
        public static bool EstPointageIntegrableWWZ(DateTime datePointage, bool estRapproTVA, DateTime? dateDerniereDeclCloturee, List<DeclarationTVAEchangesPrest> listeDeclTVA)
        {
            // Cas particulier du marché de MM
            var estPointageSurDeclEnCours = PointageEstSurDeclEnCoursReception(datePointage, estRapproTVA, listeDeclTVA);

            // An in-progress declaration covering the mark makes it integrable even when the
            // closed-declaration check would reject it.
            return estPointageSurDeclEnCours || (EstPointageIntegrable(datePointage, estRapproTVA, dateDerniereDeclCloturee));
        }

        /// <summary>
        /// est-ce un pointage à transmettre car il est sur une décla en cours de réception.
        /// </summary>
        /// <param name="datePointage"> la date du poinrage </param>
        /// <param name="estRapproTVA"> est ce du rapprochement TVA ?</param>
        /// <param name="listeDeclTVA"> la liste des déclarations TVA </param>
        /// <returns>oui si le poitnage n'est pas rapprochement ou si le point est sur une déclaration en cours de récéption</returns>
        public static bool PointageEstSurDeclEnCoursReception(DateTime datePointage, bool estRapproTVA, List<DeclarationTVAEchangesPrest> listeDeclTVA)
        {
            //Lorsque nous faisons le comptage des points ce n'est pas TVA automatique
            bool estPointageSurDeclEnCours = !estRapproTVA;

            //S'il s'agit d'un rapprochement TVA on vérifie la date par rapport au bordereau de déclaration TVA
            if (estRapproTVA && listeDeclTVA != null)
            {
                // The first matching declaration stops the loop. If the list is null or nothing
                // matches, a VAT mark returns false here.
                foreach (var dec in listeDeclTVA)
                {
                    //s'il s'agit de débit/crédit on prendra le premier bordereau correspondant à la date du point, sinon on utilisera la décla TVA du JAL TVA correspondant au point.
                    if (dec.DateDebutDeclaration != null)
                    {
                        //Vérifier le le point est dans le bordereau.
                        if (DateTimeExtensions.IsBetweenDateNullable(datePointage, dec.DateDebutDeclaration.Value, dec.DateDeclaration, DateComparisonType.DateOnly))
                        {
                            estPointageSurDeclEnCours = true;
                            break;
                        }
                    }
                    else
                    {
                        //Pour les TVA classiques, on cherche s'il s'agit d'une date antérieure à la plus récente (ie en cours) bordereau.
                        //Il est impossible que le point soit inclus dans le bordereau vu qu'il n'est pas clos, on vérifie donc s''il est AVANT ou SUR la date du bordereau.
                        if (
                            DateHelper.ComparesDates(datePointage, dec.DateDeclaration, DateComparisonType.DateOnly) < 1
                            )
                        {
                            //pointage dans la décla en cours
                            estPointageSurDeclEnCours = true;
                            break;
                        }
                    }
                }
            }

            return estPointageSurDeclEnCours;
        }

        #endregion

        /// <summary>
        /// Permet de compléter la liste des écritures pré-chargées extérieures aux mouvements à transmettre.
        /// </summary>
        /// <param name="dicoEcrituresPreChargees">Le dictionnaire à compléter</param>
        /// <param name="listeComplementaire">la liste des ID fonctionnels à rechercher.</param>
        /// <param name="fournisseur">fournisseur</param>
        public static BusinessResult CompleterListeEcrituresPreChargees(Dictionary<EntityKey, Ecriture> dicoEcrituresPreChargees, List<IdFonctionnelEcriture> listeComplementaire, IFournisseurDonneesEchangePrest fournisseur, Guid dossierId)
        {
            //charger ces éléments
            var resulatChargementPieceEcritures = fournisseur.ChargerListeEcritureParIdFonctionnel(dossierId, listeComplementaire, NiveauContenuEcritureParIdFonctionnel.MinimalPourPointage);
            // On failure, a null value or an empty list, the dictionary is left untouched and the
            // load result is still returned to the caller.
            if (resulatChargementPieceEcritures.IsSuccess && resulatChargementPieceEcritures.Value != null && resulatChargementPieceEcritures.Value.HasElement())
            {
                EntityKey ecritureKey = null;
                IdFonctionnelEcriture idFonctionnelCourant;
                foreach (Ecriture ecriture in resulatChargementPieceEcritures.Value)
                {
                    idFonctionnelCourant = new IdFonctionnelEcriture();
                    // A blank creation site is left at its default so that it builds the same key
                    // as identifiers without a site.
                    if (!string.IsNullOrWhiteSpace(ecriture.EcritureInfosComplementaire.SiteCreation))
                        idFonctionnelCourant.SiteCreation = ecriture.EcritureInfosComplementaire.SiteCreation;
                    idFonctionnelCourant.CollaCreation = ecriture.EcritureInfosComplementaire.CollaCreation;
                    idFonctionnelCourant.NoOrdre = ecriture.EcritureInfosComplementaire.NoOrdre;
                    // Only the day is kept, so keys built from loaded entries match identifiers
                    // that carry no time of day. DateCreation must be set.
                    idFonctionnelCourant.DateCreation = ecriture.EcritureInfosComplementaire.DateCreation.Value.Date;
                    idFonctionnelCourant.Provenance = ecriture.EcritureInfosBase.ProvenanceEcriture;

                    ecritureKey = EntityKey.Create(idFonctionnelCourant);

                    // Entries already preloaded win; a duplicate key from the load is ignored
                    // rather than overwriting or throwing.
                    if (!dicoEcrituresPreChargees.ContainsKey(ecritureKey))
                    {
                        dicoEcrituresPreChargees.Add(ecritureKey, ecriture);
                    }
                }
            }
            return resulatChargementPieceEcritures;
        }
    }
}
