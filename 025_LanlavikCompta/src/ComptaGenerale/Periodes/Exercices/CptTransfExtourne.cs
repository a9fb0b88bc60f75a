namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Classe entité représentant les comptes à transférer 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class CptTransfExtourne
    {
        /// <summary>
        /// Savoir si c'est un compte radical
        /// </summary>
        [Lanlavik.Data.Key]
        [System.Runtime.Serialization.DataMember]
        public bool EstRadical
        {
            // All three properties carry Key, so identity is the full triple. The same old and new
            // account pair with a different EstRadical counts as a distinct entry. Null account
            // strings also take part in the key.
            get;
            set;
        }

        /// <summary>
        /// Numéro de l'ancien compte
        /// </summary> 
        [Lanlavik.Data.Key]
        [System.Runtime.Serialization.DataMember]
        public string AncienCompte
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro du nouveau compte 
        /// </summary>
        [Lanlavik.Data.Key]
        [System.Runtime.Serialization.DataMember]
        public string NouveauCompte
        {
            get;
            set;
        }
    }
}
