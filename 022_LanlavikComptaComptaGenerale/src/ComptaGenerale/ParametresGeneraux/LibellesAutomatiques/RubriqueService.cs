namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des rubriques instancié par les services externes : chaque opération est passée au service
    /// <see cref="IRubriqueService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class RubriqueService
    {
        /// <summary>
        /// Service des rubriques du contexte courant.
        /// </summary>
        private static IRubriqueService Service
        {
            get { return ServiceProviderHelper<IRubriqueService>.Instance; }
        }

        /// <summary>
        /// Rubriques du dossier.
        /// </summary>
        public BusinessResult<List<Rubrique>> ChargerListeRubrique(int domaineId, Guid dossierId)
        {
            return Service.ChargerListeRubrique(domaineId, dossierId);
        }

        /// <summary>
        /// Rubriques étalons du dossier.
        /// </summary>
        public BusinessResult<List<Rubrique>> ChargerListeRubriqueEtalon(Guid dossierId)
        {
            return Service.ChargerListeRubriqueEtalon(dossierId);
        }
    }
}
