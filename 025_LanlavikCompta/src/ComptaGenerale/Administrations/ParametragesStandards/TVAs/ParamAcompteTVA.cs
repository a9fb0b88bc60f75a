using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe représentant un paramétrage d'acompte de tva sur un formulaire de TVA.
    /// </summary>
    [DataContract]
    public class ParamAcompteTVA
    {
        /// <summary>
        /// Code du mémoparam des montants des déclaration liées par déduction.
        /// </summary>
        [DataMember]
        public string DateMtDeclDeduction { get; set; }

        /// <summary>
        /// Code du mémoparam des données dates.
        /// </summary>
        [DataMember]
        public string DonneeDate { get; set; }

        /// <summary>
        /// Code du mémoparam des données dates des déclarations liées par déduction.
        /// </summary>
        [DataMember]
        public string DonneeDateDeclDeduction { get; set; }

        /// <summary>
        /// Code du mémoparam des données montants.
        /// </summary>
        [DataMember]
        public string DonneeMontant { get; set; }

        /// <summary>
        /// Code du formulaire de TVA sur lequel est porté l'acompte.
        /// </summary>
        [DataMember]
        public string FormulaireTVACode { get; set; }

        /// <summary>
        /// Ordre du paramétrage sur le formulaire donné. Il sert de clé.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }
    }
}
