using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe définissant l'objet déclaration de base avec ses attributs
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(Declaration))]
    [KnownType(typeof(DeclarationAcompte))]
    public class DeclarationBase
    {
        #region Attributs

        /// <summary>
        /// Clé primaire de la Classe
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id
        {
            // Base contract for declarations. Because of the KnownType attributes, a member typed
            // DeclarationBase can carry either a Declaration or a DeclarationAcompte. A new
            // subclass must be added there, or serializing it through the base type fails.
            get;
            set;
        }


        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId
        {
            get;
            set;
        }

        /// <summary>
        /// Code déclaration
        /// </summary>
        [DataMember]
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé décalaration
        /// </summary>
        [DataMember]
        public string Libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Date limite d'envoi
        /// </summary>
        [DataMember]
        public DateTime? DateLimiteEnvoi
        {
            get;
            set;
        }

        /// <summary>
        /// Date de génération du fichier EDI associé
        /// </summary>
        [DataMember]
        public DateTime? DateGenerationEDI
        {
            get;
            set;
        }

        /// <summary>
        /// Montant initial de la déclaration
        /// </summary>
        [DataMember]
        public decimal? MontantInitial
        {
            // MontantInitial keeps the first amount, while Montant holds the current one. Both are
            // nullable, so either may be absent.
            get;
            set;
        }

        /// <summary>
        /// Montant de la déclaration
        /// </summary>
        [DataMember]
        public decimal? Montant
        {
            get;
            set;
        }

        /// <summary>
        /// Booléen indiquant si le paramétrage de déclaration est paramétré "envoi sans règlement"
        /// </summary>
        [DataMember]
        public bool EstEnvoiSansReglement
        {
            get;
            set;
        }

        /// <summary>
        /// Booléen déterminant si cette déclaration a été créé par le métier ou par l'utilisateur dans l'écran de déclaration
        /// </summary>
        [DataMember]
        public bool EstCreationAuto
        {
            get;
            set;
        }

        /// <summary>
        /// Data field for VersionApplicationGeneration property
        /// </summary>
        [DataMember]
        public Version VersionApplicationGeneration
        {
            // Version of the application that generated the declaration. It is a System.Version,
            // so it serializes through its own contract.
            get;
            set;
        }

        /// <summary>
        /// Code de paramétrage régime associé à la déclaration
        /// </summary>
        [DataMember]
        public string DeclarationParametrageCode
        {
            get;
            set;
        }

        /// <summary>
        /// Code du critère de génération
        /// </summary>
        [DataMember]
        public string DeclarationCritereGenerationCode
        {
            get;
            set;
        }

        /// <summary>
        /// Identifiant instance de la classe de période qui a permis la génération (null si l'instance de la classe n'existe plus.
        /// Par exemple elle peut ne plus exister à cause d'un changement de la modulation TVA)
        /// </summary>
        [DataMember]
        public Guid? InstanceClasseMetierPeriodeInstanceSourceId
        {
            // Null once the period class instance that produced the declaration no longer exists,
            // so readers must handle a missing source.
            get;
            set;
        }

        /// <summary>
        /// Etat de l'envoi de la déclaration
        /// </summary>
        [DataMember]
        public EtatEnvoiDeclaration EtatEnvoi
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des comptes bancaires associés à la déclaration
        /// </summary>
        [DataMember]
        public List<DeclarationCptBancaire> ListeCptBancaire
        {
            // Bank accounts that pay the declaration, each with its share in percent.
            get;
            set;
        }

        /// <summary>
        /// Liste des génération de la déclaration
        /// </summary>
        [DataMember]
        public List<DeclarationGeneration> ListeGeneration
        {
            get;
            set;
        }

        #endregion
    }
}
