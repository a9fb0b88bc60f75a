using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LibrairiesTechniques.RapportTraitementsMAJ
{
    /// <summary>
    /// Fichier traité par une mise à jour
    /// </summary>
    [DataContract]
    public class FichierTraitementMajV1
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>
        /// Date du fichier
        /// </summary>
        [DataMember]
        public DateTime DateFichier { get; set; }

        /// <summary>
        /// Taille du fichier
        /// </summary>
        [DataMember]
        public int TailleFichier { get; set; }

        /// <summary>
        /// Date du traitement
        /// </summary>
        [DataMember]
        public DateTime DateTraitement { get; set; }

        /// <summary>
        /// Version de l'intégration
        /// </summary>
        [DataMember]
        public string VersionIntegration { get; set; }
    }
}
