/*
 * Serializable state of one VAT declaration. It holds the dates, the dossier and exercise, an
 * optional EcriRegul entry, the calculation flags and mode, the state, and four result lists:
 * solde checks, unassigned accounts, synthesis lines and checked VAT movements. Id carries the Key
 * attribute. None of the lists is initialised, so each stays null until it is filled.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class DeclarationTVAUI
    {
        [DataMember]
        public DateTime DateDebutRecherche { get; set; }

        [DataMember]
        public DateTime DateDeclaration { get; set; }

        /// <summary>
        /// Nullable, unlike DateRefTvaAvantDeclaration below, so only this date can express the
        /// absence of a reference value before modification.
        /// </summary>
        [DataMember]
        public DateTime? DateReferenceTVAAvantModif { get; set; }
        
        [DataMember]
        public DateTime DateRefTvaAvantDeclaration { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Nullable, so a declaration need not reference an EcriRegul entry.
        /// </summary>
        [DataMember]
        public Guid? EcriRegulId { get; set; }

        [DataMember]
        public bool EstCalculAPartirPointageExistant { get; set; }
        
        /// <summary>
        /// EstCalculEncais and EstCalculEncaisManuel are independent booleans, and no rule here
        /// prevents both from being set.
        /// </summary>
        [DataMember]
        public bool EstCalculEncais { get; set; }

        [DataMember]
        public bool EstCalculEncaisManuel { get; set; }

        [DataMember]
        public bool EstControleEncaisOk { get; set; }

        [DataMember]
        public bool EstExclusAnouveaux { get; set; }

        [DataMember]
        public bool EstIndependanteDerniereDecl { get; set; }

        [DataMember]
        public EtatDeclarationTVA EtatDecl { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public ModeCalculDeclarationTVA ModeCalcul { get; set; }

        #region DeclarationTvaControleSolde
        [DataMember]
        public List<DeclarationTVAControleSolde> ListeDeclarationTvaControleSolde { get; set; }
        #endregion

        #region CompteNonAffecte
        [DataMember]
        public List<LigneCompteNonAffecte> ListeCompteNonAffecte { get; set; }
        #endregion

        #region ListeSynthese
        [DataMember]
        public List<DeclarationTVASyntheseUI> ListeSynthese
        {
            get;
            set;
        }
        
        #endregion

        #region ListeMouvementTVAControle
        [DataMember]
        public List<MouvementTVAControle> ListeMouvementTVAControle
        {
            get;
            set;
        }
        #endregion

    }
}
