using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// la classe contenant les informations de version, date de modification et contenu d'une feuille de travail pour la aide à la consultation
    /// </summary>
    [DataContract]
    public class InfosFeuilTrvConsultationAide
    {
        /// <summary>
        /// Recupere ou definit le numero de version
        /// </summary>
        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Recupere ou definit la date de derniere modification de la feuille
        /// </summary>
        [DataMember]
        public DateTime DtModif { get; set; }

        /// <summary>
        /// Recupere ou definit le libelle du perimetre
        /// </summary>
        [DataMember]
        public string LibellePerimetre { get; set; }
    }
}
