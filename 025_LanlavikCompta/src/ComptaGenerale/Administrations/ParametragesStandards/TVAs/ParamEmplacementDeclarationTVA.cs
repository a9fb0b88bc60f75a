using Lanlavik.CFGIP.General.Parametres.Tiers;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Paramétrage de l'emplacement de déclaration de TVA sur le Formulaire donné.
    /// </summary>
    [DataContract]
    public class ParamEmplacementDeclarationTVA
    {
        /// <summary>
        /// Autoriser les déclarations sur les autres taux de TVA.
        /// </summary>
        [DataMember]
        public bool AutresTaux { get; set; }

        /// <summary>
        /// Code du formulaire de TVA sur lequel est défini le paramétrage.
        /// </summary>
        [DataMember]
        public string FormulaireTVACode { get; set; }

        /// <summary>
        /// Code de la ligne du formulaire de TVA sur laquelle sont portées les déclarations.
        /// </summary>
        [DataMember]
        public string LigneFormulaireTVACode { get; set; }

        /// <summary>
        /// Ordre du paramétrage sur le formulaire donné. Il sert de clé.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Taux TVA sur lequel porte l'emplacement de déclaration.
        /// </summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }

        /// <summary>
        /// Autoriser les déclarations sur tous les taux de TVA.
        /// </summary>
        [DataMember]
        public bool TousTaux { get; set; }

        /// <summary>
        /// Code du type opération TVA sur lequel est défini le paramétrage.
        /// </summary>
        [DataMember]
        public string TypeOperationTVACode { get; set; }
    }
}
