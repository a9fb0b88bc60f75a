using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico
{
  /// <summary>
  /// Interface de la façade d'accès aux valeurs de dictionnaires
  /// </summary>
  /// <relation type="idem" idRef="298835" />
  /// <relation type="idem" idRef="378833" />
  /// <relation type="HierarchyParent" idRef="675002" />
  /// <relation type="ZClassifier" idRef="781216" />
  public interface IValDicoFacade // Issu du service IValDicoService
  {
    /// <summary>
    /// Méthode permettant de lire la valeur d'une liste de variable sur de multiples dictionnaires   
    /// </summary>
    /// <param name="entitesVariables">Liste de variables à lire</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Nouvelle liste de variables</returns>
    /// <relation type="templateHeader" />
    BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<EntiteVariableDico> entitesVariables, CriteresValeurs criteres);

    /// <summary>
    /// Méthode permettant de lire la valeur d'une liste de variable sur de multiples dictionnaires   
    /// </summary>
    /// <param name="clesVariables">Liste de variables à lire</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Nouvelle liste de variables</returns>
    BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<EntityKey> clesVariables, CriteresValeurs criteres);

    /// <summary>
    /// Méthode permettant de lire la valeur d'une liste de variable sur de multiples dictionnaires   
    /// </summary>
    /// <param name="referencesVariables">Liste de variables à lire</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Nouvelle liste de variables</returns>
    BusinessResult<IEnumerable<EntiteVariableDico>> LireListeValeursParVariables(IEnumerable<String> referencesVariables, CriteresValeurs criteres);

    /// <summary>
    /// Lit la valeur d'une variable en partant de la référence complète de la variable
    /// </summary>
    /// <param name="referenceVariable">Référence de variable condensée en string</param>
    /// <param name="idDossier">Le dossier sur lequel on demande les infos</param>
    /// <param name="typeEcriture">son type (comptable ou non)</param>
    /// <param name="idExercice">Son exercice(s'il est comptable)</param>
    /// <param name="valeurParDefaut">la valeur par défaut si non trouvée</param>
    /// <typeparam name="T">type de la valeur renvoyée</typeparam>
    /// <returns>Valeur renvoyée</returns>
    BusinessResult<T> LireValeurVariable<T>(string referenceVariable, Guid idDossier, TypeEcriture typeEcriture, Guid? idExercice, T valeurParDefaut);

    /// <summary>
    /// Enregistre les valeurs d'une liste de variables
    /// </summary>
    /// <param name="listeVariable">List de variable à enregistrer</param>
    /// <returns>les résultats</returns>
    BusinessResult EnregistrerValeursVariables(IEnumerable<EntiteVariableDico> listeVariable);

    /// <summary>
    /// Méthode permettant d'enregistrer une valeur dans un dictionnaire
    /// </summary>
    /// <param name="referenceVariable">Une référence de variable</param>
    /// <param name="valeur">la valeur à mettre à jour/ajouter</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Information de résultat du service</returns>
    BusinessResult EnregistrerValeur<T>(string referenceVariable, T valeur, CriteresValeurs criteres);

    /// <summary>
    /// Méthode permettant d'enregistrer une valeur dans un dictionnaire
    /// </summary>
    /// <param name="codeDico">Le code du dictionnaire</param>
    /// <param name="codeVariable">Le code de la variable</param>
    /// <param name="valeur">la valeur à mettre à jour/ajouter</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Information de résultat du service</returns>
    /// <relation type="templateHeader" />
    BusinessResult EnregistrerValeur<T>(string codeDico, string codeVariable, T valeur, CriteresValeurs criteres);

    /// <summary>
    /// Méthode permettant d'enregistrer une valeur dans un dictionnaire
    /// </summary>
    /// <param name="variable">Instance de la variable à mettre à jour</param>
    /// <param name="valeur">la valeur à mettre à jour/ajouter</param>
    /// <param name="criteres">Criteres pour identifier les valeurs</param>
    /// <returns>Information de résultat du service</returns>
    /// <relation type="templateHeader" />
    BusinessResult EnregistrerValeur<T>(EntiteVariableDico variable, T valeur, CriteresValeurs criteres);

    #region Méthodes de purge
    /// <summary>
    /// Méthode permettant de purger les valeurs pour tous les dictionnaires 
    /// et les types de variables associées (critère sur la structure)
    /// </summary>
    /// <param name="listeEntiteDico">Liste des dictionnaires sur lequels appliquer la purge</param>
    /// <returns>Résultat de l'opération</returns>
    BusinessResult PurgeDictionnaires(IEnumerable<EntiteDictionnaire> listeEntiteDico);

    /// <summary>
    /// Méthode permettant de purger de multiples dictionnaires, forçage des critères
    /// si le critère de type de variable est non renseigné récupère toutes les valeurs sauf celles des fichiers.
    /// </summary>
    /// <param name="listeEntiteDico">Liste des dictionnaires sur lequels appliquer la purge</param>
    /// <param name="criteres">Critères de sélection sur les entités</param>
    /// <returns>Résultat de l'opération</returns>
    BusinessResult PurgeDictionnaires(IEnumerable<EntiteDictionnaire> listeEntiteDico, CriteresValeurs criteres);

    /// <summary>
    /// Méthode permettant de purger de multiples dictionnaires et leurs valeurs associées
    /// </summary>
    /// <param name="listeCodesDico">Liste des dictionnaires sur lequels appliquer la purge</param>
    /// <returns>Résultat de l'opération</returns>
    BusinessResult PurgeDictionnaires(IEnumerable<String> listeCodesDico);

    /// <summary>
    /// Méthode permettant de purger de multiples dictionnaires et leurs valeurs associées
    /// </summary>
    /// <param name="listeCodesDico">Liste des dictionnaires sur lequels appliquer la purge</param>
    /// <param name="criteres">Critères de sélection sur les entités</param>
    /// <returns>Résultat de l'opération</returns>
    BusinessResult PurgeDictionnaires(IEnumerable<String> listeCodesDico, CriteresValeurs criteres);
    #endregion
  }
}
