/*
 * Declares the WCF contract for listing menus, reading the settings of one menu, and saving the
 * trees placed in a menu.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Service des menus pour la partie administration.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMenuAdministrationService : IServiceBase
    {
        /// <summary>
        /// Menu contents are ParamArbre lists split into add, modify and delete, the same type that
        /// the tree service saves.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerParametrageMenu(Guid menuId, List<ParamArbre> listeContenuMenuAjout, List<ParamArbre> listeContenuMenuModif, List<ParamArbre> listeContenuMenuSuppression, Guid perimetreVersionId);

        /// <summary>
        /// The only operation in this document that takes no parameter, so the call carries no
        /// perimeter or version scope.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ParamMenu>> ObtenirListeParamMenu();

        [OperationContract]
        BusinessResult<ParamMenu> ObtenirParametrageMenu(Guid menuId, List<VuePerimetre> listePerimetre, Guid perimetreVersionId, Guid? versionId);

    }
}
