using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
    /// <summary>
    /// Représente les paramètres pour classement des documents.
    /// </summary>
    [DataContract]
    public class ParamDocumentGed
    {
        /// <summary>
		/// Emplacement des documents comptables relatifs au dossier associé au contrat.
		/// </summary>
        [DataMember]
        public string CheminEmplacementComptaGenerale { get; set; }

        /// <summary>
		/// Emplacement des documents de révision relatifs au dossier associé au contrat.
		/// </summary>
        [DataMember]
        public string CheminEmplacementRevision { get; set; }

        /// <summary>
		/// Emplacement des documents d'immobilisations relatifs au dossier associé au contrat.
		/// </summary>
        [DataMember]
        public string CheminEmplacementImmo { get; set; }
    }
}
