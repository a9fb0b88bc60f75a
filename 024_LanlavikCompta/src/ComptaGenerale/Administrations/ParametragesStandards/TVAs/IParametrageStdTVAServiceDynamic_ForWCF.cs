/*
 * Declares the WCF contract for standard VAT settings: forms, territories, rate types, operation
 * types and operation natures. For each, a load returns the list and a save takes one batch of
 * additions, changes and deleted codes; further calls check by code whether an item exists or has
 * related items.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    [ServiceContract(Name = "IParametrageStdTVAService")]
    [StandardFaults]
    public interface IParametrageStdTVAServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult<List<FormulaireTVA>> ChargerListeFormulairesTVA();

        /// <summary>
        /// The batch comes as three lists: whole objects to add, whole objects to change, and only
        /// the codes of those to delete, so a deletion needs no loaded object.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult EnregistrerListeFormulaireTVA(List<FormulaireTVA> formulairesTVAAjoutes, List<FormulaireTVA> formulairesTVAModifies, List<string> codesFormulaireTVASupprimes);

        [OperationContractAttribute]
        BusinessResult<bool> ExisteDeclarationPourFormulaireTVA(string codeFormulaireTVA);

        [OperationContractAttribute]
        BusinessResult<FormulaireTVA> ChargerFormulaireTVA(string formulaireTVACode);

        [OperationContractAttribute]
        BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode);

        [OperationContractAttribute]
        BusinessResult<List<TerritoireTVA>> ChargerListeTerritoireTVA();

        [OperationContractAttribute]
        BusinessResult EnregistrerListeTerritoireTVA(List<TerritoireTVA> territoiresTVAAjoutes, List<TerritoireTVA> territoiresTVAModifies, List<string> codesTerritoiresTVASupprimes);

        [OperationContractAttribute]
        BusinessResult<List<TypeTauxTVA>> ChargerListeTypeTauxTVA();

        [OperationContractAttribute]
        BusinessResult EnregistrerListeTypeTauxTVA(List<TypeTauxTVA> typeTauxTVAAjoutes, List<TypeTauxTVA> typeTauxTVAModifies, List<string> codesTypeTauxTVASupprimes);

        /// <summary>
        /// This check and the next take a territory code and answer with a bool, one for rate types
        /// and one for operation types.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoireTVA);

        [OperationContractAttribute]
        BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoireTVA);

        [OperationContractAttribute]
        BusinessResult<List<TypeOperationTVA>> ChargerListeTypeOperationsTVA();

        [OperationContractAttribute]
        BusinessResult EnregistrerListeTypeOperationTVA(List<TypeOperationTVA> typeOperationTVAAjoutes, List<TypeOperationTVA> typesOperationTVAModifies, List<string> codesTypeOperationTVASupprimes);

        /// <summary>
        /// These two checks follow the same pattern one level down, from operation type to
        /// emplacement and from nature to operation type.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult<bool> ExisteEmplacementTVAPourTypeOperationTVA(string codeTypeOperationTVA);

        [OperationContractAttribute]
        BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperationTVA);

        [OperationContractAttribute]
        BusinessResult<List<NatureOperationTVA>> ChargerListeNatureOperationTVA();

        [OperationContractAttribute]
        BusinessResult EnregistrerListeNatureOperationTVA(List<NatureOperationTVA> naturesOperationsTVAAjoutees, List<NatureOperationTVA> naturesOperationsTVAModifiees, List<string> codesNaturesOperationsTVASupprimees);
    }
}
