using System.Runtime.Serialization;
using System;
using System.Xml.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Imports
{
    /// <summary>
    /// Arguments pour valider les echeances d'un contrat
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExportTVSContratInteropArguments
    {
        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DateDebut { get; set; }
        /// <summary>
        /// Date de Fin
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DateFin { get; set; }
        /// <summary>
        /// Utilisateur
        /// </summary>
        [DataMember(Order = 2)]
        public string Utilisateur { get; set; }
        /// <summary>
        /// Chemin et nom du fichier CSV en sortie
        /// </summary>
        [DataMember(Order = 3)]
        public string FichierCSV { get; set; }
    }
}
