using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture
{
    /// <summary>
    /// Représente un mouvement comptable au sens Interop utilisé pour la GI et les WS.
    /// </summary>
    [DataContract(Namespace = "")]
    public class MouvementInterop
    {
        /// <summary>
        /// correspond au flcom au niveau Open
        /// </summary>
        [DataMember(Order = 0)]
        public string Compte { get; set; }
        /// <summary>
        /// correspond au fllin au niveau Open
        /// </summary>
        [DataMember(Order = 1)]
        public string Libelle { get; set; }
        /// <summary>
        /// correspond au Montant en devise
        /// </summary>
        [DataMember(Order = 2)]
        public decimal Montant { get; set; }
        /// <summary>
        /// correspond au flmontjuice pour les mouvements de type crédit ou au flmondjuice pour les mouvements de type débit
        /// 1 = Mvt Crédit
        /// -1 = Mvt Débit
        /// </summary>
        [DataMember(Order = 3)]
        public EnumSensMontant SensMontant { get; set; }
        /// <summary>
        /// correspond au fljuinumen au niveau Open
        /// </summary>
        [DataMember(Order = 4)]
        public string Numero { get; set; }
        /// <summary>
        /// Code TVA de la ligne : correspond à la combinaison fltamee + flmena
        /// </summary>
        [DataMember(Order = 5)]
        public string Tva { get; set; }
        /// <summary>
        /// Compte TVA de la ligne si il s'agit d'une ligne de TVA : correspond à fljunumpgi + fljuinuten
        /// </summary>
        [DataMember(Order = 6)]
        public string TvaCompte { get; set; }
        /// <summary>
        /// correspond à Quantité 1
        /// </summary>
        [DataMember(Order = 7)]
        public decimal Quantite1 { get; set; }
        /// <summary>
        /// correspond à Quantité 2
        /// </summary>
        [DataMember(Order = 8)]
        public decimal Quantite2 { get; set; }
        /// <summary>
        /// correspond à Date 1.
        /// </summary>
        [DataMember(Order = 9)]
        public DateTime Date1 { get; set; }
        /// <summary>
        /// correspond à Date 2.
        /// </summary>
        [DataMember(Order = 10)]
        public DateTime Date2 { get; set; }
        /// <summary>
        /// Numéro de répartition.
        /// </summary>
        [DataMember(Order = 11)]
        public int NumeroRepartition { get; set; }
        /// <summary>
        /// Etat de la répartition (0 = analytique, 1 = étalon)
        /// </summary>
        [DataMember(Order = 12)]
        public bool NRepartEtalon { get; set; }
        /// <summary>
        /// Libellé du compte.
        /// </summary>
        [DataMember(Order = 13)]
        public string LibelleCompte { get; set; }
    }
}
