using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Paramétrage d'une publication de fichiers : répertoires à traiter, types de flux, archivage et envois de mail.
    /// </summary>
    [DataContract]
    public class ParamPublicationFichier
    {
        /// <summary>
        /// Code du paramétrage.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du paramétrage.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Répertoires dont les fichiers sont publiés.
        /// </summary>
        [DataMember]
        public List<string> ListeRepertoireATraiter { get; set; }

        /// <summary>
        /// Types de flux des fichiers publiés.
        /// </summary>
        [DataMember]
        public List<TypeFluxFichier> ListeTypeFluxFichier { get; set; }

        /// <summary>
        /// Répertoire où les fichiers publiés sont archivés.
        /// </summary>
        [DataMember]
        public string RepertoireArchivage { get; set; }

        /// <summary>
        /// Un mail est envoyé au client.
        /// </summary>
        [DataMember]
        public bool EstEnvoiMailClient { get; set; }

        /// <summary>
        /// Un mail est envoyé au comptable.
        /// </summary>
        [DataMember]
        public bool EstEnvoiMailComptable { get; set; }
    }
}
