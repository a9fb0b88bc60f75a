using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    /// <summary>
    /// Fonctions pour la transformation d'objets d'entités en objets UIentities pour la déclaration de TVA.
    /// </summary>
    public static class DeclarationTVAUITransformation
    {
        #region Ressources

        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.UIRules.DeclarationTVAUITransformation";
        private const string Cst_TVAIssueMvts = ".TVAIssueMvts";
        private const string Cst_TVANonRegleeDate = ".TVANonRegleeDate";
        private const string Cst_CumulDeclPrec = ".CumulDeclPrec";
        private const string Cst_TVANonRegleeFinPeriode = ".TVANonRegleeFinPeriode";
        private const string Cst_Solde = ".Solde";

        #endregion Ressources

        #region Méthodes statiques publiques

        /// <summary>
        /// Permet de convertir une entité DeclarationTVA en objet DeclarationTVAUI.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="exerciceId">Id de l'exercice courant.</param>
        /// <param name="declarationTVA">Déclaration TVA en cours.</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="listeTvaVentes">Liste des codes TVA des ventes (uniquement).</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <returns>Une variable BusinessResult contenant la déclaration de TVA avec les infos des synthèses et des regroupements à l'intérieur de chaque synthèse.</returns>
        public static BusinessResult<DeclarationTVAUI> DeclarationTVAVersDeclarationTVAUI(Guid dossierId, Guid exerciceId, DeclarationTVA declarationTVA, CO_PrefTVA preferencesTVA, List<Guid> listeTvaVentes, IObjectProvider contexte)
        {
            // This overload never builds the recap rows (ListeRecap), because estRecapInclus is
            // passed as false.
            return DeclarationTVAVersDeclarationTVAUI(dossierId, exerciceId, declarationTVA, preferencesTVA, listeTvaVentes, false, contexte);
        }

        /// <summary>
        /// Permet de convertir une entité DeclarationTVA en objet DeclarationTVAUI
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="exerciceId">Id de l'exercice courant.</param>
        /// <param name="declarationTVA">déclaration TVA en cours</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="listeTvaVentes">Liste des codes TVA des ventes (uniquement).</param>
        /// <param name="estRecapInclus">Renvoyer la synthèse si TRUE</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <returns>Une variable BusinessResult contenant la déclaration de TVA avec les infos des synthèses et des regroupements à l'intérieur de chaque synthèse.</returns>
        public static BusinessResult<DeclarationTVAUI> DeclarationTVAVersDeclarationTVAUI(Guid dossierId, Guid exerciceId, DeclarationTVA declarationTVA, CO_PrefTVA preferencesTVA, List<Guid> listeTvaVentes, Boolean estRecapInclus, IObjectProvider contexte)
        {
            // ListeDeclarationTvaControleSolde always starts empty here. It is not read from the
            // stored return.
            var result = new BusinessResult<DeclarationTVAUI>();
            result.Value = new DeclarationTVAUI
            {
                Id = declarationTVA.Id,
                DossierId = dossierId,
                ExerciceId = exerciceId,
                DateDebutRecherche = declarationTVA.DateDebutRecherche,
                DateDeclaration = declarationTVA.DateDeclaration,
                DateRefTvaAvantDeclaration = declarationTVA.DateRefTvaAvantDeclaration,
                DateReferenceTVAAvantModif = declarationTVA.DateReferenceTVAAvantModif,
                EstIndependanteDerniereDecl = declarationTVA.EstIndependanteDerniereDecl,
                EstCalculAPartirPointageExistant = declarationTVA.EstCalculAPartirPtageExistant,
                EstCalculEncaisManuel = declarationTVA.EstCalculEncaisManuel,
                EstControleEncaisOk = declarationTVA.EstControleEncaisOk,
                EstExclusAnouveaux = declarationTVA.EstANouveauxExclus,
                EtatDecl = declarationTVA.EtatDecl,
                EstCalculEncais = declarationTVA.EstCalculEncais,
                ModeCalcul = declarationTVA.ModeCalcul,
                EcriRegulId = declarationTVA.EcriRegulId,
                ListeDeclarationTvaControleSolde = new List<DeclarationTVAControleSolde>()
            };
            // Construction de la liste de synthèse
            var resultSynthese = ObtenirListeTVASyntheseUI(dossierId, declarationTVA, preferencesTVA, listeTvaVentes, estRecapInclus, contexte);
            // The synthesis result's errors are merged into the returned result, so callers see
            // them even when ListeSynthese is never assigned.
            result.Merge(resultSynthese);
            if (result.IsSuccess)
            {
                // ListeSynthese is assigned only on success. On failure the returned
                // DeclarationTVAUI still carries the header fields, but ListeSynthese keeps
                // whatever default the UI type gives it.
                result.Value.ListeSynthese = resultSynthese.Value;
            }
            
            return result;
        }

        /// <summary>
        /// Permet d'Obtenir la liste des TVASyntheseUI utilisé pour la recherche des montants de TVA, pour la déclaration passée en paramètre.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="declarationTVA">Les données de la déclaration TVA.</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="estRecapInclus">Renvoyer la synthèse si TRUE</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <param name="listeTvaVentesId">Liste des codes TVA des ventes (uniquement).</param>
        /// <returns>une variable BusinessResult contenant la liste des TVASyntheseUI recherché.</returns>
        private static BusinessResult<List<DeclarationTVASyntheseUI>> ObtenirListeTVASyntheseUI(Guid dossierId, DeclarationTVA declarationTVA, CO_PrefTVA preferencesTVA, List<Guid> listeTvaVentesId, Boolean estRecapInclus, IObjectProvider contexte)
        {
            var result = new BusinessResult<List<DeclarationTVASyntheseUI>>
            {
                Value = new List<DeclarationTVASyntheseUI>()
            };

            // A return with no codes gives an empty, successful list rather than an error.
            if (EnumerableHelper.IsNotNullOrEmpty(declarationTVA.ListeTVACode))
            {
                // The current-file context is resolved once here and shared by every code, so all
                // codes use the same rounding and VAT due-date setting.
                var contexteDossier = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                // Sorting by Code and then TVAId gives the grid a stable order, even when two
                // codes carry the same Code text.
                foreach (DeclarationTVACode codeTVA in declarationTVA.ListeTVACode.OrderBy(o => o.Code).ThenBy(o => o.TVAId))
                {
                    // Codes without any rate summary add no rows at all.
                    if (EnumerableHelper.IsNotNullOrEmpty(codeTVA.ListeTVASynthese))
                    {
                        // Whether a code is a sales code depends only on the caller's list. A code
                        // missing from that list is treated as a purchase code, which changes how
                        // its credit and debit amounts are combined below.
                        bool estTvaVente = listeTvaVentesId.Exists(i => i.IsEqual(codeTVA.TVAId));
                        var resultNextTVASyntheseUI = ObtenirListeTVASyntheseUIPourCodeTVA(dossierId, codeTVA, declarationTVA.DateRefTvaAvantDeclaration, preferencesTVA, estTvaVente, estRecapInclus, contexte, contexteDossier);
                        // Loading stops at the first code whose conversion fails. Codes after it
                        // are not converted.
                        if (!result.MergeAndAddRange(resultNextTVASyntheseUI))
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Permet d'Obtenir la liste des TVASyntheseUI utilisé pour la recherche des montants de TVA pour le code TVA passé en paramètre.
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="declarationTVACode">Le code TVA à valider.</param>
        /// <param name="dateRefTvaAvantDeclaration">DateRefTvaAvantDeclaration qui permet de dissocier les ecritures non réglées avant la précédent date de déclaration.</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="estTvaVente">Est ce une Tva vente ?</param>
        /// <param name="estRecapInclus">Renvoyer la synthèse si TRUE</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <param name="contexteDossier">Contexte du dossier courant.</param>
        /// <returns>une variable BusinessResult contenant la liste des TVASyntheseUI recherché.</returns>
        private static BusinessResult<List<DeclarationTVASyntheseUI>> ObtenirListeTVASyntheseUIPourCodeTVA(Guid dossierId, DeclarationTVACode declarationTVACode, DateTime dateRefTvaAvantDeclaration, CO_PrefTVA preferencesTVA, Boolean estTvaVente, Boolean estRecapInclus, IObjectProvider contexte, ContextDossierCourant contexteDossier)
        {
            var result = new BusinessResult<List<DeclarationTVASyntheseUI>>
            {
                Value = new List<DeclarationTVASyntheseUI>()
            };

            // Both values come from the file settings. Every rate of this code is rounded to the
            // same number of decimals and uses the same due-date setting.
            Int16 nbDecimalesArrondisMontant = contexteDossier.NombreDecimalesArrondiMontant;
            // This may be null. CalculerFaitGenerateurTVA then treats it as the enum's default
            // value, not as cash-basis.
            TypeExigibiliteTVA? typeExigibiliteDP = contexteDossier.Entreprise.Description.InformationsTva.ExigibiliteTVAId;
            // Rates are shown in ascending order within a code.
            foreach (var tvaSynhthese in declarationTVACode.ListeTVASynthese.OrderBy(o => o.TauxTVA))
            {
                result.MergeAndAdd(DeclarationTVASyntheseVersDeclarationTVASyntheseUI(dossierId, tvaSynhthese, declarationTVACode, dateRefTvaAvantDeclaration, preferencesTVA, estTvaVente, estRecapInclus, contexte, nbDecimalesArrondisMontant, typeExigibiliteDP));
                // The first failing rate stops the loop, so later rates of this code are not
                // converted.
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de convertir une entité DeclarationTVASynthese en objet DeclarationTVASyntheseUI
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="declarationTVASynthese">Synthese à convertir.</param>
        /// <param name="declarationTVACode">Le code TVA.</param>
        /// <param name="dateRefTvaAvantDeclaration">DateRefTvaAvantDeclaration qui permet de dissocier les ecritures non réglées avant la précédent date de déclaration.</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="estTvaVente">Est ce une Tva vente ?</param>
        /// <param name="estRecapInclus">Renvoyer la synthèse si TRUE</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <param name="nbDecimalesArrondisMontant">Nombre de décimales des montants du dossier courant.</param>
        /// <param name="typeExigibiliteDP">Exigibilité du DP.</param>
        /// <returns>une variable BusinessResult contenant la déclaration de TVA avec les infos des synthèses et des regroupements à l'intérieur de chaque synthèse.</returns>
        private static BusinessResult<DeclarationTVASyntheseUI> DeclarationTVASyntheseVersDeclarationTVASyntheseUI(Guid dossierId, DeclarationTVASynthese declarationTVASynthese, DeclarationTVACode declarationTVACode, DateTime dateRefTvaAvantDeclaration, CO_PrefTVA preferencesTVA, Boolean estTvaVente, Boolean estRecapInclus, IObjectProvider contexte, Int16 nbDecimalesArrondisMontant, TypeExigibiliteTVA? typeExigibiliteDP)
        {
            var result = new BusinessResult<DeclarationTVASyntheseUI>();

            var tvaSyntheseUI = new DeclarationTVASyntheseUI();
            
            // Each pair is passed as credit first, then debit. The sales/purchase flag decides how
            // they are folded into one displayed amount, and missing amounts count as zero.
            Decimal montantHt = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantHTMvtCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTMvtDebit.GetValueOrDefault());
            Decimal montantTva = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantTVAMvtCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVAMvtDebit.GetValueOrDefault());
            Decimal montantHtNonReglePrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantHTNonReglePrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTNonReglePrecDebit.GetValueOrDefault());
            Decimal montantTvaNonReglePrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantTVANonReglePrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVANonReglePrecDebit.GetValueOrDefault());
            tvaSyntheseUI.Id = declarationTVASynthese.Id;
            tvaSyntheseUI.DeclTVACodeId = declarationTVACode.Id;
            tvaSyntheseUI.TVAId = declarationTVACode.TVAId;
            tvaSyntheseUI.CodeTVA = declarationTVACode.Code;
            tvaSyntheseUI.LibelleTVA = declarationTVACode.Libelle;
            tvaSyntheseUI.EstTVASurEncaissement = declarationTVACode.FaitGenerateurTVA == FaitGenerateurTVA.Encaissement;
            tvaSyntheseUI.Taux = declarationTVASynthese.TauxTVA;
            tvaSyntheseUI.MontantHT = montantHt;
            tvaSyntheseUI.MontantTVA = montantTva;
            // The unpaid (non-encaissé) amounts stay as separate, unsigned debit and credit
            // values. ConstruireDeclarationTVASynthese writes them back to the same fields, so
            // these four round-trip unchanged apart from rounding.
            tvaSyntheseUI.MontantHTDebitNonEncais = declarationTVASynthese.MontantHTNonRegleDebit.GetValueOrDefault();
            tvaSyntheseUI.MontantHTCreditNonEncais = declarationTVASynthese.MontantHTNonRegleCredit.GetValueOrDefault();
            tvaSyntheseUI.MontantTVADebitNonEncais = declarationTVASynthese.MontantTVANonRegleDebit.GetValueOrDefault();
            tvaSyntheseUI.MontantTVACreditNonEncais = declarationTVASynthese.MontantTVANonRegleCredit.GetValueOrDefault();
            tvaSyntheseUI.MontantHTNonReglePrec = montantHtNonReglePrec;
            tvaSyntheseUI.MontantTVANonReglePrec = montantTvaNonReglePrec;
            result.Value = tvaSyntheseUI;

            // Alimentation des différentes infos regroupements à l'intérieur d'une même synthèse
            AlimenterRecap(tvaSyntheseUI, declarationTVASynthese, dateRefTvaAvantDeclaration, preferencesTVA, estTvaVente, estRecapInclus, nbDecimalesArrondisMontant, declarationTVACode);

            // If computing when VAT becomes due fails, its errors are merged and
            // FaitGenerateurCalcule stays unset. The remaining fields are still filled and
            // result.Value is still returned.
            var planFaitGenerateur = CalculerFaitGenerateurTVA(contexte, dossierId, declarationTVACode.TVAId, typeExigibiliteDP, preferencesTVA);
            result.Merge(planFaitGenerateur);
            if (result.IsSuccess)
            {
                tvaSyntheseUI.FaitGenerateurCalcule = planFaitGenerateur.Value;
            }

            // The gross amount is the sum of the two amounts already folded by sales/purchase, for
            // example 1000 + 200 = 1200.
            tvaSyntheseUI.MontantTTC = montantHt + montantTva;
            // Three values work together here. The rate is derived from the actual amounts. The
            // expected VAT uses the stored rate and the file's rounding, for example a net of 1000
            // at a rate of 20 gives 200. The gap compares declared VAT with that expected value.
            tvaSyntheseUI.TauxCalcul = CalculTVARules.CalculerTaux(tvaSyntheseUI.MontantTVA, tvaSyntheseUI.MontantHT);
            tvaSyntheseUI.MontantTVACalcul = CalculTVARules.CalculerMontantTVA(tvaSyntheseUI.MontantHT, tvaSyntheseUI.Taux, nbDecimalesArrondisMontant);
            tvaSyntheseUI.Ecart = CalculTVARules.CalculerEcart(tvaSyntheseUI.MontantTVA, tvaSyntheseUI.MontantTVACalcul);
            // The gap is judged significant only when both the amount and the rate thresholds are
            // set. Otherwise EstEcartSignificatif keeps its default.
            if (preferencesTVA.SeuilMt.HasValue && preferencesTVA.SeuilTx.HasValue)
            {
                tvaSyntheseUI.EstEcartSignificatif = CalculDeclarationTVARules.EstEcartSignificatif(tvaSyntheseUI.MontantTVA, tvaSyntheseUI.MontantTVACalcul, tvaSyntheseUI.Taux, tvaSyntheseUI.TauxCalcul, preferencesTVA.SeuilMt, preferencesTVA.SeuilTx);
            }

            // A cell can be edited only when the summary holds some amount for the current period,
            // whether from entries, unpaid amounts or earlier carry-overs. An all-empty summary is
            // read-only.
            tvaSyntheseUI.EstPossibleModifierCellule = DeclarationTVARules.ExisteMontantCourantDeclaration(
                declarationTVASynthese.MontantHTMvtCredit
                , declarationTVASynthese.MontantHTMvtDebit
                , declarationTVASynthese.MontantHTNonRegleCredit
                , declarationTVASynthese.MontantHTNonRegleDebit
                , declarationTVASynthese.MontantHTRecapPrecCredit
                , declarationTVASynthese.MontantHTRecapPrecDebit
                , declarationTVASynthese.MontantTVAMvtCredit
                , declarationTVASynthese.MontantTVAMvtDebit
                , declarationTVASynthese.MontantTVANonRegleCredit
                , declarationTVASynthese.MontantTVANonRegleDebit
                , declarationTVASynthese.MontantTVARecapPrecCredit
                , declarationTVASynthese.MontantTVARecapPrecDebit)
                ? RightType.Update
                : RightType.Hidden;

            return result;
        }

        /// <summary>
        /// Permet d'Alimenter les champs de recap
        /// </summary>
        /// <param name="declarationTVASyntheseUI">Synthese d'une TVA</param>
        /// <param name="declarationTVASynthese">Syhthese d'une TVA</param>
        /// <param name="dateRefTvaAvantDeclaration">Date de la dernière déclaration</param>
        /// <param name="preferencesTVA">Préférences de TVA.</param>
        /// <param name="estTvaVente">est ce une tva vente ?</param>
        /// <param name="estRecapInclus">Récupérer le recap ?</param>
        /// <param name="nbDecimalesArrondisMontant">Nombre d'arrondi sur les montants</param>
        /// <param name="declarationTVACode">Code de Tva</param>
        private static void AlimenterRecap(DeclarationTVASyntheseUI declarationTVASyntheseUI, DeclarationTVASynthese declarationTVASynthese, DateTime dateRefTvaAvantDeclaration, CO_PrefTVA preferencesTVA, Boolean estTvaVente, Boolean estRecapInclus, short nbDecimalesArrondisMontant, DeclarationTVACode declarationTVACode)
        {
            // Alimentation du montant HT du recap
            var montantHTRecap = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantHTRecapCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTRecapDebit.GetValueOrDefault());

            // Alimentation du montant TVA du recap
            var montantTVARecap = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(estTvaVente, declarationTVASynthese.MontantTVARecapCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVARecapDebit.GetValueOrDefault());

            // The net recap amount is always filled. Only the VAT recap is switched between the
            // standard field and the BtoC field.
            declarationTVASyntheseUI.MontantHTRecap = montantHTRecap;

            var estTVABtoC = TypeOperationTVARules.EstTypeOperationTVABtoC(declarationTVACode.TypeOperationTVA);
            // Exactly one of MontantTVARecap and MontantTVARecapBtoC is non-null, so the grid
            // shows the VAT recap in a single column.
            if (estTVABtoC)
            {
                //Si TVABtoC on reporte les montants sur les champs BtoC
                declarationTVASyntheseUI.MontantTVARecap = null;
                declarationTVASyntheseUI.MontantTVARecapBtoC = montantTVARecap;
            }
            else
            {
                // Sinon on reporte les montants sur les champs standards
                declarationTVASyntheseUI.MontantTVARecap = montantTVARecap;
                declarationTVASyntheseUI.MontantTVARecapBtoC = null;
            }

            #region Recap

            // Si on a besoin d'une synthese
            if (estRecapInclus)
            {
                // Listes des règles de décompte des montants de TVA
                declarationTVASyntheseUI.ListeRecap = CreerListeRecap(declarationTVASynthese, dateRefTvaAvantDeclaration, preferencesTVA, estTvaVente, nbDecimalesArrondisMontant, estTVABtoC);
            }

            #endregion Recap
        }

        /// <summary>
        /// Calcule le fait générateur de TVA sur la TVA sélectionnée
        /// </summary>
        /// <param name="contexte">Le contexte en cours</param>
        /// <param name="dossierId">L'ID du dossier en cours</param>
        /// <param name="tvaId">L'ID de la TVA sélectionnée</param>
        /// <param name="exigibiliteDP">Exigibilité TVA du dossier en cours</param>
        /// <param name="preferencesTVA">Préférences du dossier : Exigibilité TVA vente</param>
        /// <returns>Le résultat du fait générateur de TVA</returns>
        private static BusinessResult<FaitGenerateurTVA?> CalculerFaitGenerateurTVA(IObjectProvider contexte, Guid dossierId, Guid tvaId, TypeExigibiliteTVA? exigibiliteDP, CO_PrefTVA preferencesTVA)
        {
            var result = new BusinessResult<FaitGenerateurTVA?>();
            // Récupération des données nécessaires au calcul du fait générateur de TVA
            var paramTVAVente = contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(dossierId, tvaId);
            result.Merge(paramTVAVente);
            if (result.IsSuccess && paramTVAVente.Value != null && paramTVAVente.Value.TypeOperationTVA != null)
            {
                // The nature of the operation is looked up by the code of the operation type. If
                // it is not found, the method again returns success with a null value.
                var natureOperationTVA = contexte.InstanceFor<NatureOperationTVADataProvider>(NatureOperationTVADataProvider.Description).DonneNatureOperationTVAParCode(paramTVAVente.Value.TypeOperationTVA.CodeNatureOperationTVA);
                result.Merge(natureOperationTVA);
                if (result.IsSuccess && natureOperationTVA.Value != null)
                {
                    // Calcul du fait générateur de TVA
                    var paramTVA = ParametrageTVARules.CalculerFaitGenerateurTVA(paramTVAVente.Value, preferencesTVA.TVAVenteEncaissement.GetValueOrDefault(), paramTVAVente.Value.TypeOperationTVA.NecessiteCodeAutoLiquidation, 
                        contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, exigibiliteDP.GetValueOrDefault() == TypeExigibiliteTVA.Encaissement, natureOperationTVA.Value.EstConcerneParOptDebit, natureOperationTVA.Value.ListNatureOperationTypeDossierFaitTVA);
                    result.Merge(paramTVA);
                    if (result.IsSuccess)
                    {
                        // The value is copied only after a successful computation, so a failure
                        // leaves the value null.
                        result.Value = paramTVA.Value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Permet de créer un objet 'Recap' pour la grille de modification des montants TVA.
        /// </summary>
        /// <param name="cst_libelle">Libellé de l'entête de la colonne à créer</param>
        /// <param name="param">Paramètre éventuel pour compléter le libellé</param>
        /// <param name="mtHt">Montant H.T.</param>
        /// <param name="mtTVA">Montant de TVA.</param>
        /// <param name="txTVAOrigine">Taux de TVA d'origine (ie : avant modif par l'utilisateur).</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="ordre">Ordre de la colonne.</param>
        /// <param name="nbDecimalesArrondisMontant">Nombre de décimales pour les montants.</param>
        /// <returns>l'entité DeclarationTVASyntheseRecapUI créée.</returns>
        private static DeclarationTVASyntheseRecapUI CreerRecap(String cst_libelle, String param, Decimal? mtHt, Decimal? mtTVA, Decimal? txTVAOrigine, CO_PrefTVA preferencesTVA, int ordre, Int16 nbDecimalesArrondisMontant)
        {
            var recapUI = new DeclarationTVASyntheseRecapUI();
            // The resource key is the class context followed by the row suffix, for example the
            // context text plus ".Solde". The param argument fills the label's placeholder, such
            // as the date of the previous return.
            recapUI.Libelle = ApplicationResources.Instance.GetString(Cst_ResourcesContext + cst_libelle, param);
            
            recapUI.MtHt = mtHt;
            recapUI.MtTVA = mtTVA;
            // The row's rate is derived from its own amounts. The significance check compares the
            // row's VAT with the VAT expected from the original rate, not from the derived one.
            recapUI.TxTVA = CalculTVARules.CalculerTaux(mtTVA, mtHt);
            // Unlike the summary above, this check runs even when a threshold is null. How it
            // handles null thresholds is left to EstEcartSignificatif.
            recapUI.EstEcartSignificatif = CalculDeclarationTVARules.EstEcartSignificatif(mtTVA, CalculTVARules.CalculerMontantTVA(mtHt, txTVAOrigine, nbDecimalesArrondisMontant), txTVAOrigine, recapUI.TxTVA, preferencesTVA.SeuilMt, preferencesTVA.SeuilTx);
            recapUI.Ordre = ordre;
            return recapUI;
        }

        /// <summary>
        /// Permet de créer le détail pour la grille de modification des montants TVA.
        /// </summary>
        /// <param name="declarationTVASynthese">Sythese de la TVA.</param>
        /// <param name="dateRefDeclaration">Date de la dernière déclaration.</param>
        /// <param name="preferencesTVA">Les préférences TVA.</param>
        /// <param name="tvaVente">est ce une tva vente ?</param>
        /// <param name="nbDecimalesArrondisMontant">Nombre de décimales pour les montants.</param>
        /// <param name="estTVABtoC">'TRUE' si la TVA est de type BtoC.</param>
        /// <returns>Liste de recap de la syntese.</returns>
        private static List<DeclarationTVASyntheseRecapUI> CreerListeRecap(DeclarationTVASynthese declarationTVASynthese, DateTime dateRefDeclaration, CO_PrefTVA preferencesTVA, Boolean tvaVente, Int16 nbDecimalesArrondisMontant, Boolean estTVABtoC)
        {
            var retour = new List<DeclarationTVASyntheseRecapUI>();

            // For BtoC codes the rate and VAT amounts are null, so each recap row carries only a
            // net amount and no derived rate.
            var tauxTVA = estTVABtoC ? null : (Decimal?)declarationTVASynthese.TauxTVA.GetValueOrDefault();
            var montantHT = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantHTMvtCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTMvtDebit.GetValueOrDefault());
            var montantTVA = estTVABtoC ? null : (Decimal?)CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantTVAMvtCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVAMvtDebit.GetValueOrDefault());
            // The period-entries row (order 0) appears only when some amount is non-zero. For BtoC
            // codes this comes down to the net amount alone.
            if (montantHT != decimal.Zero || montantTVA.GetValueOrDefault() != decimal.Zero)
            {
                retour.Add(CreerRecap(Cst_TVAIssueMvts, String.Empty, montantHT, montantTVA, tauxTVA, preferencesTVA, 0, nbDecimalesArrondisMontant));
            }

            // The three middle rows apply only to codes that are not BtoC. Each is skipped when
            // both its amounts are zero.
            if (!estTVABtoC)
            {
                var montantHtNonReglePrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantHTNonReglePrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTNonReglePrecDebit.GetValueOrDefault());
                var montantTvaNonReglePrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantTVANonReglePrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVANonReglePrecDebit.GetValueOrDefault());
                if (montantHtNonReglePrec != decimal.Zero || montantTvaNonReglePrec != decimal.Zero)
                {
                    // The previous return's date is shown in the current culture's short date
                    // format.
                    retour.Add(CreerRecap(Cst_TVANonRegleeDate, dateRefDeclaration.ToShortDateString(), montantHtNonReglePrec, montantTvaNonReglePrec, tauxTVA, preferencesTVA, 1, nbDecimalesArrondisMontant));
                }
                var montantHtRecapPrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantHTRecapPrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTRecapPrecDebit.GetValueOrDefault());
                var montantTvaRecapPrec = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantTVARecapPrecCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVARecapPrecDebit.GetValueOrDefault());
                if (montantHtRecapPrec != decimal.Zero || montantTvaRecapPrec != decimal.Zero)
                {
                    retour.Add(CreerRecap(Cst_CumulDeclPrec, String.Empty, montantHtRecapPrec, montantTvaRecapPrec, tauxTVA, preferencesTVA, 2, nbDecimalesArrondisMontant));
                }
                var montantHtNonRegle = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantHTNonRegleCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTNonRegleDebit.GetValueOrDefault());
                var montantTvaNonRegle = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantTVANonRegleCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVANonRegleDebit.GetValueOrDefault());
                if (montantHtNonRegle != decimal.Zero || montantTvaNonRegle != decimal.Zero)
                {
                    retour.Add(CreerRecap(Cst_TVANonRegleeFinPeriode, String.Empty, montantHtNonRegle, montantTvaNonRegle, tauxTVA, preferencesTVA, 3, nbDecimalesArrondisMontant));
                }
            }
            // The balance row (order 4) is always added, even when it is zero. The recap list
            // therefore holds at least one row, and Ordre values run from 0 to 4 with gaps
            // wherever rows were skipped.
            var montantHTFinal = CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantHTRecapCredit.GetValueOrDefault(), declarationTVASynthese.MontantHTRecapDebit.GetValueOrDefault());
            var montantTVAFinal = estTVABtoC ? null : (Decimal?)CalculDeclarationTVAUIRules.CalculMontantSuivantTypeTVA(tvaVente, declarationTVASynthese.MontantTVARecapCredit.GetValueOrDefault(), declarationTVASynthese.MontantTVARecapDebit.GetValueOrDefault());
            retour.Add(CreerRecap(Cst_Solde, String.Empty, montantHTFinal, montantTVAFinal, tauxTVA, preferencesTVA, 4, nbDecimalesArrondisMontant));

            return retour;
        }

        /// <summary>
        /// Permet de convertir une liste DeclarationTVATiers en liste DeclarationTVATiersUI.
        /// </summary>
        /// <param name="listeDeclarationTVATiers">Liste de tiers de la déclaration à convertir.</param>
        /// <returns>une liste de tiers UI de la déclaration.</returns>
        public static List<DeclarationTVATiersUI> ListeDeclTVATiersVersListeDeclTVATiersUI(List<DeclarationTVATiers> listeDeclarationTVATiers)
        {
            // Each tax-party adjustment (Regul) amount is exposed as a not-collected (NonEncais)
            // amount in the UI, and missing values become zero.
            List<DeclarationTVATiersUI> listResult = new List<DeclarationTVATiersUI>();

            foreach(var declTiers in listeDeclarationTVATiers)
            {
                listResult.Add(new DeclarationTVATiersUI
                {
                    MontantHTDebitNonEncais = declTiers.MontantHTRegulDebit.GetValueOrDefault(),
                    MontantHTCreditNonEncais = declTiers.MontantHTRegulCredit.GetValueOrDefault(),
                    MontantTVADebitNonEncais = declTiers.MontantTVARegulDebit.GetValueOrDefault(),
                    MontantTVACreditNonEncais = declTiers.MontantTVARegulCredit.GetValueOrDefault(),
                    CompteId = declTiers.CompteId
                });
            }

            return listResult;
        }

        #endregion

        #region Méthodes de transformation UI en object OPA

        /// <summary>
        /// Construit le DeclarationTVACode
        /// </summary>
        /// <param name="declarationTVASyntheseUI">la synthese UI de départ</param>
        /// <param name="paramTVA">Le paramètre TVA associé au code modifié</param>
        /// <returns>Le DeclarationTVACode construit</returns>
        private static DeclarationTVACode ConstruireDeclarationTVACode(DeclarationTVASyntheseUI declarationTVASyntheseUI, TVA paramTVA)
        {
            // A UI row without a code id gets a fresh Guid, which the stored return treats as a
            // new code.
            return new DeclarationTVACode
            {
                Code = paramTVA.Code,
                EstExcluDeclaration = paramTVA.TypeOperationTVA.EstExcluDeclaration,
                FaitGenerateurTVA = paramTVA.FaitGenerateurTVA.GetValueOrDefault(),
                Id = declarationTVASyntheseUI.DeclTVACodeId.IsNullOrEmpty() ? Guid.NewGuid() : declarationTVASyntheseUI.DeclTVACodeId,
                Libelle = paramTVA.Libelle,
                TVAId = paramTVA.Id,
                TypeOperationTVA = paramTVA.TypeOperationTVA,
                ListeTVASynthese = new List<DeclarationTVASynthese>()
            };
        }

        /// <summary>
        /// Permet de convertir la synthèse UI de TVA en objet à mettre à jour
        /// </summary>
        /// <param name="declarationTVASyntheseUI">la synthese UI de départ</param>
        /// <param name="paramTVA">Le paramètre TVA associé au code modifié</param>
        /// <param name="nbDecimales">Le nombre de décimales</param>
        /// <returns>La synthèse TVA avec les nouveaux montants</returns>
        private static DeclarationTVASynthese ConstruireDeclarationTVASynthese(DeclarationTVASyntheseUI declarationTVASyntheseUI, TVA paramTVA, Int16 nbDecimales)
        {
            var declarationTVASynthese = new DeclarationTVASynthese()
            {
                Id = declarationTVASyntheseUI.Id.IsNullOrEmpty() ? Guid.NewGuid() : declarationTVASyntheseUI.Id,
                TauxTVA = declarationTVASyntheseUI.Taux,
            };
            // The single signed UI amount goes back entirely to the credit side or entirely to the
            // debit side, depending on the type of the VAT code. The other side's fields are left
            // unset, and the four unpaid amounts below are written on both sides regardless.
            if (paramTVA.TypeCodeTVA == TypeCodeTVA.Ventes)
            {
                // Each amount is rounded to the file's number of decimals before it is stored.
                declarationTVASynthese.MontantHTMvtCredit = declarationTVASyntheseUI.MontantHT.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVAMvtCredit = declarationTVASyntheseUI.MontantTVA.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantHTRecapCredit = declarationTVASyntheseUI.MontantHTRecap.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVARecapCredit = (declarationTVASyntheseUI.MontantTVARecap ?? declarationTVASyntheseUI.MontantTVARecapBtoC).ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantHTNonReglePrecCredit = declarationTVASyntheseUI.MontantHTNonReglePrec.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVANonReglePrecCredit = declarationTVASyntheseUI.MontantTVANonReglePrec.ArrondirMontant(nbDecimales);
            }
            else
            {
                declarationTVASynthese.MontantHTMvtDebit = declarationTVASyntheseUI.MontantHT.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVAMvtDebit = declarationTVASyntheseUI.MontantTVA.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantHTRecapDebit = declarationTVASyntheseUI.MontantHTRecap.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVARecapDebit = (declarationTVASyntheseUI.MontantTVARecap ?? declarationTVASyntheseUI.MontantTVARecapBtoC).ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantHTNonReglePrecDebit = declarationTVASyntheseUI.MontantHTNonReglePrec.ArrondirMontant(nbDecimales);
                declarationTVASynthese.MontantTVANonReglePrecDebit = declarationTVASyntheseUI.MontantTVANonReglePrec.ArrondirMontant(nbDecimales);
            }

            declarationTVASynthese.MontantHTNonRegleCredit = declarationTVASyntheseUI.MontantHTCreditNonEncais.ArrondirMontant(nbDecimales);
            declarationTVASynthese.MontantHTNonRegleDebit = declarationTVASyntheseUI.MontantHTDebitNonEncais.ArrondirMontant(nbDecimales);
            declarationTVASynthese.MontantTVANonRegleCredit = declarationTVASyntheseUI.MontantTVACreditNonEncais.ArrondirMontant(nbDecimales);
            declarationTVASynthese.MontantTVANonRegleDebit = declarationTVASyntheseUI.MontantTVADebitNonEncais.ArrondirMontant(nbDecimales);

            return declarationTVASynthese;
        }

        /// <summary>
        /// Permet de convertir une liste DeclarationTVASyntheseUI en liste DeclarationTVACode
        /// </summary>
        /// <param name="dossierId">Id du dossier courant.</param>
        /// <param name="listeDeclarationTVASyntheseUI">Liste synthese UI à convertir.</param>
        /// <param name="contexte">Le contexte de la requête.</param>
        /// <returns>une liste de DeclarationTVACode</returns>
        public static BusinessResult<List<DeclarationTVACode>> DeclarationTVASyntheseUIVersDeclarationTVACode(Guid dossierId, List<DeclarationTVASyntheseUI> listeDeclarationTVASyntheseUI, IObjectProvider contexte)
        {
            BusinessResult<List<DeclarationTVACode>> result = new BusinessResult<List<DeclarationTVACode>>();

            result.Value = new List<DeclarationTVACode>();
            // Each UI row produces its own DeclarationTVACode holding one summary. Several rates
            // of the same code therefore give several code objects that share the same code id.
            foreach (var declarationTVASyntheseUI in listeDeclarationTVASyntheseUI)
            {
                // The VAT settings are looked up by the displayed code, not by TVAId.
                BusinessResult<TVA> paramTVABR = contexte.InstanceFor<TVADataProvider>(TVADataProvider.Description).ChargerTVA(dossierId, declarationTVASyntheseUI.CodeTVA);
                result.Merge(paramTVABR);
                // A row whose code no longer resolves is skipped without an error. Unlike the
                // loading direction, a failure does not stop the loop, and all errors are
                // collected.
                if (result.IsSuccess && paramTVABR.Value != null)
                {
                    var tvaCode = ConstruireDeclarationTVACode(declarationTVASyntheseUI, paramTVABR.Value);
                    // The rounding precision is read from the current file context for each row.
                    tvaCode.ListeTVASynthese.Add(ConstruireDeclarationTVASynthese(declarationTVASyntheseUI, paramTVABR.Value, contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant));
                    result.Value.Add(tvaCode);
                }
            }

            return result;
        }
        #endregion Méthodes de transformation UI en object OPA

    }
}
