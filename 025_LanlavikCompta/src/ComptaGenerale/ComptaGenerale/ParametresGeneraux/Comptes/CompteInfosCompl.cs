using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    ///     Objet contenant les informations se rapportant à la table CPT_COMPL
    /// </summary>
    [DataContract]
    public class CompteInfosCompl
    {
        /// <summary>
        ///     ID de la catégorie de compte
        /// </summary>
        [DataMember]
        public Nullable<Guid> CategorieId { get; set; }

        /// <summary>
        ///     ID du compte bancaire (si c'est un compte de banque)
        /// </summary>
        [DataMember]
        public Nullable<Guid> CompteBancaireId { get; set; }

        /// <summary>
        ///     ID du Compte centralisateur
        /// </summary>
        [DataMember]
        public Nullable<Guid> CompteCentralisateurId { get; set; }

        /// <summary>
        ///     ID du compte lié (si c'est un compte lié)
        /// </summary>
        [DataMember]
        public Nullable<Guid> CompteLieId { get; set; }

        /// <summary>
        ///     Référence Traitement du compte
        /// </summary>
        [DataMember]
        public string CptRefTraitement { get; set; }

        /// <summary>
        ///     ID de la devise (si c'est un compte de devises)
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        /// <summary>
        ///     Indique si c'est un compte de centralisation
        /// </summary>
        [DataMember]
        public Boolean EstCentralisationGL { get; set; }

        /// <summary>
        ///     Indique si le compte est pris en DAS2
        /// </summary>
        [DataMember]
        public Boolean EstPrisEnDas2 { get; set; }

        /// <summary>
        ///     Indique si c'est un compte de structure
        /// </summary>
        [DataMember]
        public Boolean EstStructure { get; set; }
    }
}
