using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Service externe des catégories - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICategorieServiceV1
    {
        /// <summary>
        /// Charge la liste des catégories du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<CategorieV1>> ChargerListeCategorie(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1);

        /// <summary>
        /// Charge la liste des catégories de l'étalon du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<CategorieV1>> ChargerListeCategorieEtalons(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1);

        /// <summary>
        /// Crée dans le dossier une catégorie de l'étalon.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<CategorieV1> CreerCategorieDepuisEtalon(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1);
    }
}
