using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Paramètres d'un dossier échangés par le service externe des dossiers
    /// </summary>
    [DataContract]
    public class DossierParamV1
    {
        /// <summary>
        /// Longueur des comptes
        /// </summary>
        [DataMember]
        public int LongueurCompte { get; set; }

        /// <summary>
        /// Nombre de caractères du radical des tiers
        /// </summary>
        [DataMember]
        public int NbCaracRadicalTiers { get; set; }

        /// <summary>
        /// Radical des comptes clients
        /// </summary>
        [DataMember]
        public string CodeRadicalClient { get; set; }

        /// <summary>
        /// Radical des comptes fournisseurs
        /// </summary>
        [DataMember]
        public string CodeRadicalFournisseur { get; set; }
    }
}
