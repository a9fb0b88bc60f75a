using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Favoris
{
    /// <summary>
    /// Service externe des favoris de consultation
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFavoriServiceV1 : IServiceBase
    {
        /// <summary>
        /// Ajoute un favori au dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<FavoriV1> AjouterFavori(ExternalContextV1 contexte, ParamAjoutFavoriV1 param);

        /// <summary>
        /// Modifie les favoris du dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 ModifierListeFavori(ExternalContextV1 contexte, ParamMAJFavoriV1 param);

        /// <summary>
        /// Change l'état d'activation d'un favori
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 ModifierEtatActivation(ExternalContextV1 contexte, ParamActivationFavoriV1 param);

        /// <summary>
        /// Charge les favoris du dossier avec leurs soldes
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<FavoriV1>> ChargerListeFavori(ExternalContextV1 contexte, ParamFavoriV1 param);
    }
}
