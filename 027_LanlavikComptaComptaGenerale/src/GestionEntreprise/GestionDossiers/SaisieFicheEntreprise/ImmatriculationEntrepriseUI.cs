using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Registration tab of the company. The identifiers are kept as strings so that leading zeros
    /// and the exact format typed are preserved. CapitalSocial is stored in the company file's
    /// currency and is null when not entered.
    /// </summary>
    public class ImmatriculationEntrepriseUI
    {
        /// <summary>
        /// Siren
        /// </summary>
        public string Siren { get; set; }

        /// <summary>
        /// Capital social (devise enregistrée liée à la devise du dossier).
        /// </summary>
        public decimal? CapitalSocial { get; set; }

        /// <summary>
        /// N° TVA Intracommunautaire
        /// </summary>
        public string NrTvaIntracommunautaire { get; set; }

        /// <summary>
        /// N° RCS
        /// </summary>
        public string NrRCS { get; set; }

        /// <summary>
        /// Date d'inscription RCS
        /// </summary>
        public DateTime? DateInscriptionRCS { get; set; }

        /// <summary>
        /// Lieu d'inscription RCS
        /// </summary>
        public string LieuInscriptionRCS { get; set; }

        /// <summary>
        /// N° de la RM
        /// </summary>
        public string NrRM { get; set; }

        /// <summary>
        /// Date d'inscription de la RM
        /// </summary>
        public DateTime? DateInscriptionRM { get; set; }

        /// <summary>
        /// Lieu d'inscription de la RM
        /// </summary>
        public string LieuInscriptionRM { get; set; }

        /// <summary>
        /// N° SIE
        /// </summary>
        public string SIE { get; set; }

        /// <summary>
        /// Numéro de dossier
        /// </summary>
        public string NumeroDeDossier { get; set; }

        /// <summary>
        /// Clé du dossier
        /// </summary>
        public string Cle { get; set; }

        /// <summary>
        /// Code CDI
        /// </summary>
        public string CodeCDI { get; set; }

        /// <summary>
        /// Code du CSI
        /// </summary>
        public string CodeServiceImpots { get; set; }

        /// <summary>
        /// Régime fiscal de la TVA
        /// </summary>
        public string RegimeFiscalTVACode { get; set; }

        /// <summary>
        /// Code APE de l'entreprise
        /// </summary>
        public string CodeApe2 { get; set; }

        /// <summary>
        /// Libelle de l'activité de l'entreprise
        /// </summary>
        public string LibelleActivite { get; set; }

        /// <summary>
        /// Code NIC de l'entreprise
        /// </summary>
        public string CodeNic { get; set; }
    }
}
