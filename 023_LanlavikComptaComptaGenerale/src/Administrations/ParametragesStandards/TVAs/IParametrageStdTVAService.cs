using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>Contrat de services gérant la TVA</summary>
    [ServiceContract(Name = "IParametrageStdTVAService")]
    [StandardFaults]
    public interface IParametrageStdTVAService : IServiceBase
    {
        /// <summary>Charger les formulaires de déclaration de TVA paramétrés</summary>
        /// <returns>Liste des formulaires de déclaration de TVA trouvés</returns>
        [OperationContract]
        BusinessResult<List<FormulaireTVA>> ChargerListeFormulairesTVA();

        /// <summary>Enregistrer la liste des formulaires de TVA</summary>
        /// <param name="formulairesTVAAjoutes">Liste des formulaires de TVA qui ont été ajoutés</param>
        /// <param name="formulairesTVAModifies">Liste des formulaires de TVA qui ont été modifiés</param>
        /// <param name="codesFormulaireTVASupprimes">Liste des codes des formulaires de TVA qui ont été supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeFormulaireTVA(List<FormulaireTVA> formulairesTVAAjoutes, List<FormulaireTVA> formulairesTVAModifies, List<string> codesFormulaireTVASupprimes);

        /// <summary>Trouver la déclaration associée au formulaire ciblé</summary>
        /// <param name="codeFormulaireTVA">Code du formulaire TVA</param>
        /// <returns>Déclaration associée au formulaire de TVA si elle existe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteDeclarationPourFormulaireTVA(string codeFormulaireTVA);

        /// <summary>Charger le formulaire de déclaration de TVA paramétré</summary>
        /// <param name="formulaireTVACode">Code du formulaire de TVA à charger</param>
        /// <returns>Le formulaire de déclaration de TVA trouvé</returns>
        [OperationContract]
        BusinessResult<FormulaireTVA> ChargerFormulaireTVA(string formulaireTVACode);

        /// <summary>Teste si un formulaire existe</summary>
        /// <param name="formulaireTVACode">Code du formulaire de TVA à charger</param>
        /// <returns>BusinessResult<bool> Résultat attendu du métier</returns>
        [OperationContract]
        BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode);

        /// <summary>Charger les territoires TVA paramétrés</summary>
        /// <returns>Liste des territoires de TVA trouvés</returns>
        [OperationContract]
        BusinessResult<List<TerritoireTVA>> ChargerListeTerritoireTVA();

        /// <summary>Enregistrer la liste des territoires TVA</summary>
        /// <param name="territoiresTVAAjoutes">Liste des territoires TVA qui ont été ajoutés</param>
        /// <param name="territoiresTVAModifies">Liste des territoires TVA qui ont été modifiés</param>
        /// <param name="codesTerritoiresTVASupprimes">Liste des codes des territoires TVA qui ont été supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeTerritoireTVA(List<TerritoireTVA> territoiresTVAAjoutes, List<TerritoireTVA> territoiresTVAModifies, List<string> codesTerritoiresTVASupprimes);

        /// <summary>Charger les types de taux de TVA paramétrés</summary>
        /// <returns>Liste des types de taux de TVA trouvés</returns>
        [OperationContract]
        BusinessResult<List<TypeTauxTVA>> ChargerListeTypeTauxTVA();

        /// <summary>Enregistrer la liste des types de taux de TVA</summary>
        /// <param name="typeTauxTVAAjoutes">Liste des type de taux de TVA ajoutés </param>
        /// <param name="typeTauxTVAModifies">Liste des type de taux de TVA modifiés</param>
        /// <param name="codesTypeTauxTVASupprimes"> Liste des code des type de taux de TVA supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeTypeTauxTVA(List<TypeTauxTVA> typeTauxTVAAjoutes, List<TypeTauxTVA> typeTauxTVAModifies, List<string> codesTypeTauxTVASupprimes);

        /// <summary>Trouver le territoire TVA associé au type de taux ciblé</summary>
        /// <param name="codeTerritoireTVA">Code du territoire TVA</param>
        /// <returns>Type de taux de TVA associé au territoire de TVA si il existe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoireTVA);

        /// <summary>Trouver le type d'opération associé au territoire ciblé</summary>
        /// <param name="codeTerritoireTVA">Code du territoire TVA</param>
        /// <returns>Type d'opération de TVA associé au territoire de TVA si il existe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoireTVA);

        /// <summary>Charger la liste des types d'opération de TVA paramétrés</summary>
        /// <returns>Liste des types d'opération de TVA trouvés</returns>
        [OperationContract]
        BusinessResult<List<TypeOperationTVA>> ChargerListeTypeOperationsTVA();

        /// <summary>Enregistrer la liste des type d'opération de TVA</summary>
        /// <param name="typeOperationTVAAjoutes">Liste des type d'opérations de TVA ajoutés </param>
        /// <param name="typesOperationTVAModifies"> Liste des type d'opérations de TVA modifiés</param>
        /// <param name="codesTypeOperationTVASupprimes"> Liste des type d'opérations de TVA supprimés</param>
        [OperationContract]
        BusinessResult EnregistrerListeTypeOperationTVA(List<TypeOperationTVA> typeOperationTVAAjoutes, List<TypeOperationTVA> typesOperationTVAModifies, List<string> codesTypeOperationTVASupprimes);

        /// <summary>Vérifie s'il existe au moins un parcours comptable associé au type d'opération TVA </summary> 
        /// <param name="codeTypeOperationTVA">Code du type d'opération</param>
        /// <returns>vrai si il et associé au type d'opération, Faux si il ne l'est pas</returns>
        [OperationContract]
        BusinessResult<bool> ExisteEmplacementTVAPourTypeOperationTVA(string codeTypeOperationTVA);

        /// <summary>Trouver la nature de l'opération associé à un type d'opérations TVA</summary>
        /// <param name="codeNatureOperationTVA">Code de la nature de l'opération TVA</param>
        /// <returns>Type d'opération de TVA associé à la nature d'opérations de TVA si il existe</returns>
        [OperationContract]
        BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperationTVA);

        /// <summary>Charger la liste des natures d'opérations de TVA paramétrées</summary>
        /// <returns>Liste des natures d'opérations de TVA trouvées</returns>
        [OperationContract]
        BusinessResult<List<NatureOperationTVA>> ChargerListeNatureOperationTVA();

        /// <summary>Enregistrer la liste des natures d'opérations de TVA</summary>
        /// <param name="naturesOperationsTVAAjoutees">Liste des natures d'opérations de TVA ajoutées </param>
        /// <param name="naturesOperationsTVAModifiees">Liste des natures d'opérations de TVA modifiées</param>
        /// <param name="codesNaturesOperationsTVASupprimees">Liste des natures d'opérations de TVA supprimées</param>
        [OperationContract]
        BusinessResult EnregistrerListeNatureOperationTVA(List<NatureOperationTVA> naturesOperationsTVAAjoutees, List<NatureOperationTVA> naturesOperationsTVAModifiees, List<string> codesNaturesOperationsTVASupprimees);
    }
}
