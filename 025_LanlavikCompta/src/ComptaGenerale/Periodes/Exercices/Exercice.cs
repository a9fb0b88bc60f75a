using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Classe représentant un exercice
    /// </summary>
    [DataContract]
    public class Exercice
    {
        #region Propriétés

        /// <summary>
        /// Code
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_CODE</para>
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// CodeAlpha
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_ALPHA</para>
        /// </summary>
        [DataMember]
        public string CodeAlpha { get; set; }

        /// <summary>
        /// Dernier numéro de pièce utilisé
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_DERPIECE</para>
        /// </summary>
        [DataMember]
        public string DernierNoPiece { get; set; }

        /// <summary>
        /// Dernier numéro de transfert
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_DERTRA</para>
        /// </summary>
        [DataMember]
        public int? DernierNoTransfert { get; set; }

        /// <summary>
        /// Identifiant du dossier de l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : DOS_ID</para>
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Date de clôture
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_DTCLOTURE</para>
        /// </summary>
        [DataMember]
        public DateTime? DtCloture { get; set; }

        /// <summary>
        /// Date de début d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_DEB</para>
        /// </summary>
        [DataMember]
        public DateTime DtDeb { get; set; }

        /// <summary>
        /// Date de fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_FIN</para>
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }

        /// <summary>
        /// Indique si l'exercice est clôturé provisoirement
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_DCLOT</para>
        /// </summary>
        [DataMember]
        public bool EstClosProvisoire { get; set; }

        /// <summary>
        /// Indique si l'exercice est SVG archivé
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_SVGAUTO</para>
        /// </summary>
        [DataMember]
        public bool EstSvgArchive { get; set; }

        /// <summary>
        /// Identifiant de l'état du contrat pour l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_CONTRAT</para>
        /// </summary>
        [DataMember]
        public EtatExercice EtatContratId { get; set; }

        /// <summary>
        /// Identifiant de l'état de l'emprunt pour l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_EMPRUNT</para>
        /// </summary>
        [DataMember]
        public EtatExercice EtatEmpruntId { get; set; }

        /// <summary>
        /// Identifiant de l'état de l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_ETAT</para>
        /// </summary>
        [DataMember]
        public EtatExercice EtatExerciceId { get; set; }

        /// <summary>
        /// Identifiant de l'état du module immo pour l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_IMMO</para>
        /// </summary>
        [DataMember]
        public EtatExercice EtatImmoId { get; set; }

        /// <summary>
        /// Identifiant de l'état du module stock pour l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_STOCK</para>
        /// </summary>
        [DataMember]
        public EtatExercice EtatStockId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_ID</para>
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        #endregion
    }
}
