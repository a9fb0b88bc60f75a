using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Every member is a DataMember, so the whole settings record travels as one contract.
    /// </summary>
    [DataContract()]
    public class DossierParam
    {
        /// <summary>
        /// Longueur des comptes généraux au sein du dossier
        /// </summary>
        [DataMember]
        public int LongueurCompte { get; set; }

        /// <summary>
        /// Radical de compte personnalisable par dossier
        /// </summary>
        [DataMember]
        public int NbCaracRadicalTiers { get; set; }

        /// <summary>
        /// Radical par défaut de compte des clients
        /// </summary>
        [DataMember()]
        public String CodeRadicalClient { get; set; }

        /// <summary>
        /// Radical par défaut de compte des fournisseurs
        /// </summary>
        [DataMember]
        public String CodeRadicalFournisseur { get; set; }
    }
}
