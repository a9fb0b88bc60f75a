namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des codes TVA instancié par les services externes : chaque opération est passée au service
    /// <see cref="ITVAService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class TVAService
    {
        /// <summary>
        /// Service des codes TVA du contexte courant.
        /// </summary>
        private static ITVAService Service
        {
            get { return ServiceProviderHelper<ITVAService>.Instance; }
        }

        /// <summary>
        /// Codes TVA non supprimés du dossier.
        /// </summary>
        public BusinessResult<List<TVA>> ChargerListeTVA(int? domaineId, Guid dossierId)
        {
            return Service.ChargerListeTVA(domaineId, dossierId);
        }

        /// <summary>
        /// Codes TVA du dossier portant les identifiants donnés.
        /// </summary>
        public BusinessResult<List<TVA>> ChargerListeTVAParId(Guid dossierId, IEnumerable<Guid> listeTvaId)
        {
            return Service.ChargerListeTVAParId(dossierId, listeTvaId);
        }

        /// <summary>
        /// Codes TVA de l'exercice portant les identifiants donnés.
        /// </summary>
        public BusinessResult<List<TVA>> ChargerListeTVAParIdSelonExo(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeTvaId)
        {
            return Service.ChargerListeTVAParIdSelonExo(dossierId, exerciceId, listeTvaId);
        }

        /// <summary>
        /// Codes TVA du dossier selon l'état de l'exercice : un exercice clos provisoirement se lit comme un exercice actif.
        /// </summary>
        public BusinessResult<List<TVA>> ChargerListeTVASelonEtatExo(int? domaineId, Guid dossierId, Guid exerciceId)
        {
            BusinessResult<List<TVA>> result = new BusinessResult<List<TVA>>();
            BusinessResult<Exercice> exerciceResult = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(dossierId, exerciceId);
            result.Merge(exerciceResult);
            if (result.IsSuccess && exerciceResult.Value != null)
            {
                List<EtatExercice> listeEtatExercice = new List<EtatExercice>();
                if (exerciceResult.Value.EstClosProvisoire)
                {
                    listeEtatExercice.Add(EtatExercice.Actif);
                }
                else
                {
                    listeEtatExercice.Add(exerciceResult.Value.EtatExerciceId);
                }

                result = this.ChargerListeTVASelonEtatExo(domaineId, dossierId, exerciceId, listeEtatExercice);
            }

            return result;
        }

        /// <summary>
        /// Codes TVA du dossier selon les états d'exercice donnés.
        /// </summary>
        public BusinessResult<List<TVA>> ChargerListeTVASelonEtatExo(int? domaineId, Guid dossierId, Guid exerciceId, List<EtatExercice> listeEtatExercice)
        {
            return Service.ChargerListeTVASelonEtatExo(domaineId, dossierId, exerciceId, listeEtatExercice);
        }

        /// <summary>
        /// Code TVA du dossier portant l'identifiant donné.
        /// </summary>
        public BusinessResult<TVA> ChargerTvaParId(Guid dossierId, Guid tvaId)
        {
            return Service.ChargerTvaParId(dossierId, tvaId);
        }

        /// <summary>
        /// Code TVA du dossier portant le code donné.
        /// </summary>
        public BusinessResult<TVA> ChargerTvaParCode(Guid dossierId, string codeTVA)
        {
            return Service.ChargerTvaParCode(dossierId, codeTVA);
        }

        /// <summary>
        /// Codes TVA étalons du dossier.
        /// </summary>
        public BusinessResult<List<TVAEtalon>> ChargerListeTvaEtalon(Guid dossierId)
        {
            return Service.ChargerListeTvaEtalon(dossierId);
        }

        /// <summary>
        /// Crée dans le dossier le code TVA étalon portant le code donné.
        /// </summary>
        public BusinessResult<ResultatCreation> CreerTvaDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceId, string codeTva, Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            return Service.CreerTvaDepuisEtalonParCode(dossierCibleId, exerciceId, codeTva, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
        }
    }
}
