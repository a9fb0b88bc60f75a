namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System.Collections.Generic;

    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    
    /// <summary>
    /// Interface qui servira à récupérer les valeurs des variables de dictionnaire côté client uniquement lors
    /// de l'impression des focus de ces variables.
    /// </summary>
    public interface IFournisseurEditionsDictionnaires
    {
        /// <summary>
        /// Récupérer les variables de dictionnaire
        /// </summary>
        /// <param name="expressionsVariablesDictionnaires">Expressions des variables de dicitonnaie pour lesquelles on cherche la valeur</param>
        /// <returns>Dictionnaire des valeurs de variables de dictionnaire (clé: expression de la variable, valeur: valeur de la variable)</returns>
        BusinessResult<Dictionary<string, string>> RecupererVariablesDictionnaires(IEnumerable<string> expressionsVariablesDictionnaires);

        /// <summary>
        /// Transmettre les données pour une forme de type provide (qui récupère ces données par un appel client-serveur).
        /// </summary>
        /// <param name="typeForme">Type de la forme pour laquelle on souhaite transmettre des données.</param>
        /// <param name="parametresRetour">Le paramètre de retour de la fonction pour le calcul de la forme.</param>
        void TransmettreDonneesPourProvide(TypeForme typeForme, string parametresRetour);

        /// <summary>
        /// Transférer la présence d'itérations mères pour les communiquer aux formes provides.
        /// </summary>
        /// <param name="iterationAUneIterationParente">Indique si l'itération en cours a une itération parente</param>
        void TransfererPresenceIterationMere(bool iterationAUneIterationParente);
    }
}
