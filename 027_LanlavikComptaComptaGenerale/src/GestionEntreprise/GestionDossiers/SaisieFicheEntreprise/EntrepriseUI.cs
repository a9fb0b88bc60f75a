using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Data;
using Lanlavik.EInvoicing.UIEntities;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// UIEntity représentant une entreprise dans l'écran Entreprises/Saisie fiche d'entreprise
    /// </summary>
    public class EntrepriseUI
    {
        /// <summary>
        /// Id de l'entreprise.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Codification externe de l'entreprise
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Identification de l'entreprise
        /// </summary>
        public IdentificationEntrepriseUI Identification { get; set; }

        /// <summary>
        /// Immatriculation entreprise
        /// </summary>
        public ImmatriculationEntrepriseUI Immatriculation { get; set; }

        /// <summary>
        /// Comptabilité Entreprise
        /// </summary>
        public ComptabiliteEntrepriseUI Comptabilite { get; set; }

        /// <summary>
        /// Fiscalité Entreprise
        /// </summary>
        public FiscaliteEntrepriseUI Fiscalite { get; set; }

        /// <summary>
        /// Onglet Tva d'une entreprise
        /// </summary>
        public TvaEntrepriseUI Tva { get; set; }

        /// <summary>
        /// Associés de l'entreprise
        /// </summary>
        public List<AssocieUI> ListeAssocie { get; set; }

        /// <summary>
        /// Partenaires de l'entreprise
        /// </summary>
        public List<PartenaireEntrepriseUI> ListePartenaire { get; set; }

        /// <summary>
        /// Références bancaires de l'entreprise
        /// </summary>
        public ReferencesBancairesEntrepriseUI ReferencesBancaires { get; set; }

        /// <summary>
        /// Logos of the company as a third party.
        /// </summary>
        public LogosTiers Images { get; set; }

        /// <summary>
        /// Establishments of the company. The principal establishment and the head office are
        /// flagged on each item, not held apart from the list.
        /// </summary>
        public List<EtablissementEntrepriseUI> ListeEtablissement { get; set; }

        /// <summary>
        /// Liste des filiales et participations d'une entreprise
        /// </summary>
        public List<FilialeEtParticipationEntrepriseUI> ListeFilialeEtParticipation { get; set; }

        /// <summary>
        /// Informations juridique
        /// </summary>
        public InfosJuridiquesUI InfosJuridiques { get; set; }

        /// <summary>
        /// Informations pour la connexion avec la plateforme de e-invoicing
        /// </summary>
        public PlateformeInfosEntrepriseUI PlateformeInfosEntreprise { get; set; }
    }
}
