using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
    /// <summary>
    /// Service des valeurs des dictionnaires de variables.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IValDicoService : IServiceBase
    {
        /// <summary>
        /// Lit les valeurs des dictionnaires selon les critères.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Dictionnaire>> LireValeursDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres, ContenuDictionnaire contenuDico, ContenuVariable contenuVariable);

        /// <summary>
        /// Enregistre les valeurs des dictionnaires.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerValeursDictionnaires(List<Dictionnaire> listeDicos);

        /// <summary>
        /// Enregistre des enregistrements de valeurs.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerEnregistrements(List<Enregistrement> listeEnregistrements);

        /// <summary>
        /// Supprime les valeurs des dictionnaires selon les critères.
        /// </summary>
        [OperationContract]
        BusinessResult PurgerDictionnaires(List<Dictionnaire> listeDicos, CriteresValeurs criteres);

        /// <summary>
        /// Charge les dictionnaires dont les codes sont donnés.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Dictionnaire>> ChargerListeDictionnaire(List<string> listeCodeDictionnaire);

        /// <summary>
        /// Charge les variables des dictionnaires dont les codes sont donnés.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Variable>> ChargerListeVariable(List<string> listeCodeDictionnaire);

        /// <summary>
        /// Charge la variable désignée par une référence.
        /// </summary>
        [OperationContract]
        BusinessResult<Variable> ChargerVariableDepuisReference(string reference);

        /// <summary>
        /// Charge les subdivisions des dictionnaires.
        /// </summary>
        [OperationContract]
        BusinessResult<List<SousDivisionDico>> ChargerListeSousDivisionDico();

        /// <summary>
        /// Récupère une valeur d'un dictionnaire.
        /// </summary>
        [OperationContract]
        BusinessResult<ValeurVariableDico> RecupererValeurDictionnaire(string codeDictionnaire, string codeValeur);

        /// <summary>
        /// Charge les types de listes de variables.
        /// </summary>
        [OperationContract]
        BusinessResult<List<TypeListeVariable>> ChargerListeTypesListesVariables();

        /// <summary>
        /// Charge les éléments d'une liste de variables.
        /// </summary>
        [OperationContract]
        BusinessResult<List<ElementListeVariable>> ChargerListeElementsListeVariable(string codeListe);

        /// <summary>
        /// Défusionne les valeurs des dictionnaires d'un dossier de gestion commerciale.
        /// </summary>
        [OperationContract]
        BusinessResult DefusionnerDossierGCValDico(string socie, string baseGC, string baseInd);

        /// <summary>
        /// Nettoie la table des valeurs d'une société.
        /// </summary>
        [OperationContract]
        BusinessResult NettoyerTableValuesParSocie(string socie);

        /// <summary>
        /// Supprime les identifiants invalides des dictionnaires associés d'une société.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerGuidInvalidesDicoAssociesParSocie(string socie);
    }
}
