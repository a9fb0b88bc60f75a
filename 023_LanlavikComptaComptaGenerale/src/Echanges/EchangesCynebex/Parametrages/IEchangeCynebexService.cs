using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    /// <summary>
    /// Contrat a exposer pour l'utilisation d'un échange Cynebex
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IEchangeCynebexService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de recevoir les données de cynebex
        /// </summary>
        /// <param name="contexte"> Le contexte de l'échange </param>
        /// <param name="identifiantTraitement"> id du traitement </param>
        [OperationContract]
        BusinessResult RecevoirEchangeCynebex(ContexteFichierVersSQLEchangeCynebex contexte, Guid identifiantTraitement);

        /// <summary>
        /// Méthode permettant d'envoyer les données de cynebex
        /// </summary>
        /// <param name="contexte"> Le contexte de l'échange </param>
        /// <param name="identifiantTraitement"> id du traitement </param>
        [OperationContract]
        BusinessResult EnvoiEchangeCynebex(ContexteSQLVersFichierEchangeCynebex contexte, Guid identifiantTraitement);
    }
}
