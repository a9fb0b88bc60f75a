using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Service d'activation des dossiers ElreNex instancié par les services externes : chaque opération est passée au service
    /// <see cref="IElreNexActivationDossierService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class ElreNexActivationDossierService
    {
        /// <summary>
        /// Service d'activation des dossiers ElreNex du contexte courant.
        /// </summary>
        private static IElreNexActivationDossierService Service
        {
            get { return ServiceProviderHelper<IElreNexActivationDossierService>.Instance; }
        }

        /// <summary>
        /// Importe l'état actif/inactif des dossiers.
        /// </summary>
        public BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(List<Guid> dossierAActiver, List<Guid> dossierADesactiver, string login, string nom)
        {
            return Service.ImporterEtatDossiers(dossierAActiver, dossierADesactiver, login, nom);
        }

        /// <summary>
        /// Met à jour l'état actif/inactif des dossiers.
        /// </summary>
        public BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(List<Guid> dossierAActiver, List<Guid> dossierADesactiver, string login, string nom)
        {
            return Service.MettreAJourEtatDossiers(dossierAActiver, dossierADesactiver, login, nom);
        }
    }
}
