using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description des informations de l'entête du fichier d'export ou import COFTW860.MF
    /// </summary>
    [DataContract]
    public class InfosFichierEchangePrestataire
    {
        /// <summary>
        /// Taille des comptes du dossier
        /// </summary>
        [DataMember]
        public int TailleCompte { get; set; }

        /// <summary>
        /// Version du fichier d'échanges
        /// </summary>
        [DataMember]
        public String Version { get; set; }

        /// <summary>
        /// Version minimale pour avoir certaines fonctionnalités
        /// </summary>
        [DataMember]
        public String VersionMini { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public String CodeDossier { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        [DataMember]
        public String LibelleDossier { get; set; }

        /// <summary>
        /// Existence de la ligne d'entête fichier pour exercice
        /// </summary>
        [DataMember]
        public Boolean ExisteLigneExercice { get; set; }

        /// <summary>
        /// Liste des exercices du fichier d'export
        /// </summary>
        [DataMember]
        public List<ExerciceEchangesPrest> ListeExercice { get; set; }       

        /// <summary>
        /// Liste des journaux présents dans le fichier
        /// </summary>
        [DataMember]
        public List<JournalEchangesPrest> ListeJournaux { get; set; }
    }
}
