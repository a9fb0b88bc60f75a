namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Valeurs mensuelles d'un compte détaillé dans un indicateur
    /// </summary>
    [DataContract]
    public class DonneesCompteTableauBord
    {
        /// <summary>
        /// Obtient ou définit le numéro de compte
        /// </summary>
        [DataMember]
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Obtient ou définit les valeurs du compte par mois
        /// </summary>
        [DataMember]
        public Dictionary<DateTime, decimal> ListeValeurs { get; set; }
    }
}
