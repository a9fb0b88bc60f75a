namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des journaux instancié par les services externes : chaque opération est passée au service
    /// <see cref="IJournalService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class JournalService
    {
        /// <summary>
        /// Service des journaux du contexte courant.
        /// </summary>
        private static IJournalService Service
        {
            get { return ServiceProviderHelper<IJournalService>.Instance; }
        }

        /// <summary>
        /// Journaux de l'exercice du dossier.
        /// </summary>
        public BusinessResult<List<Journal>> ChargerListeJournal(int? domaineId, Guid dossierId, Guid exerciceId)
        {
            return Service.ChargerListeJournal(domaineId, dossierId, exerciceId);
        }

        /// <summary>
        /// Journaux étalons du dossier.
        /// </summary>
        public BusinessResult<List<JournalEtalon>> ChargerListeJournalEtalon(Guid dossierId, NiveauContenuJournal niveauContenuJournal)
        {
            return Service.ChargerListeJournalEtalon(dossierId, niveauContenuJournal);
        }

        /// <summary>
        /// Journal étalon portant le code donné.
        /// </summary>
        public BusinessResult<JournalEtalon> ChargerJournalEtalonParCode(Guid dossierEtalonId, int domaineEtalonId, string codeJournal)
        {
            return Service.ChargerJournalEtalonParCode(dossierEtalonId, domaineEtalonId, codeJournal);
        }

        /// <summary>
        /// Journal de l'exercice portant le code donné.
        /// </summary>
        public BusinessResult<Journal> ChargerJournalParCode(Guid dossierId, string codeJournal, Guid exerciceId)
        {
            return Service.ChargerJournalParCode(dossierId, codeJournal, exerciceId);
        }

        /// <summary>
        /// Journal de l'exercice du dossier portant l'identifiant donné.
        /// </summary>
        public BusinessResult<Journal> ChargerJournalParId(Guid dossierId, Guid journalId, Guid exerciceId)
        {
            return Service.ChargerJournalParId(dossierId, journalId, exerciceId);
        }

        /// <summary>
        /// Crée dans le dossier le journal étalon portant le code donné.
        /// </summary>
        public BusinessResult<ResultatCreation> CreerJournalDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeJournal, Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier, bool estEntiteSuppresionEnCours)
        {
            return Service.CreerJournalDepuisEtalonParCode(dossierCibleId, exerciceId, codeJournal, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier, estEntiteSuppresionEnCours);
        }
    }
}
