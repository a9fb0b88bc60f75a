using System;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Classe reprensentant les informations d'une sauvegarde de dossier
    /// </summary>
    public class SauvegardeDossier
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Informations sur la sauvegarde et l'emplacement de la sauvegarde
        /// </summary>
        public FileSystemInfo InfosSauvegarde { get; set; }

        /// <summary>
        /// Date de la sauvegarde
        /// </summary>
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SauvegardeDossier()
        {
            // Empty code, no file info and DateTime.MinValue mark a backup that has not been
            // filled in yet; callers can test for these values instead of null.
            CodeDossier = string.Empty;
            InfosSauvegarde = null;
            DateCreation = DateTime.MinValue;
        }
    }
}
