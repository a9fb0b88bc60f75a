/*
 * Declares a WCF contract for finding duplicate entries: a list filtered by FiltreDoublonEcriture,
 * or counts per dossier.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region des Interfaces
    /// <summary>
    /// le service de recherche des écritures en doublon
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDoublonEcritureService : IServiceBase
    {
        /// <summary>
        /// Results are driven entirely by the filter object.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Ecriture>> DonnerListeDoublonEcritures(FiltreDoublonEcriture filtreEcriture);

        /// <summary>
        /// Takes no arguments, so no dossier scope is passed in.
        /// </summary>
        [OperationContract]
        BusinessResult<List<DossierNombreEcritureDoublon>> DonnerListeDossierNombreEcritureDoublon();
    }
    #endregion
}
