using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// UIEntity de la fonctionnalité Entreprise/FicheEntreprisesTiers/FilialesEtParticipations
    /// </summary>
    public class FilialeEtParticipationEntrepriseUI
    {
        /// <summary>
        /// Id de la table FOLIE
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Informations relatives au commentaire la structure de l'entité
        /// </summary>      
        public ParticipationCommentaireUI Commentaire { get; set; }

        /// <summary>
        /// Informations relatives à l'onglet Juridique la structure de l'entité
        /// </summary>
        public ParticipationJuridiqueUI Juridique { get; set; }

        /// <summary>
        /// Informations relatives à l'onglet complement la structure de l'entité
        /// </summary>
        public ParticipationComplementsUI Complements { get; set; }

        /// <summary>
        /// Informations relatives à l'identification la structure de l'entité
        /// </summary>
        public ParticipationIdentificationUI Identification { get; set; }

        /// <summary>
        /// Informations relatives à l'immatriculation la structure de l'entité
        /// </summary>
        public ParticipationImmatriculationUI Immatriculation { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'adresse
    /// </summary>
    public class ParticipationAdresseUI
    {
        /// <summary>
        /// Id de l'état d'adresse correspondant à l'adresse de la participation
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Adresse : Id correspondant à l'adresse siège social de la participation
        /// </summary>
        public Guid AdresseSiegeSocialId { get; set; }
        /// <summary>
        /// Adresse : Rue de la participation
        /// </summary>
        public string Rue { get; set; }
        /// <summary>
        /// Adresse : Complément de l'adresse de la participation
        /// </summary>
        public string Complement { get; set; }
        /// <summary>
        /// Adresse : Ville de la participation
        /// </summary>
        public string Ville { get; set; }
        /// <summary>
        /// Adresse : Code postal de la participation
        /// </summary>
        public string CodePostal { get; set; }
        /// <summary>
        /// Adresse : Département de la participation
        /// </summary>
        public string Departement { get; set; }
        /// <summary>
        /// Adresse : Code pays Iso de la participation
        /// </summary>
        public string PaysCodeIso { get; set; }
        /// <summary>
        /// Adresse : Complément Cedex de la participation
        /// </summary>
        public string ComplementCedex { get; set; }
        /// <summary>
        /// Adresse : Complément de boite postale de la participation
        /// </summary>
        public string ComplementBoitePostale { get; set; }
        /// <summary>
        /// Adresse : Complément de ville de la participation
        /// </summary>
        public string ComplementVille { get; set; }
        /// <summary>
        /// Adresse : Complément de code postale de la participation
        /// </summary>
        public string ComplementCodePostal { get; set; }
        /// <summary>
        /// Adresse : Code insee de la participation
        /// </summary>
        public string CodeInsee { get; set; }
        /// <summary>
        /// Adresse : Province de la participation
        /// </summary>
        public string Province { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'onglret commentaires
    /// </summary>
    public class ParticipationCommentaireUI
    {
        /// <summary>
        /// Commentaire
        /// </summary>
        public string Commentaire { get; set; }

        /// <summary>
        /// Commentaire à ajouter
        /// </summary>
        public string CommentaireAAjouter { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'onglret Complements
    /// </summary>
    public class ParticipationComplementsUI
    {
        /// <summary>
        /// Coordonnées
        /// </summary>
        public ParticipationCoordonneesUI Coordonnees { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre aux coordonnées
    /// </summary>
    public class ParticipationCoordonneesUI
    {
        /// <summary>
        /// Id de la coordonnées
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Coordonnée : Numéro de téléphone fixe
        /// </summary>
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Coordonnée : Numéro de téléphone protable
        /// </summary>
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Coordonnée : Numéro de fax
        /// </summary>
        public string TelephoneFax { get; set; }

        /// <summary>
        /// Coordonnée : Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Coordonnée : Site web
        /// </summary>
        public string SiteWeb { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'onglret identification
    /// </summary>
    public class ParticipationIdentificationUI
    {
        /// <summary>
        /// Identification PK
        /// </summary>
        [Data.Key]
        public System.Guid IdentificationId { get; set; }
        /// <summary>
        /// Identification : Type de denomination
        /// </summary>
        public TypeDenomination TypeDenomination { get; set; }
        /// <summary>
        /// Identification : Nom commercial
        /// </summary>
        public string NomCommercial { get; set; }
        /// <summary>
        /// Identification : Titre
        /// </summary>
        public Guid? Titre { get; set; }
        /// <summary>
        /// Identification : Forme juridique
        /// </summary>
        public string FormeJuridique { get; set; }
        /// <summary>
        /// Identification : Denomination
        /// </summary>
        public string Denomination { get; set; }
        /// <summary>
        /// Identification : Objet adresse de la participation 
        /// </summary>
        public ParticipationAdresseUI Adresse { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'onglret immatriculation
    /// </summary>
    public class ParticipationImmatriculationUI
    {
        /// <summary>
        /// Immatriculation : Siren de la participation
        /// </summary>
        public string Siren { get; set; }
    }

    /// <summary>
    /// UIEntity contenant les données propre à l'onglret Juridique
    /// </summary>
    public class ParticipationJuridiqueUI
    {
        /// <summary>
        /// Juridique : Date d'entrée
        /// </summary>
        public DateTime? DateEntree { get; set; }
        /// <summary>
        /// Juridique : Date de sortie
        /// </summary>
        public DateTime? DateSortie { get; set; }
        /// <summary>
        /// Juridique : Pourcentage de détention directe
        /// </summary>
        public decimal? PourcentageDetentionDirecte { get; set; }
        /// <summary>
        /// Juridique : Pourcentage de détention indirecte
        /// </summary>
        public decimal? PourcentageDetentionIndirecte { get; set; }
        /// <summary>
        /// Juridique : Nombre de parts d'actions
        /// </summary>
        public decimal? NbPartsActions { get; set; }
        /// <summary>
        /// Juridique : Pourcentage de votes
        /// </summary>
        public decimal? PourcentageVotes { get; set; }
        /// <summary>
        /// Juridique : Intégration fiscale
        /// </summary>
        public IntegrationFiscale IntegrationFiscale { get; set; }
    }
}
