using System;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers
{
    /// <summary>
    /// Service d'initialisation des dossiers instancié par les services externes : chaque opération est passée au service
    /// <see cref="IInitialisationDossierService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class InitialisationDossierService
    {
        /// <summary>
        /// Service d'initialisation des dossiers du contexte courant.
        /// </summary>
        private static IInitialisationDossierService Service
        {
            get { return ServiceProviderHelper<IInitialisationDossierService>.Instance; }
        }

        /// <summary>
        /// Initialise un dossier a minima.
        /// </summary>
        public BusinessResult InitialiserDossierAMinima(ParametreInitialisationDossierAMinima parametre)
        {
            return Service.InitialiserDossierAMinima(parametre);
        }

        /// <summary>
        /// Initialise un dossier ; rend l'identifiant du dossier créé.
        /// </summary>
        public BusinessResult<Guid> InitialiserDossier(string codeColla, ParamInitialisationDossier paramInitDossier, bool initSocieteGCGI)
        {
            return Service.InitialiserDossier(codeColla, paramInitDossier, initSocieteGCGI);
        }
    }
}
