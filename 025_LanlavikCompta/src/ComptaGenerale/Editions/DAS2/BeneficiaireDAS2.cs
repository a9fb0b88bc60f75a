using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    /// <summary>
    /// Bénéficiaire (compte fournisseur) d'une déclaration DAS2, avec ses honoraires.
    /// </summary>
    [DataContract]
    public class BeneficiaireDAS2
    {
        /// <summary>
        /// Dossier de la déclaration.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Année de la déclaration.
        /// </summary>
        [DataMember]
        public int AnneeDeclaration { get; set; }

        /// <summary>
        /// Compte fournisseur du bénéficiaire.
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Honoraires déclarés pour le bénéficiaire.
        /// </summary>
        [DataMember]
        public List<HonoraireDAS2> ListeHonoraireDAS2 { get; set; }
    }
}
