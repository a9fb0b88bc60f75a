namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des activités instancié par les services externes : chaque opération est passée au service
    /// <see cref="IActiviteService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ActiviteService
    {
        /// <summary>
        /// Service des activités du contexte courant.
        /// </summary>
        private static IActiviteService Service
        {
            get { return ServiceProviderHelper<IActiviteService>.Instance; }
        }

        /// <summary>
        /// Activité de l'exercice portant l'identifiant donné.
        /// </summary>
        public BusinessResult<Activite> ChargerActiviteParId(Guid dossierId, Guid exerciceId, Guid activiteId)
        {
            return Service.ChargerActiviteParId(dossierId, exerciceId, activiteId);
        }

        /// <summary>
        /// Activités de l'exercice portant les identifiants donnés.
        /// </summary>
        public BusinessResult<List<Activite>> ChargerListeActiviteParId(int? domaineId, Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeActiviteId)
        {
            return Service.ChargerListeActiviteParId(domaineId, dossierId, exerciceId, listeActiviteId);
        }

        /// <summary>
        /// Page d'activités de l'exercice commençant à la clé donnée.
        /// </summary>
        public PaginatedBusinessResult<Guid?, List<Activite>> ChargerListeActiviteParPage(int? domaineId, Guid dossierId, Guid exerciceId, Guid? firstKey)
        {
            return Service.ChargerListeActiviteParPage(domaineId, dossierId, exerciceId, firstKey);
        }

        /// <summary>
        /// Activités étalons du dossier.
        /// </summary>
        public BusinessResult<List<ActiviteEtalon>> ChargerListeActiviteEtalon(Guid dossierId)
        {
            return Service.ChargerListeActiviteEtalon(dossierId);
        }

        /// <summary>
        /// Crée dans le dossier l'activité étalon portant le code donné.
        /// </summary>
        public BusinessResult<ResultatCreation> CreerActiviteDepuisEtalonParCode(Guid dossierCibleId, Guid exerciceCibleId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId)
        {
            return Service.CreerActiviteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeActivite, dossierEtalonMaitreId, domaineEtalonMaitreId);
        }
    }
}
