/*
 * Declares a WCF contract of two request-reply operations that both take the Guid lists
 * DossierAActiver and DossierADesactiver plus login and nom, and return ElreNexEtatDossiersRetour.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex;
using System;
using Lanlavik.Data;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using System.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage
{
    [ServiceContract]    
    [StandardFaults]
    public interface IElreNexActivationDossierService : IServiceBase
    {
        [OperationContract]                
        BusinessResult<ElreNexEtatDossiersRetour> ImporterEtatDossiers(List<Guid> DossierAActiver, List<Guid> DossierADesactiver, string login, string nom);

        /// <summary>
        /// Same signature as ImporterEtatDossiers, so the two differ only in what the service does
        /// with the call.
        /// </summary>
        [OperationContract]
        BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossiers(List<Guid> DossierAActiver, List<Guid> DossierADesactiver, string login, string nom);
    }
}
