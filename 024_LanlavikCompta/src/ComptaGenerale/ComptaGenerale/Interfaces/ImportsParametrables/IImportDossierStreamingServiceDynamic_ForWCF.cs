#region Imports...
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.ServiceModel.Streaming;



#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Service de streaming import de dossier
    /// </summary>
    [ServiceContract(Name = "IImportDossierStreamingService")]
    [StandardFaults]
    public interface IImportDossierStreamingServiceDynamic_ForWCF
    {
        #region ImportDossier

        /// <summary>
        /// Permettre de télécharger le contenu en CSV des Anomalies de l'import
        /// </summary>
        /// <param name="paramChargerListeCsv">ParamChargerListeCSV</param>
        /// <returns>BRListeESRV1</returns>
        [OperationContract]
        StreamResponse ChargerListeAnomalieCsv(ParamChargerListeCsv paramChargerListeCsv);

        /// <summary>
        /// Load List ImportDossierLigneResultat to Csv
        /// </summary>
        /// <param name="paramChargerListeCsv">ParamChargerListeCSV</param>
        /// <returns>BRListeESRV1</returns>
        [OperationContract]
        StreamResponse ChargerListeImportLigneCsv(ParamChargerListeCsv paramChargerListeCsv);


        /// <summary>
        /// Permet d'enregistrer un fichier dans la bdd, ou de relire celui déjà présent en fonction de l'action
        /// </summary>
        [OperationContract]
        RetourEnregistrerFichier EnregistrerImportDossierFlux(ParamEnregistrerFichierFlux paramEnregistrerFichierFlux);

        #endregion
    }
}
