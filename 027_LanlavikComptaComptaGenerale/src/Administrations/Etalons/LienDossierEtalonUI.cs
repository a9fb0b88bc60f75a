using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Classe d'échange avec le cf pour la mise a jour des liens portant sur un dossier etalon
    /// </summary>
    public class LienDossierEtalonUI : ILienDossierEtalonInterop
    {
        /// <summary>
        /// Domaine de l'étalon
        /// </summary>
        public int? DomaineDossierEtalonId { get; set; }

        /// <summary>
        /// Dossier Etalon associé au lien
        /// </summary>
        public Guid? DossierEtalonId { get; set; }

        /// <summary>
        /// Indique si le dossier est valide
        /// </summary>
        public bool EstValide { get; set; }

        /// <summary>
        /// Ordre de priorité de recherche des intercalaires
        /// </summary>
        public int NoOrdre { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Analytique
        /// </summary>
        public bool PossedeRoleAnalytique { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Comptes
        /// </summary>
        public bool PossedeRoleComptes { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Emprunt/Contrat
        /// </summary>
        public bool PossedeRoleEmpruntsContrats { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Immobilisations
        /// </summary>
        public bool PossedeRoleImmos { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Journaux
        /// </summary>
        public bool PossedeRoleJournaux { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Libellés automatiques
        /// </summary>
        public bool PossedeRoleLibelles { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Modèles d'écritures
        /// </summary>
        public bool PossedeRoleModelesEcritures { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Paramètres généraux
        /// </summary>
        public bool PossedeRoleParamGen { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Stocks
        /// </summary>
        public bool PossedeRoleStocks { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle TVA (Comptabilité)
        /// </summary>
        public bool PossedeRoleTVA { get; set; }

        /// <summary>
        /// Contient le code du dossier Etalon associé au lien
        /// </summary>
        public String DossierEtalonCode { get; set; }

        /// <summary>
        /// Indique si le dossier possède ou non le rôle Caisse
        /// </summary>
        public bool PossedeRoleCaisse { get; set; }
    }
}
