using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes
{
    /// <summary>
    /// Informations de base sur les mouvements à virer
    /// </summary>
    [DataContract()]
    public class VirmtMvtSurCptInfoBase
    {
        /// <summary>
        /// Compte destination [Optionnel]
        /// </summary>
        [DataMember]
        public Guid? CompteDest { get; set; }
        
        /// <summary>
        /// Indique que le commentaire du compte a été transféré sur le nouveau compte
        /// </summary>
        [DataMember]
        public bool EstTransfereCommentaireCompte { get; set; }

        /// <summary>
        /// Indique que les documents attachés au compte ont été transférés sur le nouveau compte
        /// </summary>
        [DataMember]
        public bool EstTransfereDocAttacheCompte { get; set; }

        /// <summary>
        /// Type de virement
        /// </summary>
        [DataMember]
        public TypeVirementMvts TypeVirement { get; set; }
    }
}
