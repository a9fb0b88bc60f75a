namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Licence;
    using System.IO;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Repertoires;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

    /// <summary>
    /// Contient les définitions de règles métier et les régles d'ui qui sont factorisées pour les échanges
    /// prestataires.
    /// </summary>
    /// <remarks>
    /// Il faut utiliser EchangePrestUIRulesBase directement pour les règle de l'échange prestataire et non pour les echanges
    /// export et import json classique à cause du tri et du filtre sur les sélections (non génériques).
    /// </remarks>
    public class EchangePrestUIRulesBase
    {
        /// <summary>Répertoire de travail des transferts (export/import)</summary>
        public static DirectoryInfo CheminRepertoireDataTransfer
        {
            get
            {
                // In interop mode the transfer folder sits under the shared interop folder;
                // otherwise it sits under the user's temp folder, so both modes must agree on the
                // mode when creating and deleting folders.
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The interop service is disposed as soon as the path is read; the returned
                    // DirectoryInfo does not depend on it.
                    using (var serviceDonneeCommuneService = new RepertoireInteropService())
                    {
                        return new DirectoryInfo(Path.Combine(serviceDonneeCommuneService.DonnerRepertoireBellatroCowt(), "DataTransfer"));
                    }
                }
                else
                {
                    // The path is computed again on each read and the folder is not created here;
                    // CreerRepertoireTravailAssistant and CreerRepertoireTravailBrique create it
                    // with their sub-folders.
                    return new DirectoryInfo(Path.Combine(Path.GetTempPath(), CstExtractionIntegration.RepertoireLanlavik));
                }
            }
        }

        /// <summary>
        /// Constructeur réservé aux classes dérivées.
        /// </summary>
        protected EchangePrestUIRulesBase()
        {
        }

        /// <summary>
        /// Contrôle si une date se trouve dans l'exercice.
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre .</param>
        /// <param name="filtre"> définit le scope du critère d'exercice.</param>
        /// <param name="date">Date à controler.</param>
        /// <param name="fournisseurDonneesExercice">Gère l'accès à la base de données pour les exercices.</param>
        /// <param name="typeDate">Type de date.</param>
        /// <returns>Résultat du contrôle.</returns>
        protected static BusinessResult ControlerDateDansExercice(EchangesPrestUI echangesPrest, FiltreExercice filtre, DateTime date, IFournisseurDonneesExercice fournisseurDonneesExercice, TypeDateControlee typeDate)
        {
            // The shared rule reports a generic out-of-year violation; it is cleared and added
            // again so the error is bound to the exact date field being checked and carries the
            // exchange's own message.
            var result = DateExerciceRules.ControlerDateDansExercice(filtre, date, fournisseurDonneesExercice);
            if (result.HasViolations(BusinessErrorKindsCompta.Common.DateHorsExercices))
            {
                result.Clear(BusinessErrorKindsCompta.Common.DateHorsExercices);
                // A date type outside the three known fields still gets the error, with no field
                // bound, so the check never passes silently.
                switch (typeDate)
                {
                    case TypeDateControlee.DateDebut1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateHorsExercice");
                        break;
                    case TypeDateControlee.DateFin1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateHorsExercice");
                        break;
                    case TypeDateControlee.DateFin2:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice2, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateHorsExercice");
                        break;
                    default:
                        result.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateHorsExercice");
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si un exercice est actif et non clos provosoire.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire. </param>
        /// <param name="exercice">Exercice à controler.</param>
        /// <param name="typeDate">type de date controlée.</param>
        /// <returns>Résultat du contrôle.</returns>
        protected static BusinessResult ControlerDateExerciceActifNonClosProvisoire(EchangesPrestUI echangesPrest, Exercice exercice, TypeDateControlee typeDate)
        {
            var result = new BusinessResult();
            // The error is raised only for an active year that is provisionally closed; a null
            // year, or a year in any other state, passes.
            if (exercice is not null && exercice.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert && exercice.EstClosProvisoire)
            {
                // Unlike the other checks there is no default branch, so an unknown date type
                // returns success even for a provisionally closed year.
                switch (typeDate)
                {
                    case TypeDateControlee.DateDebut1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ExoClosProvisoire");
                        break;
                    case TypeDateControlee.DateFin1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ExoClosProvisoire");
                        break;
                    case TypeDateControlee.DateFin2:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice2, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ExoClosProvisoire");
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Recherche la date à controler dans l'exercice échange prestataire.
        /// </summary>
        /// <param name="echangePrest">Echange prestataire. </param>
        /// <param name="typeDate">Type de date à controler.</param>
        /// <returns>Date controlée.</returns>
        protected static DateTime DonneDateControlee(EchangesPrestUI echangePrest, TypeDateControlee typeDate)
        {
            DateTime date;
            switch (typeDate)
            {
                case TypeDateControlee.DateDebut1:
                    // The cast throws if the chosen field has no value; callers check dateDebut
                    // and dateFin for values first, but the field read here is picked by typeDate
                    // alone.
                    date = ((DateTime)echangePrest.CriteresExercice.DateDebutExercice1);
                    break;
                case TypeDateControlee.DateFin1:
                    date = ((DateTime)echangePrest.CriteresExercice.DateFinExercice1);
                    break;
                case TypeDateControlee.DateFin2:
                    date = ((DateTime)echangePrest.CriteresExercice.DateFinExercice2);
                    break;
                default:
                    // DateTime.MinValue falls outside any year, so an unknown date type goes on to
                    // fail the year check instead of passing.
                    date = DateTime.MinValue;
                    break;
            }

            return date;
        }

        /// <summary>
        /// Contrôle les dates de début et de fin.
        /// Elles ne doivent pas :
        /// - être hors exercice
        /// - être hors période d'autorisation
        /// - être désordonnées (date début supérieure à date fin)
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre.</param>
        /// <param name="exerciceId">Filtre exercice.</param>
        /// <param name="filtre"> Filtre défini le scope du critère d'exercice.</param>
        /// <param name="dateDebut">Date de debut à controller.</param>
        /// <param name="dateFin">Date de fin à controller.</param>
        /// <param name="provider">Definit le contexte de l'application.</param>
        /// <param name="fournisseurDonneesExercice">Gère l'accès à la base de données pour les exercices.</param>
        /// <param name="typeDate">type de date controlée.</param>
        /// <returns>Résultat du contrôle.</returns>
        public static BusinessResult ControlerDateDebutFin(EchangesPrestUI echangesPrest, Guid exerciceId, FiltreExercice filtre, DateTime? dateDebut, DateTime? dateFin, IObjectProvider provider, IFournisseurDonneesExercice fournisseurDonneesExercice, TypeDateControlee typeDate)
        {
            var result = new BusinessResult();
            // The year load result is merged, but its Value is passed on even when the load
            // failed, so the later checks must cope with a null year.
            var resultExercice = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(echangesPrest.DossierId, exerciceId);
            result.Merge(resultExercice);
            result.Merge(ControlerDateDebutFinInterne(echangesPrest, resultExercice.Value, filtre, dateDebut, dateFin, fournisseurDonneesExercice, typeDate));
            return result;
        }

        /// <summary>
        /// Contrôle les dates de début et de fin.
        /// Elles ne doivent pas :
        /// - être hors exercice
        /// - être hors période d'autorisation
        /// - être désordonnées (date début supérieure à date fin)
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre.</param>
        /// <param name="exercice">Exercice de controle.</param>
        /// <param name="filtre"> Filtre défini le scope du critère d'exercice.</param>
        /// <param name="dateDebut">Date de debut à controller.</param>
        /// <param name="dateFin">Date de fin à controller.</param>
        /// <param name="fournisseurDonneesExercice">Gère l'accès à la base de données pour les exercices.</param>
        /// <param name="typeDate">type de date controlée.</param>
        /// <returns>Résultat du contrôle.</returns>
        public static BusinessResult ControlerDateDebutFinInterne(EchangesPrestUI echangesPrest, Exercice exercice, FiltreExercice filtre, DateTime? dateDebut, DateTime? dateFin, IFournisseurDonneesExercice fournisseurDonneesExercice, TypeDateControlee typeDate)
        {
            var result = new BusinessResult();

            // Both dates are needed before any check runs; if either is missing, only the
            // required-field error is reported, on the field named by typeDate.
            if (dateDebut.HasValue && dateFin.HasValue)
            {
                var date = DonneDateControlee(echangesPrest, typeDate);
                var resultDateHorsExo = ControlerDateDansExercice(echangesPrest, filtre, date, fournisseurDonneesExercice, typeDate);
                result.Merge(resultDateHorsExo);

                // Each step runs only if the previous ones passed, so the user sees one error at a
                // time: out of year, then provisionally closed, then not in the same year, then
                // wrong order.
                if (result.IsSuccess)
                {
                    result.Merge(ControlerDateExerciceActifNonClosProvisoire(echangesPrest, exercice, typeDate));
                }

                if (result.IsSuccess)
                {
                    // This compares against the year's bounds; a null year is reported as not
                    // being the same year.
                    var resultDateMemeExercice = ControlerDateDansMemeExerciceInterne(echangesPrest, exercice, typeDate, date, fournisseurDonneesExercice, filtre);
                    result.Merge(resultDateMemeExercice);

                    if (result.IsSuccess)
                    {
                        // A start date is checked as lower than the end, and an end date as higher
                        // than the start, so the error sits on the field the user is editing.
                        switch (typeDate)
                        {
                            case TypeDateControlee.DateDebut1:
                                var resultDateDeb = ControlerDateDebutInfDateFin(echangesPrest, dateDebut.Value, dateFin.Value);
                                result.Merge(resultDateDeb);
                                break;
                            case TypeDateControlee.DateFin1:
                            case TypeDateControlee.DateFin2:
                                resultDateDeb = ControlerDateFinSupDateDebut(echangesPrest, dateDebut.Value, dateFin.Value, typeDate);
                                result.Merge(resultDateDeb);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                switch (typeDate)
                {
                    case TypeDateControlee.DateDebut1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateObligatoire");
                        break;
                    case TypeDateControlee.DateFin1:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice1, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateObligatoire");
                        break;
                    case TypeDateControlee.DateFin2:
                        result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice2, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateObligatoire");
                        break;
                    default:
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateObligatoire");
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle les filtres greyés.
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre.</param>
        /// <returns>Résultat du contrôle.</returns>
        protected static BusinessResult ControlerDatesModification(EchangesPrestUI echangesPrest)
        {
            var result = new BusinessResult();
            // The start-date filter is checked first; the end-date check runs only if it passes,
            // so a reversed pair gives a single error on the start date.
            var resultDateFin = ControlerDateDebutModification(echangesPrest);
            result.Merge(resultDateFin);

            if (result.IsSuccess)
            {
                var resultDateDebut = ControlerDateFinModification(echangesPrest);
                result.Merge(resultDateDebut);
            }

            return result;
        }

        /// <summary>
        /// Controle si une date de début est inférieure à une date de fin.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <param name="dateDebut">Date de debut.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <returns>résultat attendu, pas d'erreur si la date de début est inférieur à la date de fin</returns>
        protected static BusinessResult ControlerDateDebutInfDateFin(EchangesPrestUI echangesPrest, DateTime dateDebut, DateTime dateFin)
        {
            var result = DateExerciceRules.ControlerDateDebutInfDateFin(dateDebut, dateFin);
            if (result.HasViolations(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin))
            {
                result.Clear(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin);
                result.AddError(() => echangesPrest.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateDebutInfDateFin");
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la date de fin est supérieure à la date de début.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <param name="dateDebut">Date de debut.</param>
        /// <param name="dateFin">Date de fin.</param>
        /// <param name="typeDate">type de date controlée.</param>
        /// <returns>résultat attendu, pas d'erreur si la date de début est inférieur à la date de fin.</returns>
        protected static BusinessResult ControlerDateFinSupDateDebut(EchangesPrestUI echangesPrest, DateTime dateDebut, DateTime dateFin, TypeDateControlee typeDate)
        {
            var result = DateExerciceRules.ControlerDateFinSupDateDebut(dateDebut, dateFin);
            if (result.HasViolations(BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut))
            {
                result.Clear(BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut);
                if (typeDate.Equals(TypeDateControlee.DateFin1))
                {
                    result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice1, BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateFinPostDateDebut");
                }
                else
                {
                    result.AddError(() => echangesPrest.CriteresExercice.DateFinExercice2, BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateFinPostDateDebut");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la date de fin est supérieure à la date de début.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <returns>Résultat de l'analyse de la date de fin.</returns>
        private static BusinessResult ControlerDateFinModification(EchangesPrestUI echangesPrest)
        {
            var result = new BusinessResult();
            if (echangesPrest is not null && echangesPrest.CriteresSelectionFiltres is not null
                && echangesPrest.CriteresSelectionFiltres.DateDebutFiltre.HasValue
                && echangesPrest.CriteresSelectionFiltres.DateFinFiltre.HasValue)
            {
                // This tests the start-after-end kind, but ControlerDateFinSupDateDebut only ever
                // leaves the end-before-start kind, so this condition depends on what the shared
                // rule returns alongside it.
                if (ControlerDateFinSupDateDebut(echangesPrest, ((DateTime)echangesPrest.CriteresSelectionFiltres.DateDebutFiltre), (DateTime)echangesPrest.CriteresSelectionFiltres.DateFinFiltre, TypeDateControlee.DateFin1).HasViolations(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin))
                {
                    result.AddError(() => echangesPrest.CriteresSelectionFiltres.DateFinFiltre, BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateFinPostDateDebut");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si la date de début est inférieur à la date de fin.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <returns>Résultat de l'analyse de la date de début.</returns>
        private static BusinessResult ControlerDateDebutModification(EchangesPrestUI echangesPrest)
        {
            var result = new BusinessResult();

            if (echangesPrest is not null && echangesPrest.CriteresSelectionFiltres is not null
                && echangesPrest.CriteresSelectionFiltres.DateFinFiltre.HasValue
                && echangesPrest.CriteresSelectionFiltres.DateDebutFiltre.HasValue)
            {
                // The violation is re-added on the filter start date instead of the year criteria
                // field bound inside ControlerDateDebutInfDateFin.
                if (ControlerDateDebutInfDateFin(echangesPrest, ((DateTime)echangesPrest.CriteresSelectionFiltres.DateDebutFiltre), (DateTime)echangesPrest.CriteresSelectionFiltres.DateFinFiltre).HasViolations(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin))
                {
                    result.AddError(() => echangesPrest.CriteresSelectionFiltres.DateDebutFiltre, BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateDebutInfDateFin");
                }
            }

            return result;
        }

        /// <summary>
        /// Contrôle si deux dates se trouvent dans le même exercice.
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre .</param>
        /// <param name="exercice">Exercice de controle.</param>
        /// <param name="typeDate">Type de date.</param>
        /// <param name="date">Date à controler.</param>
        /// <param name="fournisseurDonneesExercice">Gère l'accès à la base de données pour les exercices.</param>
        /// <param name="filtre"> définit le scope du critère d'exercice.</param>
        /// <returns>Résultat du contrôle.</returns>
        public static BusinessResult ControlerDateDansMemeExerciceInterne(EchangesPrestUI echangesPrest, Exercice exercice, TypeDateControlee typeDate, DateTime date, IFournisseurDonneesExercice fournisseurDonneesExercice, FiltreExercice filtre)
        {
            var result = new BusinessResult();
            // The year is looked up again from the date, and the date belongs to the expected year
            // only when both its start and end bounds match exactly.
            var exo = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, date);
            result.Merge(exo);
            if (exo.IsSuccess && exo.Value is not null && exercice is not null)
            {
                if (!DateTime.Equals(exo.Value.DtDeb, exercice.DtDeb) || !DateTime.Equals(exo.Value.DtFin, exercice.DtFin))
                {
                    AjouterErreurHorsExo(result, echangesPrest, typeDate);
                }
            }
            else
            {
                AjouterErreurHorsExo(result, echangesPrest, typeDate);
            }

            return result;
        }

        /// <summary>
        /// Contrôle si les journaux sont sélectionnés.
        /// </summary>
        /// <param name="echangesPrest">Contient des critères de sélection et de filtre. </param>
        /// <returns>Résultat du contrôle.</returns>
        protected static BusinessResult ControlerListeJournauxSelectionnes(EchangesPrestUI echangesPrest)
        {
            var br = new BusinessResult();
            // The rule applies only in the Aucun3Parties mode; both a null list and an empty list
            // count as nothing selected.
            if (echangesPrest is not null && echangesPrest.CriteresSelectionFiltres is not null
                && echangesPrest.CriteresSelectionFiltres.TypeSelectionJournaux == TypeSelectionJournaux.Aucun3Parties
                && (echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes == null
                   || !echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.HasElement()))
            {
                br.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.AucunJournalSelectionne");
            }

            return br;
        }

        /// <summary>
        /// Afficher un messages d'erreur.
        /// </summary>
        /// <param name="br">Resulat business.</param>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <param name="typeDate">Type de date.</param>
        protected static void AjouterErreurHorsExo(BusinessResult br, EchangesPrestUI echangesPrest, TypeDateControlee typeDate)
        {
            switch (typeDate)
            {
                case TypeDateControlee.DateDebut1:
                    br.AddError(() => echangesPrest.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DatesMemeExercice");
                    break;
                case TypeDateControlee.DateFin1:
                    br.AddError(() => echangesPrest.CriteresExercice.DateFinExercice1, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DatesMemeExercice");
                    break;
                case TypeDateControlee.DateFin2:
                    br.AddError(() => echangesPrest.CriteresExercice.DateFinExercice2, BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DatesMemeExercice");
                    break;
                default:
                    br.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DatesMemeExercice");
                    break;
            }
        }

        /// <summary>
        /// Charge l'intégralité de la liste des journaux.
        /// </summary>
        /// <param name="echangesPrest">Echange prestataire.</param>
        /// <param name="provider">Fournisseur d'objets.</param>
        /// <returns>Résultat du chargmeent de la liste des journaux.</returns>
        public static BusinessResult ChargerListeTousJournaux(EchangesPrestUI echangesPrest, IObjectProvider provider)
        {
            var br = new BusinessResult();
            // The list is filled only in the "Tous" mode with a folder and a first year set;
            // otherwise it is left as it is.
            if (echangesPrest is not null && !echangesPrest.DossierId.IsNullOrEmpty()
                && echangesPrest.CriteresExercice is not null && !echangesPrest.CriteresExercice.Exercice1Id.IsNullOrEmpty()
                && echangesPrest.CriteresSelectionFiltres is not null && echangesPrest.CriteresSelectionFiltres.TypeSelectionJournaux == TypeSelectionJournaux.Tous)
            {
                var filtre = new JournalQueryFilter();
                filtre.DossierId = echangesPrest.DossierId;
                filtre.ExerciceId = echangesPrest.CriteresExercice.Exercice1Id;
                var result = provider.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(filtre);
                br.Merge(result);
                if (result.IsSuccess && result.Value is not null)
                {
                    // This replaces any earlier selection with the first year's journals only when
                    // that load gives a value; a failed load leaves the old ids in place.
                    echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.Clear();
                    foreach (var journal in result.Value)
                    {
                        echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.Add(journal.Id);
                    }
                }

                if (br.IsSuccess)
                {
                    // The second year is read only after the first load succeeded, and its
                    // journals are added without duplicates, giving the union of both years.
                    if (echangesPrest.CriteresExercice.Exercice2Id.HasValue)
                    {
                        filtre.ExerciceId = echangesPrest.CriteresExercice.Exercice2Id.Value;
                        result = provider.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(filtre);
                        br.Merge(result);
                        if (result.IsSuccess && result.Value is not null)
                        {
                            foreach (var journal in result.Value)
                            {
                                // Ids are compared with IsEqual, not reference equality, so a
                                // journal present in both years is listed only once.
                                if (!echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.Exists(j => j.IsEqual(journal.Id)))
                                {
                                    echangesPrest.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.Add(journal.Id);
                                }
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Alimenter les date selectionnées.
        /// </summary>
        /// <param name="definition">Définition.</param>
        protected static void MAJDatesFiltre(DefinitionEchangePrestBase definition)
        {
            // The start is moved to the beginning of its day and the end to the end of its day, so
            // a filter from the 1st to the 31st keeps entries made at any time on the 31st.
            if (definition.DateDebutFiltre.HasValue)
            {
                definition.DateDebutFiltre = definition.DateDebutFiltre.Value.SetTimeToZero();
            }

            if (definition.DateFinFiltre.HasValue)
            {
                definition.DateFinFiltre = definition.DateFinFiltre.Value.SetTimeToMax();
            }
        }

        /// <summary>
        /// Création du répertoire de travail de l'assistant (simplifié).
        /// </summary>
        /// <param name="echangeId">Id de l'échange</param>
        /// <returns>DirectoryInfo du fichier créé.</returns>
        public static DirectoryInfo CreerRepertoireTravailAssistant(Guid echangeId)
        {
            // Each exchange gets its own sub-folder under "Wizard" named by its id, so exchanges
            // running at the same time do not share files; Create does nothing if the folder
            // already exists.
            var repertoireAssistant = new DirectoryInfo(Path.Combine(CheminRepertoireDataTransfer.FullName, "Wizard", echangeId.ToString()));
            repertoireAssistant.Create();
            return repertoireAssistant;
        }

        /// <summary>
        /// Création du répertoire de travail de la brique.
        /// </summary>
        /// <param name="echangeId">Id de l'échange</param>
        /// <returns>DirectoryInfo du fichier créé.</returns>
        public static DirectoryInfo CreerRepertoireTravailBrique(Guid echangeId)
        {
            // This mirrors the assistant folder under "Brick"; both should be passed to
            // SuppressionDesRepertoiresDeTravail when the exchange ends.
            var repertoireBrique = new DirectoryInfo(Path.Combine(CheminRepertoireDataTransfer.FullName, "Brick", echangeId.ToString()));
            repertoireBrique.Create();
            return repertoireBrique;
        }

        /// <summary>
        /// Recherche si est un dossier étalon
        /// </summary>
        /// <param name="dossierCourant">dossier courant alimenté dans le contexte</param>
        /// <returns>Vrai si le dossier est étalon, sinon faux</returns>
        public static bool EstDossierEtalon(Dossier dossierCourant)
        {
            return dossierCourant is not null && dossierCourant.EstEtalon;
        }

        /// <summary>
        /// Supprimme les répertoires passés en paramètres
        /// </summary>
        /// <param name="repertoireTravailBrique">DirectoryInfo du répertoire de travail de la brique</param>
        /// <param name="repertoireTravailAssistant">DirectoryInfo du répertoire de travail de l'assistant (simplifié)</param>
        public static void SuppressionDesRepertoiresDeTravail(DirectoryInfo repertoireTravailBrique, DirectoryInfo repertoireTravailAssistant = null)
        {
            try
            {
                // The assistant folder is deleted before the brick folder; if access is denied on
                // the first, the catch skips the second as well.
                if (repertoireTravailAssistant is not null && Directory.Exists(repertoireTravailAssistant.FullName))
                {
                    // The delete is recursive, so everything inside the folder is removed along
                    // with it.
                    repertoireTravailAssistant.Delete(true);
                }

                if (repertoireTravailBrique is not null && Directory.Exists(repertoireTravailBrique.FullName))
                {
                    repertoireTravailBrique.Delete(true);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Le répertoire reste malheureusement sur le disque
            }
        }

        /// <summary>
        /// Gestion des droits des modules en fonction du contexte
        /// </summary>
        /// <param name="echangePrestUI">echange prestataire</param>
        /// <param name="modulesLicence">Liste des modules de la licence</param>
        public static void InitialiserDroitsModules(EchangesPrestUI echangePrestUI, ModuleCollection modulesLicence)
        {
            if (echangePrestUI is not null && echangePrestUI.ModulesComplementaires is not null)
            {
                // Analytics is always set from the licence; the other modules are set only outside
                // FAH mode and otherwise keep whatever value they had before.
                echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Analytique);

                if (!ApplicationHelper.EstModeFAH)
                {
                    echangePrestUI.ModulesComplementaires.EstModuleContratDisponible = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Contrats);
                    echangePrestUI.ModulesComplementaires.EstModuleEmpruntDisponible = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Emprunts);
                    echangePrestUI.ModulesComplementaires.EstModuleImmoDisponible = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Immobilisations);
                    echangePrestUI.ModulesComplementaires.EstModuleStockDisponible = DroitsRules.EstModuleLicenceActif(modulesLicence, IdentifiantsModuleLicence.Stocks);
                }
            }
        }

        /// <summary>
        /// Alimentation de la liste des déclarations de Tva sélectionnées pour des besoins d'échanges prestataires
        /// </summary>
        /// <param name="contexte">Contexte</param>
        /// <param name="definition">Définition de l'échange prestataire</param>
        /// <param name="declTvaId">Id de la déclaration de Tva à ajouter</param>
        protected static void AlimenterDefinitionDeclarationTVA(IObjectProvider contexte, DefinitionFormatV13EchangePrest definition, Guid declTvaId)
        {
            // Only the header level of the return is loaded, which is all the exchange summary
            // needs.
            var declarationTVA = contexte.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description).ChargerDeclarationParNiveau(definition.DossierId, declTvaId, NiveauContenuDeclarationTVA.Entete);
            if (declarationTVA.IsSuccess && declarationTVA.Value is not null)
            {
                var declaration = declarationTVA.Value;
                definition.ListeDeclarationTvaSelectionnees.Add(GestionnaireDefinitionEchangeRules.ConstruireDeclarationTVAEchangesPrest(declaration));
            }
        }

        /// <summary>
        /// Alimentation des informations de pointage et déclarations de Tva dans une définition de l'échange prestataire
        /// </summary>
        /// <typeparam name="T">Liste des déclarations de Tva, guid ou échange prestataire</typeparam>
        /// <param name="definition">Définition d'un échange prestataire</param>
        /// <param name="listeDeclarationTVA">Liste des déclarations de Tva</param>
        /// <param name="EstPointageSelectionne">Contrôle du pointage</param>
        /// <param name="estDeclarationTVASelectionne">Contrôle de la liste des déclarations de Tva</param>
        /// <param name="contexte">Contexte</param>
        protected static void AlimenterPointageEtDeclarationTVA<T>(DefinitionFormatV13EchangePrest definition, T listeDeclarationTVA, bool EstPointageSelectionne, bool estDeclarationTVASelectionne, IObjectProvider contexte)
        {
            // Reset first so a definition that is reused never keeps the pointage mode from an
            // earlier call; it is then raised to PointageTransfere only when pointage is chosen.
            definition.EstAvecPointageSelectionne = TypePointageTransfere.AucunPointageTransfere;
            if (EstPointageSelectionne)
            {
                definition.EstAvecPointageSelectionne = TypePointageTransfere.PointageTransfere;
            }

            if (definition.ListeDeclarationTvaSelectionnees == null)
            {
                definition.ListeDeclarationTvaSelectionnees = new List<DeclarationTVAEchangesPrest>();
            }

            // The list is always emptied, so when no VAT return is chosen or the list given is
            // empty, the definition ends with no declarations while EstDeclarationsTvaSelectionne
            // is left as it was.
            definition.ListeDeclarationTvaSelectionnees.Clear();
            // The cast to IList means T must be a list type; any other non-null T throws an
            // InvalidCastException here before anything is added.
            if (estDeclarationTVASelectionne && listeDeclarationTVA is not null && ((System.Collections.IList)listeDeclarationTVA).Count > 0)
            {
                definition.EstDeclarationsTvaSelectionne = true;
                // A selected VAT return forces a pointage mode: if no pointage was chosen it
                // becomes PointageTransfereAvecDeclarationTva, while an explicit PointageTransfere
                // is kept.
                if (definition.EstAvecPointageSelectionne == TypePointageTransfere.AucunPointageTransfere)
                {
                    definition.EstAvecPointageSelectionne = TypePointageTransfere.PointageTransfereAvecDeclarationTva;
                }

                // The exact type is compared, so only List<Guid> goes through loading; a subclass
                // of List<Guid> takes the other branch.
                if (typeof(T).Equals(typeof(List<Guid>)))
                {
                    foreach (Guid declTvaId in (List<Guid>)(object)listeDeclarationTVA)
                    {
                        // Each id is loaded at header level only; an id that fails to load or
                        // returns null is skipped without error, so the list can end up shorter
                        // than the ids given.
                        AlimenterDefinitionDeclarationTVA(contexte, definition, declTvaId);
                    }
                }
                else
                {
                    // The "as" cast yields null for any list type other than
                    // List<DeclarationTVAEchangesPrest>, which replaces the list created above
                    // with null.
                    definition.ListeDeclarationTvaSelectionnees = (object)listeDeclarationTVA as List<DeclarationTVAEchangesPrest>;
                }
            }
        }
    }
}
