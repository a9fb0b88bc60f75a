using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Iteration Analytique
    /// </summary>
    public static class IterationAnalytiqueRules
    {
        /// <summary>
        /// Filtrage des activités par masque d'activité
        /// </summary>
        /// <param name="dicoActivite">dictionnaire d'Activité</param>
        /// <param name="criteres">Critères de l'édition</param>
        /// <returns>dictionnaire d'Activité</returns>
        public static BusinessResult<Dictionary<Guid, Activite>> FiltrerActivite(Dictionary<Guid, Activite> dicoActivite, CriteresEditionAnalytique criteres)
        {
            var resultat = new BusinessResult<Dictionary<Guid, Activite>>();
            resultat.Value = new Dictionary<Guid, Activite>();
            IEnumerable<Activite> listeActivites = null;

            // A null input dictionary gives a successful result with an empty dictionary.
            if(dicoActivite != null)
            {
                // An explicit selection takes precedence over the mask. The mask is only
                // considered when no activity is selected.
                if(criteres.NbActiSelectionnees > 0)
                {
                    // "selection par l'utilisateur"
                    var listeCodeDecoupeActiviteSelectionne = criteres.SelectionActivites.Replace('|', '.').Split(';').ToList();
                    listeActivites = dicoActivite.Values.Where(a => listeCodeDecoupeActiviteSelectionne.Contains(CodeActiviteRules.AssemblerCodeActivite(a.CodeActivite))).ToList();
                }
                else
                {
                    // "masque saisi par l'utilisateur" ou "Toutes activités"
                    if(criteres.MasqueActi != FILTREMasqueActiviteToutes || criteres.MasqueDecoupe != FILTREMasqueActiviteToutes)
                    {
                        var rep = MasqueActiviteRules.DonnerListeActivites(new CodeActivite() { Code = criteres.MasqueActi ?? String.Empty, Decoupe = criteres.MasqueDecoupe ?? String.Empty }, dicoActivite.Values);
                        resultat.Merge(rep);
                        // If mask resolution fails, listeActivites stays null. The returned
                        // dictionary is then empty, and the error is carried by the merged result.
                        if(resultat.IsSuccess)
                        {
                            listeActivites = rep.Value;
                        }
                    }
                    else
                    {
                        // Edition avec "Toutes les activités"
                        listeActivites = dicoActivite.Values;
                    }
                }

                if(resultat.IsSuccess && listeActivites != null)
                {
                    foreach(var activite in listeActivites)
                    {
                        // Add throws if two activities share the same Id. Ids are the keys of the
                        // input dictionary, so they are distinct there.
                        resultat.Value.Add(activite.Id, activite);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Filtre les activités ayant une quantité non nulle
        /// </summary>
        /// <param name="dicoActivite">dictionnaire d'Activité</param>
        /// <returns>Liste des Id</returns>
        public static List<Guid> FiltrerActiviteIdAvecQuantite(Dictionary<Guid, Activite> dicoActivite)
        {
            // An activity is kept when at least one of its quantities is non-zero. Activities with
            // a null or empty quantity list are excluded.
            return dicoActivite.Where(a => a.Value.ListeActiviteQuantite != null && a.Value.ListeActiviteQuantite.Any(q => q.Valeur != 0)).Select(a => a.Key).ToList();
        }

        /// <summary>
        /// Determine si l'activité est une sous activité
        /// </summary>
        /// <param name="activite">Activité</param>
        /// <param name="dicoActivite">dictionnaire d'Activité</param>
        /// <returns>bool</returns>
        public static bool EstSurActivite(IActivite activite, Dictionary<Guid, Activite> dicoActivite)
        {
            // Only activities on the same analytic axis are candidates. The result is true when at
            // least one of them is a sub-activity of the given one, meaning the given activity is
            // a parent.
            var listeActiviteSousAxe = dicoActivite.Values.Where(a => GuidHelper.IsEqual(a.AxeAnalytiqueId, activite.AxeAnalytiqueId)).ToList();
            return listeActiviteSousAxe.Any() && listeActiviteSousAxe.Any(a => ActiviteRules.EstSousActivite(a, activite));
        }

        /// <summary>
        /// Permet de retrouver la quantité pour un Numero de quantité
        /// </summary>
        /// <param name="activite">une activite d'Analytique</param>
        /// <param name="dicoQuantite">Dictionnaire de Quantité</param>
        /// <param name="numeroQuantiteV12">numero de Quantité 1 à 20</param>
        /// <returns>une ActiviteQuantite</returns>
        /// <history revision="2018/07/04">CRM-200217 création pour expression ECARPorteur, pourrait servir pour améliorations futures</history>
        public static ActiviteQuantite ObtenirQuantiteV12(Activite activite, Dictionary<Guid, Quantite> dicoQuantite, NumeroQuantite numeroQuantiteV12)
        {
            ActiviteQuantite retour = null;

            foreach(var unitePourActivite in activite.ListeActiviteQuantite)
            {
                // Every quantity attached to the activity must be present in dicoQuantite,
                // otherwise the indexer throws.
                var uniteFromDic = dicoQuantite[unitePourActivite.QuantiteId];
                if(uniteFromDic.NumeroQuantite.HasValue && uniteFromDic.NumeroQuantite.Value == numeroQuantiteV12)
                {
                    retour = unitePourActivite;
                    break;
                }
            }
            // The first matching quantity wins. Null is returned when none carries the requested
            // number, or when the quantity has no number at all.
            return retour;
        }

        /// <summary>
        /// Transforme la liste des groupements d'activité en dictionnaire Activité/LigneGroupeActivite en décomposant les éventuels radicaux d'activité
        /// </summary>
        /// <param name="activite">une activité</param>
        /// <param name="dicoActivite">dictionnaire d'Activité</param>
        /// <returns>le dictionnaire alimenté</returns>
        public static BusinessResult<Dictionary<Activite, LigneGroupeActivite>> ObtenirDicoActiviteLigneGroupeActivite(Activite activite, Dictionary<Guid, Activite> dicoActivite)
        {
            List<Activite> listeActivitesLigneGroupeActivite = new List<Activite>();
            var resultat = new BusinessResult<Dictionary<Activite, LigneGroupeActivite>>();
            resultat.Value = new Dictionary<Activite, LigneGroupeActivite>();

            // Lines that carry an activity id are processed before radical (mask) lines, and each
            // group is then taken in Ordre. Because an activity keeps the first line that claims
            // it, an explicit id always wins over a mask that also matches it.
            foreach(var ligneGroupeActiviteActivite in activite.ListeLigneGroupeActivite.OrderByDescending(ligneGroupeActiviteActivite => ligneGroupeActiviteActivite.ActiviteId.HasValue).ThenBy(ligneGroupeActiviteActivite => ligneGroupeActiviteActivite.Ordre))
            {
                if(ligneGroupeActiviteActivite.ActiviteId.HasValue)
                {
                    //Le master pourra maintenant supporter les groupements compta/analytiques sur un masque d'activité. 
                    //Dans le cas d'une ligne avec un guid d'activité valorisé, la liste activité obtenue devra contenir une unique activité. 
                    //Si dans une même ligne de groupement le guid et le radical sont renseignés, le master doit avoir la même approche que la compta: faire comme si le radical n'était pas renseigné     
                    listeActivitesLigneGroupeActivite.Add(dicoActivite[ligneGroupeActiviteActivite.ActiviteId.Value]);
                }
                else
                {
                    var repMasque = MasqueActiviteRules.DonnerListeActivites(ligneGroupeActiviteActivite.RadicalCodeActivite, dicoActivite.Values);
                    resultat.Merge(repMasque);
                    // On a failed mask resolution, the loop stops. The activities mapped so far
                    // are still returned inside the failed result.
                    if(!resultat.IsSuccess)
                    {
                        break;
                    }
                    listeActivitesLigneGroupeActivite.AddRange(repMasque.Value);
                }

                if(resultat.IsSuccess)
                {
                    //Le scénario ci-dessus est résolu par contre il reste le cas où un même guid d'activité a été renseigné à deux reprises dans le groupement
                    //ex: dans une même ligne de groupement, l'activité 01 a été renseignée en guid d'activité et dans le radical
                    //ex: dans plusieurs lignes de groupement, l'activité 01 a été renseignée en guid d'activité à deux reprises
                    foreach(var activiteLigneGroupeActivite in listeActivitesLigneGroupeActivite.Distinct().OrderBy(a => a.CodeActivite.Code).ThenBy(a => a.CodeActivite.Decoupe))
                    {
                        // The duplicate test compares activity codes rather than object
                        // references. An activity already mapped by an earlier line is therefore
                        // not reassigned or added twice, even if it is matched again by a mask or
                        // by a repeated id.
                        if(!resultat.Value.Keys.Where(a => CodeActiviteRules.AreEquals(a.CodeActivite, activiteLigneGroupeActivite.CodeActivite)).Any())
                        {
                            resultat.Value.Add(activiteLigneGroupeActivite, ligneGroupeActiviteActivite);
                        }
                    }
                    // The working list is cleared after each line so that activities already
                    // processed are not attributed to the next line. On failure it is not cleared,
                    // but the loop has already exited.
                    listeActivitesLigneGroupeActivite.Clear();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet d'alimenter les propriétés remontées du dictionnaire d'activité.
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="activite">activité en cours d'analyse</param>
        /// <param name="dicoActivite">dictionnaire d'activités pour détermner s'il s'agit ou non d'une sous activité</param>
        public static void AlimenterACTIVITE(IDictionary<string, object> ligneIteration, Activite activite, Dictionary<Guid, Activite> dicoActivite)
        {
            AlimenterACTIVITECodeDecoupe(ligneIteration, activite.CodeActivite);
            IterationRules.AlimenterValeur(ligneIteration, "ECA_LIBACT", activite.Libelle);
            IterationRules.AlimenterValeur(ligneIteration, "ECA_CODACTREF", activite.ActiRefCode);
            IterationRules.AlimenterValeur(ligneIteration, "ECA_AFFECP", activite.EstAffectable);
            // This value is true when the activity has sub-activities on its axis, as computed by
            // EstSurActivite.
            IterationRules.AlimenterValeur(ligneIteration, "ECA_SSGRPE", EstSurActivite(activite, dicoActivite));
            // This flag is true when the activity carries at least one grouping line.
            // ListeLigneGroupeActivite must not be null.
            IterationRules.AlimenterValeur(ligneIteration, "ECA_ACTGRP", activite.ListeLigneGroupeActivite.Count > 0);
            IterationRules.AlimenterValeur(ligneIteration, "ECA_REPGRP", activite.EstRepriseResultatGroupeSousActivite);
        }

        /// <summary>
        /// Méthode permettant d'alimenter les colonnes (UNIACT1, NBUNAC1 = 12) [préfixe_SUFFIXE].
        /// En paramètre : Activité ; Liste des QuantiteActivite ; suffixe ; prefixe
        /// </summary>
        /// <param name="ligneIteration">collection representant la base de donnée en traitement</param>
        /// <param name="prefixeIteration">prefixe servant lors de la construction des constantes alimentées en base</param>
        /// <param name="activite">une Activité</param>
        /// <param name="dicoQuantite">Dictionnaire de Quantité</param>
        /// <param name="suffixePeriode">Suffixe pour le nommage des colonnes en BASE</param>
        public static void AlimenterACTIVITEQuantitesPeriode(IDictionary<string, object> ligneIteration, string prefixeIteration, Activite activite, Dictionary<Guid, Quantite> dicoQuantite, string suffixePeriode)
        {
            // Numbers 1 to 20 produce column names such as prefix + "UNIACT1" + suffix and prefix
            // + "NBUNAC1" + suffix. The string and the enum value passed in each call must
            // correspond.
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "1", NumeroQuantite.v1, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "2", NumeroQuantite.v2, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "3", NumeroQuantite.v3, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "4", NumeroQuantite.v4, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "5", NumeroQuantite.v5, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "6", NumeroQuantite.v6, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "7", NumeroQuantite.v7, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "8", NumeroQuantite.v8, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "9", NumeroQuantite.v9, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "10", NumeroQuantite.v10, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "11", NumeroQuantite.v11, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "12", NumeroQuantite.v12, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "13", NumeroQuantite.v13, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "14", NumeroQuantite.v14, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "15", NumeroQuantite.v15, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "16", NumeroQuantite.v16, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "17", NumeroQuantite.v17, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "18", NumeroQuantite.v18, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "19", NumeroQuantite.v19, suffixePeriode);
            AlimenterACTIVITEQuantite(ligneIteration, prefixeIteration, activite, dicoQuantite, "20", NumeroQuantite.v20, suffixePeriode);
        }

        /// <summary>
        /// Méthode permettant d'alimenter les colonnes par numéro de Quantité
        /// </summary>
        /// <param name="ligneIteration">collection representant la base de donnée en traitement</param>
        /// <param name="prefixeIteration">prefixe servant lors de la construction des constantes alimentées en base</param>
        /// <param name="activite">une Activité</param>
        /// <param name="dicoQuantite">dictionnaire de Quantités</param>
        /// <param name="numeroQuantiteString">la valeur string de Numero de Quantite</param>
        /// <param name="numeroQuantite">la valeur numérique du Numero de Quantite</param>
        /// <param name="suffixePeriode">Suffixe pour le nommage des colonnes en BASE</param>
        private static void AlimenterACTIVITEQuantite(IDictionary<string, object> ligneIteration, string prefixeIteration, Activite activite, Dictionary<Guid, Quantite> dicoQuantite, string numeroQuantiteString, NumeroQuantite numeroQuantite, string suffixePeriode)
        {
            var cleUniteActiviteArticleColonne = prefixeIteration + "UNIACT" + numeroQuantiteString + suffixePeriode;
            var cleNbUniteActiviteActiviteArticleColonne = prefixeIteration + "NBUNAC" + numeroQuantiteString + suffixePeriode;
            // seulement si la requete inclus cette colonne
            if(ligneIteration.ContainsKey(cleUniteActiviteArticleColonne) || ligneIteration.ContainsKey(cleNbUniteActiviteActiviteArticleColonne))
            {
                var quantiteActivite = ObtenirQuantiteV12(activite, dicoQuantite, numeroQuantite);
                if(quantiteActivite != null)
                {
                    // Both columns are written together, even if the row contains only one of
                    // them.
                    IterationRules.AlimenterValeur(ligneIteration, cleUniteActiviteArticleColonne, dicoQuantite[quantiteActivite.QuantiteId].UniteCode);
                    IterationRules.AlimenterValeur(ligneIteration, cleNbUniteActiviteActiviteArticleColonne, quantiteActivite.Valeur);
                }
            }
        }

        /// <summary>
        /// Obtention du libellé de l'activité non affectée
        /// </summary>
        /// <returns>Activité alimenté</returns>
        public static string ObtenirCodeActiviteNonAffecte()
        {
            // This text is read from the application resources, so the printed code depends on the
            // current resource culture.
            return ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsGeneralites.CodeActiviteNonAffecte");
        }

        /// <summary>
        /// alimente le code découpe d'une activité
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="codeActivite">code d'activité en cours d'analyse</param>
        public static void AlimenterACTIVITECodeDecoupe(IDictionary<string, object> ligneIteration, CodeActivite codeActivite)
        {
            IterationRules.AlimenterValeur(ligneIteration, "ECA_CODACT", codeActivite.Code);
            IterationRules.AlimenterValeur(ligneIteration, "ECA_CODDEC", codeActivite.Decoupe);
        }

        /// <summary>
        /// Alimentation des cumuls débit et crédit d'un montant ou d'une quantité ( débit - crédit ou crédit - débit ) par périodicité
        /// pour les ligne d'analytique/ligne groupe ligne analytique analytique compte
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="ligneCalculCEA">ligne de calcul CEA</param>
        /// <param name="deduireGroupe">indique si les montants de groupe doivents être déduit de la ligne de calcul</param>
        /// <param name="pourcentage">pourcentage</param>
        /// <param name="prefixeIteration">prefixe de valeurs pour avoir des noms de colonnes distinctes d'une iteration a l'autre</param>
        /// <param name="suffixePeriode">suffixe representatif d'une periode pour avoir des noms de colonnes distinctes d'une periode a l'autre </param>
        public static void AlimenterCEAnaCumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculCEA ligneCalculCEA, bool deduireGroupe, decimal? pourcentage, string prefixeIteration, string suffixePeriode)
        {
            // Omitting the account type leaves out the net amount column and produces column names
            // without a type letter.
            AlimenterCEAnaCumulPeriode(ligneIteration, ligneCalculCEA, deduireGroupe, pourcentage, prefixeIteration, null, suffixePeriode);
        }

        /// <summary>
        /// Alimentation des cumuls débit et crédit d'un montant ou d'une quantité ( débit - crédit ou crédit - débit ) par périodicité pour les ligne d'analytique/ligne groupe ligne analytique analytique compte
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="ligneCalculCEA">ligne de calcul CEA</param>
        /// <param name="prefixeIteration">prefixe de valeurs pour avoir des noms de colonnes distinctes d'une iteration a l'autre</param>
        /// <param name="suffixePeriode">suffixe representatif d'une periode pour avoir des noms de colonnes distinctes d'une periode a l'autre </param>
        public static void AlimenterCEAnaCumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculCEA ligneCalculCEA, string prefixeIteration, string suffixePeriode)
        {
            AlimenterCEAnaCumulPeriode(ligneIteration, ligneCalculCEA, false, null, prefixeIteration, null, suffixePeriode);
        }

        /// <summary>
        /// Alimentation des cumuls débit et crédit d'un montant ou d'une quantité ( débit - crédit ou crédit - débit ) par périodicité pour les ligne d'analytique/ligne groupe ligne analytique analytique compte
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="ligneCalculCEA">ligne de calcul CEA</param>
        /// <param name="prefixeIteration">prefixe de valeurs pour avoir des noms de colonnes distinctes d'une iteration a l'autre</param>
        /// <param name="typeCompte">type de compte</param>
        /// <param name="suffixePeriode">suffixe representatif d'une periode pour avoir des noms de colonnes distinctes d'une periode a l'autre </param>
        public static void AlimenterCEAnaCumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculCEA ligneCalculCEA, string prefixeIteration, string typeCompte, string suffixePeriode)
        {
            AlimenterCEAnaCumulPeriode(ligneIteration, ligneCalculCEA, false, null, prefixeIteration, typeCompte, suffixePeriode);
        }

        /// <summary>
        /// Alimentation des cumuls débit et crédit d'un montant ou d'une quantité ( débit - crédit ou crédit - débit ) par périodicité
        /// pour les ligne d'analytique/ligne groupe ligne analytique analytique compte
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="ligneCalculCEA">ligne de calcul CEA</param>
        /// <param name="deduireGroupe">indique si les montants de groupe doivents être déduit de la ligne de calcul</param>
        /// <param name="pourcentage">pourcentage</param>
        /// <param name="prefixeIteration">prefixe de valeurs pour avoir des noms de colonnes distinctes d'une iteration a l'autre</param>
        /// <param name="typeCompte">type de compte</param>
        /// <param name="suffixePeriode">suffixe representatif d'une periode pour avoir des noms de colonnes distinctes d'une periode a l'autre </param>
        private static void AlimenterCEAnaCumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculCEA ligneCalculCEA, bool deduireGroupe, decimal? pourcentage, string prefixeIteration, string typeCompte, string suffixePeriode)
        {
            decimal? montantDebit = ligneCalculCEA.MontantDebit;
            decimal? montantCredit = ligneCalculCEA.MontantCredit;
            decimal? quantite1Debit = ligneCalculCEA.Quantite1Debit;
            decimal? quantite1Credit = ligneCalculCEA.Quantite1Credit;
            decimal? quantite2Debit = ligneCalculCEA.Quantite2Debit;
            decimal? quantite2Credit = ligneCalculCEA.Quantite2Credit;

            // Only the first character of the account type is kept for the debit, credit and
            // quantity column names, while the full type names the net column. With a type of
            // "CHARGE", the column is prefix + "CHARGE" + suffix and the cumuls use "CUMDEBC".
            // With a null or blank type, nothing is inserted and the names fall back to plain
            // "CUMDEB" and "CUMQT1".
            string typeCompteAnalytique = string.IsNullOrWhiteSpace(typeCompte) ? null : typeCompte.Substring(0, 1);

            if(deduireGroupe)
            {
                // Group amounts are subtracted by adding them multiplied by -1. This goes through
                // DecimalHelper so that nullable values are combined by that helper rather than by
                // a plain operator.
                montantDebit = DecimalHelper.Add(montantDebit, DecimalHelper.Multiply(ligneCalculCEA.MontantDebitGroupe, -1));
                montantCredit = DecimalHelper.Add(montantCredit, DecimalHelper.Multiply(ligneCalculCEA.MontantCreditGroupe, -1));
                quantite1Debit = DecimalHelper.Add(quantite1Debit, DecimalHelper.Multiply(ligneCalculCEA.Quantite1DebitGroupe, -1));
                quantite1Credit = DecimalHelper.Add(quantite1Credit, DecimalHelper.Multiply(ligneCalculCEA.Quantite1CreditGroupe, -1));
                quantite2Debit = DecimalHelper.Add(quantite2Debit, DecimalHelper.Multiply(ligneCalculCEA.Quantite2DebitGroupe, -1));
                quantite2Credit = DecimalHelper.Add(quantite2Credit, DecimalHelper.Multiply(ligneCalculCEA.Quantite2CreditGroupe, -1));
            }

            var montantTypeCompte = ObtenirMontantTypeCompte(typeCompte, montantDebit, montantCredit);

            // typecompte
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + typeCompte + suffixePeriode, montantTypeCompte, pourcentage);

            // cumul brut montant
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMDEB" + typeCompteAnalytique + suffixePeriode, montantDebit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMCRE" + typeCompteAnalytique + suffixePeriode, montantCredit, pourcentage);

            // cumul brut quantité 
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT1" + typeCompteAnalytique + "DEB" + suffixePeriode, quantite1Debit, pourcentage);
            // The same quantity is cumulated twice: once into the DEB column and once into the
            // combined column. The combined CUMQT1 column therefore receives debit plus credit,
            // for example 5 + 3 = 8. Keep both calls if that column is to stay the sum of both
            // sides.
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT1" + typeCompteAnalytique + suffixePeriode, quantite1Debit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT1" + typeCompteAnalytique + "CRE" + suffixePeriode, quantite1Credit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT1" + typeCompteAnalytique + suffixePeriode, quantite1Credit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT2" + typeCompteAnalytique + "DEB" + suffixePeriode, quantite2Debit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT2" + typeCompteAnalytique + suffixePeriode, quantite2Debit, pourcentage);
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT2" + typeCompteAnalytique + "CRE" + suffixePeriode, quantite2Credit, pourcentage);
            // Each pair of calls for quantity 2 follows the same pattern as quantity 1. The
            // combined CUMQT2 column holds the sum of both sides.
            IterationRules.AlimenterCumulDecimale(ligneIteration, prefixeIteration + "CUMQT2" + typeCompteAnalytique + suffixePeriode, quantite2Credit, pourcentage);
        }

        /// <summary>
        /// Obtention du montant de la ligne analytique/ compte
        /// </summary>
        /// <param name="typeCompte">type de compte</param>
        /// <param name="montantDebit">montant debit</param>
        /// <param name="montantCredit">montant credit</param>
        /// <returns>Montant de la ligne analytique/groupe analytique/compte</returns>
        private static decimal? ObtenirMontantTypeCompte(string typeCompte, decimal? montantDebit, decimal? montantCredit)
        {
            const int moinsUn = -1;

            decimal? montantTypeCompte = null;

            if(montantDebit.HasValue)
            {
                // Debit minus credit is used when a debit exists, even if the credit is null. For
                // example, debit 100 and credit 40 give 60. For a PRODUIT account the sign is then
                // inverted to -60.
                montantTypeCompte = montantDebit.Value - montantCredit.GetValueOrDefault();

                // The comparison is against the full type string, so only the exact values
                // "PRODUIT" and "CHARGE" change the sign. Any other type keeps the raw difference.
                if(PRODUIT.Equals(typeCompte))
                {
                    montantTypeCompte = montantTypeCompte * moinsUn;
                }
            }
            else if(montantCredit.HasValue)
            {
                // This branch is reached only when there is no debit. Credit minus an absent debit
                // is the credit itself, so credit 40 gives 40. For a CHARGE account it becomes
                // -40.
                montantTypeCompte = montantCredit.Value - montantDebit.GetValueOrDefault();

                if(CHARGE.Equals(typeCompte))
                {
                    montantTypeCompte = montantTypeCompte * moinsUn;
                }
            }

            // When both amounts are null, the result stays null rather than zero. This lets the
            // cumul helper tell "no amount" apart from "zero".
            return montantTypeCompte;
        }

        /// <summary>
        /// Alimenter données de la ligne analytique retournées dans le dictionnaire
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="prefixeIteration">prefixe de valeurs pour avoir des noms de colonnes distinctes d'une iteration a l'autre</param>
        /// <param name="compte">compte pour lequel on alimente l'enregistrement</param>
        /// <param name="codeActiviteMere">activité d'origine de recherche des lignes analytiques</param>
        public static void AlimenterCPTECEABase(IDictionary<string, object> ligneIteration, string prefixeIteration, Compte compte, CodeActivite codeActiviteMere)
        {
            IterationRules.AlimenterValeur(ligneIteration, prefixeIteration + "NUMERO", compte.CompteInfosBase.Compte);
            IterationRules.AlimenterValeur(ligneIteration, prefixeIteration + "LIBELLE", compte.CompteInfosExercice.Libelle);
            IterationParametresGenerauxRules.AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Quantite1, "ECC_UNQT1", null, null, compte);
            IterationParametresGenerauxRules.AlimenterCOMPTEDonneeExtraCompta(ligneIteration, TypeAutreDonneeCpt.Quantite2, "ECC_UNQT2", null, null, compte);
            IterationParametresGenerauxRules.AlimenterCOMPTECategorieCompte(ligneIteration, compte);
            // The code and découpe written to the row are those of the parent activity the search
            // started from, not of the account's own activity.
            AlimenterACTIVITECodeDecoupe(ligneIteration, codeActiviteMere);
            IterationParametresGenerauxRules.AlimenterCOMPTEInformationsTiers(ligneIteration, compte);
        }

        /// <summary>
        /// Alimentation des champs d'une ligne d'itération de type Tableau CEA
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="codeActivite">code d'activité en cours d'analyse</param>
        /// <param name="ligneGroupeActivite">ligne de groupe d'activité</param>
        public static void AlimenterCPTECEA5(IDictionary<string, object> ligneIteration, CodeActivite codeActivite, LigneGroupeActivite ligneGroupeActivite)
        {
            IterationRules.AlimenterValeur(ligneIteration, "AGR_CODACT", codeActivite.Code);
            IterationRules.AlimenterValeur(ligneIteration, "AGR_CODDEC", codeActivite.Decoupe);
            IterationRules.AlimenterValeur(ligneIteration, "AGR_POURCREP", ligneGroupeActivite.Pourcentage);
        }

        /// <summary>
        /// Alimentation des champs d'une ligne d'itération de type Tableau CEA pour le groupement des anaytiques en dessous de l'activité d'origine de la recherche des valeurs à afficher
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="activite">activité en cours d'analyse</param>
        /// <param name="ligneGroupeActivite">ligne de groupe d'activité</param>
        /// <param name="codeActiviteMere">activité d'origine de recherche des lignes analytiques</param>
        public static void AlimenterCPTECEA4(IDictionary<string, object> ligneIteration, Activite activite, LigneGroupeActivite ligneGroupeActivite, CodeActivite codeActiviteMere)
        {
            IterationRules.AlimenterValeur(ligneIteration, "CA4_CODACTO", activite.CodeActivite.Code);
            IterationRules.AlimenterValeur(ligneIteration, "CA4_CODDECO", activite.CodeActivite.Decoupe);
            IterationRules.AlimenterValeur(ligneIteration, "CA4_LIBACTO", activite.Libelle);
            IterationRules.AlimenterValeur(ligneIteration, "CA4_POURCREP", ligneGroupeActivite.Pourcentage);
            // The row's ECA code columns are set from the parent activity, while the CA4 columns
            // describe the grouped activity.
            AlimenterACTIVITECodeDecoupe(ligneIteration, codeActiviteMere);
        }

        /// <summary>
        /// Alimenter les cumuls débit et crédit d'un montant ou d'une quantité ( débit - crédit ou crédit - débit ) par périodicité
        /// pour les ligne analytique (Prinicipal,support, détail) balance analytique
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="ligneCalculAnalytique">ligne de calcul analytique</param>
        /// <param name="suffixePeriode">suffixe representatif d'une periode pour avoir des noms de colonnes distinctes d'une periode a l'autre </param>
        public static void AlimenterBALAnaCumulPeriode(IDictionary<string, object> ligneIteration, LigneCalculAnalytique ligneCalculAnalytique, string suffixePeriode)
        {
            // cumul montant
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMDEB" + suffixePeriode, ligneCalculAnalytique.MontantDebit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMCRE" + suffixePeriode, ligneCalculAnalytique.MontantCredit);

            // cumul quantité
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE1DEB" + suffixePeriode, ligneCalculAnalytique.Quantite1Debit);
            // As in the CEA cumul, the combined ANA_CUMQTE1 column receives both debit and credit,
            // so it holds their sum rather than their difference.
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE1" + suffixePeriode, ligneCalculAnalytique.Quantite1Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE1CRE" + suffixePeriode, ligneCalculAnalytique.Quantite1Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE1" + suffixePeriode, ligneCalculAnalytique.Quantite1Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE2DEB" + suffixePeriode, ligneCalculAnalytique.Quantite2Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE2" + suffixePeriode, ligneCalculAnalytique.Quantite2Debit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE2CRE" + suffixePeriode, ligneCalculAnalytique.Quantite2Credit);
            IterationRules.AlimenterCumulDecimale(ligneIteration, "ANA_CUMQTE2" + suffixePeriode, ligneCalculAnalytique.Quantite2Credit);
        }

        /// <summary>
        /// Alimentation des champs d'une ligne d'itération au niveau de balance analytique (code découpe)
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="activite">activité en cours d'analyse</param>
        /// <param name="numeroCompte">numero compte</param>
        /// <param name="dicoActivite">dictionnaire d'activités pour détermner s'il s'agit ou non d'une sous activité</param>
        public static void AlimenterBALANCEANA(IDictionary<string, object> ligneIteration, Activite activite, string numeroCompte, Dictionary<Guid, Activite> dicoActivite)
        {
            AlimenterBALANCEANACodeDecoupe(ligneIteration, activite.CodeActivite, numeroCompte);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_LIBACT", activite.Libelle);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_CODEACTREF", activite.ActiRefCode);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_AFFECP", activite.EstAffectable);
            // This uses the same sub-activity test and grouping flag as AlimenterACTIVITE, but
            // writes them to the ANA_ columns.
            IterationRules.AlimenterValeur(ligneIteration, "ANA_SSGRPE", EstSurActivite(activite, dicoActivite));
            IterationRules.AlimenterValeur(ligneIteration, "ANA_ACTGRP", activite.ListeLigneGroupeActivite.Count > 0);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_REPGRP", activite.EstRepriseResultatGroupeSousActivite);
            AlimenterBALANCEANAStructure(ligneIteration, activite.EstStructure);
        }

        /// <summary>
        /// alimente le code découpe au niveau de balance analytique
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="codeActivite">code d'activité en cours d'analyse</param>
        /// <param name="numeroCompte">numero compte</param>
        public static void AlimenterBALANCEANACodeDecoupe(IDictionary<string, object> ligneIteration, CodeActivite codeActivite, string numeroCompte)
        {
            IterationRules.AlimenterValeur(ligneIteration, "ANA_CODACT", codeActivite.Code);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_CODDEC", codeActivite.Decoupe);
            IterationRules.AlimenterValeur(ligneIteration, "ANA_COMPTE", numeroCompte);
        }

        /// <summary>
        /// Methode permettant d'alimenter les données de l'activité en indiquant s'il s'agit d'une structure d'analytique ou non
        /// </summary>
        /// <param name="ligneIteration">ligne d'itération en cours en traitement</param>
        /// <param name="estStructure">indicateur renseigné si l'analytique saisi est une structure ou non</param>
        public static void AlimenterBALANCEANAStructure(IDictionary<string, object> ligneIteration, bool estStructure)
        {
            IterationRules.AlimenterValeur(ligneIteration, "ANA_STRUCTURE", estStructure);
        }

        /// <summary>
        /// Retourne des informations détaillées d'une variable de dictionnaire analytique
        /// </summary>
        /// <param name="cleDicoVariable">String : Clé variable vers le dico</param>
        /// <param name="dico">String : le nom du dico</param>
        /// <param name="var">String : le nom de la variable</param>
        public static void DecodeVariableActivite(String cleDicoVariable, out String dico, out String var)
        {
            // The key is expected in the form "X_dico.variable". The dico name is the part after
            // the first '_' before the dot, and the variable is the part after the dot. A key
            // without '.' or without '_' throws IndexOutOfRangeException.
            dico = cleDicoVariable.Split('.')[0].Split('_')[1];
            var = cleDicoVariable.Split('.')[1];

            // A variable containing "_1" or "_2" is cut at its first '_'. For example, "MONTANT_1"
            // gives "MONTANT".
            if(var.Contains("_1") || var.Contains("_2"))
            {
                var = var.Split('_')[0];
            }
        }

        /// <summary>
        /// Alimenter les valeurs des dicos annalytiques en fonction d'une activité donnée,
        /// en insérant le préfixe choisi par l'utilisateur
        /// </summary>
        /// <param name="activiteIteration">dico des valeurs répétitives de l'itération Activité</param>
        /// <param name="activite">activité concernée par la mise à jour</param>
        /// <param name="valeurs">liste des variables et valeurs de tous les dicos analytiques possibles</param>
        /// <param name="prefixe">prefixe à appliquer sur la variable dico</param>
        /// <history revision="2014/04/29">2015-DCF-U1 - CS-2013-04 utilisation des colonnes C adaptées aux dico</history>
        public static Dictionary<string, object> AlimenterValeursDictionnairesAnalytiquesParPrefixe(IDictionary<string, object> activiteIteration, Activite activite, IDictionary<string, object> valeurs, string prefixe)
        {
            var resultat = new Dictionary<string, object>();
            // The result starts as a copy of the row's values, so entries not related to a
            // dictionary are kept unchanged.
            resultat.AddRange(activiteIteration);
            if(!valeurs.IsNullOrEmpty())
            {
                foreach(var expression in MoteurEditionComptaRules.DetermineExpressionsDicosAnalytiquesSansPrefixe(activiteIteration.Select(actIter => actIter.Key), prefixe))
                {
                    // When no value matches the expression, FirstOrDefault returns a default pair
                    // whose value is null. That null is then written through the else branch.
                    var keyValueDico = valeurs.FirstOrDefault(kvp => Object.Equals(kvp.Key, expression));
                    if(keyValueDico.Value is List<ValeurVariableDico>)
                    {
                        //on alimente que la valeur qui correspond à l'activité en cours de traitement
                        var valeurDico = ((List<ValeurVariableDico>)keyValueDico.Value).FirstOrDefault(valVarDico => Object.Equals(valVarDico.Activite, CodeActiviteRules.AssemblerCodeActivite(activite.CodeActivite)));
                        if(valeurDico != null)
                        {
                            resultat[prefixe + expression] = valeurDico.Valeur;
                        }
                    }
                    else
                    {
                        resultat[prefixe + expression] = keyValueDico.Value;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Determine si l'expression des cumuls compte pour l'analytique doit prendre en compte les cumuls antérieurs
        /// </summary>
        /// <param name="dateDebutPeriode">date de debut de la périodicité en cours de traitement</param>
        /// <param name="listeExercicePeriode">liste des exercices de l'edition</param>
        /// <param name="dateDebutExecice">[out] Date de début de l'exercice comprenant la date de DEBUT de périodicité, utile pour appeller l'expression de calcul qui prend en compte la date de DEBUT d'exercie </param>
        /// <returns> True si c'est le cas c'est à dire que la date de DEBUT de périodicité n'est pas la même que la date DEBUT d'exercice, False autrement </returns>
        public static BusinessResult<bool> EstCumulAntieurACalculer(DateTime dateDebutPeriode, IEnumerable<Exercice> listeExercicePeriode, out DateTime? dateDebutExecice)
        {
            var result = new BusinessResult<bool>();
            result.Value = false;

            var exercicePeriode = ExerciceRules.ObtenirExercice(listeExercicePeriode, dateDebutPeriode);

            dateDebutExecice = null;
            // Prior cumuls are needed only when the period does not start on the first day of its
            // fiscal year. If no fiscal year contains the period start, the result is false and
            // the date stays null.
            if(exercicePeriode != null && !DateTime.Equals(dateDebutPeriode, exercicePeriode.DtDeb))
            {
                result.Value = true;
                dateDebutExecice = exercicePeriode.DtDeb;
            }

            return result;
        }

        /// <summary>
        /// Alimenter les montants en cumulant ces montants à l'identique dans l'itération Compte
        /// </summary>
        /// <param name="listeLigneCalculAnalytiqueAnterieure">Liste AnalytiqueAvecPeriodeComptaAnterieure</param>
        /// <param name="listeLigneIteration">List % Variables</param>
        /// <param name="dicoCompte">Dictionnaire des comptes</param>
        public static void AlimenterCOMPTECumulAnterieur(List<LigneCalculAnalytique> listeLigneCalculAnalytiqueAnterieure, List<IDictionary<string, object>> listeLigneIteration, Dictionary<Guid, Compte> dicoCompte)
        {
            // Each earlier analytic line is added to the compte row whose ECC_NUMERO equals the
            // account number. Lines whose account has no row are ignored.
            if(listeLigneCalculAnalytiqueAnterieure.Count > 0)
            {
                foreach(var analytiqueAvecPeriodeAnterieure in listeLigneCalculAnalytiqueAnterieure)
                {
                    // The account of every earlier line must be in dicoCompte, otherwise the
                    // indexer throws.
                    var compte = dicoCompte[analytiqueAvecPeriodeAnterieure.CompteId];
                    // Only the first row with that account number receives the cumul.
                    IDictionary<string, object> ligneIterationCompte = listeLigneIteration.Where(a => Object.Equals(IterationRules.ObtenirStringValeur(a, "ECC_NUMERO"), compte.CompteInfosBase.Compte)).FirstOrDefault();

                    if(ligneIterationCompte != null)
                    {
                        IterationParametresGenerauxRules.AlimenterCOMPTECumulAnterieur(ligneIterationCompte, analytiqueAvecPeriodeAnterieure.MontantDebit, analytiqueAvecPeriodeAnterieure.MontantCredit, analytiqueAvecPeriodeAnterieure.Quantite1Debit, analytiqueAvecPeriodeAnterieure.Quantite1Credit, analytiqueAvecPeriodeAnterieure.Quantite2Debit, analytiqueAvecPeriodeAnterieure.Quantite2Credit);
                    }
                }
            }
        }

        /// <summary>
        /// Libellé de charge
        /// </summary>
        public static readonly string CHARGE = "CHARGE";

        /// <summary>
        /// Libellé de produit
        /// </summary>
        public static readonly string PRODUIT = "PRODUIT";

        /// <summary>
        /// Filtre les activités 'toutes'
        /// </summary>
        private const string FILTREMasqueActiviteToutes = "*";
    }
}
