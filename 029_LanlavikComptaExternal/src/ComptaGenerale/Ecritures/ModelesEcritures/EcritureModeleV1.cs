using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Ecriture d'un modèle d'écriture
    /// </summary>
    [DataContract]
    public class EcritureModeleV1
    {
        /// <summary>
        /// Identifiant
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du journal
        /// </summary>
        [DataMember]
        public string CodeJournal { get; set; }

        /// <summary>
        /// Type du journal
        /// </summary>
        [DataMember]
        public TypeJournalV1? TypeJournal { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        [DataMember]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Numéro de facture
        /// </summary>
        [DataMember]
        public string NumeroFacture { get; set; }

        /// <summary>
        /// Date de pièce
        /// </summary>
        [DataMember]
        public DateTime? DatePiece { get; set; }

        /// <summary>
        /// Numéro du compte de contrepartie
        /// </summary>
        [DataMember]
        public string NumeroCompteContrepartie { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Masque de saisie
        /// </summary>
        [DataMember]
        public MasqueSaisieEcritureV1? MasqueSaisieEcriture { get; set; }

        /// <summary>
        /// Type de document
        /// </summary>
        [DataMember]
        public TypeDocumentV1? TypeDocument { get; set; }

        /// <summary>
        /// Mouvements
        /// </summary>
        [DataMember]
        public List<MouvementModeleV1> ListeMouvementModele { get; set; }

        /// <summary>
        /// Paramètres généraux utilisés par l'écriture
        /// </summary>
        [DataMember]
        public ParametresGenerauxModeleEcritureV1 DescriptionParametresGeneraux { get; set; }
    }
}
