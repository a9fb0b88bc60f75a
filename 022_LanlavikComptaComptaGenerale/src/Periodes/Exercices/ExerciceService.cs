namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des exercices instancié par les services externes : chaque opération est passée au service
    /// <see cref="IExerciceService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ExerciceService
    {
        /// <summary>
        /// Service des exercices du contexte courant.
        /// </summary>
        private static IExerciceService Service
        {
            get { return ServiceProviderHelper<IExerciceService>.Instance; }
        }

        #region Lecture

        /// <summary>
        /// Charger la liste des exercices du dossier.
        /// </summary>
        public BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId)
        {
            return Service.ChargerListeExercice(dossierId);
        }

        /// <summary>
        /// Charger la liste des exercices ouverts du dossier.
        /// </summary>
        public BusinessResult<List<Exercice>> ChargerListeExerciceOuvert(Guid dossierId)
        {
            return Service.ChargerListeExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Exercice du dossier portant le code donné.
        /// </summary>
        public BusinessResult<Exercice> DonnerExerciceParCode(Guid dossierId, int codeExercice)
        {
            return Service.DonnerExerciceParCode(dossierId, codeExercice);
        }

        /// <summary>
        /// Exercice du dossier portant le code donné, en erreur s'il n'existe pas.
        /// </summary>
        public BusinessResult<Exercice> DonnerExerciceParCodeExcept(Guid dossierId, int codeExercice)
        {
            return Service.DonnerExerciceParCodeExcept(dossierId, codeExercice);
        }

        /// <summary>
        /// Exercice du dossier portant l'identifiant donné.
        /// </summary>
        public BusinessResult<Exercice> DonnerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return Service.DonnerExerciceParId(dossierId, exerciceId);
        }

        /// <summary>
        /// Exercice du dossier commençant à la date donnée, en erreur s'il n'existe pas.
        /// </summary>
        public BusinessResult<Exercice> DonnerExerciceParDateDebutExcept(Guid dossierId, DateTime dateDebut)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();
            BusinessResult<List<Exercice>> brListe = Service.ChargerListeExercice(dossierId);
            result.Merge(brListe);
            if (brListe.IsSuccess)
            {
                if (brListe.Value != null)
                {
                    result.Value = brListe.Value.Find(exercice => exercice.DtDeb.Date == dateDebut.Date);
                }
                if (result.Value == null)
                {
                    result.Violations.Add(BusinessErrorKindsCompta.Common.AucunExerciceTrouve, BusinessViolationLevel.Error, ExerciceCodes.AucunExerciceTrouve);
                }
            }
            return result;
        }

        /// <summary>
        /// Dernier exercice ouvert du dossier.
        /// </summary>
        public BusinessResult<Exercice> DonnerDernierExerciceOuvert(Guid dossierId)
        {
            return Service.DonnerDernierExerciceOuvert(dossierId);
        }

        /// <summary>
        /// Identifiant de l'exercice du dossier contenant la date donnée.
        /// </summary>
        public BusinessResult<Guid?> DonnerExerciceIdDepuisDate(Guid dossierId, DateTime dateExo)
        {
            return Service.DonnerExerciceIdDepuisDate(dossierId, dateExo);
        }

        /// <summary>
        /// Indique si des à-nouveaux ont été générés sur l'exercice.
        /// </summary>
        public BusinessResult<bool> EstANouveauxGeneresSurExercice(Guid dossierId, Guid exerciceId)
        {
            return Service.EstANouveauxGeneresSurExercice(dossierId, exerciceId);
        }

        #endregion

        #region Mise à jour

        /// <summary>
        /// Modifier l'exercice par défaut du dossier à la demande de la gestion interne.
        /// </summary>
        public static BusinessResult ModifierExerciceParDefautDepuisGI(Guid dossierId, Guid exerciceId)
        {
            return Service.ModifierExerciceParDefaut(dossierId, exerciceId);
        }

        /// <summary>
        /// Supprimer un exercice à la demande de la gestion interne.
        /// </summary>
        public BusinessResult SupprimerExerciceGI(Dossier dossier, Exercice exercice)
        {
            return Service.SupprimerExerciceGI(dossier, exercice);
        }

        #endregion
    }
}
