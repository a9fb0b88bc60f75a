namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des écritures instancié par les services externes : chaque opération est passée au service
    /// <see cref="IEcritureService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class EcritureService
    {
        /// <summary>
        /// Service des écritures du contexte courant.
        /// </summary>
        private static IEcritureService Service
        {
            get { return ServiceProviderHelper<IEcritureService>.Instance; }
        }

        /// <summary>
        /// Nombre d'écritures (1er élément) et de mouvements (2e élément) de l'exercice du dossier.
        /// </summary>
        public BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(Guid dossierId, Guid exerciceId)
        {
            return Service.DonnerNombreEcritureEtMouvementExercice(dossierId, exerciceId);
        }
    }
}
