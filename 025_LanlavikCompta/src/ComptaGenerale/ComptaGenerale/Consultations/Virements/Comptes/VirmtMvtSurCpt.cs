using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Virement de mouvements sur comptes avec différent type de transfert
    /// </summary>
    [DataContract()]
    public class VirmtMvtSurCpt
    {
        /// <summary>
        /// Compte origine (transfert ou origine) [Obligatoire]
        /// </summary>
        [DataMember]
        public Guid? CompteOrigineId { get; set; }

        /// <summary>
        /// Exercice du compte origine (transfert ou origine) [Obligatoire]
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Indique si le code TVA des mouvements avec montant HT doit être mise à jour
        /// </summary>
        [DataMember]
        public bool? DemandeMajCodeTVAMvtHT { get; set; }
        
        /// <summary>
        /// Indique si la suppression des lignes supervisa (si la mise à jour du code
        /// TVA des mouvements HT aboutit) est demandée
        /// </summary>
        [DataMember]
        public bool? DemandeSuppSupervisa { get; set; }
        
        /// <summary>
        /// Liste des mouvements sources à traiter (Obligatoire)
        /// </summary>
        [DataMember]
        public List<MvtLegerPourVirSurCpt> MouvementsSource { get; set; }

        /// <summary>
        /// Informations minimales sur les mouvements à traiter
        /// </summary>
        [DataMember]
        public VirmtMvtSurCptInfoBase InfosBase { get; set; }

        /// <summary>
        /// Type de compte origine (transfert ou origine)
        /// </summary>
        [DataMember]
        public TypeCompteOrigineVirMvts TypeCompteOrigine { get; set; }

        /// <summary>
        /// Paramètres pour un virement de type "OD" [Obligatoire]
        /// </summary>
        [DataMember()]
        public VirmtMvtSurCptOD VirementOD { get; set; }
    }
}
