using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{   
    /// <summary>
    /// Classe contenant les informations d'exportation et d'importation d'un champ de fichier de description de fichier csv
    /// </summary>
    public class DescriptionChampCSV
    {
        /// <summary>
        /// Accesseur sur les informations de la colonne (nom, type, longueur de champ,....)
        /// </summary>
        public DataColumn InfosChamp { get; set; }

        /// <summary>
        /// Accesseur sur le numéro de colonne XX du fichier csv
        /// </summary>
        public int NumeroColonne { get; set; }

        /// <summary>
        /// Accesseur sur le libellé à exporter ou pour importer
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Accesseur sur le caractère obligatoire ou non
        /// </summary>
        public bool EstObligatoire { get; set; }

        /// <summary>
        /// Accesseur sur la contrainte de format de saisie
        /// </summary>
        public bool ControleFormatChamp { get; set; }

        /// <summary>
        /// Accesseur sur la taille max maximum du champ
        /// </summary>
        public int TailleMaxChamp { get; set; }
    }
}
