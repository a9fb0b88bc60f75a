using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// UIEntity représentant les informations Comptabilité de l'entreprise
    /// </summary>
    public class ComptabiliteEntrepriseUI
    {
        /// <summary>
        /// Id du tiers.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Permet de spécifier pour tous les dossiers qu'on est sur un dossier de type Cabinet/Principal/Client/Prospect
        /// </summary>
        public TypeDossier? TypeDossierId { get; set; }
        /// <summary>
        /// Permet de spécifier pour tous les dossiers la manière dont on comptabilise la tva.
        /// </summary>
        public ModeTenueComptabilite? ModeTenueComptabiliteId { get; set; }

        /// <summary>
        /// Permet de spécifier pour tous les dossiers le libellé du dossier Lanlavik.
        /// </summary>

        public string LibelleDossierTortalia { get; set; }

        /// <summary>
        /// Permet de spécifier pour tous les dossiers si l'entreprise est en Reprise Balane.
        /// </summary>
        public bool? EstDossierEnRepriseBalance { get; set; }

        /// <summary>
        /// Permet de spécifier pour tous les dossiers si l'entreprise bénéficie de la gestion des devises.
        /// </summary>
        public bool EstGestionDevise { get; set; }

        /// <summary>
        /// Est Dossier lié à ElreNex ?
        /// </summary>
        public bool EstDossierLieElreNex { get; set; }

        /// <summary>
        /// Est-ce que l'entreprise utilise la comptabilité Lanlavik?
        /// </summary>
        public bool EstDossierUtiliseComptabilite { get; set; }

        /// <summary>
        /// Est-ce que l'entreprise utilise la facturation Lanlavik?
        /// </summary>
        public bool EstDossierUtiliseFacturation { get; set; }

        /// <summary>
        /// Type de facturation électronique
        /// </summary>
        public TypeFacturationElectroniqueClient? TypeFacturationElectroniqueClient { get; set; }

        /// <summary>
        /// Est-ce que l'entreprise gère une plateforme De documents en ligne?
        /// </summary>
        public bool EstDocumentsEnLigne { get; set; }
    }
}
