namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des libellés automatiques instancié par les services externes : chaque opération est passée au service
    /// <see cref="ILibelleAutomatiqueService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class LibelleAutomatiqueService
    {
        /// <summary>
        /// Service des libellés automatiques du contexte courant.
        /// </summary>
        private static ILibelleAutomatiqueService Service
        {
            get { return ServiceProviderHelper<ILibelleAutomatiqueService>.Instance; }
        }

        /// <summary>
        /// Libellés automatiques du dossier dans le contexte donné.
        /// </summary>
        public BusinessResult<List<LibelleAutomatique>> ChargerListeLibellesAutomatiquesDossier(int domaineId, Guid dossierId, ContexteLibelleAuto contexteChargement)
        {
            return Service.ChargerListeLibellesAutomatiquesDossier(domaineId, dossierId, contexteChargement);
        }

        /// <summary>
        /// Enregistre le libellé automatique.
        /// </summary>
        public BusinessResult EnregistrerLibelleAutomatique(Guid dossierId, LibelleAutomatique libelleAutomatique)
        {
            return Service.EnregistrerLibelleAutomatique(dossierId, libelleAutomatique);
        }

        /// <summary>
        /// Enregistre les libellés automatiques ajoutés, modifiés et supprimés.
        /// </summary>
        public BusinessResult EnregistrerLibellesAutomatiques(Guid dossierId, List<LibelleAutomatique> ajoutes, List<LibelleAutomatique> modifies, List<Guid> supprimes, ContexteLibelleAuto contexteLibelle)
        {
            return Service.EnregistrerLibellesAutomatiques(dossierId, ajoutes, modifies, supprimes, contexteLibelle);
        }
    }
}
