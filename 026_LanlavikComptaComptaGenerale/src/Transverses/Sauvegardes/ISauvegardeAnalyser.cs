using Lanlavik.Compta.ComptaGenerale.Echanges.Sauvegarde;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Représente le rapport d'analyse d'un fichier de sauvegarde d'un fichier vu comme la sauvegarde d'un dossier onpremise
    /// </summary>
    public interface ISauvegardeAnalyser
    {
        /// <summary>
        /// Rapport des attributs de fichier
        /// </summary>
        AttributSauvegardeV1 Attribut { get; }

        /// <summary>
        /// Permet de savoir si l'analyse du fichier a retourné un résultat correct
        /// </summary>
        bool EstAuditable { get; }

        /// <summary>
        /// Le chemin du fichier que l'on analyse
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Permet de remplacer ou pas le domaineId que l'on va mettre en remontée d'info d'erreurs
        /// </summary>
        int? IdentifierDomaineIdRemontee(int domaineId);
    }
}
