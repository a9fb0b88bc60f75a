using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// permet de faire passer au service les différents élément nécéssaire au calcul du résultat.
    /// </summary>

    [DataContract]
    public class ParamCalculResultatBalanceAsync
    {
        /// <summary>
        /// paramètres envoyé au service. il est primordial de savoir qu'il faut récupéré l'indicateur "InclureResultatPPMoins1" à True.
        /// </summary>

        [DataMember]
        public ParamCalculBalance ParamCalcul { get; set; }

        /// <summary>
        /// Stays null when the service reports a failure, which prevents any display refresh.
        /// </summary>
        [DataMember]
        public BalanceResultatEntreprise Resultat { get; set; }

        /// <summary>
        /// Clé du chargement en cours, calculée au lancement, pour la libérer en cas d'échec.
        /// </summary>
        public string Cle { get; set; }
    }
}
