namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service de la clôture instancié par les services externes : chaque opération est passée au service
    /// <see cref="IClotureService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ClotureService
    {
        /// <summary>
        /// Service de la clôture du contexte courant.
        /// </summary>
        private static IClotureService Service
        {
            get { return ServiceProviderHelper<IClotureService>.Instance; }
        }

        /// <summary>
        /// État du processus de clôture en cours du dossier.
        /// </summary>
        public BusinessResult<ClotureEtatProcessus> ExisteProcessusCloture(Guid dossierId)
        {
            return Service.ExisteProcessusCloture(dossierId);
        }
    }
}
