/*
 * Declares the WCF contract for reading, saving and checking auto-instantiation settings within a
 * perimeter version. The read and the check accept a nullable versionId, and the save operation
 * takes none.
 */
#region

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service des AutoInstanciations pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAutoInstanciationService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<AutoInstanciation>> ObtenirListeAutoInstanciation(List<Guid> listePerimetreId, Guid perimetreVersionId, Guid? versionId);

        /// <summary>
        /// Saves two kinds of object in one call, AutoInstanciation and ParamAutoInstanciation.
        /// Each kind is split into lists to add, modify and delete.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListeAutoInstanciation(IList<AutoInstanciation> listeAutoInstanciationAAjouter, IList<AutoInstanciation> listeAutoInstanciationAModifier,
            IList<AutoInstanciation> listeAutoInstanciationASupprimer, IList<ParamAutoInstanciation> listeParamAutoInstanciationAAjouter,
            IList<ParamAutoInstanciation> listeParamAutoInstanciationAModifier, IList<ParamAutoInstanciation> listeParamAutoInstanciationASupprimer,
            IEnumerable<Guid> listePerimetreId, Guid perimetreVersionId);

        /// <summary>
        /// Takes no perimeter ids, only one business class id and the version scope, and returns a
        /// bool inside the result.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> VerifierClasseMetierUtiliseeDansAutoInstanciation(Guid classeMetierId, Guid perimetreVersionId, Guid? versionId);
    }
}
