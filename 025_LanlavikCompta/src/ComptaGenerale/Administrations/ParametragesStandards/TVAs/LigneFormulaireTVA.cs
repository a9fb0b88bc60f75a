using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe permettant de représenter une ligne de formulaire de TVA.
    /// </summary>
    [DataContract]
    public class LigneFormulaireTVA
    {
        /// <summary>
        /// Code de la ligne de formulaire de TVA.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Donnée de formulaire de TVA référençant le montant HT de la ligne.
        /// </summary>
        [DataMember]
        public string DonneeHT { get; set; }

        /// <summary>
        /// Donnée de formulaire de TVA référençant le montant de TVA de la ligne.
        /// </summary>
        [DataMember]
        public string DonneeTVA { get; set; }

        /// <summary>
        /// Code du formulaire de TVA auquel appartient la ligne.
        /// </summary>
        [DataMember]
        public string FormulaireTvaCode { get; set; }

        /// <summary>
        /// Libellé de la ligne.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre d'affichage de la ligne.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Autoriser le changement du montant de TVA.
        /// </summary>
        [DataMember]
        public bool RecalculMontantTVA { get; set; }

        /// <summary>
        /// Taux à surcoucher pour la ligne de formulaire.
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Indique si la ligne génère ecriture comptable (case à cocher).
        /// </summary>
        [DataMember]
        public bool EstGenereEcriture { get; set; }

        /// <summary>
        /// Type arrondi qui controle le calcul montant à HT.
        /// </summary>
        [DataMember]
        public TypeArrondi TypeArrondi { get; set; }

        /// <summary>
        /// Type de solde.
        /// </summary>
        [DataMember]
        public TypeSolde TypeSolde { get; set; }
    }
}
