/*
 * Describes how one folder uses an import parameterization. It points to the shared
 * InterfaceParametrage both by id and by object, and adds folder-level options and three-state
 * overrides. It also carries the folder's own correspondence tables for activities, accounts,
 * auxiliary accounts, journals, VAT codes and payment modes, along with its column mappings,
 * import runs and structured lines. The constructor creates every list member, and DeepCopy
 * delegates the whole copy to CloneableManager.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class InterfaceDossier
    {
        #region Propriétés

        #region Champs

        [DataMember]
        public Int32 DomaineId { get; set; }
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// This id and the InterfaceParametrage object below are separate members that are set
        /// independently. Nothing in this class keeps them in agreement.
        /// </summary>
        [DataMember]
        public Guid InterfaceParametrageId { get; set; }
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        [DataMember]
        public Int32 IpaInterfaceDomaineId { get; set; }
        /// <summary>
        /// Nullable, so a folder with no position set is distinct from one at position 0.
        /// </summary>
        [DataMember]
        public Int32? Ordre { get; set; }
        [DataMember]
        public String Libelle { get; set; }
        [DataMember]
        public Boolean EstCptContrepartieJnl { get; set; }
        [DataMember]
        public Boolean EstCreatJnlAbsentEtalon { get; set; }
        [DataMember]
        public Boolean EstCreatJnlAbsentEtalonModif { get; set; }
        [DataMember]
        public Boolean EstLibCptFichierPrioSurEtalon { get; set; }
        /// <summary>
        /// These Boolean? options have three states: null means no folder value was given, which is
        /// not the same as false.
        /// </summary>
        [DataMember]
        public Boolean? EstOrigineParametrage { get; set; }
        [DataMember]
        public Boolean? EstSupprEcriture { get; set; }
        [DataMember]
        public Boolean? EstSupprLigneMontantsNuls { get; set; }
        /// <summary>
        /// Override flags exist for activity, account, auxiliary account, journal and VAT
        /// correspondences. There is no override flag for payment modes, even though
        /// ListeCorrespondancModeRglt exists.
        /// </summary>
        [DataMember]
        public Boolean? EstSurchargeCorrActivite { get; set; }
        [DataMember]
        public Boolean? EstSurchargeCorrCompte { get; set; }
        [DataMember]
        public Boolean? EstSurchargeCorrCptAuxiliaire { get; set; }
        [DataMember]
        public Boolean? EstSurchargeCorrJournal { get; set; }
        [DataMember]
        public Boolean? EstSurchargeCorrTVA { get; set; }
        [DataMember]
        public Boolean? EstVerrouillerEcriture { get; set; }
        [DataMember]
        public String NoCptContrepartie { get; set; }
        [DataMember]
        public String CodeJournal { get; set; }
        [DataMember]
        public String Memo { get; set; }
        [DataMember]
        public Boolean EstSelectionnable { get; set; }
        [DataMember]
        public List<ImportDossier> ListeImportDossier { get; set; }
        /// <summary>
        /// The constructor does not create this object, so it is null on a new instance until it is
        /// loaded or assigned.
        /// </summary>
        [DataMember]
        public InterfaceParametrage InterfaceParametrage { get; set; }
        [DataMember]
        public Boolean EstMajLibCptSystematique { get; set; }
        [DataMember]
        public Boolean EstAffectationCodesTVA { get; set; }
        [DataMember]
        public String CodeUtilisateurModification { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateModification { get; set; }
        [DataMember]
        public List<TypeCol> ListeTypeColonne { get; set; }
        [DataMember]
        public List<CorrespondanceDossierActivite> ListeCorrespondanceDossierActivite { get; set; }
        [DataMember]
        public List<CorrespondanceDossierCompte> ListeCorrespondancCompte { get; set; }
        [DataMember]
        public List<CorrespondanceDossierCompteAuxiliaire> ListeCorrespondancCptAuxilaire { get; set; }
        [DataMember]
        public List<CorrespondanceDossierJournal> ListeCorrespondancJnl { get; set; }
        [DataMember]
        public List<CorrespondanceDossierTva> ListeCorrespondancTVA { get; set; }
        [DataMember]
        public List<CorrespondanceDossierModeReglement> ListeCorrespondancModeRglt { get; set; }
        [DataMember]
        public List<InterfaceDossierColonne> ListeInterfaceDossierColonne { get; set; }
        [DataMember]
        public List<ImportLigneInfoStructurees> ListeInfoStructurees { get; set; }

        #endregion
        #endregion Propriétés

        #region Constructeur

        /// <summary>
        /// Creates all ten list members. A deserialized instance does not pass through this
        /// constructor, so any lists absent from the payload stay null.
        /// </summary>
        public InterfaceDossier()
        {
            ListeCorrespondanceDossierActivite = new List<CorrespondanceDossierActivite>();
            ListeCorrespondancCompte = new List<CorrespondanceDossierCompte>();
            ListeCorrespondancCptAuxilaire = new List<CorrespondanceDossierCompteAuxiliaire>();
            ListeCorrespondancJnl = new List<CorrespondanceDossierJournal>();
            ListeCorrespondancTVA = new List<CorrespondanceDossierTva>();
            ListeCorrespondancModeRglt = new List<CorrespondanceDossierModeReglement>();
            ListeImportDossier = new List<ImportDossier>();
            ListeInterfaceDossierColonne = new List<InterfaceDossierColonne>();
            ListeInfoStructurees = new List<ImportLigneInfoStructurees>();
            ListeTypeColonne = new List<TypeCol>();
        }

        #endregion Constructeur

        #region Méthodes

        /// <summary>
        /// Copie profonde du paramétrage d'import du dossier (colonnes et listes comprises).
        /// </summary>
        public InterfaceDossier DeepCopy()
        {
            // Returns whatever CloneableManager.DeepCopy builds from this instance. No member is
            // copied by hand here.
            return CloneableManager.DeepCopy(this);
        }

        #endregion Méthodes
    }
}
