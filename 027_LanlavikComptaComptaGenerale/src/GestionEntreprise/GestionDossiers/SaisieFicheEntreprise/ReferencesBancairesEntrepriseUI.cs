using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Banking references of the company. It holds several bank-detail entries, plus the
    /// direct-debit creditor identifier and the national issuer number.
    /// </summary>
    public class ReferencesBancairesEntrepriseUI
    {
        /// <summary>
        /// Liste des coordonnées bancaires de l'entreprise
        /// </summary>
        public List<CoordonneeBancaire> ListeCoordonneeBancaire { get; set; }

        /// <summary>
        /// ICS
        /// </summary>
        public string Ics { get; set; }

        /// <summary>
        /// N° national émetteur entreprise
        /// </summary>
        public string NrNationalEmetteur { get; set; }
    }
}
