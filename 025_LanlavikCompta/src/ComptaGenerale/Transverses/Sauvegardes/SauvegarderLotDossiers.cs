namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Paramètres en entrée pour la procédure de sauvegarde de lots de dossiers
    /// </summary>
    public class SauvegarderLotDossiers
    {
        /// <summary>
        /// Fichier Excel contenant la liste des dossiers à sauvegarder
        /// </summary>
        public string RepertoireFichierListeDossier { get; set; }
        /// <summary>
        /// Répertoire de destination de la spauvegarde
        /// </summary>
        public string RepertoireDestination { get; set; }
    }
}
