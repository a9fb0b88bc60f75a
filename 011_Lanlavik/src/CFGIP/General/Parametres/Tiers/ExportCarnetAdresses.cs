using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe contenant les informations liées à l'export
    /// </summary>
    [DataContract]
    public class ExportCarnetAdresses
    {
        /// <summary>
        /// Permet de savoir si oui ou non il y a besoin de récupérer les associés
        /// </summary>
        [DataMember(Name = "A")]
        public bool Associes { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non il y a besoin de récupérer les clients
        /// </summary>
        [DataMember(Name = "B")]
        public bool Clients { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non il y a besoin de récupérer les contacts
        /// </summary>
        [DataMember(Name = "C")]
        public bool Contacts { get; set; }

        /// <summary>
        /// Fichier d'export du carnet d'adresses
        /// </summary>
        [DataMember(Name = "D")]
        public string FichierExport { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non il faut ouvrir le fichier d'export
        /// </summary>
        [DataMember(Name = "E")]
        public bool OuvertureFichierExport { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non il y a besoin de récupérer les partenaires
        /// </summary>
        [DataMember(Name = "F")]
        public bool Partenaires { get; set; }

        /// <summary>
        /// Le type d'export (Outlook ou ASCII)
        /// </summary>
        [DataMember(Name = "G")]
        public TypeExportCarnetAdresses TypeExport { get; set; }
    }
}
