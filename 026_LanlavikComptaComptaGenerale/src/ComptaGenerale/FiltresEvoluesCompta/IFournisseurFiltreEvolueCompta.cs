namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    using System.Collections.Generic;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
    using Lanlavik.Data;

    /// <summary>
    /// Fonctionnalités de manipilation des filtres évolués compta.
    /// </summary>
    public interface IFournisseurFiltreEvolueCompta
    {
        /// <summary>
        /// Charger la liste des variables à partir de la chaine de caractères des ids des références.
        /// </summary>
        /// <param name="listeReferences">La liste des références issues de la base de donnees.</param>
        /// <returns>une liste de variable.</returns>
        BusinessResult<List<Variable>> ChargerListeVariableDepuisReferences(List<string> listeReferences);

        /// <summary>
        /// Extrait les représentation valorisé depuis un chemin des données paramétrées
        /// </summary>
        /// <param name="listeCheminDonneeParametree">Chaine de caractère des chemins des données paramétrées</param>
        /// <returns> une liste de Donnee Valorisees</returns>
        BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeDefinitionDepuisChemin(List<string> listeCheminDonneeParametree);

        /// <summary>
        /// Convertir les données paramétrées en données valorisée en fonction de la source de la valeur
        /// </summary>
        /// <param name="utiliserDonneesParametrees">L'enumeration du provider de valeur à utiliser</param>
        /// <param name="listeCheminDonneeParametree">Chaine de caractère des chemins des données paramétrées</param>
        /// <returns>Dictionnaire des données valorisées</returns>
        BusinessResult<Dictionary<string, DonneeValorisee>> ChargerListeDonneeValeurDepuisChemin(UtiliserValeursBase utiliserDonneesParametrees, List<string> listeCheminDonneeParametree);
    }
}
