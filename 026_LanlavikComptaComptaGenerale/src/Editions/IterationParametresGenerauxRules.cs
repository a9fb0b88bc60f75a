/*
 * Fills a report row, a dictionary keyed by field-name constants, with the values a
 * general-parameters template prints for an account. AlimenterCOMPTE resolves the related objects
 * from lookup dictionaries, and InternalAlimenterCOMPTE then writes the descriptive, settlement,
 * visa and extra-data fields. AlimenterCOMPTECumulPeriode and AlimenterCOMPTECumulAnterieur add
 * debit, credit and quantity totals to the row. The matching Calcule methods then read those
 * totals back to derive a positive balance, its direction and average unit prices. The Calcule
 * step must run after the totals are in the row, because it reads them from the row and not from
 * arguments. Period fields are keyed by a base constant plus a suffix, so one row can hold several
 * periods side by side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ComptaGeneraleDonnees.ComptaGeneraleDonneesGeneratrices.Moyens;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Règles C# de la page gabarit paramètres généraux
    /// </summary>
    public static class IterationParametresGenerauxRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Obtient l'Intervalle de compte filtre.
        /// </summary>
        /// <param name="criteres">Les critères.</param>
        /// <returns></returns>
        public static List<IntervalleDetail> ObtenirIntervalleCompteFiltre(CriteresEditionAnalytique criteres)
        {
            // The caller always gets a new list, never null, with at least one interval.
            List<IntervalleDetail> listeIntervalle = new List<IntervalleDetail>();

            // The count only picks the branch; the number of intervals comes from the split, not
            // from NbCpteSelectionnes.
            if (criteres.NbCpteSelectionnes > 0)
            {
                // Each ';'-separated entry becomes a one-account interval whose start and end are
                // both that entry. For example, "401;411" gives two intervals, 401–401 and
                // 411–411.
                foreach (string item in criteres.SelectionComptes.Split(';').ToList())
                {
                    // Start equals end, so an interval matches exactly the one account named in
                    // the selection.
                    listeIntervalle.Add(new IntervalleDetail() { CompteDebut = item, CompteFin = item });
                }
            }
            else
            {
                // With no explicit selection, the criteria's start/end bounds form a single
                // interval, passed through as given.
                listeIntervalle.Add(new IntervalleDetail() { CompteDebut = criteres.CompteDebut, CompteFin = criteres.CompteFin });
            }

            // The result holds either one interval per selected account or one range interval,
            // never both kinds.
            return listeIntervalle;
        }

        #endregion

        #region Compte

        /// <summary>
        /// Alimente les informations du compte en fonction du compte source
        /// </summary>
        /// <param name="ligneIteration">La ligne d'itération</param>
        /// <param name="compte">Le compte à mapper sur la ligne d'itération</param>
        /// <param name="dicoTVA">TVA indexé par l'ID de la TVA</param>
        /// <param name="dicoCompte">Liste des comptes indexée par l'ID ( pour liason avec compte lié / centralisateur )</param>
        /// <param name="dicoListeCptPerioVisaN">Liste des CptPerioVisa pour les comptes indexés par l'ID du compte</param>
        /// <param name="devise">La devise pour construire ECC_DVISE / ECC_LIBDVISE / ...</param>
        /// <param name="intervalleCompteNormalementDebiteur">L'intervalle de compte pour valoriser ECC_DEBCRED</param>
        public static void AlimenterCOMPTE(Dictionary<string, object> ligneIteration, Compte compte, Dictionary<Guid, TVA> dicoTVA,
            Dictionary<Guid, Compte> dicoCompte, Dictionary<Guid, List<CptPerioVisa>> dicoListeCptPerioVisaN, Devise devise,
            IntervalleCompte intervalleCompteNormalementDebiteur)
        {
            // The linked account, centralising account and default VAT stay null when the account
            // has no reference. They also stay null, for the two accounts, when the referenced id
            // is not in the lookup. InternalAlimenterCOMPTE then skips the matching fields.
            Compte compteLie = null;
            Compte compteCentralisateur = null;
            TVA tva = null;

            // The nullable id is only cast to Guid after this null check, so the cast cannot
            // throw.
            if (compte.CompteInfosCompl.CompteLieId != null)
            {
                // A linked id that is missing from dicoCompte is ignored, not treated as an error;
                // ECC_CPTLIE is simply not written.
                if (dicoCompte.ContainsKey((Guid)compte.CompteInfosCompl.CompteLieId))
                {
                    compteLie = dicoCompte[(Guid)compte.CompteInfosCompl.CompteLieId];
                }
            }

            // The centralising account is resolved the same way, and it feeds ECC_CPTREGR.
            if (compte.CompteInfosCompl.CompteCentralisateurId != null)
            {
                if (dicoCompte.ContainsKey((Guid)compte.CompteInfosCompl.CompteCentralisateurId))
                {
                    compteCentralisateur = dicoCompte[(Guid)compte.CompteInfosCompl.CompteCentralisateurId];
                }
            }

            // Unlike the two account lookups, this one has no ContainsKey guard. dicoTVA must
            // therefore contain every default VAT id, or the indexer throws KeyNotFoundException.
            if (compte.CompteParamSaisie.TVADefautId != null)
            {
                tva = dicoTVA[(Guid)compte.CompteParamSaisie.TVADefautId];
            }

            // An account with no visa entries gets an empty list. Both visa queries then find
            // nothing, and the visa flag is written as false.
            List<CptPerioVisa> listeCptPerioVisaN = dicoListeCptPerioVisaN.ContainsKey(compte.Id) ? dicoListeCptPerioVisaN[compte.Id] : new List<CptPerioVisa>();

            InternalAlimenterCOMPTE(ligneIteration, compte, intervalleCompteNormalementDebiteur, compteCentralisateur, compteLie, tva, listeCptPerioVisaN, devise);
        }

        /// <summary>
        /// Alimente les informations du compte en fonction du compte source
        /// </summary>
        /// <param name="ligneIteration">La ligne d'itération</param>
        /// <param name="compte">Le compte</param>
        /// <param name="intervalleCompteNormalementDebiteur">L'intervalle de compte pour valoriser ECC_DEBCRED</param>
        /// <param name="compteCentralisateur">Le compte centralisateur</param>
        /// <param name="compteLie">Le compte lié</param>
        /// <param name="tva">Le taux de TVA</param>
        /// <param name="listeCptPerioVisaN">La liste des CptPerioVisa pour le compte</param>
        private static void InternalAlimenterCOMPTE(IDictionary<string, object> ligneIteration, Compte compte, IntervalleCompte intervalleCompteNormalementDebiteur,
            Compte compteCentralisateur, Compte compteLie, TVA tva, List<CptPerioVisa> listeCptPerioVisaN, Devise devise)
        {
            // The account number and the label come first, because every other field describes
            // this account.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_NUMERO, compte.CompteInfosBase.Compte);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBELLE, compte.CompteInfosExercice.Libelle);

            // The quantity slots use all three target fields: unit, label and the entry-allowed
            // flag.
            AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Quantite1, IterationParametresGenerauxConstants.ECC_UNQT1, IterationParametresGenerauxConstants.ECC_LIBQT1, IterationParametresGenerauxConstants.ECC_QT1A, compte);
            AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Quantite2, IterationParametresGenerauxConstants.ECC_UNQT2, IterationParametresGenerauxConstants.ECC_LIBQT2, IterationParametresGenerauxConstants.ECC_QT2A, compte);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBMVT, compte.CompteParamSaisie.Libelle);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CODALPH, compte.CompteInfosBase.CodeAlpha);
            // The enum is turned into its localised resource text, so the row holds a display
            // string, not the enum value.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TYPCPT, EnumHelper.GetResourceString(compte.CompteInfosBase.TypeCompte));
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_FLETTR, compte.CompteInfosExerciceCompl.EstLettrable);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CPTADEB, compte.CompteParamSaisie.CompteAssocieDebit);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CPTACRE, compte.CompteParamSaisie.CompteAssocieCredit);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CENTR, compte.CompteInfosCompl.EstCentralisationGL);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_SENSAIS, EnumHelper.GetResourceString(compte.CompteParamSaisie.SensSaisieCpt));
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_SAUTVA, compte.CompteParamSaisie.EstArretColonneTVA);

            // The VAT code is written only when a default VAT was resolved; otherwise the field is
            // left as it was.
            if (tva != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TVA, tva.Code);
            }

            // The row holds the centralising account's number, not its id, so the template can
            // print it directly.
            if (compteCentralisateur != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CPTREGR, compteCentralisateur.CompteInfosBase.Compte);
            }

            // The linked account is also shown by its number.
            if (compteLie != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CPTLIE, compteLie.CompteInfosBase.Compte);
            }

            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TVA4, compte.CompteParamSaisie.EstAccesColonneTVA);
            // The currency fields are written for every account. ECC_FLDVISE gets the fixed value
            // 0, and ECC_DVISE gets the id of the currency passed in.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_FLDVISE, 0);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_DVISE, devise.Id);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CPTGC, compte.CompteInfosBase.EstCompteGC);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ANLETTR, compte.CompteInfosExerciceCompl.EstDetailANNonLettres);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CODLETTR, compte.CompteInfosExerciceCompl.DernierCodeLettrage);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_FLPOINT, compte.CompteInfosExerciceCompl.EstPointable);

            // Only a visa of type DefinitionCompte in state Vise counts. When several match,
            // FirstOrDefault takes the first in list order.
            CptPerioVisa visaODN = listeCptPerioVisaN.Where(c => c.TypeVisa == TypeVisa.DefinitionCompte && c.EtatVisa == EtatVisa.Vise).FirstOrDefault();
            // The flag is the existence test itself: true when a matching visa was found, false
            // otherwise.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_FLVISIN, visaODN != null);

            // The visa author and date are written only with a found visa, so they are never
            // filled from a null visa.
            if (visaODN != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_COLLAREVIS, visaODN.UtilisateurPoseVisa);
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_DTREVIS, visaODN.DtPoseVisa);
            }

            // This second query looks for a ModifCompte visa in state Vise, also using the first
            // match in list order.
            CptPerioVisa visaModif = listeCptPerioVisaN.Where(c => c.TypeVisa == TypeVisa.ModifCompte && c.EtatVisa == EtatVisa.Vise).FirstOrDefault();
            // The result is written to the same ECC_FLVISIN key as the definition-visa test above,
            // and this call runs second.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_FLVISIN, visaModif != null);

            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_RMQ, compte.CompteCommentaire.Commentaire);

            // This is true as soon as at least one assignment parameter marks the assignment as
            // mandatory during entry. An empty list gives false.
            bool isAffectationObligatoire = compte.ListeParamSaisieAffectation.Where(p => p.EstAffectObligEnSaisie).Any();
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_AFFLO, isAffectationObligatoire);

            // ECC_AFFLP uses the same any-of rule, based on the stop-at-entry-zone flag.
            bool isSaisieAffectationVerrouillee = compte.ListeParamSaisieAffectation.Where(p => p.EstArretZoneSaisie).Any();
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_AFFLP, isSaisieAffectationVerrouillee);

            // Date and memo slots have no unit, so null is passed and the unit field is skipped;
            // only the label and the entry flag are written.
            AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Date1, null, IterationParametresGenerauxConstants.ECC_LIBDT1, IterationParametresGenerauxConstants.ECC_DT1A, compte);
            AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Date2, null, IterationParametresGenerauxConstants.ECC_LIBDT2, IterationParametresGenerauxConstants.ECC_DT2A, compte);
            AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Memo, null, IterationParametresGenerauxConstants.ECC_LIBNR, IterationParametresGenerauxConstants.ECC_NRA, compte);

            // These two calls write the same fields as AlimenterCOMPTECategorieCompte, from
            // EstStructure.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CODECATCPT, ObtenirCodeCategorieCompte(compte.CompteInfosCompl.EstStructure));
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBCATCPT, ObtenirCategorieCompte(compte.CompteInfosCompl.EstStructure));

            // Accounts inside the normally-debit interval are labelled debit. Every other account,
            // including one with no matching range, is labelled credit.
            if (IntervalleRules.EstDansIntervalle(compte, intervalleCompteNormalementDebiteur))
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_DEBCRED, CommonConstants.SENS_DEBIT);
            }
            else
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_DEBCRED, CommonConstants.SENS_CREDIT);
            }

            // The nullable id is cast to the TypeReglement enum so that its resource text can be
            // looked up. A null id leaves the field unwritten.
            if (compte.CompteParamSaisie.TypeRgltId != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TYPRGLT, EnumHelper.GetResourceString((TypeReglement)compte.CompteParamSaisie.TypeRgltId));
            }

            // The due-date type is resolved the same way, through the TypeDelaiRglt enum.
            if (compte.CompteParamSaisie.TypeDelaiRgltId != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ECHNDM, EnumHelper.GetResourceString((TypeDelaiRglt)compte.CompteParamSaisie.TypeDelaiRgltId));
            }

            // The delay after invoice date is written even when its unit id below is null.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ECHNBJ, compte.CompteParamSaisie.DelaiApresDtFacture);

            // The unit of the delay after the invoice date is shown through UniteDelaiRglt, and
            // only when it is set.
            if (compte.CompteParamSaisie.UniteDelaiApresDtFactureId != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ECHJMFAC, EnumHelper.GetResourceString((UniteDelaiRglt)compte.CompteParamSaisie.UniteDelaiApresDtFactureId));
            }

            // The delay after the end of the ten-day period uses the same pattern: the number is
            // always written, the unit only when present.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ECHNBJRPER, compte.CompteParamSaisie.DelaiApresFinDecade);

            if (compte.CompteParamSaisie.UniteDelaiApresFinDecadeId != null)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_ECHJMPER, EnumHelper.GetResourceString((UniteDelaiRglt)compte.CompteParamSaisie.UniteDelaiApresFinDecadeId));
            }

            AlimenterCOMPTEInformationsTiers(ligneIteration, compte);

            // With CompteZonesLibres null, the null-conditional passes null for all three free
            // zones instead of throwing.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBRE1, compte.CompteZonesLibres?.ZoneLibre1);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBRE2, compte.CompteZonesLibres?.ZoneLibre2);
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBRE3, compte.CompteZonesLibres?.ZoneLibre3);
        }

        /// <summary>
        /// Alimente les champs correspondant aux données compta du compte (exemple : ECC_DT1A, ECC_LIBDT1, ...)
        /// </summary>
        /// <param name="ligneIteration">La ligne d'itération</param>
        /// <param name="typeAutreDonneeCpt">Le type de données compta souhaité (exemple: TypeAutreDonneeCpt.Date1)</param>
        /// <param name="uniteChamp">Le champ pour l'unité; null si non présent (exemple: ECC_UNQTx)</param>
        /// <param name="libelleChamp">Le champ pour le libellé; null si non présent (exemple: ECC_LIBQTx, ECC_LIBDTx, ECC_LIBNR)</param>
        /// <param name="autoriseSaisieChamp">Le champ indiquant si la saisie est autorisée pour cette type de donnée (exemple ECC_DTxA, ECC_QTxA, ECC_NRA)</param>
        /// <param name="compte">Le compte</param>
        internal static void AlimenterCOMPTEDonneeExtraCompta(IDictionary<string, object> ligneIteration, TypeAutreDonneeCpt typeAutreDonneeCpt, string uniteChamp, string libelleChamp, string autoriseSaisieChamp, Compte compte)
        {
            // This defaults to false, so the entry-allowed field is still written as false when
            // the account has no data of this type.
            bool estSaisi = false;
            // SingleOrDefault allows at most one entry per type. Two entries of the same type
            // throw InvalidOperationException, and none gives null.
            CompteDonneeExtraCompta donneeExtraCpt = compte.ListeDonneeExtraCompta.Where(d => d.TypeAutreDonneeCpt == typeAutreDonneeCpt).SingleOrDefault();
            if (donneeExtraCpt != null)
            {
                // The unit and label are written only for non-blank field names, which lets
                // callers pass null for slots that have no such field.
                if (!string.IsNullOrWhiteSpace(uniteChamp))
                {
                    IterationRules.AlimenterValeur(ligneIteration, uniteChamp, donneeExtraCpt.Unite);
                }

                if (!string.IsNullOrWhiteSpace(libelleChamp))
                {
                    IterationRules.AlimenterValeur(ligneIteration, libelleChamp, donneeExtraCpt.Libelle);
                }

                // The entry flag is copied only from an existing entry; the default above covers a
                // missing one.
                estSaisi = donneeExtraCpt.EstSaisie;
            }

            // The entry flag is written whether or not data exists, as long as a field name was
            // given.
            if (!string.IsNullOrWhiteSpace(autoriseSaisieChamp))
            {
                IterationRules.AlimenterValeur(ligneIteration, autoriseSaisieChamp, estSaisi);
            }
        }

        internal static void AlimenterCOMPTEInformationsTiers(IDictionary<string, object> ligneIteration, Compte compte)
        {
        }

        /// <summary>
        /// Alimente la cumul de période d'un compte pour un des suffixe de période des éditions analytiques comptables
        /// </summary>
        /// <param name="ligneIteration">Ligne d'itération dans lequel alimenter le cumul période</param>
        /// <param name="ligneCalculAnalytique">Ligne de calcul utilisé pour valoriser le cumul période</param>
        /// <param name="suffixePeriode">Suffixe de la période à valoriser</param>
        public static void AlimenterCOMPTECumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculAnalytique ligneCalculAnalytique, string suffixePeriode)
        {
            // Each total goes to its field's base name plus the period suffix. For example, suffix
            // "N" with base ECC_MTDEB targets ECC_MTDEB followed by "N".
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_MTDEB + suffixePeriode, ligneCalculAnalytique.MontantDebit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_MTCRE + suffixePeriode, ligneCalculAnalytique.MontantCredit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1DEB + suffixePeriode, ligneCalculAnalytique.Quantite1Debit);
            // The combined ECC_QT1 field gets the debit quantity here and the credit quantity two
            // lines below. The separate DEB and CRE fields each get only their own side.
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1 + suffixePeriode, ligneCalculAnalytique.Quantite1Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1CRE + suffixePeriode, ligneCalculAnalytique.Quantite1Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1 + suffixePeriode, ligneCalculAnalytique.Quantite1Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2DEB + suffixePeriode, ligneCalculAnalytique.Quantite2Debit);
            // Quantity 2 follows the same pattern: separate debit and credit fields plus a
            // combined field that gets both.
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2 + suffixePeriode, ligneCalculAnalytique.Quantite2Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2CRE + suffixePeriode, ligneCalculAnalytique.Quantite2Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2 + suffixePeriode, ligneCalculAnalytique.Quantite2Credit);
        }

        /// <summary>
        /// Alimente les valeurs des champs calculés en fonction des champs de cumul période d'un compte pour un des suffixe de période des éditions analytiques comptables
        /// </summary>
        /// <param name="ligneIteration">Ligne d'itération dans lequel alimenter le cumul période</param>
        /// <param name="suffixePeriode">Suffixe de la période à valoriser</param>
        /// <remarks>Il est nécessaire que la ligne contienne les valeurs des champs de cumul période chargés depuis les données (ECC_MTDEB + suffixe, ...)</remarks>
        public static void AlimenterCOMPTECumulPeriodeCalcule(IDictionary<string, object> ligneIteration, string suffixePeriode)
        {
            // The totals are read back from the row, so this method depends on
            // AlimenterCOMPTECumulPeriode, or data loading, having filled these keys for the same
            // suffix.
            decimal? montantDebit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_MTDEB + suffixePeriode);
            decimal? montantCredit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_MTCRE + suffixePeriode);
            decimal? quantite1Debit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1DEB + suffixePeriode);
            decimal? quantite1Credit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_QT1CRE + suffixePeriode);
            decimal? quantite2Debit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2DEB + suffixePeriode);
            decimal? quantite2Credit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_QT2CRE + suffixePeriode);

            // The balance is computed with credit as the normal direction. A non-negative result
            // is then read as a credit balance, a negative one as a debit balance.
            decimal soldeMontant = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(montantDebit, montantCredit, SensMontant.Credit);
            decimal montant;
            SensMontant sensResultantMontant;

            // Zero counts as credit, so an account with equal debit and credit shows a balance of
            // 0 with direction credit.
            if (soldeMontant >= decimal.Zero)
            {
                montant = soldeMontant;
                sensResultantMontant = SensMontant.Credit;
            }
            else
            {
                // A negative balance is multiplied by minus one, so the stored amount is never
                // negative. For example, -150 gives an amount of 150 with direction debit.
                montant = DecimalHelper.Multiply(soldeMontant, decimal.MinusOne);
                sensResultantMontant = SensMontant.Debit;
            }

            // The quantity balances are taken in the direction the amount resolved to. The average
            // price then pairs amount and quantity on the same side.
            decimal solde1 = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(quantite1Debit, quantite1Credit, sensResultantMontant);
            decimal solde2 = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(quantite2Debit, quantite2Credit, sensResultantMontant);
            // The average price is computed only for a non-zero quantity balance. With zero, the
            // price field is left unwritten and CalculerPrixMoyen is never called.
            if (solde1 != decimal.Zero)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_PXQT1 + suffixePeriode, ConsultationBalanceRules.CalculerPrixMoyen(montant, solde1));
            }

            if (solde2 != decimal.Zero)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_PXQT2 + suffixePeriode, ConsultationBalanceRules.CalculerPrixMoyen(montant, solde2));
            }

            // The stored balance is the magnitude computed above; the next step records its
            // direction separately.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_SOLD + suffixePeriode, montant);

            // The direction code mirrors sensResultantMontant, so ECC_TSOLD together with ECC_SOLD
            // gives the signed balance.
            if (sensResultantMontant == SensMontant.Credit)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TSOLD + suffixePeriode, CommonConstants.SENS_CREDIT);
            }
            else
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TSOLD + suffixePeriode, CommonConstants.SENS_DEBIT);
            }
        }
        /// <summary>
        /// Alimente les informations de catégorie de compte du compte source
        /// </summary>
        /// <param name="ligneIteration">La ligne d'itération</param>
        /// <param name="compte">Le compte à mapper sur la ligne d'itération</param>
        internal static void AlimenterCOMPTECategorieCompte(IDictionary<string, object> ligneIteration, Compte compte)
        {
            // The category is derived only from EstStructure: a code and a localised label.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CODECATCPT, ObtenirCodeCategorieCompte(compte.CompteInfosCompl.EstStructure));
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_LIBCATCPT, ObtenirCategorieCompte(compte.CompteInfosCompl.EstStructure));
        }

        /// <summary>
        /// Obtient le code catégorie compte depuis la boolean indiquant si le compte est structure ou non
        /// </summary>
        /// <param name="estStructure">True si le compte est structure, false sinon</param>
        /// <returns>Le code la catégorie du compte (exemple: <c>op</c>)</returns>
        private static string ObtenirCodeCategorieCompte(bool estStructure)
        {
            // A structure account gets "st"; every other account gets "op".
            if (estStructure)
            {
                return "st";
            }

            return "op";
        }

        /// <summary>
        /// Obtient la catégorie du compte depuis la boolean indiquant si le compte est structure ou non
        /// </summary>
        /// <param name="estStructure">True si le compte est structure, false sinon</param>
        /// <returns>La catégorie du compte</returns>
        private static string ObtenirCategorieCompte(bool estStructure)
        {
            // The label comes from the application resources, so its text depends on the active
            // resource set, not on this code.
            if (estStructure)
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsGeneralites.LibelleCategorieCompteStructure");
            }

            return ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsGeneralites.LibelleCategorieCompteOperationnel");
        }
        #endregion

        #region Cumul anterieur

        /// <summary>
        /// Indique si la liste chaîne des champs selectionnes contient les champs de cumul antérieur
        /// </summary>
        /// <param name="listeChampIteration">Les champs sélectionnés pour l'itération</param>
        /// <returns>True si un champ de cumul anterieur est presenté</returns>
        public static bool EstCOMPTECumulAnterieurAAlimenter(HashSet<string> listeChampIteration)
        {
            // This returns true when at least one of the twelve prior-cumulative fields, raw or
            // derived, is among the selected fields. Evaluation stops at the first match.
            return listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTDEB) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTCRE) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT1) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT1DEB) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT1CRE) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT2) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT2DEB) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTQT2CRE) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTPXQT1) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_CUMANTPXQT2) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_SOLANT) ||
                listeChampIteration.Contains(IterationParametresGenerauxConstants.ECC_TSOLANT);
        }

        /// <summary>
        /// Alimente le cumul antérieur d'un compte pour les éditions analytiques comptables et les éditions grand livre par compte
        /// </summary>
        /// <param name="ligneIteration">Ligne d'itération dans lequel alimenter le cumul antérieur</param>
        /// <param name="montantDebit">Le montant débit</param>
        /// <param name="montantCredit">Le montant crédit</param>
        /// <param name="quantite1Debit">La quantité 1 débit</param>
        /// <param name="quantite1Credit">La quantité 1 crédit</param>
        /// <param name="quantite2Debit">La quantité 2 débit</param>
        /// <param name="quantite2Credit">La quantité 2 crédit</param>
        public static void AlimenterCOMPTECumulAnterieur(IDictionary<string, object> ligneIteration, decimal? montantDebit, decimal? montantCredit,
            decimal? quantite1Debit, decimal? quantite1Credit, decimal? quantite2Debit, decimal? quantite2Credit)
        {
            // Each amount is passed to AlimenterCumulDecimale for its prior-cumulative field, one
            // field per total.
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTDEB, montantDebit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTCRE, montantCredit);
            // As with the period totals, the combined quantity-1 field gets both debit and credit,
            // while the DEB and CRE fields get only their own side.
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1, quantite1Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1, quantite1Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1DEB, quantite1Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1CRE, quantite1Credit);
            // Quantity 2 follows the same split: the combined field gets both sides, and each side
            // field gets one.
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2, quantite2Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2, quantite2Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2DEB, quantite2Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2CRE, quantite2Credit);

            // The derived fields are computed right after the totals are written, so callers of
            // this method never need to call the Calcule step themselves.
            AlimenterCOMPTECumulAnterieurCalcule(ligneIteration);
        }

        /// <summary>
        /// Alimente les valeurs des champs calculés pour les cumuls antérieurs d'un compte pour le éditions analytiques comptables et les éditions grand livre par compte
        /// </summary>
        /// <param name="ligneIteration">Ligne d'itération dans lequel alimenter le cumul antérieur</param>
        /// <remarks>Il est nécessaire que la ligne contienne les valeurs des champs de cumul anterieurs chargés depuis les données (ECC_CUMANTDEB, ...)</remarks>
        private static void AlimenterCOMPTECumulAnterieurCalcule(IDictionary<string, object> ligneIteration)
        {
            // The values are read from the row, not from the parameters. Only the DEB and CRE
            // fields are read, and the combined ECC_CUMANTQT1 and ECC_CUMANTQT2 fields play no
            // part in the result.
            decimal? montantDebit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTDEB);
            decimal? montantCredit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTCRE);
            decimal? quantite1Debit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1DEB);
            decimal? quantite1Credit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT1CRE);
            decimal? quantite2Debit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2DEB);
            decimal? quantite2Credit = IterationRules.ObtenirDecimalValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTQT2CRE);

            // The sign rule is the same as for the period balance: credit is the normal direction,
            // a result of zero or more is a credit, and anything below zero is a debit.
            decimal soldeMontant = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(montantDebit, montantCredit, SensMontant.Credit);
            decimal montant;
            SensMontant sensResultantMontant;

            if (soldeMontant >= decimal.Zero)
            {
                montant = soldeMontant;
                sensResultantMontant = SensMontant.Credit;
            }
            else
            {
                // A negative balance is turned positive here. For example, debit 300 and credit
                // 100 give an amount of 200 with direction debit, taking the helper's result as
                // credit minus debit.
                montant = DecimalHelper.Multiply(soldeMontant, decimal.MinusOne);
                sensResultantMontant = SensMontant.Debit;
            }

            // The quantity balances follow the resolved amount direction, so the average prices
            // match the side the balance falls on.
            decimal solde1 = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(quantite1Debit, quantite1Credit, sensResultantMontant);
            decimal solde2 = ComptaGeneraleRules.ObtenirSoldeSelonSensNormal(quantite2Debit, quantite2Credit, sensResultantMontant);
            // A zero quantity balance leaves ECC_CUMANTPXQT1 unwritten instead of computing a
            // price.
            if (solde1 != decimal.Zero)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTPXQT1, ConsultationBalanceRules.CalculerPrixMoyen(montant, solde1));
            }

            if (solde2 != decimal.Zero)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_CUMANTPXQT2, ConsultationBalanceRules.CalculerPrixMoyen(montant, solde2));
            }

            // ECC_SOLANT holds the non-negative prior balance, and ECC_TSOLANT, written next,
            // holds its direction.
            IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_SOLANT, montant);

            // Credit is written for a zero or positive balance and debit otherwise, matching the
            // branch above.
            if (sensResultantMontant == SensMontant.Credit)
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TSOLANT, CommonConstants.SENS_CREDIT);
            }
            else
            {
                IterationRules.AlimenterValeur(ligneIteration, IterationParametresGenerauxConstants.ECC_TSOLANT, CommonConstants.SENS_DEBIT);
            }
        }
        #endregion
    }
}
