/*
 * Serializable body of a download processing report, made of summary strings and detail lists, and
 * usable through IRepresentationCorpsRapportTraitementTelechargement.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant la représentation du corps des rapports de traitements du service de téléchargement des relevés bancaire
    /// </summary>
    [DataContract]
    public class RepresentationCorpsRapportTraitementTelechargement:
        IRepresentationCorpsRapportTraitementTelechargement
    {
        [DataMember]
        public string ResumeInfosFichiersDisponibles { get; set; }

        [DataMember]
        public string ResumeInfosFichiersTelecharges { get; set; }

        /// <summary>
        /// Heading shown with the detail list that follows.
        /// </summary>
        [DataMember]
        public string TitreDetailInfosFichiersTelecharges { get; set; }

        /// <summary>
        /// One string per detail line; the list is null until a caller assigns it, so readers must
        /// check it before enumerating.
        /// </summary>
        [DataMember]
        public List<string> DetailInfosFichiersTelecharges { get; set; }

        /// <summary>
        /// Heading paired with the detail list that follows.
        /// </summary>
        [DataMember]
        public string TitreDetailInfosFichiersNonTelecharges { get; set; }

        [DataMember]
        public List<string> DetailInfosFichiersNonTelecharges { get; set; }

        /// <summary>
        /// Free warning text; it stays null when nothing is set.
        /// </summary>
        [DataMember]
        public string Avertissement { get; set; }
    }
}
