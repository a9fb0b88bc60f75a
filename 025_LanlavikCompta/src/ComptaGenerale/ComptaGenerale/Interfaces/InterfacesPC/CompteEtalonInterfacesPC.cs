using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Structure permettant d'utiliser les composants et d'échanger de la donnée
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CompteEtalonInterfacesPC
    {
        /// <summary>
        /// Informations du compte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Compte Compte
        {
            // Serialized as a data member; it can arrive null if the sender omits it.
            get;
            set;
        }

        /// <summary>
        /// Informations spécifiques sur le compte pour l'étalon
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public CompteInfosEtalon CompteInfosEtalon
        {
            get;
            set;
        }

        /// <summary>
        /// Liste des comptes tiers associés au compte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<CompteTiersAssocie> ListeCompteTiersAssocie
        {
            // Can be null rather than empty when the account has no associated third-party
            // accounts.
            get;
            set;
        }
    }
}
