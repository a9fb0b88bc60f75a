using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une description d'écriture modèle.
    /// </summary>
    [DataContract()]
    public class EcritureModeleDescription
    {
        #region Propriétés

        /// <summary>
        /// Generated on construction only. Deserialization leaves Guid.Empty unless "D" is present.
        /// </summary>
        private System.Guid _id = System.Guid.NewGuid();
        /// <summary>
        /// The category is carried as a whole nested object, not as an identifier. It is null when
        /// not sent.
        /// </summary>
        private EcritureModeleCategorie _categorie;
        private string _code;
        /// <summary>
        /// The linked template entry is nested whole, so it brings its own movement list with it.
        /// DisposeEcritureLiee is a separate flag and is not derived from this field.
        /// </summary>
        private EcritureModele _ecritureLiee;
        private string _libelle;
        private System.Guid _idDossier;
        /// <summary>
        /// Both due days are nullable. Null means no due day is set for that slot.
        /// </summary>
        private System.Nullable<int> _jourEcheance1;
        private System.Nullable<int> _jourEcheance2;
        /// <summary>
        /// A non-nullable enum. When member "I" is missing it defaults to the enum's zero value.
        /// </summary>
        private Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.PeriodiciteEcritureModele _periodicite;
        private System.Nullable<System.DateTime> _prochaineEcheance;
        private bool _repriseMontants;
        /// <summary>
        /// Shares the name pattern of the category's _domaineId but goes out under "L".
        /// </summary>
        private int _domaineId;

        /// <summary>
        /// Catégorie de la description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "A")]
        public EcritureModeleCategorie Categorie { get { return _categorie; } set { _categorie = value; } }

        /// <summary>
        /// Code de la description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "B")]
        public string Code { get { return _code; } set { _code = value; } }

        /// <summary>
        /// Ecriture liée   
        /// </summary>
        [DataMember(Name = "C")]
        public EcritureModele EcritureLiee { get { return _ecritureLiee; } set { _ecritureLiee = value; } }

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "D")]
        [Key]
        public Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Dossier auquel appartient cette description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "E")]
        public Guid IdDossier { get { return _idDossier; } set { _idDossier = value; } }

        /// <summary>
        /// Premier jour d'échéance.
        /// </summary>
        [DataMember(Name = "F")]
        public System.Nullable<int> JourEcheance1 { get { return _jourEcheance1; } set { _jourEcheance1 = value; } }

        /// <summary>
        /// Second jour d'échéance.
        /// </summary>
        [DataMember(Name = "G")]
        public System.Nullable<int> JourEcheance2 { get { return _jourEcheance2; } set { _jourEcheance2 = value; } }

        /// <summary>
        /// Libellé de la description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "H")]
        public string Libelle { get { return _libelle; } set { _libelle = value; } }

        /// <summary>
        /// Périodicité de l'échéance.
        /// </summary>
        [DataMember(Name = "I")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.PeriodiciteEcritureModele Periodicite { get { return _periodicite; } set { _periodicite = value; } }

        /// <summary>
        /// Prochaine échéance de la description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "J")]
        public System.Nullable<System.DateTime> ProchaineEcheance { get { return _prochaineEcheance; } set { _prochaineEcheance = value; } }

        /// <summary>
        /// Reprendre les montants.
        /// </summary>
        [DataMember(Name = "K")]
        public bool RepriseMontants { get { return _repriseMontants; } set { _repriseMontants = value; } }

        /// <summary>
        /// Domaine de la description d'écriture modèle.
        /// </summary>
        [DataMember(Name = "L")]
        public int IdDomaine { get { return _domaineId; } set { _domaineId = value; } }

        /// <summary>
        /// Indique une écriture liée existante
        /// </summary>
        [DataMember(Name = "M")]
        public bool DisposeEcritureLiee { get; set; }

        #endregion
    }
}
