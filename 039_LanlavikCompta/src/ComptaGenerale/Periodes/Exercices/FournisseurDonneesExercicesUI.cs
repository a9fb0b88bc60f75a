using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Permet de fournir au module Gestion Liasse les données pour exercices pour le traitement des duplications
    /// de bilan modèles depuis une liasse
    /// </summary>
    public class FournisseurDonneesExercicesUI : IFournisseurDonneesExercice
    {
        #region IFournisseurDonnees Membres

        /// <summary>
        /// Calls the fiscal year service directly, without any local object context or cache.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return (ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(dossierId, exerciceId));
        }

        #endregion
    }
}
