using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Service d'accès aux dictionnaires de valeurs et à leurs valeurs - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IValDicoServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les dictionnaires dont les codes sont donnés.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<DictionnaireV1>> ChargerListeDictionnaire(ExternalContextV1 context, List<string> listeCodesDictionnaire);

        /// <summary>
        /// Charge les variables des dictionnaires dont les codes sont donnés.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<VariableV1>> ChargerListeVariable(ExternalContextV1 context, List<string> listeCodesDictionnaire);

        /// <summary>
        /// Charge les variables désignées par leurs références.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<VariableV1>> ChargerListeVariableDepuisReferences(ExternalContextV1 context, List<string> listeReferences);

        /// <summary>
        /// Charge les types de listes de valeurs des variables.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<TypeListeVariableV1>> ChargerListeTypesListesVariables(ExternalContextV1 context);

        /// <summary>
        /// Charge les éléments d'une liste de valeurs de variable.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ElementListeVariableV1>> ChargerListeElementsListeVariable(ExternalContextV1 context, string codeListe);

        /// <summary>
        /// Crée une variable, et son dictionnaire s'il n'existe pas encore.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 CreerVariable(ExternalContextV1 context, DictionnaireV1 dictionnaireV1, VariableV1 variableV1);

        /// <summary>
        /// Charge les valeurs de variables demandées.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariables(ExternalContextV1 context, List<ValeurVariableV1> listeValeursALire);

        /// <summary>
        /// Charge les valeurs de variables demandées pour un dossier.
        /// </summary>
        [OperationContract(Name = "ChargerListeValeursVariablesDossier")]
        SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariables(ExternalContextV1 context, string codeDossier, List<ValeurVariableV1> listeValeursALire);

        /// <summary>
        /// Charge les valeurs de variables demandées pour une liste de dossiers.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ValeurVariableV1>> ChargerListeValeursVariablesListeDossiers(ExternalContextV1 context, IEnumerable<string> listeCodeDossier, List<ValeurVariableV1> listeValeursALire);

        /// <summary>
        /// Enregistre des valeurs de variables pour un dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerListeValeurVariables(ExternalContextV1 context, string codeDossier, List<ValeurVariableV1> listeValeursAEnregistrer);

        /// <summary>
        /// Charge les subdivisions des dictionnaires.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<SubdivisionDicoV1>> ChargerListeSubdivisionDico(ExternalContextV1 context);

        /// <summary>
        /// Décode une référence de valeur de variable.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<DescriptionVariableV1> DecodeReferenceValeur(ExternalContextV1 context, string referenceValeur);

        /// <summary>
        /// Reporte les valeurs d'un associé sur un autre, puis supprime le premier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 FusionnerAssocies(ExternalContextV1 context, Guid associeAConserver, Guid associeASupprimer);

        /// <summary>
        /// Lit les dictionnaires, leurs variables et leurs valeurs selon des critères.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<DictionnaireV2>> LireValeursDictionnaires(ExternalContextV1 contexte, CriteresDictionnairesV1 criteres);

        /// <summary>
        /// Supprime les valeurs des dictionnaires selon des critères.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 PurgerDictionnaires(ExternalContextV1 contexte, CriteresDictionnairesV1 criteresV1);
    }
}
