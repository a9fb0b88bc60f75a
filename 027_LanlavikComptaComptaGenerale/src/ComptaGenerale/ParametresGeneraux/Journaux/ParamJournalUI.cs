using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux
{
    /// <summary>
    /// Journal settings shown on screen. They are exposed through IJournalRules and
    /// IJournalInitialiserRules so the same rule code can run against this object.
    /// </summary>
    public class ParamJournalUI : IJournalRules, IJournalInitialiserRules
    {
        /// <summary>
        /// Key of the row on screen, kept separate from JournalId below.
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary> Classe du journal. </summary>
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Code du journal. </summary>
        public string Code { get; set; }

        /// <summary>
        /// Compte de contrepartie.
        /// </summary>
        public Guid? CompteContrepartieId { get; set; }

        /// <summary> Date de clôture du journal. </summary>
        public DateTime DateCloture { get; set; }

        /// <summary>
        /// Date de la dernière écriture saisie ou intégrée dans ce journal.
        /// </summary>
        public DateTime? DateDerniereEcriture { get; set; }

        /// <summary>
        /// Dernier numéro de pièce utilisé lors d'une saisie sur le journal.
        /// </summary>
        public string DernierNoPiece { get; set; }

        /// <summary>
        /// Est Arrêt Date Echeance.
        /// </summary>
        public bool EstArretDateEcheance { get; set; }

        /// <summary>
        /// Est Arrêt Date Facture.
        /// </summary>
        public bool EstArretDateFacture { get; set; }

        /// <summary>
        /// Est Arrêt No Pièce.
        /// </summary>
        public bool EstArretNoPiece { get; set; }

        /// <summary>
        /// Est Incrément No Pièce.
        /// </summary>
        public bool EstIncrementNoPiece { get; set; }

        /// <summary>
        /// Est Mensuel.
        /// </summary>
        public bool EstMensuel { get; set; }

        /// <summary>
        /// Est Saisie Client Autorisée.
        /// </summary>
        public bool EstSaisieClientAutorisee { get; set; }

        /// <summary>
        /// Identifiant du journal.
        /// </summary>
        public Guid JournalId { get; set; }

        /// <summary> Libellé du journal. </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Nombre d'écritures présentes dans ce journal.
        /// </summary>
        public int NombreEcritures { get; set; }

        /// <summary>
        /// Nombre de mouvements présents dans ce journal.
        /// </summary>
        public int NombreMouvements { get; set; }

        /// <summary> Type d'extourne du journal. </summary>
        public TypeExtourne? TypeExtourne { get; set; }

        /// <summary> Type de journal. </summary>
        public TypeJournal TypeJournal { get; set; }

        /// <summary>
        /// Right level deciding whether the label can be changed.
        /// </summary>
        public RightType DroitModificationLibelle { get; set; }
    }
}
