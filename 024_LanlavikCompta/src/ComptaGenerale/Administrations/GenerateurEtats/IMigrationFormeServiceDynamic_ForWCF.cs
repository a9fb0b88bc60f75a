using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Wire name is IMigrationFormeService; forms migrate either by type or by an explicit list.
    /// </summary>
    [ServiceContract(Name = "IMigrationFormeService")]
    [StandardFaults]
    public interface IMigrationFormeServiceDynamic_ForWCF
    {
        /// <summary>
        /// Migration des formes état selon le type de l'état.
        /// Le périmetre et le fichier contenant les formes à migrer sont récupérées dans la config de la DLL.
        /// La méthode de migration se base sur le nom de la forme explicite pour faire croiser les formes en table et les formes en fichier.
        /// </summary>
        /// <param name="typeDeFormeAMigrer">le type des états à migrer</param>
        /// <param name="forceMiseAjour">Si vrai les formes sont réécrites même si la date et l'heure sont identiques</param>
        /// <param name="estPerimetreBellatro">true si la transaction migrer une forme est exécutée sur un dossier en périmètre BELLATRO ou dossier avec périmètre supplémentaire en BELLATRO 
        /// Si false alors la transaction est exécutée sur un dossier en UTI</param>
        [OperationContract]
        BusinessResult<RetourMigrationForme> MigrerFormesParType(TypeForme typeDeFormeAMigrer, bool forceMiseAjour, bool estPerimetreBellatro, bool estPerimetreUti);

        /// <summary>
        /// Migration des formes états passées en paramètres.
        /// Le périmetre et le fichier contenant les formes à migrer sont récupérées dans la config de la DLL.
        /// La méthode de migration se base sur le nom de la forme explicite pour faire croiser les formes en table et les formes en fichier.
        /// </summary>
        /// <param name="listeCEtatForme">La liste des formes états à migrer, pour charger les formes à migrer depuis le fichier</param>
        /// <param name="forceMiseAjour">Si vrai les formes sont réécrites même si la date et l'heure sont identiques</param>
        [OperationContract]
        BusinessResult<RetourMigrationForme> MigrerFormesParListe(List<CEtatForme> listeCEtatForme, bool forceMiseAjour);

        /// <summary>
        /// Service de migration des infos du rapport passé en paramètres
        /// </summary>
        /// <param name="rapport">rapport d'erreurs à migrer</param>
        [OperationContract]
        void AjouterRapportTraitementForme(TreatmentReport rapport);
    }
}
