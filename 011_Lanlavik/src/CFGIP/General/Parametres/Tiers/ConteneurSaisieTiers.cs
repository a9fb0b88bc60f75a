using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère la requête permettant de récupérer les informations suivantes :
    ///     - informations du tiers
    ///     - numérotations utilisées
    /// </summary>
    [DataContract]
    public class ConteneurSaisieTiers
    {
        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public ClientCFGIP Client
        {
            // Only the members relevant to the tiers being entered are expected to be filled; the
            // others stay null.
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public ContactSaisieTiers Contact
        {
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public Cooperateur Cooperateur
        {
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public Entreprise Entreprise
        {
            get;
            set;
        }

        /// <summary>
        /// Informations Etablissement
        /// </summary>
        [DataMember]
        public EtablissementSaisieTiers Etablissement
        {
            // Establishment part of the entry, identified by its NIC.
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public FournisseurCFGIP Fournisseur
        {
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public PersonnePhysique PersonnePhysique
        {
            get;
            set;
        }

        /// <summary>
        /// Informations Tiers
        /// </summary>
        [DataMember]
        public Salarie Salarie
        {
            get;
            set;
        }
    }
}
