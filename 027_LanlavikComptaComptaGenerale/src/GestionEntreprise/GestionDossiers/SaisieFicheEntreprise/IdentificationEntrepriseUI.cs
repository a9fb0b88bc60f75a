using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Identification tab of the company. TypeEntreprise decides the meaning of the name fields:
    /// for a legal person, Denomination is the registered name and Nom/Prenom name the legal
    /// representative. TypeAdresseCorrespondance records how the mailing address is kept consistent
    /// with the head-office address.
    /// </summary>
    public class IdentificationEntrepriseUI
    {
        /// <summary>
        /// Id.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Spécifie si l'entreprise est une personne morale ou une personne physique.        
        /// </summary>
        public TypeDenomination TypeEntreprise { get; set; }

        /// <summary>
        /// Titre du responsable (PTITRE)
        /// </summary>        
        public Guid? Titre { get; set; }

        /// <summary>
        /// Raison sociale si TypeEntreprise == TypeDenomination.Societe.
        /// </summary>        
        public string Denomination { get; set; }

        /// <summary>
        /// Catégorie juridique de l'entreprise.
        /// </summary>        
        public string CategorieJuridique { get; set; }

        /// <summary>
        /// Nom commercial de l'entreprise.
        /// </summary>        
        public string NomCommercial { get; set; }

        /// <summary>
        /// Nom du représentant légal si TypeEntreprise == TypeDenomination.Societe
        /// </summary>        
        public string Nom { get; set; }

        /// <summary>
        /// Prénom du représentant légal si TypeEntreprise == TypeDenomination.Societe
        /// </summary>        
        public string Prenom { get; set; }

        /// <summary>
        /// Adresse du siège social.
        /// Correspond à l'adresse où est déclaré le siège social (adresse de localisation)
        /// </summary>        
        public Adresse AdresseSiegeSocial { get; set; }

        /// <summary>
        /// Adresse de correspondance.
        /// Correspond à la destination des envois de courriers des administrations.
        /// </summary>        
        public Adresse AdresseCorrespondance { get; set; }

        /// <summary>
        /// Coordonnées.
        /// </summary>        
        public Coordonnees Coordonnees { get; set; }

        /// <summary>
        /// Spécifie l'origine du maintien de cohérence entre les deux adresses
        /// </summary>        
        public TypeAdresseCorrespondance? TypeAdresseCorrespondance { get; set; }
    }
}
