namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des comptes de relevé bancaire instancié par les services externes : chaque opération est passée au service
    /// <see cref="ICptReleveBancaireService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class CptReleveBancaireService
    {
        /// <summary>
        /// Service des comptes de relevé bancaire du contexte courant.
        /// </summary>
        private static ICptReleveBancaireService Service
        {
            get { return ServiceProviderHelper<ICptReleveBancaireService>.Instance; }
        }

        /// <summary>
        /// Comptes de relevé bancaire du dossier.
        /// </summary>
        public BusinessResult<List<CptReleveBancaire>> ChargerListeCompteReleveBancaire(Guid dossierId)
        {
            return Service.ChargerListeCompteReleveBancaire(dossierId);
        }

        /// <summary>
        /// Enregistre les comptes de relevé bancaire ajoutés, modifiés et supprimés.
        /// </summary>
        public BusinessResult EnregistrerComptesReleveBancaire(Guid dossierId, List<CptReleveBancaire> listeAAjouter, List<CptReleveBancaire> listeAModifier, List<Guid> listeASupprimer)
        {
            return Service.EnregistrerComptesReleveBancaire(dossierId, listeAAjouter, listeAModifier, listeASupprimer);
        }
    }
}
