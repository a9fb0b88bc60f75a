using Isaservice = Lanlavik.ServiceModel;
using Isadata = Lanlavik.Data;
using BellatroEnum = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System.Collections.Generic;
    using System.ServiceModel;


    /// <summary>
    /// Interface de service des états et des formes
    /// </summary>
    [ServiceContract]
    [Isaservice.StandardFaults]
    public interface ICEtatFormeService : Isaservice.IServiceBase
    {
        #region Méthodes métier

        /// <summary>
        /// Charger la liste des états par codeEtat
        /// </summary>
        /// <param name="listeTypeEdition">liste des types d'édition recherchés.</param>
        /// <returns>Le code d'erreur</returns>
        [OperationContract]
        Isadata.BusinessResult<List<CEtat>> ChargerListeEtat(List<BellatroEnum.TypeEtat> listeTypeEdition);

        /// <summary>
        /// Charger l'état par le code état,
        /// </summary>
        /// <param name="codeEtat">Code état</param>
        /// <param name="typeEdition">Type d'édition</param>
        /// <param name="typePropriete">Type propriété</param>
        /// <returns>L'état retourné dans le dataresult.</returns>
        [OperationContract]
        Isadata.BusinessResult<CEtat> ChargerEtat(string codeEtat, BellatroEnum.TypeEtat typeEdition,
            BellatroEnum.TypePropriete typePropriete);

        /// <summary>
        /// Charger la liste des entrées de formes
        /// </summary>
        /// <returns>Liste des formes dans le data result</returns>
        [OperationContract]
        Isadata.BusinessResult<List<CForme>> ChargerListeForme();

        /// <summary>
        /// Charger une forme à partir d'un code et type.
        /// </summary>
        /// <param name="codeForme">code forme</param>
        /// <param name="typeForme">type forme</param>
        /// <param name="typePropriete">type propriété</param>
        /// <returns>CForme</returns>
        [OperationContract]
        Isadata.BusinessResult<CForme> ChargerForme(string codeForme, string typeForme, string typePropriete);

        /// <summary>
        /// Charger la liste des états formes par codeEtat
        /// </summary>
        /// <param name="codeEtat">le code de l'état recherché</param>
        /// <param name="typeEdition">le type d'édition recherché</param>
        /// <param name="typePropriete">le type de propriété recherché</param>
        /// <returns>Liste des états formes dans le dataresult</returns>
        [OperationContract]
        Isadata.BusinessResult<List<CEtatForme>> ChargerListeEtatForme(string codeEtat, BellatroEnum.TypeEtat typeEdition,
            BellatroEnum.TypePropriete typePropriete);

        /// <summary>
        /// Charger la liste des formes
        /// </summary>
        /// <param name="filtreFormeUtilitaire">filtre sur forme</param>
        /// <param name="niveauContenu">niveau de contenu</param>
        /// <returns>Liste des formes dans le dataresult</returns>
        [OperationContract]
        Isadata.BusinessResult<List<CForme>> ChargerListeFormeUtilitaire(FiltreCFormeUtilitaire filtreFormeUtilitaire, BellatroEnum.NiveauContenuForme niveauContenu);

        /// <summary>
        /// supprimer la liste des formes
        /// </summary>
        /// <param name="listForme">liste des formes</param>
        /// <returns>succes: nombre de forme:, ou "100" si aucune...</returns>
        [OperationContract]
        Isadata.BusinessResult<int> SupprimerListeforme(List<CForme> listForme);
        #endregion
    }
}
