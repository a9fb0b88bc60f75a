using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Représente les informations de l'historique d'intégration des valeurs dans le dictionnaire
    /// </summary>
    [DataContract]
    public class GEMigrationValeurDicoHistorique
    {
        /// <summary>Identifiant du dossier</summary>
        [Lanlavik.Data.Key]
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>Nom du fichier</summary>
        [Lanlavik.Data.Key]
        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>Date du fichier</summary>
        [DataMember]
        public DateTime DateFichier { get; set; }

        /// <summary>Date d'integration du fichier</summary>
        [DataMember]
        public DateTime DateIntegration { get; set; }
    }
}
