using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    #region GESTION ECHEANCIER
    /// <summary>
    /// Règles visuel gérant la saisie de l'échéancier d'un emprunt.
    /// </summary>
    public static class EcheancierEmpruntRulesVisuel
    {
        #region AUTORISER CHANGEMENT STATUT ECHEANCE

        /// <summary>
        /// Autoriser la modification du champ statut d'une ligne d'échéancier.
        /// </summary>
        /// <param name="emprunt">Emprunt en cours de saisie.</param>
        /// <param name="echeance">Echéance concernée.</param>
        /// <param name="nouveauStatut">Nouveau statut de l'échéance.</param>
        /// <param name="br">BusinessResult.</param>
        public static void AutoriserChangementStatutEcheance(EmpruntSaisieVisuelView emprunt,
            EcheanceSaisieVisuelView echeance, EnumStatutEcheanceEmprunt nouveauStatut, out BusinessResult br)
        {
            br = new BusinessResult();

            BusinessResult brTmp;
            EcheancierComptaRules.VerifierDroitChangementStatutEcheance(echeance.IsAdding, echeance.EstAjoutEcheancePourEclatement, echeance.DateOrigine, echeance.DateEcheance, echeance.Statut, nouveauStatut,
                !emprunt.EstEmpruntNonModifiable, emprunt.DateFinDernierExerciceClos, emprunt.DateReferenceVisaEmprunt, emprunt.DateReferenceVisaModuleEmprunt, out brTmp);
            if (brTmp.HasViolations())
            {
                // The business rule's violations are attached to the Statut field of this
                // instalment, so the error shows on that cell.
                br.EntitiesRef[echeance.Entity].PropertiesRef[EcheanceSaisieVisuelView.StatutProperty.Name].Violations.Merge(brTmp.AllViolations());
            }
        }

        #endregion
        #region VALIDER DATE ECHEANCE

        /// <summary>
        /// Valider la date d'échéance d'une ligne d'échéancier.
        /// </summary>
        /// <param name="dateEcheance">Nouvelle valeur de la date d'échéance.</param>
        /// <param name="echeance">Échéance concernée.</param>
        /// <param name="emprunt">Emprunt en cours de saisie.</param>
        /// <param name="br">BusinessResult contenant les éventuelles anomalies.</param>
        public static void ValiderDateEcheance(DateTime? dateEcheance, EcheanceSaisieVisuelView echeance,
            EmpruntSaisieVisuelView emprunt, out BusinessResult br)
        {
            br = new BusinessResult();

            if (dateEcheance != null)
            {
                BusinessResult brTmp;
                // This requires the loan to have a completion date, because Value is read without
                // a check. A null date is not checked here: ValiderEcheance reports a missing
                // date.
                EcheancierComptaRules.VerifierDateEcheance(dateEcheance.Value,
                    !emprunt.EstEmpruntNonModifiable, emprunt.DateRealisation.Value, emprunt.DateFinDernierExerciceClos,
                    emprunt.DateReferenceVisaEmprunt, emprunt.DateReferenceVisaModuleEmprunt,out brTmp);
                if (brTmp.HasViolations())
                {
                    br.EntitiesRef[echeance.Entity].PropertiesRef[EcheanceSaisieVisuelView.DateEcheanceProperty.Name].Violations.Merge(brTmp.AllViolations());
                }
            }
        }

        #endregion
        #region VALIDER ECHEANCE

        /// <summary>
        /// Valider la cohérence d'une échéance.
        /// </summary>
        /// <param name="dateEcheance">Nouvelle valeur de la date d'échéance.</param>
        /// <param name="vueEcheance">Échéance concernée.</param>
        /// <param name="br">BusinessResult contenant les éventuelles anomalies.</param>
        public static void ValiderEcheance(
            DateTime? dateEcheance,
            EcheanceSaisieVisuelView vueEcheance,
            out BusinessResult br)
        {
            br = new BusinessResult();

            // Validation de la date d'échéance : champ obligatoire.
            if (dateEcheance == null)
            {
                br.EntitiesRef[vueEcheance.Entity].PropertiesRef[EcheanceSaisieVisuelView.DateEcheanceProperty.Name].Violations.Add(BusinessErrorKindsCompta.Emprunts.DateEcheanceObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateEcheanceObligatoire);
            }
        }

        #endregion
        #region TRAITEMENT APRES VALIDATION ECHEANCE

        /// <summary>
        /// Traitements à effectuer après la validation d'une échéance
        /// </summary>
        /// <param name="echeance">Echeance modifiée.</param>
        /// <param name="demandeTri">Demande de trie de l'echancier</param>
        public static void TraitementApresValidationEcheance(EcheanceSaisieVisuelView echeance, bool demandeTri)
        {
            if (echeance != null && echeance.ParentView != null)
            {
                EmpruntSaisieVisuelView emprunt = echeance.ParentView as EmpruntSaisieVisuelView;
                // The processing only runs when a validated instalment is pending and no earlier
                // call is still in progress. Otherwise the call does nothing.
                if (emprunt.Module.States.IsActive(SaisieEmpruntModule.EcheanceApresValidation) && !emprunt.Module.States.IsActive(SaisieEmpruntModule.TraitementsEcheanceApresValidationEnCours))
                {
                    // Empecher de boucler
                    emprunt.Module.States.Include(SaisieEmpruntModule.TraitementsEcheanceApresValidationEnCours);

                    // Retrier l'échéancier si des échéances ont été modifiées pour en ajouter une.
                    if (emprunt.Echeancier.Count > 0 & demandeTri)
                    {
                        TrierVueEcheancier(emprunt.Echeancier);
                    }

                    // Recalculer le montant du capital initial pour chaque ligne d'échéancier.
                    RecalculerCapitalInitialEcheancier(emprunt.Echeancier, EmpruntRulesVisuel.Obtenir1erMontantCapitalInitial(emprunt.MontantEmprunte.Value, emprunt.DeblocagesCapital), !emprunt.EstEmpruntNonModifiable, emprunt.CapitalisationFinDiffere, emprunt.DateFinDernierExerciceClos,
                        emprunt.DateReferenceVisaEmprunt, emprunt.DateReferenceVisaModuleEmprunt);

                    // Fin des traitements après validation.
                    emprunt.Module.States.Exclude(SaisieEmpruntModule.EcheanceApresValidation);
                    // The last validated instalment is cleared before the guard state is lowered,
                    // so a new validation starts from a clean state.
                    emprunt.DerniereEcheanceValidee = null;
                    emprunt.Module.States.Exclude(SaisieEmpruntModule.TraitementsEcheanceApresValidationEnCours);
                }
            }
        }

        #endregion
        #region OBTENIR TAUX INTERETS PAR DATE

        /// <summary>
        /// Retourne le taux d'intérêts correspondant à la date spécifiée.
        /// </summary>
        /// <param name="listeTauxInterets">Liste des variations du taux d'intérêts.</param>
        /// <param name="date">Date pour laquelle on recherche le taux d'intérêts correspondant.</param>
        /// <returns>Retourne le taux d'intérêt à la date indiqués. Retourne null si aucun taux n'est trouvé.</returns>
        public static decimal? ObtenirTauxInteretsParDate(List<TauxSaisieVisuel> listeTauxInterets, DateTime date)
        {
            if (listeTauxInterets.Count > 0)
            {
                // The first entry is the starting "previous" rate, so a date before it never
                // matches inside the loop.
                TauxSaisieVisuel prec = listeTauxInterets[0];
                foreach (TauxSaisieVisuel curr in listeTauxInterets)
                {
                    // The list must be sorted by ascending date. On the first pass prec and curr
                    // are the same entry, so the test cannot match. After that, the rate of prec
                    // applies to dates from prec's date up to, but not including, the next change
                    // date. For example, with 2% from day 1 and 3% from day 10, day 5 gives 2% and
                    // day 10 gives 3%.
                    if (date.IsGreaterThanOrEqualTo(prec.Date.Value, DateComparisonType.DateAndTime) && date.IsLessThan(curr.Date.Value, DateComparisonType.DateAndTime))
                    {
                        return prec.Taux;
                    }

                    prec = curr;
                }

                // A date on or after the last change date falls past the end of the loop and takes
                // the last rate. For example, day 20 in the example above gives 3%. A date before
                // the first change date, or an empty list, returns null.
                if (date.IsGreaterThanOrEqualTo(prec.Date.Value, DateComparisonType.DateAndTime))
                {
                    return prec.Taux;
                }
            }

            return null;
        }

        #endregion
        #region TRIER VUE ECHEANCIER

        /// <summary>
        /// Trier la vue de l'echeancier.
        /// </summary>
        /// <param name="vueEcheancier">Vue de l'echeancier à trier.</param>
        public static void TrierVueEcheancier(ListView<EcheanceSaisieVisuelView> vueEcheancier)
        {
            if (vueEcheancier != null)
            {
                EcheanceSaisieVisuelVueComparer comparer = new EcheanceSaisieVisuelVueComparer();
                new SortListViewHelper<EcheanceSaisieVisuel, EcheanceSaisieVisuelView>().SortAscendingListView(vueEcheancier, comparer);
            }
        }

        #endregion

        #region TRIER ECHEANCIER VISUEL

        /// <summary>
        /// Trier échéancier visuel
        /// </summary>
        /// <param name="echeancierVisuel">Echéancier visuel à trier</param>
        public static void TrierEcheancierVisuel(List<EcheanceSaisieVisuel> echeancierVisuel)
        {
            EcheanceSaisieVisuelComparer comparer = new EcheanceSaisieVisuelComparer();
            echeancierVisuel.Sort(comparer);
        }

        #endregion

        #region RECALCULER CAPITAL INITIAL ECHEANCIER

        /// <summary>
        /// Recalculer le capital initial de chaque échéance de l'échéancier.
        /// </summary>
        /// <param name="vueEcheancier">L'échéancier.</param>
        /// <param name="montantInitial">Montant initial.</param>
        /// <param name="estEmpruntModifiable">Indique si l'emprunt est modifiable.</param>
        /// <param name="capitalisationFinDiffere">Indique s'il y a une capitalisation en fin de différé ou non</param>
        /// <param name="dateFinDernierExerciceClos">Date de fin exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">Dernière date de visa sur l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">Dernière date de visa sur le module emprunt</param>
        public static void RecalculerCapitalInitialEcheancier(ListView<EcheanceSaisieVisuelView> vueEcheancier, decimal montantInitial, bool estEmpruntModifiable, bool capitalisationFinDiffere, DateTime? dateFinDernierExerciceClos,
            DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt)
        {
            // Indexer les vues d'échéance par leurs identifiants.
            Dictionary<Guid, EcheanceSaisieVisuelView> dictionnaireVuesEcheancier = new Dictionary<Guid, EcheanceSaisieVisuelView>();
            foreach (EcheanceSaisieVisuelView uneEcheance in vueEcheancier)
            {
                // Every row is indexed, including deleted ones, so Ids must be unique or Add
                // throws.
                dictionnaireVuesEcheancier.Add(uneEcheance.Id, uneEcheance);
            }

            // Convertir les objets visuel en objets métier.
            List<EcheanceEmprunt> echeancesMetier = new List<EcheanceEmprunt>();
            // Only rows that are not deleted are sent to the business rule, in NumeroTri order.
            // The rule therefore chains capital from one row to the next in display order.
            foreach (EcheanceSaisieVisuelView vue in vueEcheancier.OrderBy(vEcheance => vEcheance.NumeroTri))
            {
                if (vue.EditState != EditState.Deleted)
                {
                    EcheanceEmprunt ecvTmp = new EcheanceEmprunt();
                    EmpruntAdaptateur.ValoriserEcheanceMetierAPartirEcheanceVisuel(ecvTmp, vue.Entity,
                        EnumCriteresEtendueEmprunt.ComplementsEcheances);
                    echeancesMetier.Add(ecvTmp);
                }
            }

            // Déléguer le recalcul du capital initial dans les règles métier.
            EcheancierComptaRules.RecalculCapitalInitialEcheancier(echeancesMetier, montantInitial, estEmpruntModifiable, capitalisationFinDiffere,
                dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt);

            // Recopier la valeur de MontantCapitalInitial sur les échéances visuel.
            foreach (EcheanceEmprunt ecm in echeancesMetier)
            {
                // Only rows whose amount actually changed are edited. This avoids opening an edit
                // and raising change notifications on rows that are unchanged.
                if (dictionnaireVuesEcheancier[ecm.Id].MontantCapitalInitial != ecm.EcheanceComptable.MontantCapitalInitial)
                {
                    dictionnaireVuesEcheancier[ecm.Id].BeginEdit();
                    dictionnaireVuesEcheancier[ecm.Id].MontantCapitalInitial = ecm.EcheanceComptable.MontantCapitalInitial;
                    dictionnaireVuesEcheancier[ecm.Id].EndEdit();
                }
            }
        }

        #endregion
        #region REPORTER ECHEANCE

        /// <summary>
        /// Reporter une échéance à une date spécifiée.
        /// </summary>
        /// <param name="dateReport">Date à laquelle on veut reporter l'échéance.</param>
        /// <param name="echeance">Echéance à reporter.</param>
        public static void ReporterEcheance(DateTime dateReport, EcheanceSaisieVisuelView echeance)
        {
            echeance.Statut = EnumStatutEcheanceEmprunt.Reportee;
            echeance.DateEcheance = dateReport;
            // Setting the order number to 0 takes the postponed instalment out of the normal
            // numbering. ObtenirMaxNumeroOrdrePourUneEcheance treats 0 as "no number".
            echeance.NumeroOrdre = 0;
        }

        #endregion
        #region TRAITEMENTS APRES CHANGEMENT STATUT ECHEANCE

        /// <summary>
        /// Effectuer les traitements à réaliser après le changement du statut d'une échéance.
        /// </summary>
        /// <param name="ancienStatut">Ancien statut de l'échéance.</param>
        /// <param name="nouveauStatut">Nouveau statut de l'échéance.</param>
        /// <param name="vueEcheance">L'échéance dont le statut vient d'être changé.</param>
        public static void TraitementsApresChangementStatutEcheance(EnumStatutEcheanceEmprunt ancienStatut, EnumStatutEcheanceEmprunt nouveauStatut, EcheanceSaisieVisuelView vueEcheance)
        {
            // Si on a choisi le différé d'intérêts pour l'échéance, réinitialiser à la "date d'origine".
            if (ancienStatut.Equals(nouveauStatut) == false && nouveauStatut == EnumStatutEcheanceEmprunt.DiffereInterets)
            {
                // The date is reset only on a real change into deferred interest. Re-selecting the
                // same status keeps any date the user entered.
                vueEcheance.DateEcheance = vueEcheance.DateOrigine;
            }
        }

        #endregion
        #region OBTENIR DATE ORIGINE ECHEANCE

        /// <summary>
        /// Obtenir la date d'origine d'une échéance.
        /// </summary>
        /// <param name="dateOrigine">La date d'origine ou null.</param>
        /// <param name="dateEcheance">La date de l'échéance.</param>
        /// <returns>La date passée en paramètre ou la date passée en paramètre, si elle existe, sinon la date de l'échéance.</returns>
        public static DateTime? ObtenirDateOrigineEcheance(DateTime? dateOrigine, DateTime? dateEcheance)
        {
            // A null origin date falls back to the instalment date, so an instalment that was
            // never moved uses its own date as its origin.
            if (dateOrigine != null)
            {
                return dateOrigine;
            }
            else
            {
                return dateEcheance;
            }
        }

        #endregion
        #region OBTENIR MAX NUMERO ORDRE POUR UNE ECHEANCE

        /// <summary>
        /// Obtenir le maximum des numéros d'ordre des échéances.
        /// </summary>
        /// <param name="echeancier">La liste de toutes les échéances existantes dans l'échéancier.</param>
        /// <returns>le maximum des numéros d'ordre.</returns>
        public static int ObtenirMaxNumeroOrdrePourUneEcheance(ListView<EcheanceSaisieVisuelView> echeancier)
        {
            int maxNumero = 0;
            foreach (EcheanceSaisieVisuelView echeance in echeancier)
            {
                // A null order number counts as 0. An empty schedule, or one where no row has a
                // number above 0, returns 0.
                if (echeance.NumeroOrdre.GetValueOrDefault(0) > maxNumero)
                {
                    maxNumero = echeance.NumeroOrdre.Value;
                }
            }
            return maxNumero;
        }

        #endregion
        #region NUMEROTER VUE ECHEANCIER POUR LE TRI

        /// <summary>
        /// Numéroter la vue de l'échéancier pour le tri croissant sur les échéances actives.
        /// </summary>
        /// <param name="vueEcheancier">Vue de l'échéancier.</param>
        public static void NumeroterVueEcheancierPourLeTri(ListView<EcheanceSaisieVisuelView> vueEcheancier)
        {
            int numeroTri = 0;
            foreach (EcheanceSaisieVisuelView vue in vueEcheancier)
            {
                // Numbers start at 0 and follow the current order of the view, so running this
                // after a sort fixes that order in NumeroTri.
                vue.NumeroTri = numeroTri++;
            }
        }

        #endregion

        #region VIDER ECHEANCIER

        /// <summary>
        /// Vider l'échéancier.
        /// </summary>
        /// <param name="vueEcheancier">L'échéancier à vider.</param>
        /// <param name="module">Module.</param>
        public static void ViderEcheancier(ListView<EcheanceSaisieVisuelView> vueEcheancier, SaisieEmpruntModule module)
        {
            if (vueEcheancier.Count > 0)
            {
                // The EcheancierEnCalcul state is raised around the clear so that handlers can
                // tell a bulk removal apart from rows deleted one at a time. An empty schedule is
                // left untouched and the parent is not put into editing.
                module.States.Include(SaisieEmpruntModule.EcheancierEnCalcul);
                (vueEcheancier[0].ParentView as EmpruntSaisieVisuelView).BeginEdit();
                vueEcheancier.Clear();
                module.States.Exclude(SaisieEmpruntModule.EcheancierEnCalcul);
            }
        }

        #endregion
        #region INITIALISER TRI ECHEANCIER

        /// <summary>
        /// Initialiser le tri de l'échéancier.
        /// </summary>
        /// <param name="vueEcheancier">L'echéancier.</param>
        public static void InitialiserTriEcheancier(ListView<EcheanceSaisieVisuelView> vueEcheancier)
        {
            if (vueEcheancier != null)
            {
                // The sort is reapplied on NumeroTri, so numbering with
                // NumeroterVueEcheancierPourLeTri must come first for the order to mean anything.
                new SortListViewHelper<EcheanceSaisieVisuel, EcheanceSaisieVisuelView>().RefreshListViewAscendingSort(vueEcheancier, EcheanceSaisieVisuelView.NumeroTriProperty.Name);
            }
        }

        #endregion

        #region ECLATER UNE ECHEANCE

        /// <summary>
        /// Procéder à l'éclatement d'une échéance.
        /// </summary>
        /// <param name="vueEcheancier">La vue de l'échéancier.</param>
        /// <param name="eclatement">La demande d'eclatement.</param>
        /// <param name="positionEcheanceAEclater">La position de l'échéance à éclater dans la vue l'échéancier.</param>
        /// <param name="echeanceAEclater">L'échéance à éclater.</param>
        public static void EclaterEcheance(ListView<EcheanceSaisieVisuelView> vueEcheancier, List<EcheanceEmprunt> eclatement, int positionEcheanceAEclater, EcheanceEmprunt echeanceAEclater)
        {
            if (eclatement.Count > 0)
            {
                // Passer la première échéance sur l'échéance actuelle.
                if (!vueEcheancier[positionEcheanceAEclater].IsEditing)
                {
                    vueEcheancier[positionEcheanceAEclater].BeginEdit();
                }

                // Cas de l'éclatement d'un différé d'intérêts.
                if (echeanceAEclater.ComplementsEcheances.Statut == EnumStatutEcheanceEmprunt.DiffereInterets)
                {
                    // Only a deferred-interest instalment takes its origin date from the first
                    // part. Other statuses keep their own origin date.
                    vueEcheancier[positionEcheanceAEclater].DateOrigine = eclatement[0].EcheanceComptable.DateOrigine;
                }

                vueEcheancier[positionEcheanceAEclater].DateEcheance = eclatement[0].ComplementsEcheances.DateEcheance;
                vueEcheancier[positionEcheanceAEclater].MontantAssurance = eclatement[0].EcheanceComptable.MontantAssurance;
                vueEcheancier[positionEcheanceAEclater].MontantAutresFrais = eclatement[0].EcheanceComptable.MontantAutresFrais;
                vueEcheancier[positionEcheanceAEclater].MontantInterets = eclatement[0].EcheanceComptable.MontantInterets;
                vueEcheancier[positionEcheanceAEclater].MontantCapital = eclatement[0].EcheanceComptable.MontantCapital;
                // The row is validated and the edit is closed before any new rows are added, so
                // the overwritten row is committed first.
                vueEcheancier.Validate(System.Globalization.CultureInfo.CurrentCulture);
                vueEcheancier.EndEdit();

                // Créer les nouvelles échéances résultats de l'éclatement.
                for (int i = 1; i < eclatement.Count; i++)
                {
                    EcheanceSaisieVisuelView nouvelleEcheance = vueEcheancier.Add();

                    // Flag used to distinguish adding additional rows when splitting and
                    // adding new rows when creating a new loan.  If flagged when updating,
                    // setting adds.  Note that the flag will be set and then reset after
                    // making all the object graph updates.  We don't want subscribers
                    // to think we are adding a row when doing updates.
                    nouvelleEcheance.EstAjoutEcheancePourEclatement = true;
                    // The finally block clears the flag even if filling in the row throws, so a
                    // later user addition is never mistaken for part of a split.
                    try
                    {
                        ValoriserVueEcheanceAPartirEcheanceMetier(nouvelleEcheance, eclatement[i], EnumCriteresEtendueEmprunt.TousCriteres);
                    }
                    finally
                    {
                        nouvelleEcheance.EstAjoutEcheancePourEclatement = false;
                    }
                    vueEcheancier.Validate(System.Globalization.CultureInfo.CurrentCulture);
                    vueEcheancier.EndEdit();
                }
            }
        }

        #endregion

        #region REMBOURSEMENT PAR ANTICIPATION

        /// <summary>
        /// Effectuer un remboursement du emprunt par anticipation.
        /// </summary>
        /// <param name="vueEcheancier">Vue de l'échéancier.</param>
        /// <param name="estEmpruntModifiable">Indique si l'emprunt est modifiable.</param>
        /// <param name="dateFinDernierExerciceClos">Date de fin exercice clos</param>
        /// <param name="dateDernierVisaEmprunt">Dernière date de visa sur l'emprunt</param>
        /// <param name="dateDernierVisaModuleEmprunt">Dernière date de visa sur le module emprunt</param>
        /// <param name="dateEcheanceDefinitive">La nouvelle date de fin du remboursement.</param>
        /// <param name="montantRemboursement">Le capital restant dû à rembourser.</param>
        /// <param name="module">Module.</param>
        public static void RemboursementParAnticipation(ListView<EcheanceSaisieVisuelView> vueEcheancier, bool estEmpruntModifiable, DateTime? dateFinDernierExerciceClos,
            DateTime? dateDernierVisaEmprunt, DateTime? dateDernierVisaModuleEmprunt, DateTime dateEcheanceDefinitive, decimal montantRemboursement, SaisieEmpruntModule module)
        {
            // Indexer les vues d'échéance par leurs identifiants.
            Dictionary<Guid, EcheanceSaisieVisuelView> dictionnaireVuesEcheancier = new Dictionary<Guid, EcheanceSaisieVisuelView>();

            // Convertir les objets visuel en objets métier.
            List<EcheanceEmprunt> echeancesMetier = new List<EcheanceEmprunt>();
            // Unlike the capital recalculation, every row is converted here, whatever its edit
            // state and with all criteria, because the business rule decides which rows to make
            // active and which to remove.
            foreach (EcheanceSaisieVisuelView vue in vueEcheancier)
            {
                EcheanceEmprunt ecvTmp = new EcheanceEmprunt();
                EmpruntAdaptateur.ValoriserEcheanceMetierAPartirEcheanceVisuel(ecvTmp, vue.Entity,
                    EnumCriteresEtendueEmprunt.TousCriteres);
                echeancesMetier.Add(ecvTmp);
                dictionnaireVuesEcheancier.Add(vue.Id, vue);

            }

            // Déléguer le traitement du remboursement par anticipation dans les règles métier.
            List<EcheanceEmprunt> echeancesARegularisees;
            List<EcheanceEmprunt> echeancesASupprimer;
            EcheanceEmprunt echeanceConstateeARembourser;

            //Lancer la règle métier.
            EcheancierComptaRules.RemboursementParAnticipation(
                echeancesMetier,
                estEmpruntModifiable,
                dateFinDernierExerciceClos, dateDernierVisaEmprunt, dateDernierVisaModuleEmprunt,
                dateEcheanceDefinitive,
                montantRemboursement,
                out echeancesASupprimer,
                out echeancesARegularisees,
                out echeanceConstateeARembourser);

            // Mettre a jour l'échéancier visuel.
            module.States.Include(SaisieEmpruntModule.EcheancierEnCalcul);

            // Les échéances à régulariser.
            foreach (EcheanceEmprunt eme in echeancesARegularisees)
            {
                // These rows are left open for editing here. They are committed by whoever later
                // validates or ends the edit on the view.
                dictionnaireVuesEcheancier[eme.Id].BeginEdit();
                dictionnaireVuesEcheancier[eme.Id].Statut = EnumStatutEcheanceEmprunt.Active;
            }

            // Les échéances à supprimer.
            foreach (EcheanceEmprunt eme in echeancesASupprimer)
            {
                // Rows are removed through the Id index, so every Id returned by the rule must be
                // one of the converted rows.
                vueEcheancier.Remove(dictionnaireVuesEcheancier[eme.Id]);
            }

            // Retattacher les valeurs du capital constaté à rembourser.
            EcheanceSaisieVisuel constatee = new EcheanceSaisieVisuel();
            EmpruntAdaptateur.ValoriserEcheanceVisuelAPartirEcheanceMetier(constatee, echeanceConstateeARembourser, EnumCriteresEtendueEmprunt.TousCriteres);
            // A fresh Id keeps the added row from clashing with the Id the business rule gave the
            // instalment, and the row takes order number 1.
            constatee.Id = Guid.NewGuid();
            constatee.NumeroOrdre = 1;
            vueEcheancier.AddEntity(constatee);

            module.States.Exclude(SaisieEmpruntModule.EcheancierEnCalcul);
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Obtenir la liste des vues échéancier triées.
        /// </summary>
        /// <param name="vueEcheancier">Vue de l'échéancier.</param>
        /// <returns>Liste de vues d'échéances triée par "Numéro d'ordre".</returns>
        public static IEnumerable<EcheanceSaisieVisuelView> ObtenirListeVuesEcheancierTriees(ListView<EcheanceSaisieVisuelView> vueEcheancier)
        {
            // The order is by NumeroTri, not by NumeroOrdre, despite the summary.
            return vueEcheancier.OrderBy(vueEcheance => vueEcheance.NumeroTri);
        }

        /// <summary>
        /// Positionner l'échéancier sur la première échéance du 1er exercice.
        /// </summary>
        /// <param name="dateDebutExercice">Date de début de l'exercice.</param>
        /// <param name="vueEcheancier">Vue de l'échéancier.</param>
        public static void PositionnerEcheancierSur1ereEcheance1erExercice(DateTime dateDebutExercice, ListView<EcheanceSaisieVisuelView> vueEcheancier)
        {
            IEnumerable<EcheanceSaisieVisuelView> echeances = ObtenirListeVuesEcheancierTriees(vueEcheancier);
            foreach (EcheanceSaisieVisuelView echeance in echeances)
            {
                // The first row in sort order dated on or after the start of the financial year
                // becomes current. If there is none, the current row is left as it is.
                if (echeance.DateEcheance.IsGreaterThanOrEqualTo(dateDebutExercice,
                    DateComparisonType.DateAndTime))
                {
                    vueEcheancier.MoveCurrentTo(echeance);
                    break;
                }
            }
        }

        /// <summary>
        /// Valoriser une vue d'échéance en fonction d'une échéance.
        /// </summary>
        /// <param name="vueEcheance">Vue Echéance à valoriser.</param>
        /// <param name="echeanceMetier">Echéance métier.</param>
        /// <param name="sousEntites">Sous entités à valoriser.</param>
        private static void ValoriserVueEcheanceAPartirEcheanceMetier(EcheanceSaisieVisuelView vueEcheance, EcheanceEmprunt echeanceMetier, EnumCriteresEtendueEmprunt sousEntites)
        {
            if (vueEcheance == null)
            {
                vueEcheance = new EcheanceSaisieVisuelView();
            }

            // Informations de l'entité.
            vueEcheance.Id = echeanceMetier.Id;

            // On valorise les informations comptables.
            if ((sousEntites & EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable) == EnumCriteresEtendueEmprunt.EcheanceEmpruntComptable)
            {
                if (echeanceMetier.EcheanceComptable != null)
                {
                    MoteurComptable.Emprunt.EcheanceEmpruntComptable ecm = echeanceMetier.EcheanceComptable;
                    vueEcheance.DateOrigine = ecm.DateOrigine;
                    vueEcheance.NumeroOrdre = ecm.NumeroOrdre;
                    vueEcheance.Taux = ecm.Taux;
                    vueEcheance.MontantCapitalVerse = ecm.MontantCapitalVerse;
                    vueEcheance.MontantCapitalInitial = ecm.MontantCapitalInitial;
                    vueEcheance.MontantVersementConstant = ecm.MontantVersementConstant;
                    vueEcheance.MontantCapital = ecm.MontantCapital;
                    vueEcheance.MontantInterets = ecm.MontantInterets;
                    vueEcheance.MontantAssurance = ecm.MontantAssurance;
                    vueEcheance.MontantAutresFrais = ecm.MontantAutresFrais;
                    vueEcheance.MontantInteretsCapitalises = ecm.MontantInteretsCapitalises;
                }
            }

            // On valorise les compléments d'échéance.
            if ((sousEntites & EnumCriteresEtendueEmprunt.ComplementsEcheances) == EnumCriteresEtendueEmprunt.ComplementsEcheances)
            {
                if (echeanceMetier.ComplementsEcheances != null)
                {
                    Lanlavik.Compta.ComptaGenerale.Emprunt.ComplementsEcheanceEmprunt dsv = echeanceMetier.ComplementsEcheances;
                    vueEcheance.Statut = dsv.Statut;
                    vueEcheance.DateEcheance = dsv.DateEcheance;
                }
            }
        }

        #endregion
    }
    #endregion GESTION ECHEANCIER
}
