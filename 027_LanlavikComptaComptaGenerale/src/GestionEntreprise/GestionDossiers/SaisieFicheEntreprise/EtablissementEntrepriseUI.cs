using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// An establishment of the company, keyed by Id. The contact strings (phones, email, fax, web)
    /// are flat copies of a separate contact record, and they are saved through CoordonneesId. A
    /// Guid.Empty there means no contact record is linked. The principal and head-office flags are
    /// nullable, so an unknown value is not read as false.
    /// </summary>
    public class EtablissementEntrepriseUI
    {
        /// <summary>
        /// Id de l'établissement sur la structure
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Intitulé de l'établissement
        /// </summary>
        public string Denomination { get; set; }

        /// <summary>
        /// Nom commercial de l'établissement
        /// </summary>
        public string NomCommercial { get; set; }

        /// <summary>
        /// Date de création de l'établissement
        /// </summary>
        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// Date de cessation de l'établissement
        /// </summary>
        public DateTime? DateCessation { get; set; }

        /// <summary>
        /// Nic de l'établissement
        /// </summary>
        public String NIC { get; set; }

        /// <summary>
        /// Code Ape de l'établissement
        /// </summary>
        public string CodeAPE { get; set; }

        /// <summary>
        /// Libellé de l'Ape de l'établissement
        /// </summary>
        public string LibelleActivite { get; set; }

        /// <summary>
        /// Établissement principal ?
        /// </summary>
        public bool? EstPrincipal { get; set; }

        /// <summary>
        /// Est siège sociale ?
        /// </summary>
        public bool? EstSiegeSocial { get; set; }

        /// <summary>
        /// Objet Adresse de l'établissement
        /// </summary>
        public Adresse Adresse { get; set; }

        /// <summary>
        /// Correspond au choix du type d'adresse pour le courrier
        /// </summary>
        public TypeAdresseCorrespondance? TypeAdresseCorrespondance { get; set; }

        /// <summary>
        /// Servira à identifier l'associé ou le bénéficiaire choisi pour son adresse
        /// </summary>
        public Guid? IdAssocieAdresseCorrespondance { get; set; }

        /// <summary>
        /// Objet Adresse de correspondance de l'établissement  
        /// </summary>
        public Adresse AdresseCorrespondance { get; set; }

        /// <summary>
        /// propriété pointant vers l'objet de coordonnées
        /// Téléphone fixe
        /// </summary>
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// propriété pointant vers l'objet de coordonnées
        /// Téléphone portable
        /// </summary>
        public string TelephonePortable { get; set; }

        /// <summary>
        /// propriété pointant vers l'objet de coordonnées
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// propriété pointant vers l'objet de coordonnées
        /// Fax
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// propriété pointant vers l'objet de coordonnées 
        /// Web
        /// </summary>
        public string SiteWeb { get; set; }

        /// <summary>
        /// Identifiant de la coordonnée.
        /// Pour la sauvegarde des coordonnées de l'établissement
        /// </summary>
        public Guid CoordonneesId { get; set; }
    }
}
