using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    /// <summary>
    /// UIEntity d'un compte bancaire d'un dossier (une ligne par compte bancaire du dossier) pour la fusion des comptes bancaires
    /// </summary>
    public class DossierCompteBancaireUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise du dossier
        /// </summary>
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        public string CodeDossier { get; set; }

        /// <summary>
        /// Libellé du dossier
        /// </summary>
        public string LibelleDossier { get; set; }

        /// <summary>
        /// Description du dossier (code, libellé et type de comptabilité)
        /// </summary>
        public string DescriptionDossier { get; set; }

        /// <summary>
        /// Type de comptabilité du client
        /// </summary>
        public TypeComptaClient TypeComptaClientId { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
        public Guid CompteBancaireId { get; set; }

        /// <summary>
        /// Code banque
        /// </summary>
        public string CodeBanque { get; set; }

        /// <summary>
        /// Code guichet
        /// </summary>
        public string CodeGuichet { get; set; }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        public string NumeroCompte { get; set; }

        /// <summary>
        /// Clé RIB
        /// </summary>
        public string CleRib { get; set; }

        /// <summary>
        /// Domiciliation du compte
        /// </summary>
        public string DomiciliationCompte { get; set; }

        /// <summary>
        /// IBAN du compte
        /// </summary>
        public string Iban { get; set; }

        /// <summary>
        /// Titulaire du compte
        /// </summary>
        public string Titulaire { get; set; }

        /// <summary>
        /// Libellé de l'état du compte bancaire
        /// </summary>
        public string Etat { get; set; }
    }
}
