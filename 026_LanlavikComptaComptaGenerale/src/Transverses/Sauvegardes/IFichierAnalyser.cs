using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Contrat de l'analyse a posteriori de fichier.
    /// Toute classe implémentant ce contrat sera capable si besoin de lire les données dans des zips
    /// </summary>
    public interface IFichierAnalyser
    {
        /// <summary>
        /// Fournit l'attribut d'un fichier permettant de voir quels sont les dossiers concernés par le fichier
        /// </summary>
        AttributSauvegardeV1 ObtenirAttributSauvegarde(string fileName);
    }

}
