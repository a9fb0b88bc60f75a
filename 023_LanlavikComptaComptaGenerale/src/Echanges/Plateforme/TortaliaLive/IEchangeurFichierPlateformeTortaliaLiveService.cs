/*
 * Receives dossiers from the TortaliaLive platform, either from a list of tokens or for a whole
 * domain, and returns a list of ResultatInitialisationDossier.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    /// <summary>
    /// Interface du service métier de réception des dossiers de la plateforme TortaliaLive
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangeurFichierPlateformeTortaliaLiveService : IServiceBase
    {
        //CO-117303
        [OperationContract]
        BusinessResult<List<ResultatInitialisationDossier>> Recevoir(List<string> tokens);

        /// <summary>
        /// Reads the integer domain identifier from a token, the same kind of value that
        /// RecevoirDossiersPourUnDomaine takes.
        /// </summary>
        [OperationContract]
        BusinessResult<int> LireDomaineToken(string token);

        [OperationContract]
        BusinessResult<List<ResultatInitialisationDossier>> RecevoirDossiersPourUnDomaine(int domaineId);
    }
}
