using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Classe représentant une entreprise pour la page de saisie du compte entreprise
    /// </summary>
    public class Entreprise
    {
        #region Propriétés

        /// <summary>
        /// entreprise CFGIP
        /// </summary>
        public Lanlavik.CFGIP.General.Tiers.Entreprise EntrepriseCFGIP { get; set; }

        /// <summary>
        /// établissement CFGIP
        /// </summary>
        public Lanlavik.CFGIP.General.Tiers.Etablissement EtablissementCFGIP { get; set; }

        /// <summary>
        /// Identifiant GC de l'entreprise
        /// <para>Champs utilisé si l'entreprise est en relation avec un identifiant de la table ENT</para>
        /// <para>Table : ENT</para>
        /// <para>Champ : ENT_ID</para>
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Image de logos entreprise
        /// </summary>
        public LogosTiers Images { get; set; }

        /// <summary>
        /// Infos fiscales
        /// </summary>
        public List<Dictionnaire> InfosFiscales { get; set; }

        /// <summary>
        /// liste des associé de l'entreprise
        /// </summary>
        public List<Lanlavik.Compta.Common.Entreprises.Associe> ListeAssocie { get; set; }

        /// <summary>
        /// liste des coordonnées bancaires de l'entreprise
        /// </summary>
        public List<CoordonneeBancaire> ListeCoordonneeBancaire { get; set; }

        /// <summary>
        /// liste des partenaires de l'entreprise
        /// </summary>
        public List<PartenaireCFGIP> ListePartenaire { get; set; }

        /// <summary>
        /// liste des participations
        /// </summary>
        public List<Participation> ListeParticipation { get; set; }

        /// <summary>
        /// Liste des infos juridiques portées directement au niveau de l'exercice
        /// </summary>
        public InfosJuridiquesExo InfosJuridiquesExo { get; set; }

        /// <summary>
        /// Données dossiers entreprises à intégrer
        /// </summary>
        public DossierEntreprise DossierEntreprise { get; set; }

        /// <summary>
        /// Informations de la plateforme de facturation électronique de l'entreprise
        /// </summary>
        public Lanlavik.EInvoicing.Entities.Plateforme.PlateformeInfosEntreprise PlateformeInfosEntreprise { get; set; }

        /// <summary>
        /// Indique si les informations de la plateforme de facturation électronique sont à supprimer
        /// </summary>
        public bool PlateformeInfosEntrepriseASupprimer { get; set; }

        #endregion
    }
}
