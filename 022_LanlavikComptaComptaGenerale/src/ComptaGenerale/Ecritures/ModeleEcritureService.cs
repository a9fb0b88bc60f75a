namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des modèles d'écritures instancié par les services externes : chaque opération est passée au service
    /// <see cref="IModeleEcritureService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ModeleEcritureService
    {
        /// <summary>
        /// Service des modèles d'écritures du contexte courant.
        /// </summary>
        private static IModeleEcritureService Service
        {
            get { return ServiceProviderHelper<IModeleEcritureService>.Instance; }
        }

        /// <summary>
        /// Charger la liste des modèles d'écritures contenant des écritures d'un dossier du domaine donné :
        /// le domaine du contexte courant est celui du dossier le temps de l'appel (inchangé sans domaine).
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="domaineId">Domaine du dossier</param>
        public static BusinessResult<List<EcritureModeleDescription>> ChargerListeModelesAvecEcriture(Guid dossierId, int? domaineId)
        {
            int domaineCourant = ServiceContext.Current.DomainId;
            ServiceContext.Current.DomainId = domaineId ?? domaineCourant;
            try
            {
                return Service.ChargerListeModelesAvecEcriture(dossierId);
            }
            finally
            {
                ServiceContext.Current.DomainId = domaineCourant;
            }
        }

        /// <summary>
        /// Charger la description d'un modèle d'écriture d'un dossier du domaine donné.
        /// </summary>
        public BusinessResult<EcritureModeleDescription> ChargerModeleEcritureDescriptionSuivantDomaine(int domaineId, Guid dossierId, Guid modeleDescId, bool lazy)
        {
            return Service.ChargerModeleEcritureDescriptionSuivantDomaine(domaineId, dossierId, modeleDescId, lazy);
        }
    }
}
