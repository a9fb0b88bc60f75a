using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Journal d'un exercice. Id et ExerciceId forment la clé : un même journal existe une fois par exercice.
    /// </summary>
    [DataContract]
    public class Journal : IJournalRules, IJournalInitialiserRules
    {
        #region Propriétés

        /// <summary>
        /// Clé primaire du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du journal
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Clé primaire de l'exercice
        /// </summary>
        [DataMember, Key]
        public Guid ExerciceId { get; set; }

        /// <summary> Code du journal. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Libellé du journal. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Type de journal. </summary>
        [DataMember]
        public TypeJournal TypeJournal { get; set; }

        /// <summary> Classe du journal. </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Date de clôture du journal. </summary>
        [DataMember]
        public DateTime DateCloture { get; set; }

        /// <summary> Compte de contrepartie. </summary>
        [DataMember]
        public Guid? CptContrepartieId { get; set; }

        /// <summary> Dernier numéro de pièce utilisé lors d'une saisie sur le journal. </summary>
        [DataMember]
        public string DernierNoPiece { get; set; }

        /// <summary> Type d'extourne du journal. </summary>
        [DataMember]
        public TypeExtourne? TypeExtourne { get; set; }

        /// <summary> Est Mensuel. </summary>
        [DataMember]
        public bool EstMensuel { get; set; }

        /// <summary> Est Incrément No Pièce. </summary>
        [DataMember]
        public bool EstIncrementNoPiece { get; set; }

        /// <summary> Est Arrêt Date Echeance. </summary>
        [DataMember]
        public bool EstArretDateEcheance { get; set; }

        /// <summary> Est Arrêt Date Facture. </summary>
        [DataMember]
        public bool EstArretDateFacture { get; set; }

        /// <summary> Est Arrêt No Pièce. </summary>
        [DataMember]
        public bool EstArretNoPiece { get; set; }

        #endregion
    }
}
