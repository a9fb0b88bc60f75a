namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Contient les règles de gestion du filtre de réglement des tiers.
    /// </summary>
    public static class FiltreReglementTiersRules
    {
        #region Consts

        /// <summary>
        /// Zone svg du paramètre compte début pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgCompteDebut = "01CPTDEBUT";

        /// <summary>
        /// Zone svg du paramètre compte fin pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgCompteFin = "02CPTFIN";

        /// <summary>
        /// Zone svg du paramètre journaux pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgJournaux = "03JOURNAUX";

        /// <summary>
        /// Zone svg du paramètre type de règlement pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgTypeReglement = "04TYPERGLT";

        /// <summary>
        /// Zone svg du paramètre mode de règlement pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgModeReglement = "05MODERGLT";

        /// <summary>
        /// Zone svg du paramètre compte de règlement pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgCompteReglement = "06CPTRGLT";

        /// <summary>
        /// Zone svg du paramètre chkBx remplacé N/A quand compte règlement non colonné AFF_ECH_SSCPTREGL  pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgEcheanceSansCptReglement = "07ECHSNASCPTRGLT";

        /// <summary>
        /// Zone svg du paramètre regroupement pour l'état Réglements tiers.
        /// </summary>
        private const string ZoneSvgRegroupement = "08RGP";

        #endregion

        #region Méthodes

        /// <summary>
        /// Initialise les filtres du réglement des tiers avec les valeurs recommandées pour le contexte passé en paramètre.
        /// </summary>
        /// <param name="dossierId">L'id du dossier connecté.</param>
        /// <param name="listeExercices">La liste des exercices ouverts (ou en cours de clotûre)</param>
        /// <param name="typeTiersCible">Le type de tiers ciblé par l'état.</param>
        /// <param name="intervalleCompteTypeTiers">Les intervalles de compte de type tiers ciblé.</param>
        /// <returns>Les filtres associés au réglement des tiers initialisés avec les valeurs recommandées.</returns>
        public static FiltreReglementTiers InitialiserFiltreParDefaut(Guid dossierId, List<Exercice> listeExercices, ReglementTypeTiers typeTiersCible, IntervalleCompte intervalleCompteTypeTiers)
        {
            // Both dates below come from this list, so an empty list is refused at once. A
            // non-null empty list also gets ArgumentNullException.
            if (listeExercices.IsNullOrEmpty())
            {
                throw new ArgumentNullException(nameof(listeExercices), "FiltreReglementTiers : la liste des exercices est vide");
            }

            FiltreReglementTiers filtre = new FiltreReglementTiers()
            {
                DossierId = dossierId,
                TypeTiersCible = typeTiersCible,

                // Les filtres suivants sont toujours par défaut :
                ModeReglementId = null,
                EcheanceSansCompteReglement = true,
                ListeJournaux = new List<string>()
            };

            // Mouvements : période tout l'exercice ouvert
            filtre.DateDebutMouvement = ExerciceRules.ObtenirPremierExerciceOuvert(listeExercices).DtDeb;
            // The end date comes from the last fiscal year in the list, not the last open one. The
            // movement period can therefore cover a year that is being closed.
            filtre.DateFinMouvement = ExerciceRules.ObtenirDernierExercice(listeExercices).DtFin;

            // Période échéance : tout l'exercice ouvert
            filtre.DateDebutEcheance = filtre.DateDebutMouvement;
            // Due dates start as the movement period. They are later checked only for order, not
            // against the fiscal years.
            filtre.DateFinEcheance = filtre.DateFinMouvement;

            // Intervalle de compte par défaut pour le type de tiers ciblé
            if (intervalleCompteTypeTiers != null && !intervalleCompteTypeTiers.ListeIntervalle.IsNullOrEmpty())
            {
                // Only the first range of the account intervals is used. With no range, both
                // accounts stay unset, and validation then reports them as required.
                filtre.CompteDebut = intervalleCompteTypeTiers.ListeIntervalle[0].CompteDebut;
                filtre.CompteFin = intervalleCompteTypeTiers.ListeIntervalle[0].CompteFin;
            }

            return filtre;
        }

        /// <summary>
        /// Valide le filtre de reglement des tiers.
        /// </summary>
        /// <param name="filtre">Le filtre reglement des tiers à valider.</param>
        /// <param name="listeExercices">La liste des exercices ouverts (ou en cours de clotûre).</param>
        /// <returns>Le résultat de validation du filtre.</returns>
        public static BusinessResult ValiderFiltreReglementTiers(FiltreReglementTiers filtre, List<Exercice> listeExercices)
        {
            BusinessResult resValidation = new BusinessResult();

            // Vérification des périodes comptables de "mouvements"
            if (!DateHelper.IsGreaterThanOrEqualTo(filtre.DateFinMouvement, filtre.DateDebutMouvement))
            {
                resValidation.AddError(() => filtre.DateFinMouvement, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreDateDebutMvtInfDateFinMvt");
            }
            else
            {
                // Fiscal years are only looked up once the dates are in order. A reversed period
                // gets the order error alone.
                Exercice exerciceDebut = ExerciceRules.ObtenirExerciceParDate(listeExercices, filtre.DateDebutMouvement);
                Exercice exerciceFin = ExerciceRules.ObtenirExerciceParDate(listeExercices, filtre.DateFinMouvement);

                // Both ends must fall in a fiscal year whose state is Ouvert. A date in a year
                // being closed is rejected here even though such years are in the list. The error
                // is set on both dates so both fields show it.
                if (exerciceDebut == null || exerciceFin == null || exerciceDebut.EtatExerciceId != Periodes.Enumerations.EtatExercice.Ouvert || exerciceFin.EtatExerciceId != Periodes.Enumerations.EtatExercice.Ouvert)
                {
                    resValidation.AddError(() => filtre.DateDebutMouvement, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreDateMvtHorsExercice");
                    resValidation.AddError(() => filtre.DateFinMouvement, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreDateMvtHorsExercice");
                }
            }

            // Vérification des périodes d'échéances
            if (!DateHelper.IsGreaterThanOrEqualTo(filtre.DateFinEcheance, filtre.DateDebutEcheance))
            {
                resValidation.AddError(() => filtre.DateFinEcheance, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreDateDebutEcheanceInfDateFinEcheance");
            }

            // Vérification des comptes
            if (string.IsNullOrEmpty(filtre.CompteDebut))
            {
                resValidation.AddError(() => filtre.CompteDebut, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreCompteDebutObligatoire");
            }

            // The error key reused here is the same one used for the start account.
            if (string.IsNullOrEmpty(filtre.CompteFin))
            {
                resValidation.AddError(() => filtre.CompteFin, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreCompteDebutObligatoire");
            }

            // The order check runs only when both accounts are filled, so a missing account gives
            // one error, not two.
            if (!string.IsNullOrEmpty(filtre.CompteDebut) && !string.IsNullOrEmpty(filtre.CompteFin)
                && !CompteRules.EstCompteDebutInfCompteFin(filtre.CompteDebut, filtre.CompteFin))
            {
                resValidation.AddError(() => filtre.CompteFin, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FiltreCompteDebutInfCompteFin");
            }

            // Errors pile up instead of stopping at the first one, so every invalid field is
            // reported in a single pass.
            return resValidation;
        }

        /// <summary>
        /// Reconstitue le dictionnaire des valeurs vue du module liées à la vue FiltreReglementTiers.
        /// </summary>
        /// <param name="filtreReglementTiers">Le filtre courant.</param>
        /// <param name="listeComptes">La liste des comptes.</param>
        /// <param name="listeModeRglt">La liste des modes de règlement.</param>
        /// <param name="modeRegroupement">Le mode de regroupement.</param>
        /// <returns>Le résultat contenant le dictionnaire des valeurs vue du module liées à la vue FiltreReglementTiers.</returns>
        public static BusinessResult<Dictionary<string, string>> ConstruireDicoVueModule(FiltreReglementTiers filtreReglementTiers, IEnumerable<Compte> listeComptes, IEnumerable<ModeReglementCO> listeModeRglt, ModeRegroupementTiers modeRegroupement)
        {
            BusinessResult<Dictionary<string, string>> retour = new BusinessResult<Dictionary<string, string>>();
            retour.Value = new Dictionary<string, string>();

            // Each saved value goes under a fixed zone key, and CompleterFiltreAvecValeursVue
            // reads the same keys back, so a renamed key stops earlier saved filters from being
            // restored. Add throws if a key is already present, which cannot happen here because
            // each key is added once.
            retour.Value.Add(ZoneSvgCompteDebut, VueHelper.Serialiser(filtreReglementTiers.CompteDebut));
            retour.Value.Add(ZoneSvgCompteFin, VueHelper.Serialiser(filtreReglementTiers.CompteFin));
            retour.Value.Add(ZoneSvgJournaux, VueHelper.Serialiser(filtreReglementTiers.ListeJournaux));
            retour.Value.Add(ZoneSvgTypeReglement, VueHelper.Serialiser(filtreReglementTiers.TypeReglement.GetNumericValue()));
            retour.Value.Add(ZoneSvgEcheanceSansCptReglement, VueHelper.Serialiser(filtreReglementTiers.EcheanceSansCompteReglement));
            retour.Value.Add(ZoneSvgRegroupement, VueHelper.Serialiser(modeRegroupement.GetNumericValue()));

            if (filtreReglementTiers.ModeReglementId.HasValue)
            {
                // The mode of payment is saved by its code rather than its id, and
                // CompleterFiltreAvecValeursVue maps the code back to an id. If the id is not in
                // listeModeRglt, the zone is left out instead of being saved empty.
                ModeReglementCO modeRecalcule = listeModeRglt.FirstOrDefault(mode => mode.Id.IsEqual(filtreReglementTiers.ModeReglementId.Value));
                if (modeRecalcule != null)
                {
                    retour.Value.Add(ZoneSvgModeReglement, VueHelper.Serialiser(modeRecalcule.Code));
                }
            }

            if (filtreReglementTiers.CompteReglementId.HasValue)
            {
                // The payment account is saved by its account number, not its id, and restored by
                // an exact, case-sensitive match on that number. An id with no matching account
                // leaves the zone out.
                Compte compteRecalcul = listeComptes.FirstOrDefault(cpt => cpt.Id.IsEqual(filtreReglementTiers.CompteReglementId.Value));
                if (compteRecalcul != null)
                {
                    retour.Value.Add(ZoneSvgCompteReglement, VueHelper.Serialiser(compteRecalcul.CompteInfosBase.Compte));
                }
            }

            return retour;
        }

        /// <summary>
        /// Complète le filtre essentiellement utilisé par la vue FiltreReglementTiers avec les valeurs saisies en vue.
        /// </summary>
        /// <param name="filtreReglementTiers">Le filtre courant.</param>
        /// <param name="dictionnaireValeurVue">Le dictionnaire des valeurs de la vue.</param>
        /// <param name="listeComptes">La liste des comptes.</param>
        /// <param name="listeModeRglt">La liste des modes de règlement.</param>
        /// <param name="modeRegroupement">Le mode de regroupement.</param>
        public static void CompleterFiltreAvecValeursVue(FiltreReglementTiers filtreReglementTiers, Dictionary<string, string> dictionnaireValeurVue, IEnumerable<Compte> listeComptes, IEnumerable<ModeReglementCO> listeModeRglt, out ModeRegroupementTiers modeRegroupement)
        {
            // The grouping defaults to Compte, both when there is nothing to restore and when the
            // grouping zone is missing or unreadable.
            modeRegroupement = ModeRegroupementTiers.Compte;

            // With a null or empty dictionary the filter is left exactly as the caller gave it.
            // Only the out parameter is set.
            if (dictionnaireValeurVue != null && dictionnaireValeurVue.Count > 0)
            {
                filtreReglementTiers.CompteDebut = VueHelper.ValeurFiltre(ZoneSvgCompteDebut, dictionnaireValeurVue, filtreReglementTiers.CompteDebut);
                
                filtreReglementTiers.CompteFin = VueHelper.ValeurFiltre(ZoneSvgCompteFin, dictionnaireValeurVue, filtreReglementTiers.CompteFin);                
                
                // The journal list is read with no fallback value, so a missing zone resets it
                // instead of keeping the current list. Null is replaced by an empty list so
                // callers can always enumerate it.
                filtreReglementTiers.ListeJournaux = VueHelper.ValeurFiltreListe<string>(ZoneSvgJournaux, dictionnaireValeurVue);
                if (filtreReglementTiers.ListeJournaux == null)
                {
                    filtreReglementTiers.ListeJournaux = new List<string>();
                }
                
                filtreReglementTiers.TypeReglement = VueHelper.ValeurFiltreEnumNumericValue<Lanlavik.CFGIP.General.Reglements.TypeReglement>(ZoneSvgTypeReglement, dictionnaireValeurVue, filtreReglementTiers.TypeReglement);
                
                filtreReglementTiers.EcheanceSansCompteReglement = VueHelper.ValeurFiltre(ZoneSvgEcheanceSansCptReglement, dictionnaireValeurVue, filtreReglementTiers.EcheanceSansCompteReglement);
                
                modeRegroupement = VueHelper.ValeurFiltreEnumNumericValue<ModeRegroupementTiers>(ZoneSvgRegroupement, dictionnaireValeurVue, ModeRegroupementTiers.Compte);

                // An empty saved account number, or one that matches no account, keeps the current
                // CompteReglementId. The id is never cleared here.
                string numCompteRglt = VueHelper.ValeurFiltre(ZoneSvgCompteReglement, dictionnaireValeurVue, string.Empty);
                if (!string.IsNullOrEmpty(numCompteRglt))
                {
                    Compte compteRglt = listeComptes.FirstOrDefault(cpt => string.Equals(cpt.CompteInfosBase.Compte, numCompteRglt));
                    if (compteRglt != null)
                    {
                        filtreReglementTiers.CompteReglementId = compteRglt.Id;
                    }
                }

                // Same rule as the payment account: the code is matched exactly, and if there is
                // no match the current ModeReglementId stays.
                string codeModeRglt = VueHelper.ValeurFiltre(ZoneSvgModeReglement, dictionnaireValeurVue, string.Empty);
                if (!string.IsNullOrEmpty(codeModeRglt))
                {
                    ModeReglementCO modeRglt = listeModeRglt.FirstOrDefault(m => string.Equals(m.Code, codeModeRglt));
                    if (modeRglt != null)
                    {
                        filtreReglementTiers.ModeReglementId = modeRglt.Id;
                    }
                }
            }
        }

        #endregion
    }
}
