using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service pour la vérification automatique du paramétrage des écrans
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IVerificationParametresEcranService
    {
        /// <summary>
        /// Vérifier si le paramétrage en entrée correspond aux normes requises pour l'écran indiqué
        /// </summary>
        /// <param name="ecranId">Identifiant de l'écran à vérifier</param>
        /// <param name="zoneParametrage">Paramétrage du champ à vérifier</param>
        /// <param name="listePerimetreId">Liste des périmètres des paramétrages</param>
        /// <param name="perimetreVersionId">Périmetre ou se trouve les données</param>
        /// <returns>Un message en cas de problème</returns>
        [OperationContract]
        BusinessResult<string> VerifierZoneParametragePourEcran(Guid ecranId, string zoneParametrage, IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);
    }
}
