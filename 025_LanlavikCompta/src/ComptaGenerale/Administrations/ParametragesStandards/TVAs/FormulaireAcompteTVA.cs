using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// Classe représentant un acompte de formulaire de TVA.
    /// </summary>
    [DataContract]
    public class FormulaireAcompteTVA
    {
        /// <summary>
        /// Code du formulaire de TVA.
        /// </summary>
        [DataMember]
        public string FormulaireTVACode { get; set; }

        /// <summary>
        /// Ordre d'affichage de l'acompte en cas de plusieurs acomptes sur le formulaire.
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Donnée de formulaire de contrôle, référence à l'objet de type DateMemoParam
        /// </summary>
        [DataMember]
        public string DonneeDt { get; set; }

        /// <summary>
        /// Donnée de formulaire de contrôle, référence à un objet de type MontantMemoParam
        /// </summary>
        [DataMember]
        public string DonneeMt { get; set; }

        /// <summary>
        /// Donnée de date correspondant à la date de l'acompte de la déclaration avant
        /// </summary>
        [DataMember]
        public string DonneeDtDeclDeduction { get; set; }

        /// <summary>
        /// Donnée de montant correspondant au montant de l'acompte de la déclaration avant
        /// </summary>
        [DataMember]
        public string DonneeMtDeclDeduction { get; set; }
    }
}
