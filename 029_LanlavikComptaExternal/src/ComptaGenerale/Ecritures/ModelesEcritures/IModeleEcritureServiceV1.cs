using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Service externe des modèles d'écriture
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IModeleEcritureServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les modèles d'écriture du dossier et/ou de ses dossiers étalons
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<EcritureModeleDescriptionV1>> ChargerListeModeleEcriture(ExternalContextV1 contexte, ParamChargementListeModeleEcritureV1 parametre);

        /// <summary>
        /// Charge un modèle d'écriture depuis un dossier étalon
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<EcritureModeleDescriptionV1> ChargerModeleEcritureDepuisEtalon(ExternalContextV1 contexte, ParamChargementModeleEcritureDepuisEtalonV1 parametre);
    }
}
