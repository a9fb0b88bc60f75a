/*
 * Static UI-side rules for VAT declarations. They decide which declarations a list shows and
 * whether a declaration's screens can be opened. They realign a declaration whose periodicity or
 * form no longer matches the permanent file, recompute the HT, VAT and TTC amounts of a synthesis
 * line after one of them is edited, and sort code and rate lists. They also check synthesis lines
 * for duplicate code and rate pairs and for consistency with autoliquidation counterparts. Most
 * methods only read their inputs and return a bool or a BusinessResult that collects errors and
 * warnings instead of throwing. GererMiseAjourDeclarationTVA, the sort and the amount and
 * parametrage methods change the objects they are given. No state is shared apart from the
 * resource key constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    public static class DeclarationTVAUIRules
    {
        /// <summary>
        /// Prefix for resource keys. Each suffix constant below is appended to it, so the warning
        /// key for the pointage change is Cst_ResourcesContext + ".CalculPtageModif".
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVAForm";
        private const string Cst_ReinialisationPeriodiciteMessage = ".ReinialisationPeriodiciteMessage";
        private const string Cst_FormulaireInvalideAChanger = ".FormulaireInvalideAChanger";
        private const string Cst_CalculPtageModif = ".CalculPtageModif";

        /// <summary>
        /// Dans le filtre 12 derniers mois:
        /// Affiche si la date est de moins d'un an par rapport à la date du jour ou si cette déclaration est la dernière de liste des déclarations au moment du chargememt du filtre
        /// </summary>
        public static bool EstAfficheeDeclarationTVA(DeclarationTVA declarationTVA, List<DeclarationTVA> listeDeclarationTVA, bool filtre12dernierMois, DateTime dateDuJour)
        {
            if (filtre12dernierMois)
            {
                // The cutoff is dateDuJour's date minus one year, compared on the date part only.
                // A declaration dated exactly on the cutoff is still recent, and one dated a day
                // earlier is old. Old declarations in the Provisoire or Acompte state skip this
                // branch and stay visible.
                if (!declarationTVA.DateDeclaration.IsGreaterThanOrEqualTo(dateDuJour.Date.AddYears(-1), DateComparisonType.DateOnly) //plus d'1an
                    && declarationTVA.EtatDecl != Enumerations.EtatDeclarationTVA.Provisoire //les déclarations provisoires doivent s'afficher
                    && declarationTVA.EtatDecl != Enumerations.EtatDeclarationTVA.Acompte) //les déclarations acomptes doivent s'afficher
                {
                    // An old declaration stays visible only if it is the last one after sorting
                    // the list by DateDeclaration, compared with ==. When several share the latest
                    // date, the one that ends last in the sorted sequence wins.
                    return (declarationTVA == listeDeclarationTVA.OrderBy((d) => d.DateDeclaration).Last());
                }
                return true;
            }
            // With the 12-month filter off, every declaration is shown.
            return true;
        }

        /// <summary>
        /// Est il possible d'accéder à la déclaration TVA: le lien entre la liste active et le formulaire est actiée ou pas.
        /// </summary>
        public static bool EstPossibleAccederDeclarationTVA(DeclarationTVA declarationTVA)
        {
            // A declaration is accessible only when it exists and its form code contains a
            // non-whitespace character. A code of spaces counts as no form.
            return declarationTVA != null && !string.IsNullOrWhiteSpace(declarationTVA.FormulaireTVACode);
        }

        /// <summary>
        /// Compares the declaration with the permanent file's periodicity and with its current
        /// form, then applies the corrections that DeclarationTVARules says are needed. It can
        /// rewrite periodicity, search start date, declaration date, form code, state and
        /// calculation mode. The returned result carries information warnings for each change and
        /// errors from the date calculation. The out flag tells the caller that the newly chosen
        /// form does not allow advance payments.
        /// </summary>
        public static BusinessResult GererMiseAjourDeclarationTVA(DeclarationTVAView declarationTVA, ListView<DeclarationTVAView> listeDeclarationTVA, PeriodiciteTVA periodiciteTVADossierPermanent, 
            DateTime? datePeriodiciteTVADossierPermanent, List<Exercice>  exercices, bool? estCalculPointageAutorise, CO_PrefTVA prefTVA, out bool supprimerAcpteSuiteChgtPeriodicite)
        {
            BusinessResult result = new BusinessResult();
            // Assigned first because an out parameter must be set on every path, and only the
            // periodicity branch can set it to true.
            supprimerAcpteSuiteChgtPeriodicite = false;

            // The most recent closed declaration by DateDeclaration is the reference for the
            // recomputed dates and for the calculation mode rules. It is null when no closed
            // declaration is in the list.
            var declarationTVAClotureePlusRecent = listeDeclarationTVA
                .Where((declTva) => declTva.EtatDecl == Enumerations.EtatDeclarationTVA.Cloturee)
                .OrderBy((declTvaCloturee) => declTvaCloturee.DateDeclaration)
                .LastOrDefault();

            var derniereDeclarationTVACloturee = declarationTVAClotureePlusRecent == null
                ? null
                : declarationTVAClotureePlusRecent.Entity;


            // DateDeclaration is read with .Value, so the declaration must already have a date
            // here.
            bool necessaireMAJPeriodicite = DeclarationTVARules.EstNecessaireMettreAJourPeriodiciteTVA(declarationTVA.DateDeclaration.Value, declarationTVA.Periodicite,
                declarationTVA.EtatDecl, periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent);

            // The current form is loaded by its code so that the next rule can judge whether it
            // still fits. The result is passed to CheckBusinessResult before its Value is used.
            var formulaireLis = declarationTVA.FormulaireDataProvider.DonneFormulaireTVAParCode(declarationTVA.FormulaireTVACode);
            declarationTVA.CheckBusinessResult(formulaireLis);

            // The vidage decision depends on the form, the periodicity, the state, the dossier
            // type from the current dossier context, and the declaration date.
            bool necessaireVidageFormulaire = DeclarationTVARules.EstNecessaireViderFormulaireTVA(formulaireLis.Value, declarationTVA.Periodicite, declarationTVA.EtatDecl,
                declarationTVA.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, declarationTVA.DateDeclaration.Value);

            // A null estCalculPointageAutorise imposes no restriction. Only an explicit false
            // turns off the existing-pointage calculation, and only if it was on.
            // ModificationAutomatiqueEnCours is raised before BeginEdit and lowered after EndEdit,
            // so the whole edit is flagged as automatic.
            if (estCalculPointageAutorise == false && declarationTVA.EstCalculAPartirPtageExistant == true)
            {
                declarationTVA.ModificationAutomatiqueEnCours = true;
                declarationTVA.BeginEdit();
                declarationTVA.EstCalculAPartirPtageExistant = false;
                declarationTVA.EndEdit();
                result.AddWarning(BusinessWarningKinds.InformationComplementaire, Cst_ResourcesContext + Cst_CalculPtageModif);
                declarationTVA.ModificationAutomatiqueEnCours = false;
            }


            // Both corrections share one edit session. When neither is needed, the declaration is
            // left as it is and the result holds at most the pointage warning.
            if (necessaireMAJPeriodicite || necessaireVidageFormulaire)
            {
                declarationTVA.BeginEdit();
                declarationTVA.ModificationAutomatiqueEnCours = true;

                if (necessaireMAJPeriodicite)
                {
                    // Periodicity is replaced first because the following date and form
                    // calculations read declarationTVA.Periodicite. At the date call it already
                    // equals periodiciteTVADossierPermanent.
                    declarationTVA.Periodicite = periodiciteTVADossierPermanent;
                    declarationTVA.DateDebutRecherche = DeclarationTVARules.CalculerDateDebutRecherche(derniereDeclarationTVACloturee, exercices);
                    try
                    {
                        // A failure while computing the date becomes a DonneeIncorrecte error
                        // carrying the exception message. DateDeclaration then keeps its previous
                        // value, which the form choice below still uses.
                        declarationTVA.DateDeclaration = DeclarationTVARules.CalculerDateDeclaration(derniereDeclarationTVACloturee, declarationTVA.Periodicite,
                            periodiciteTVADossierPermanent, datePeriodiciteTVADossierPermanent, exercices, UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour);
                    }
                    catch (Exception ex)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ex.Message);
                    }
                    
     

                    // The full list of forms is loaded so that a form matching the new
                    // periodicity, dossier type and date can be chosen.
                    var listeFormulairestTVA = declarationTVA.FormulaireDataProvider.ChargerListeFormulairesTVA();
                    declarationTVA.CheckBusinessResult(listeFormulairestTVA);
                    declarationTVA.FormulaireTVACode = DeclarationTVARules.DefinirFormulaireTVACode(listeFormulairestTVA.Value, declarationTVA.Periodicite,
                        declarationTVA.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, declarationTVA.DateDeclaration.Value);

                    var formulaireTVA = listeFormulairestTVA.Value.FirstOrDefault((x) => x.Code.Equals(declarationTVA.FormulaireTVACode));
                    // The caller is asked to delete advance payments only when the chosen form has
                    // AutoriseAcomptes equal to false.
                    supprimerAcpteSuiteChgtPeriodicite = formulaireTVA.AutoriseAcomptes == false;

                    result.AddWarning(BusinessWarningKinds.InformationComplementaire, Cst_ResourcesContext + Cst_ReinialisationPeriodiciteMessage);
                }

                // This step runs after the periodicity branch. When both apply, the form code just
                // chosen is cleared again, and the user is warned to pick a valid form.
                if (necessaireVidageFormulaire)
                {
                    declarationTVA.FormulaireTVACode = null;
                    result.AddWarning(BusinessWarningKinds.InformationComplementaire, Cst_ResourcesContext + Cst_FormulaireInvalideAChanger);
                }

                // Any automatic correction puts the declaration back into the Provisoire state.
                declarationTVA.EtatDecl = Enumerations.EtatDeclarationTVA.Provisoire;

                // Gestion du reste à payer en cas de changement de périodicité
                if (necessaireMAJPeriodicite)
                {
                    // Every value of the calculation mode enum is a candidate. The filter below
                    // narrows the candidates using preferences, the new periodicity and the
                    // previous closed declaration.
                    List<Enumerations.ModeCalculDeclarationTVA> listeModesCalcul = Enum.GetValues(typeof(Enumerations.ModeCalculDeclarationTVA)).Cast<Enumerations.ModeCalculDeclarationTVA>().ToList();
                    Enumerations.ModeCalculDeclarationTVA? modeCalculDeclPrecedente = null;
                    DateTime? dateDeclPourCalcul = null;
                    DateTime? dateFinDeclPrecedente = null;

                    // Without a closed previous declaration, the previous mode, its date and its
                    // previous end date stay null for the filter.
                    if (derniereDeclarationTVACloturee != null)
                    {
                        modeCalculDeclPrecedente = derniereDeclarationTVACloturee.ModeCalcul;
                        dateDeclPourCalcul = derniereDeclarationTVACloturee.DateDeclaration;
                        dateFinDeclPrecedente = derniereDeclarationTVACloturee.DateFinDeclPrecedente;
                    }

                    List<Enumerations.ModeCalculDeclarationTVA> listeModeCalculsAuthorises = DeclarationTVARules.FiltrerListeModesCalculsAutorises(
                        listeModesCalcul,
                        prefTVA,
                        modeCalculDeclPrecedente,
                        declarationTVA.Periodicite,
                        declarationTVA.DateRefTvaAvantDeclaration.GetValueOrDefault(),
                        dateDeclPourCalcul,
                        dateFinDeclPrecedente);
                    
                    // The current mode is kept when it is still allowed. Otherwise the first
                    // allowed mode is used, and an empty list yields the enum's default value.
                    if (!listeModeCalculsAuthorises.Contains(declarationTVA.ModeCalcul))
                    {
                        declarationTVA.ModeCalcul = listeModeCalculsAuthorises.FirstOrDefault();
                    }
                }

                // EndEdit comes before the flag is lowered, mirroring the order used when the
                // session opened.
                declarationTVA.EndEdit();
                declarationTVA.ModificationAutomatiqueEnCours = false;
            }

            return result;
        }

        /// <summary>
        /// Met à jour la propriété liée à l'affichage des couleurs d'écart significatif
        /// </summary>
        public static void ActualiserEcartSignificatif(DeclarationTVAUI declarationTVAUI, decimal seuilEcartValeur, decimal seuilEcartPourcentage)
        {
            // Recomputes the flag on every synthesis line. Declared amount and rate are compared
            // with the calculated ones against the value and percentage thresholds.
            foreach (DeclarationTVASyntheseUI item in declarationTVAUI.ListeSynthese)
            {
                item.EstEcartSignificatif =
                    CalculDeclarationTVARules.EstEcartSignificatif(item.MontantTVA, item.MontantTVACalcul, item.Taux, item.TauxCalcul, seuilEcartValeur, seuilEcartPourcentage);
            }
        }

        /// <summary>
        /// Obtenir l'ordre d'un type de code TVA pour le triage 
        /// </summary>
        /// <param name="tva">Code TVA dont on cherche l'ordre</param>
        public static int OrdreTypeCodeTVA(TVA tva)
        {
            // A null code sorts after every typed code because int.MaxValue is above every rank
            // returned below.
            if (tva != null)
            {
                return OrdreTypeCodeTVA(tva.TypeCodeTVA);
            }

            return int.MaxValue;
        }

        /// <summary>
        /// Obtenir l'ordre d'un type de code TVA pour le triage 
        /// </summary>
        /// <param name="typeCodeTva">Type de code TVA dont on cherche l'ordre</param>
        public static int OrdreTypeCodeTVA(Enumerations.TypeCodeTVA typeCodeTva)
        {
            // Ranks are HDF autoliquidation 0, MDP autoliquidation 1, normal 2, any other type 4.
            // No type gets 3. Lower ranks sort first.
            switch (typeCodeTva)
            {
                case Enumerations.TypeCodeTVA.TVAAutoliquidationHDF:
                    return 0;
                case Enumerations.TypeCodeTVA.TVAAutoliquidationMDP:
                    return 1;
                case Enumerations.TypeCodeTVA.TVANormale:
                    return 2;
                default: //les codes TVA avec Code TVA vide se trouvent à la fin
                    return 4;
            }
        }

        /// <summary>
        /// Trier la liste des taux codes tva
        /// </summary>
        /// <param name="listeCodeTauxTva">Liste des taux code TVA</param>
        public static List<CodeTauxTVA> TrierListeCodeTauxTVA(List<CodeTauxTVA> listeCodeTauxTva)
        {
            // Sorts the given list in place and returns that same instance. The order is type
            // rank, then CodeTVA in ordinal order, then rate.
            listeCodeTauxTva.Sort((x, y) =>
            {
                int xCodeTva = x.TypeCodeTVA.HasValue ? OrdreTypeCodeTVA(x.TypeCodeTVA.Value) : int.MaxValue;
                int yCodeTva = y.TypeCodeTVA.HasValue ? OrdreTypeCodeTVA(y.TypeCodeTVA.Value) : int.MaxValue;
                // A missing type counts as int.MaxValue. Ranks are never negative, so the
                // subtraction stays in range. For example, a line without type (MaxValue) against
                // a normal line (2) gives a positive result, which places the untyped line after
                // it.
                int result = xCodeTva - yCodeTva;

                if (result != 0)
                {
                    return result;
                }

                result = x.CodeTVA.CompareTo(y.CodeTVA, StringComparison.Ordinal);
                if (result != 0)
                {
                    return result;
                }

                // A null rate is treated as decimal.MaxValue. For two lines with the same type and
                // code, a rate of 5.5 comes before a null rate.
                return x.TauxTVA.GetValueOrDefault(decimal.MaxValue).CompareTo(y.TauxTVA.GetValueOrDefault(decimal.MaxValue));
            });

            return listeCodeTauxTva;
        }

        /// <summary>
        /// Nets debit against credit so that only one side is filled. Debit 100 and credit 30 give
        /// MontantDebit 70 with MontantCredit null. Equal amounts leave both sides null.
        /// </summary>
        internal static RecapConsultationDetailJournalTVAUI ObtenirRecapConsultationDetailJnlTVAUI(string libelle, decimal mtDebit, decimal mtCredit, decimal? mtHt)
        {
            RecapConsultationDetailJournalTVAUI itemRecap = new RecapConsultationDetailJournalTVAUI
            {
                Libelle = libelle,
                MontantDebit = (mtDebit - mtCredit) <= 0M ? (decimal?)null : mtDebit - mtCredit,
                MontantCredit = (mtCredit - mtDebit) <= 0M ? (decimal?)null : mtCredit - mtDebit,
                MontantHT = mtHt
            };

            return itemRecap;
        }

        /// <summary>
        /// Returns a new DeclarationTVA that carries only the two reference dates and leaves the
        /// input unchanged. An independent declaration snapshots its current reference date into
        /// both fields. Otherwise a saved pre-modification date, if any, becomes the reference date
        /// again and the saved date is cleared. Without a saved date, both fields stay as a new
        /// instance sets them.
        /// </summary>
        public static DeclarationTVA CalculerDateRefEtDateRefAvantModification(DeclarationTVA declarationTVA, bool estDeclIndep)
        {
            var refUi = new DeclarationTVA();

            if (estDeclIndep)
            {
                refUi.DateReferenceTVAAvantModif = declarationTVA.DateRefTvaAvantDeclaration;
                refUi.DateRefTvaAvantDeclaration = declarationTVA.DateRefTvaAvantDeclaration;
            }
            else
            {
                if (declarationTVA.DateReferenceTVAAvantModif.HasValue)
                {
                    refUi.DateRefTvaAvantDeclaration = declarationTVA.DateReferenceTVAAvantModif.GetValueOrDefault();
                    refUi.DateReferenceTVAAvantModif = null;
                }
            }

            return refUi;
        }

        public static bool EstPossibleAccederSaisieMontantsAnterieurs(bool estIndependanteDerniereDecl, Enumerations.EtatDeclarationTVA etatDeclaration,
            Enumerations.ModeCalculDeclarationTVA modeCalcul)
        {
            // All three conditions must hold: independent of the last declaration, state Acompte
            // or Provisoire, and a calculation mode other than Encaissement.
            if (estIndependanteDerniereDecl &&
                (etatDeclaration == Enumerations.EtatDeclarationTVA.Acompte || etatDeclaration == Enumerations.EtatDeclarationTVA.Provisoire) &&
                modeCalcul != Enumerations.ModeCalculDeclarationTVA.Encaissement)
            {
                return true;
            }

            return false;
        }

        public static BusinessResult ExisteCodeTVATauxTVAAssociation(Guid IdcodeTVA, decimal? tauxTVA, List<DeclarationTVASyntheseUI> listeDeclarationTVASynthseUI)
        {
            BusinessResult result = new BusinessResult();

            // Reports an error as soon as any existing line has the same code id and the same
            // rate. Two null rates count as equal.
            if (listeDeclarationTVASynthseUI != null && listeDeclarationTVASynthseUI.Find(x => x.TVAId.IsEqual(IdcodeTVA) && x.Taux == tauxTVA) != null)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierUniciteCodeTauxTVA);
            }

            return result;
        }

        public static BusinessResult VerifierDateRefEtDateRecherche(DeclarationTVAView declarationTVAView, DateTime nvDateRefAvantDecl)
        {
            BusinessResult result = new BusinessResult();

            // A missing search start date is checked as DateTime.MinValue. The error is attached
            // to the DateDebutRecherche property so the UI can flag that field.
            if (!DeclarationTVARules.EstDtRechAntDtRefTVAPlusUnJour(declarationTVAView.DateDebutRecherche.GetValueOrDefault(), nvDateRefAvantDecl))
            {
                result.AddError(() => declarationTVAView.DateDebutRecherche, COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierDateReferenceEtDateRecherche);
            }

            return result;
        }

        public static BusinessResult ExisteCodeTVAPourSaisieMontants(Guid? codeTVAId)
        {
            BusinessResult result = new BusinessResult();

            // The code is required before amounts are entered. A null or empty id, as judged by
            // IsNullOrEmpty, produces the error.
            if (codeTVAId.IsNullOrEmpty())
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.CodeTVAObligatoire);
            }
            return result;
        }

        public static BusinessResult ExisteLigneCodeTVATauxTVA(Guid IdcodeTVA, decimal? tauxTVA, List<DeclarationTVASyntheseUI> listeDeclarationTVASynthseUI)
        {
            BusinessResult result = new BusinessResult();

            //erreur s'il existe plus d'une ligne pour le même code et le même taux
            if (listeDeclarationTVASynthseUI != null && listeDeclarationTVASynthseUI.Count(x => x.TVAId.IsEqual(IdcodeTVA) && x.Taux == tauxTVA) > 1)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierUniciteCodeTauxTVA);
            }

            return result;
        }

        public static bool CalculerEtatIndepDerniereDecl(DateTime? dateFinDeclPrecedente, Enumerations.EtatDeclarationTVA etatDeclPrecedente,
            Enumerations.ModeCalculDeclarationTVA modeCalculDeclPrecedente, Enumerations.ModeCalculDeclarationTVA modeCalculDecl, bool EstIndepDerniereDeclEnCours)
        {
            // Starts from the current value and changes it only when a previous end date exists.
            // With that date, a closed Completude predecessor followed by an Independant,
            // Encaissement or Manuel mode gives true, and every other combination gives false.
            // Without that date, the current value is returned unchanged.
            bool calculEstIndepDerniereDecl = EstIndepDerniereDeclEnCours;

            if (dateFinDeclPrecedente.HasValue && etatDeclPrecedente == Enumerations.EtatDeclarationTVA.Cloturee &&
                modeCalculDeclPrecedente == Enumerations.ModeCalculDeclarationTVA.Completude &&
                (modeCalculDecl == Enumerations.ModeCalculDeclarationTVA.Independant ||
                 modeCalculDecl == Enumerations.ModeCalculDeclarationTVA.Encaissement ||
                 modeCalculDecl == Enumerations.ModeCalculDeclarationTVA.Manuel))
            {
                calculEstIndepDerniereDecl = true;
            }
            else if (dateFinDeclPrecedente.HasValue)
            {
                calculEstIndepDerniereDecl = false;
            }

            return calculEstIndepDerniereDecl;
        }

        public static bool EstModeCalculPourVisibiliteIndepDeclPrec(Enumerations.ModeCalculDeclarationTVA modeCalculDecl, DateTime? dateFinDeclPrecedente, Enumerations.ModeCalculDeclarationTVA modeCalculDeclPrec)
        {
            bool visible = false;

            // Visible when the current mode is not Completude and the previous declaration had an
            // end date with mode Completude. Unlike the check above, the previous state is not
            // tested.
            if (modeCalculDecl != Enumerations.ModeCalculDeclarationTVA.Completude && dateFinDeclPrecedente.HasValue && modeCalculDeclPrec == Enumerations.ModeCalculDeclarationTVA.Completude)
            {
                visible = true;
            }

            return visible;
        }

        public static Exercice ObtenirExerciceClotureProvisoireAControler(DeclarationTVA declarationTVA, List<Exercice> listeExercice)
        {
            // The check applies only when the calculation is not Encaissement Manuel, exactly two
            // exercises are open, and the declaration date falls in the last exercise. The first
            // open exercise is then returned if it is provisionally closed, and null is returned
            // in every other case.
            if (!declarationTVA.EstCalculEncaisManuel
                && listeExercice.Count(e => e.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert) == 2
                && ExerciceRules.ObtenirExerciceParDate(listeExercice, declarationTVA.DateDeclaration) == ExerciceRules.ObtenirDernierExercice(listeExercice))
            {
                Exercice exercice = ExerciceRules.ObtenirPremierExerciceOuvert(listeExercice);

                if (exercice.EstClosProvisoire)
                {
                    return exercice;
                }
            }

            return null;
        }

        /// <summary>
        /// Traitement des montants en cas de changement de montant TTC
        /// </summary>
        /// <param name="declTvaSynthese">View</param>
        /// <returns>objet de la ligne de la synthese mis à jour</returns>
        public static DeclarationTVASyntheseUI CalculerMontantsSelonTTC(DeclarationTVASyntheseUI declTvaSynthese)
        {
            // Derives the amounts from the edited TTC. Without a rate, the whole TTC becomes HT,
            // VAT is 0, TauxCalcul is null, and MontantTTC is left untouched.
            decimal mntHt = declTvaSynthese.Taux == null
                ? declTvaSynthese.MontantTTC
                : CalculTVARules.CalculerMontantHt(declTvaSynthese.MontantTTC, declTvaSynthese.Taux.Value);
            decimal mntTva = declTvaSynthese.Taux == null
                ? 0
                : CalculTVARules.CalculerMontantTVA(mntHt, declTvaSynthese.Taux.Value);
            // TauxCalcul is recomputed from the derived VAT and HT instead of being copied from
            // Taux, so it shows the effective ratio of the amounts.
            decimal? taux = declTvaSynthese.Taux == null
                ? (decimal?)null
                : CalculTVARules.CalculerTaux(mntTva, mntHt);

            declTvaSynthese.MontantHT = mntHt;
            declTvaSynthese.MontantTVA = mntTva;
            declTvaSynthese.TauxCalcul = taux;

            return declTvaSynthese;
        }

        /// <summary>
        /// Traitement du montant ttc en cas de changement de montant HT ou taux TVA
        /// </summary>
        /// <param name="declTvaSynthese">View</param>
        /// <returns>objet de la ligne de la synthese mis à jour</returns>
        public static DeclarationTVASyntheseUI CalculerMontantsSelonHT(DeclarationTVASyntheseUI declTvaSynthese)
        {
            // With a rate, VAT is derived from the edited HT and TTC is their sum. Without a rate,
            // the VAT already entered is kept, so HT 100 with VAT 20 gives TTC 120.
            if (declTvaSynthese.Taux.HasValue)
            {
                decimal nvMntTva = CalculTVARules.CalculerMontantTVA(declTvaSynthese.MontantHT, declTvaSynthese.Taux.Value);
                decimal nvTaux = CalculTVARules.CalculerTaux(nvMntTva, declTvaSynthese.MontantHT);

                declTvaSynthese.MontantTVA = nvMntTva;
                declTvaSynthese.TauxCalcul = nvTaux;
                declTvaSynthese.MontantTTC = nvMntTva + declTvaSynthese.MontantHT;
            }
            else
            {
                declTvaSynthese.MontantTTC = declTvaSynthese.MontantHT + declTvaSynthese.MontantTVA;
            }

            return declTvaSynthese;
        }

        /// <summary>
        /// Traitement du montant ttc en cas de changement de montant TVA
        /// </summary>
        /// <param name="declTvaSynthese">View</param>
        /// <returns>objet de la ligne de la synthese mis à jour</returns>
        public static DeclarationTVASyntheseUI CalculerMontantsSelonTVA(DeclarationTVASyntheseUI declTvaSynthese)
        {
            // After the VAT amount is edited, only the calculated rate and TTC follow. Taux and
            // MontantHT keep their values.
            declTvaSynthese.TauxCalcul = CalculTVARules.CalculerTaux(declTvaSynthese.MontantTVA, declTvaSynthese.MontantHT);
            declTvaSynthese.MontantTTC = declTvaSynthese.MontantHT + declTvaSynthese.MontantTVA;

            return declTvaSynthese;
        }

        /// <summary>
        /// Copies the code and label onto the line. EstTVASurEncaissement is true only when the
        /// code's FaitGenerateurTVA is set and equals Encaissement. DeclTVACodeId is reused from an
        /// existing synthesis line with the same TVA id, and is Guid.Empty when there is none.
        /// </summary>
        public static DeclarationTVASyntheseUI AffecterParametrageTVA(TVA paramTVA, DeclarationTVAUI declarationTVAUI, DeclarationTVASyntheseUI declarationSyntheseEnCours)
        {
            declarationSyntheseEnCours.CodeTVA = paramTVA.Code;
            declarationSyntheseEnCours.LibelleTVA = paramTVA.Libelle;
            declarationSyntheseEnCours.EstTVASurEncaissement = paramTVA.FaitGenerateurTVA.HasValue ? paramTVA.FaitGenerateurTVA.Value == Enumerations.FaitGenerateurTVA.Encaissement : false;
            declarationSyntheseEnCours.DeclTVACodeId = declarationTVAUI.ListeSynthese.FirstOrDefault((x) => x.TVAId.IsEqual(paramTVA.Id)) == null
                                                       ? Guid.Empty : declarationTVAUI.ListeSynthese.First((x) => x.TVAId.IsEqual(paramTVA.Id)).DeclTVACodeId;

            return declarationSyntheseEnCours;
        }

        public static BusinessResult VerifierPresenceCodeAutoliquidation(Dictionary<string, List<DeclarationTVASyntheseUI>> dicoTravail, List<DeclarationTVASyntheseUI> listeLigneSyntheseTVA)
        {
            BusinessResult result = new BusinessResult();

            // Each dictionary key is the code of an autoliquidation counterpart line, and its
            // value holds the lines that need it. When no synthesis line carries that code, one
            // error is added per dependent line, giving its code, its rate formatted with 2
            // decimals, and the missing key.
            foreach (KeyValuePair<string, List<DeclarationTVASyntheseUI>> dicoItem in dicoTravail)
            {
                DeclarationTVASyntheseUI referenceCodeTVAAutoliquidation = listeLigneSyntheseTVA.FirstOrDefault(x => x.CodeTVA.Equals(dicoItem.Key));

                //Pour les sens d'autoliquidation qui n'ont pas d'Assiette contre-passetée
                if (referenceCodeTVAAutoliquidation == null)
                {
                    foreach (DeclarationTVASyntheseUI lignesAConsiderer in dicoItem.Value)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIntrouvable, TVAErrorsCodes.VerifierPresenceCodeTVAAutoliquidation,
                            lignesAConsiderer.CodeTVA, lignesAConsiderer.Taux.ToStringTauxFormate(2), dicoItem.Key);
                    }
                }
            }

            return result;
        }

        public static BusinessResult VerifierCumulMontantCodeAutoliquidation(Dictionary<string, List<DeclarationTVASyntheseUI>> dicoTravail, List<DeclarationTVASyntheseUI> listeLigneSyntheseTVA)
        {
            BusinessResult result = new BusinessResult();

            foreach (KeyValuePair<string, List<DeclarationTVASyntheseUI>> dicoItem in dicoTravail)
            {
                // Only keys whose counterpart line exists are checked here. Keys without one are
                // left to VerifierPresenceCodeAutoliquidation.
                DeclarationTVASyntheseUI codeTVAAutoliquidationSens = listeLigneSyntheseTVA.FirstOrDefault(x => x.CodeTVA.Equals(dicoItem.Key));

                if (codeTVAAutoliquidationSens != null)
                {
                    decimal totHtItems = 0;
                    decimal totTvaItems = 0;

                    // A null list of dependent lines is reported as a missing code that requires
                    // autoliquidation.
                    if (dicoItem.Value != null)
                    {
                        foreach (DeclarationTVASyntheseUI item in dicoItem.Value)
                        {
                            totHtItems += item.MontantHT;
                            totTvaItems += item.MontantTVA;
                        }

                        // Sums and counterpart amounts are compared after both are rounded to the
                        // dossier's number of decimals. With 2 decimals, a sum of 100.004 matches
                        // a counterpart of 100.00. Either amount differing produces one error for
                        // the key.
                        if (totHtItems.ArrondirMontant(ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant).Equals(codeTVAAutoliquidationSens.MontantHT.ArrondirMontant(ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant)) &&
                            totTvaItems.ArrondirMontant(ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant).Equals(codeTVAAutoliquidationSens.MontantTVA.ArrondirMontant(ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant)))
                        {
                            continue;
                        }

                        result.AddError(COBusinessErrorKinds.DonneeIncorrecte, TVAErrorsCodes.VerifierCumulMontantTVAAutoliquidation,
                                                    dicoItem.Key);
                    }
                    else
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIntrouvable, TVAErrorsCodes.VerifierPresenceCodeTVANecessitantAutoliquidation,
                                                    dicoItem.Key);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns a new list and leaves the input unchanged. Filtering happens only when a
        /// state is set or at least one exercise range has both bounds. Otherwise every declaration
        /// is copied.
        /// </summary>
        public static List<T> FiltrerListeDeclTVAAAfficher<T>(Listes.DeclarationTVALookupModuleParams parametre, List<T> listeDeclaration) where T : Echanges.EchangesPrestataires.IDeclarationTVAEchangePrest
        {
            List<T> listeResultats = new List<T>();
            if (parametre.EtatDecl != null || (parametre.DateDebutExercice1 != null && parametre.DateFinExercice1 != null)
                || (parametre.DateDebutExercice2 != null && parametre.DateFinExercice2 != null))
            {
                foreach (T declarationTVA in listeDeclaration)
                {
                    if (EstDeclarationAAfficher(parametre, declarationTVA))
                    {
                        listeResultats.Add(declarationTVA);
                    }
                }
            }
            else
            {
                listeResultats.AddRange(listeDeclaration);
            }

            return listeResultats;
        }

        public static bool EstDeclarationAAfficher(Listes.DeclarationTVALookupModuleParams parametre, Echanges.EchangesPrestataires.IDeclarationTVAEchangePrest declarationTVA)
        {
            bool estAAfficher = false;

            // The state filter applies only when a state is given. Declarations that pass it then
            // go through the date ranges.
            if (parametre.EtatDecl != null)
            {
                estAAfficher = declarationTVA.EtatDecl == parametre.EtatDecl.GetValueOrDefault();
            }
            else
            {
                estAAfficher = true;
            }

            if (estAAfficher)
            {
                estAAfficher = EstDansDatesFiltre(parametre, declarationTVA);
            }

            return estAAfficher;
        }

        /// <summary>
        /// Bounds are inclusive and compared on the date part only. Range 1 decides first. Range 2
        /// is tried when range 1 is incomplete or excludes the date. With only range 1 set, a date
        /// outside it is excluded. With neither range complete, every date is included.
        /// </summary>
        private static bool EstDansDatesFiltre(Listes.DeclarationTVALookupModuleParams parametre, Echanges.EchangesPrestataires.IDeclarationTVAEchangePrest declarationTVA)
        {
            bool inclure = true;

            if (parametre.DateDebutExercice1 != null && parametre.DateFinExercice1 != null)
            {
                inclure = (DateHelper.ComparesDates(declarationTVA.DateDeclaration, parametre.DateDebutExercice1, DateComparisonType.DateOnly) >= 0)
                    && (DateHelper.ComparesDates(declarationTVA.DateDeclaration, parametre.DateFinExercice1, DateComparisonType.DateOnly) <= 0);
            }

            if (!inclure || parametre.DateDebutExercice1 == null || parametre.DateFinExercice1 == null)
            {
                if (parametre.DateDebutExercice2 != null && parametre.DateFinExercice2 != null)
                {
                    inclure = (DateHelper.ComparesDates(declarationTVA.DateDeclaration, parametre.DateDebutExercice2, DateComparisonType.DateOnly) >= 0)
                        && (DateHelper.ComparesDates(declarationTVA.DateDeclaration, parametre.DateFinExercice2, DateComparisonType.DateOnly) <= 0);
                }
            }

            return inclure;
        }

        /// <summary>
        /// Determine si les lignes des DeclarationTVASyntheseUIs sont des CodeTVA de type BtoC (Acquisitions Intra communautaires)
        /// </summary>
        /// <param name="declaration">Declaration</param>
        /// <param name="listeTVADossier">Liste des TVA du dossier</param>
        /// <returns>Determine si les lignes des DeclarationTVASyntheseUIs sont des CodeTVA de type BtoC (Acquisitions Intra communautaires)</returns>
        public static bool DeterminerAffichageInfosBtoC(DeclarationTVAUI declaration, IEnumerable<TVA> listeTVADossier)
        {
            // Returns true as soon as one synthesis line's code matches a dossier VAT code whose
            // operation type is BtoC. A null declaration, empty lists, or codes with no match give
            // false.
            bool lesDeclTvaSynthReprsBtoC = false;

            if (declaration != null && declaration.ListeSynthese.IsNotNullOrEmpty() && listeTVADossier.IsNotNullOrEmpty())
            {
                foreach (DeclarationTVASyntheseUI synthese in declaration.ListeSynthese)
                {
                    TVA tva = listeTVADossier.FirstOrDefault(tva2 => tva2.Code.Equals(synthese.CodeTVA));

                    if (tva != null && TypeOperationTVARules.EstTypeOperationTVABtoC(tva.TypeOperationTVA))
                    {
                        lesDeclTvaSynthReprsBtoC = true;
                        break;
                    }
                }
            }

            return lesDeclTvaSynthReprsBtoC;
        }
    }
}
