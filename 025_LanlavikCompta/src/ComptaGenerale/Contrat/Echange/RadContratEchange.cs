using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Echanges.Generique;
using Lanlavik.Data;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des RAds du contrat
    /// </summary>
    [DataContract]
    public class RadContratEchange 
    {
        #region Propriétés
        /// <summary>
        /// Obligation de gestion de l'analytique
        /// </summary>
        [DataMember]
        public bool AnaObligatoire { get; set; }

        /// <summary>
        /// Indique si l'arrêt de l'imputation doit être bloquant lorsque l'axe n'est pas la zone d'imputation
        /// </summary>
        [DataMember]
        public bool ArretSurZoneAna { get; set; }

        /// <summary>
        /// Code du compte comptable de charge du montant de l'assurance correspondant à un montant
        /// </summary>
        [DataMember]
        public string CompteChgeAPAssurance { get; set; }
        /// <summary>
        /// Code du compte comptable de charge du loyer correspondant à un montant différé
        /// </summary>
        [DataMember]
        public string CompteChgeAPLoyer { get; set; }
        /// <summary>
        /// Code du compte comptable de charge de la prestation correspondant à un montant différé
        /// </summary>
        [DataMember]
        public string CompteChgeAPPrestationAnnexe { get; set; }
        /// <summary>
        /// Code du compte comptable de charge du montant de l'assurance correspondant à un montant comptabilisé d'avance
        /// </summary>
        [DataMember]
        public string CompteChgeAssurance { get; set; }
        /// <summary>
        /// Code du compte comptable de charge de l'assurance
        /// </summary>
        [DataMember]
        public string CompteChgeCAAssurance { get; set; }
        /// <summary>
        /// Code du compte comptable de charge du loyer
        /// </summary>
        [DataMember]
        public string CompteChgeCALoyer { get; set; }
        /// <summary>
        /// Code du compte comptable de charge de la prestation annexe
        /// </summary>
        [DataMember]
        public string CompteChgeCAPrestationAnnexe { get; set; }
        /// <summary>
        /// Code du compte comptable de charge du loyer correspondant à un montant comptabilisé d'avance
        /// </summary>
        [DataMember]
        public string CompteChgePrestationAnnexe { get; set; }
        /// <summary>
        /// Code du compte comptable lié au contrat
        /// </summary>
        [DataMember]
        public string CompteContratComptable { get; set; }
        /// <summary>
        /// Code du compte comptable lié au fournisseur
        /// </summary>
        [DataMember]
        public string CompteFournisseur { get; set; }
        /// <summary>
        /// Identifiant du règle d'affectation
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Libellé du règle d'affectation
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Numéro RAD du règle d'affectation
        /// </summary>
        [DataMember]
        public string Rad { get; set; }
        /// <summary>
        /// Code du TVA à régulariser du règle d'affectation
        /// </summary>
        [DataMember]
        public string TvaARegulariseCode { get; set; }
        /// <summary>
        /// Code du TVA du règle d'affectation
        /// </summary>
        [DataMember]
        public string TvaCode { get; set; }
        /// <summary>
        /// Détermine le mode de gestion d'un contrat financé par CBas (<c>TVANonRecuperable = TRUE</c>) ou par CBab (<c>TVANonRecuperable = FALSE</c>)
        /// </summary>
        [DataMember]
        public bool TvaNonRecuperable { get; set; }
        /// <summary>
        /// Type de bien lié à la règle
        /// </summary>
        [DataMember]
        public EnumTypeBienContrat TypeBien { get; set; }
        /// <summary>
        /// Type de contrat lié à la règle
        /// </summary>
        [DataMember]
        public EnumTypeContrat TypeContrat { get; set; }
        /// <summary>
        /// Liste des affectations rattachées à la règle
        /// </summary>
        [DataMember]
        public List<AnaGeneriqueEchange> ListeAffectation { get; set; }
        #endregion
    }
}
