/*
 * Defines an import parameterization that folders refer to. It holds the interface type, balance
 * type, character set and file structure, the behaviour flags applied during import, and the line
 * range to read. It also names the pre-processing and help files and lists the segments, line
 * separators, lines to ignore by radical and default correspondence tables. InterfaceDossier
 * refers to one of these and can override part of it at folder level.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Interface utilisateur collaborateur
    /// </summary>
    [DataContract]
    public class InterfaceParametrage
    {
        #region Propriétés

        #region Champs

        [DataMember]
        public Int32 DomaineId { get; set; }
        [DataMember]
        public Guid InterfaceId { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public TypeInterface IpaTypeInterfaceId { get; set; }
        /// <summary>
        /// Only the balance type is nullable among the enum members. The other three take their
        /// member worth 0 when unset.
        /// </summary>
        [DataMember]
        public TypeBalance? IpaTypeBalance { get; set; }
        [DataMember]
        public TypeJeuCaractere IpaTypeJeuCaractere { get; set; }
        [DataMember]
        public StructureFichier IpaStructureFichier { get; set; }
        [DataMember]
        public String Libelle { get; set; }
        [DataMember]
        public String Editeur { get; set; }
        /// <summary>
        /// Behaviour flags are plain bools, so an absent value is false. InterfaceDossier holds
        /// nullable counterparts for some of them, such as EstSupprLigneMontantsNuls.
        /// </summary>
        [DataMember]
        public Boolean EstCreationJnx { get; set; }
        [DataMember]
        public Boolean EstCreerJnxModifiableDossier { get; set; }
        [DataMember]
        public Boolean EstEcritureVerrouillee { get; set; }
        [DataMember]
        public Boolean EstLibCptFichierPrioSurEtalon { get; set; }
        [DataMember]
        public Boolean EstPressePapier { get; set; }
        [DataMember]
        public Boolean EstSuppressionEcriture { get; set; }
        [DataMember]
        public Boolean EstSupprLigneMontantsNuls { get; set; }
        [DataMember]
        public Boolean EstTypageColPossibleEnExec { get; set; }
        [DataMember]
        public Boolean EstValide { get; set; }
        [DataMember]
        public Boolean EstAffectationCodesTVA { get; set; }
        [DataMember]
        public String Logiciel { get; set; }
        [DataMember]
        public String MotDePasse { get; set; }
        [DataMember]
        public String FichierAideNom { get; set; }
        [DataMember]
        public String FichierPreTraitementNom { get; set; }
        [DataMember]
        public String NoCptContrepartie { get; set; }
        /// <summary>
        /// Both bounds are nullable, so either end of the line range can be left unset
        /// independently of the other.
        /// </summary>
        [DataMember]
        public Int32? NoLigneDebut { get; set; }
        [DataMember]
        public Int32? NoLigneFin { get; set; }
        [DataMember]
        public String Version { get; set; }
        [DataMember]
        public String Commentaire { get; set; }
        [DataMember]
        public Boolean EstCompteContrepartieJournal { get; set; }
        [DataMember]
        public String Origine { get; set; }
        [DataMember]
        public Boolean EstAfficheeListeReduite { get; set; }
        /// <summary>
        /// Among the list members, the constructor creates only this one, ListeSegment and
        /// ListeSeparateurLigne. The five correspondence lists below start null.
        /// </summary>
        [DataMember]
        public List<IgnorerLigneSelonRadical> ListeIgnorerLigneSelonRadical { get; set; }
        /// <summary>
        /// Null on a new instance, so check it before enumerating or adding.
        /// </summary>
        [DataMember]
        public List<CorrespondanceParametrageActivite> ListeCorrespondanceActivite { get; set; }
        [DataMember]
        public List<CorrespondanceParametrageCompte> ListeCorrespondanceCompte { get; set; }
        [DataMember]
        public List<CorrespondanceParametrageCompteAuxiliaire> ListeCorrespondanceCptAuxilaire { get; set; }
        [DataMember]
        public List<CorrespondanceParametrageJournal> ListeCorrespondanceJnl { get; set; }
        [DataMember]
        public List<CorrespondanceParametrageTva> ListeCorrespondanceTVA { get; set; }
        [DataMember]
        public List<Segment> ListeSegment { get; set; }
        [DataMember]
        public List<SeparateurLigne> ListeSeparateurLigne { get; set; }

        #endregion
        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Creates three lists. A deserialized instance skips this constructor, so even these lists
        /// may be null if they are absent from the payload.
        /// </summary>
        public InterfaceParametrage()
        {
            ListeSegment = new List<Segment>();
            ListeIgnorerLigneSelonRadical = new List<IgnorerLigneSelonRadical>();
            ListeSeparateurLigne = new List<SeparateurLigne>();
        }

        #endregion Constructeur
    }
}
