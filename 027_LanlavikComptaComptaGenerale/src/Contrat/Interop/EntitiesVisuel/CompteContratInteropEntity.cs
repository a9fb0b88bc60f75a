using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop.EntitiesVisuel
{
    /// <summary>
    /// Account settings for contracts; the [Key] Id identifies a row in lists.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CompteContratInteropEntity
    {
        /// <summary>
        /// Id du compte (uuid)
        /// </summary>
        [DataMember(Order = 0)]
        [Key]
        public Guid Id { set; get; }

        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember(Order = 1)]
        public string Cpt { set; get; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember(Order = 2)]
        public string Libelle { set; get; }

        /// <summary>
        /// Compte d'attente
        /// </summary>
        [DataMember(Order = 3)]
        public string CptComptaGeneContrat { set; get; }

        /// <summary>
        /// Compte de charge reglementee CA
        /// </summary>
        [DataMember(Order = 4)]
        public string CptChgeCALoyer { set; get; }

        /// <summary>
        /// Compte de charge reglementee AP
        /// </summary>
        [DataMember(Order = 5)]
        public string CptChgeAPLoyer { set; get; }

        /// <summary>
        /// Compte de charge reglementee CA
        /// </summary>
        [DataMember(Order = 6)]
        public string CptChgePrest { set; get; }

        /// <summary>
        /// Compte de charge reglementee AP
        /// </summary>
        [DataMember(Order = 7)]
        public string CptChgeCAPrest { set; get; }

        /// <summary>
        /// Compte de charge reglementee AP
        /// </summary>
        [DataMember(Order = 8)]
        public string CptChgeAPPrest { set; get; }

        /// <summary>
        /// Compte de charge reglementee CA
        /// </summary>
        [DataMember(Order = 9)]
        public string CptChgeAss { set; get; }

        /// <summary>
        /// Compte de charge reglementee AP
        /// </summary>
        [DataMember(Order = 10)]
        public string CptChgeCAAss { set; get; }

        /// <summary>
        /// Compte de charge reglementee AP
        /// </summary>
        [DataMember(Order = 11)]
        public string CptChgeAPAss { set; get; }

        /// <summary>
        /// Correspondant FR
        /// </summary>
        [DataMember(Order = 12)]
        public string CptFr { set; get; }

        /// <summary>
        /// TVA non recuperable
        /// </summary>
        [DataMember(Order = 13)]
        public bool TVANonRecuperable { set; get; }

        /// <summary>
        /// Code TVA du compte par defaut
        /// </summary>
        [DataMember(Order = 14)]
        public string CodeTVA { set; get; }

        /// <summary>
        /// Code TVA à regulariser
        /// </summary>
        [DataMember(Order = 15)]
        public string CodeTVAaRegulariser { set; get; }

        /// <summary>
        /// type de bien
        /// </summary>
        [DataMember(Order = 16)]
        public int TypeBien { set; get; }

        /// <summary>
        /// type de contrat
        /// </summary>
        [DataMember(Order = 17)]
        public int TypeContrat { set; get; }

        /// <summary>
        /// nre de periode
        /// </summary>
        [DataMember(Order = 18)]
        public int NRepart { set; get; }

        /// <summary>
        /// Répartition analytique obligatoire
        /// </summary>
        [DataMember(Order = 19)]
        public bool AnaObligatoire { set; get; }

        /// <summary>
        /// Arret sur saisie des zones analytiques
        /// </summary>
        [DataMember(Order = 20)]
        public bool ArretSurZoneAna { set; get; }

        /// <summary>
        /// Radical
        /// </summary>
        [DataMember(Order = 21)]
        public string Radical { set; get; }

        /// <summary>
        /// Libellé du radical
        /// </summary>
        [DataMember(Order = 22)]
        public string LibelleRadical { set; get; }
    }
}
