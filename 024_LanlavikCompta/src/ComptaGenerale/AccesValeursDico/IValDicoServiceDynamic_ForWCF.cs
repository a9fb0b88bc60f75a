/*
 * Declares the dictionary-values service contract that WCF exposes under the wire name
 * IValDicoService rather than the interface's own name, so clients and hosts bound to that name
 * match this type. Its operations read, save and purge dictionary values, load dictionaries,
 * variables, subdivisions and variable list types, and run per-socie maintenance. Every operation
 * returns a Lanlavik.Data.BusinessResult, either bare when the caller only needs the outcome or
 * generic when it also carries a payload such as a list of Dictionnaire. No OperationContract here
 * sets a Name, so each operation is published under its method name. That works only while method
 * names stay unique: adding an overload would need an explicit Name to avoid a clash. The contract
 * holds no state and fixes no call order; any sequencing between, for example, reading and then
 * saving dictionaries is left to the caller.
 */
namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>IValDicoService</summary>
    [global::System.ServiceModel.ServiceContractAttribute(Name="IValDicoService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IValDicoServiceDynamic_ForWCF
    {

        /// <summary>LireValeursDictionnaires</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> LireValeursDictionnaires(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos, global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteres, global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuDictionnaire contenuDico, global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.ContenuVariable contenuVariable);
        /// <summary>EnregistrerValeursDictionnaires</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerValeursDictionnaires(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos);
        /// <summary>EnregistrerEnregistrements</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerEnregistrements(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enregistrement> listeEnregistrements);
        /// <summary>PurgerDictionnaires</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult PurgerDictionnaires(global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> listeDicos, global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.CriteresValeurs criteres);
        /// <summary>ChargerListeDictionnaire</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire>> ChargerListeDictionnaire(global::System.Collections.Generic.List<string> listeCodeDictionnaire);
        /// <summary>ChargerListeVariable</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Variable>> ChargerListeVariable(global::System.Collections.Generic.List<string> listeCodeDictionnaire);
        /// <summary>ChargerVariableDepuisReference</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Variable> ChargerVariableDepuisReference(string reference);
        /// <summary>ChargerListeSousDivisionDico</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<SousDivisionDico>> ChargerListeSousDivisionDico();
        /// <summary>RecupererValeurDictionnaire</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<ValeurVariableDico> RecupererValeurDictionnaire(string codeDictionnaire, string codeValeur);
        /// <summary>ChargerListeTypesListesVariables</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeListeVariable>> ChargerListeTypesListesVariables();
        /// <summary>ChargerListeElementsListeVariable</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<ElementListeVariable>> ChargerListeElementsListeVariable(string codeListe);
        /// <summary>DefusionnerDossierGCValDico</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult DefusionnerDossierGCValDico(string socie, string baseGC, string baseInd);
        /// <summary>NettoyerTableValuesParSocie</summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult NettoyerTableValuesParSocie(string socie);
        /// <summary>
        /// Like NettoyerTableValuesParSocie just above, this operation is scoped by a single socie
        /// string and returns a bare BusinessResult, so the caller learns only success or failure
        /// and gets no data back. Its OperationContract has no Name, so WCF publishes it under the
        /// method name, and renaming the method changes the operation that clients call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult SupprimerGuidInvalidesDicoAssociesParSocie(string socie);
    }
}
