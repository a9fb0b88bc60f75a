namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des codes TVA instancié par les services externes : chaque opération est passée au service
    /// <see cref="ITVAService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class TVAService : ServiceProviderHelper<ITVAService>, ITVAService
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
                    listeEtatExercice.Add(EtatExercice.Ouvert);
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

        /// <summary>
        /// Enregistre les codes TVA ajoutés, modifiés et supprimés.
        /// </summary>
        public BusinessResult EnregistrerListeTVA(List<TVA> tvaAjoutees, List<TVA> tvaModifiees, List<TVA> tvaSupprimees)
        {
            return Service.EnregistrerListeTVA(tvaAjoutees, tvaModifiees, tvaSupprimees);
        }

        /// <summary>
        /// Code TVA étalon portant l'identifiant donné.
        /// </summary>
        public BusinessResult<TVA> ChargerTVADepuisEtalonParId(Guid dossierEtalonId, int domaineEtalonId, Guid tvaEtalonId)
        {
            return Service.ChargerTVADepuisEtalonParId(dossierEtalonId, domaineEtalonId, tvaEtalonId);
        }

        /// <summary>
        /// Code TVA du dossier du domaine donné portant le code donné.
        /// </summary>
        public BusinessResult<TVA> ChargerTvaParCode(int domaineId, Guid dossierId, string codeTVA)
        {
            return Service.ChargerTvaParCode(domaineId, dossierId, codeTVA);
        }

        /// <summary>
        /// Le code TVA peut-il être supprimé.
        /// </summary>
        public BusinessResult<bool> EstSupprimableCodeTVA(TVA tva)
        {
            return Service.EstSupprimableCodeTVA(tva);
        }

        /// <summary>
        /// Le code TVA peut-il être modifié.
        /// </summary>
        public BusinessResult<bool> EstModifiableCodeTVA(TVA tva, Guid exoDefautId)
        {
            return Service.EstModifiableCodeTVA(tva, exoDefautId);
        }

        /// <summary>
        /// Le code TVA est-il le code par défaut d'un compte.
        /// </summary>
        public BusinessResult<bool> EstCodeTVAParDefautDeCompte(TVA tva)
        {
            return Service.EstCodeTVAParDefautDeCompte(tva);
        }

        /// <summary>
        /// Crée dans le dossier le code TVA étalon portant l'identifiant donné.
        /// </summary>
        public BusinessResult<ResultatCreation> CreerTvaDepuisEtalon(Guid dossierCibleId, Guid exerciceId, Guid tvaEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            return Service.CreerTvaDepuisEtalon(dossierCibleId, exerciceId, tvaEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
        }

        /// <summary>
        /// Compte associé au compte de TVA de l'étalon.
        /// </summary>
        public BusinessResult<string> ObtenirCptAssocieTvaEtalon(Guid dossierEtalonId, Guid compteTvaId)
        {
            return Service.ObtenirCptAssocieTvaEtalon(dossierEtalonId, compteTvaId);
        }

        /// <summary>
        /// Met à jour le code TVA d'autoliquidation d'un code TVA.
        /// </summary>
        public BusinessResult MettreAJourTVAAutoLiquidation(Guid dossierId, Guid tvaId, Guid tvaAutoLiquidationId)
        {
            return Service.MettreAJourTVAAutoLiquidation(dossierId, tvaId, tvaAutoLiquidationId);
        }

        /// <summary>
        /// Crée sur l'exercice le code TVA étalon pour une affectation.
        /// </summary>
        public BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(Guid dossierId, Guid exerciceId, string codeTVA, int tailleNoCompte)
        {
            return Service.CreerTVAExoPourAffectationDepuisEtalon(dossierId, exerciceId, codeTVA, tailleNoCompte);
        }

        /// <summary>
        /// Nettoie le code TVA de l'exercice.
        /// </summary>
        public BusinessResult NettoyerTVA(Guid dossierId, string codeTVA, Guid exerciceId)
        {
            return Service.NettoyerTVA(dossierId, codeTVA, exerciceId);
        }

        /// <summary>
        /// Agrégat des préférences TVA d'un concept dans un contexte.
        /// </summary>
        public BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            return Service.ChargerAggregatPreferenceValeur(contexte, idConcept);
        }

        /// <summary>
        /// Agrégat des préférences TVA d'un concept et d'un masque dans un contexte.
        /// </summary>
        public BusinessResult<AggregatPreferenceValeur<CO_PrefTVA>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            return Service.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
        }

        /// <summary>
        /// Synthèse des préférences TVA d'un concept.
        /// </summary>
        public BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept);
        }

        /// <summary>
        /// Synthèse des préférences TVA d'un concept et d'un masque.
        /// </summary>
        public BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(Guid idConcept, int? idMasque)
        {
            return Service.ChargerSynthesePreferenceValeur(idConcept, idMasque);
        }

        /// <summary>
        /// Synthèse des préférences TVA d'un concept dans un contexte.
        /// </summary>
        public BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            return Service.ChargerSynthesePreferenceValeur(contexte, idConcept);
        }

        /// <summary>
        /// Synthèse des préférences TVA d'un concept et d'un masque dans un contexte.
        /// </summary>
        public BusinessResult<CO_PrefTVA> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque)
        {
            return Service.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
        }

        /// <summary>
        /// Enregistre les préférences TVA d'un concept dans un contexte.
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefTVA entite)
        {
            return Service.EnregistrerPreferenceValeur(contexte, idConcept, entite);
        }

        /// <summary>
        /// Enregistre les préférences TVA d'un concept et d'un masque dans un contexte.
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, int? idMasque, CO_PrefTVA entite)
        {
            return Service.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
        }

        /// <summary>
        /// Préférences compta TVA d'une catégorie.
        /// </summary>
        public BusinessResult<List<PreferenceCompta<TypeParametrageTVA>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            return Service.ChargerListePreferenceCompta(idCategorie);
        }
    }
}
