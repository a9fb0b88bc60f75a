using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Comment tab of an associate. Commentaire holds the text already stored. CommentaireAAjouter
    /// holds new text entered on the screen, kept separate so existing comments are not overwritten
    /// by the edit.
    /// </summary>
    public class AssocieCommentaireUI
    {
        /// <summary>
        /// Commentaires déjà existants
        /// </summary>        
        public string Commentaire { get; set; }

        /// <summary>
        /// Ajout du commentaire
        /// </summary>
        public string CommentaireAAjouter { get; set; }
    }

    /// <summary>
    /// Contact details of an associate.
    /// </summary>
    public class AssocieCoordonneesUI
    {
        /// <summary>
        /// Identifier of the contact record. Guid.Empty means no record exists yet.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Téléphone fixe
        /// </summary>
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Téléphone portable
        /// </summary>
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Téléphone fax
        /// </summary>
        public string TelephoneFax { get; set; }

        /// <summary>
        /// Mail
        /// </summary>
        public string Email { get; set; }
    }

    /// <summary>
    /// Agricultural social-security partner chosen for an associate. The key is nullable, so "no
    /// partner selected" is a valid state. Conventions depend on the selected partner's tax regime
    /// and should be reloaded when the partner changes.
    /// </summary>
    public class AssociePartenaireMSAUI
    {
        /// <summary>
        /// Id du partenaire sélectionné dans la liste
        /// </summary>        
        [Key]
        public Guid? Partenaire { get; set; }

        /// <summary>
        /// Liste des conventions du type lié au régime fiscal du partenaire MSA sélectionné
        /// </summary>
        public List<AssociationEntrepriseTiersTypeConvention> Conventions { get; set; } 
    }

    /// <summary>
    /// UIEntity représentant l'associé site à site
    /// </summary>
    public class AssocieUI
    {
        /// <summary>
        /// Identifier of the associate record.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// PK choisi par l'utilisateur au choix.
        /// </summary>
        public string CodeClient { get; set; }

        /// <summary>
        /// Date de description des commentaires
        /// </summary>
        public DateTime DateDescription { get; set; }

        /// <summary>
        /// Per-tab data of the associate. Each part can be null until its tab is loaded or filled
        /// in.
        /// </summary>
        public AssocieCommentaireUI Commentaire { get; set; }
        /// <summary>
        /// The identification tab carries its own key, IdentificationId, which is separate from Id.
        /// </summary>
        public AssocieIdentificationUI Identification { get; set; }
        /// <summary>
        /// Holds personal data such as birth details and the social security number.
        /// </summary>
        public AssocieComplementsUI Complements { get; set; }
        /// <summary>
        /// Holds registration data, including the holding percentage and the agricultural
        /// social-security partner.
        /// </summary>
        public AssocieImmatriculationUI Immatriculation { get; set; }
        /// <summary>
        /// Holds legal data: entry and exit dates and share counts.
        /// </summary>
        public AssocieJuridiqueUI Juridique { get; set; }
    }

    /// <summary>
    /// Address of an associate, stored as flat fields. AdresseSiegeSocialId can point to a
    /// head-office address that differs from the establishment address, so the two Ids must not be
    /// assumed to be equal.
    /// </summary>
    public class AssocieAdresseUI
    {
        /// <summary>
        /// GUID de l'adresse.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Adresse : Id correspondant à l'adresse siège social. On peut avoir une adresse siège qui est différente de l'adresse d'établissement
        /// </summary>
        public Guid AdresseSiegeSocialId { get; set; }
        /// <summary>
        /// Rue
        /// </summary>
        public string Rue { get; set; }
        /// <summary>
        /// Complément
        /// </summary>
        public string Complement { get; set; }
        /// <summary>
        /// Ville
        /// </summary>
        public string Ville { get; set; }
        /// <summary>
        /// Code Postal
        /// </summary>
        public string CodePostal { get; set; }
        /// <summary>
        /// Departement
        /// </summary>
        public string Departement { get; set; }
        /// <summary>
        /// Code ISO du pays
        /// </summary>
        public string PaysCodeIso { get; set; }
        /// <summary>
        /// Complément Cedex
        /// </summary>
        public string ComplementCedex { get; set; }
        /// <summary>
        /// Complement de la boite postale
        /// </summary>
        public string ComplementBoitePostale { get; set; }
        /// <summary>
        /// Complément de la ville
        /// </summary>
        public string ComplementVille { get; set; }
        /// <summary>
        /// Complément du code postal
        /// </summary>
        public string ComplementCodePostal { get; set; }
        /// <summary>
        /// Code insee
        /// </summary>
        public string CodeInsee { get; set; }
        /// <summary>
        /// Province
        /// </summary>
        public string Province { get; set; }
    }

    /// <summary>
    /// Complements tab of an associate: contact details, civil status and activity. Many values are
    /// nullable so an unentered value differs from a default. The exception is Signataire, which
    /// defaults to false.
    /// </summary>
    public class AssocieComplementsUI
    {
        /// <summary>
        /// Coordonnées
        /// </summary>
        public AssocieCoordonneesUI Coordonnees { get; set; }

        /// <summary>
        /// Date de naissance
        /// </summary>
        public DateTime? DateNaissance { get; set; }

        /// <summary>
        /// Lieu naissance
        /// </summary>
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// Nom de naissance
        /// </summary>
        public string NomNaissance { get; set; }

        /// <summary>
        /// Pays de naissance
        /// </summary>
        public string PaysNaissance { get; set; }

        /// <summary>
        /// NIR
        /// </summary>
        public string NumeroSecuriteSociale { get; set; }

        /// <summary>
        /// NIR Clé
        /// </summary>
        public string CleSecuriteSociale { get; set; }

        /// <summary>
        /// Numéro fiscal
        /// </summary>
        public string NumFiscal { get; set; }

        /// <summary>
        /// Département de naissance Id
        /// </summary>
        public string DepartementNaissanceId { get; set; }

        /// <summary>
        /// Département de naissance
        /// </summary>
        public string DepartementNaissance { get; set; }

        /// <summary>
        /// Signataire
        /// </summary>
        public bool Signataire { get; set; }

        /// <summary>
        /// Fonction
        /// </summary>
        public Guid? Fonction { get; set; }

        /// <summary>
        /// Situation familiale
        /// </summary>
        public SituationFamiliale? SituationFamiliale { get; set; }

        /// <summary>
        /// Régime matrimonial
        /// </summary>
        public RegimeMatrimonial? RegimeMatrimonial { get; set; }

        /// <summary>
        /// Date de décès
        /// </summary>
        public DateTime? DateDeces { get; set; }

        /// <summary>
        /// Dirigeant non associé
        /// </summary>
        public bool? EstDirigeantNonAssocie { get; set; }

        /// <summary>
        /// Participation dans l'exploitation
        /// </summary>
        public bool? ParticipeAExploitation { get; set; }

        /// <summary>
        /// Type de denomination de l'associé pour faire la distinction entre associé personne physique ou morale
        /// </summary>        
        public TypeDenomination TypeDenomination { get; set; }

        /// <summary>
        /// Date de debut d'activité de l'entreprise
        /// </summary>        
        public DateTime? DateDebutActivite { get; set; }
    }

    /// <summary>
    /// Identification tab of an associate. TypeDenomination decides which fields apply. For a
    /// natural person, Nom, Prenom and Titre are used. For a legal person, Denomination holds the
    /// company name.
    /// </summary>
    public class AssocieIdentificationUI
    {
        /// <summary>
        /// Identification PK
        /// </summary>
        [Key]
        public Guid IdentificationId { get; set; }

        /// <summary>
        /// FLAG qui indique si l'associé est une personne physique ou morale.
        /// </summary>        
        public TypeDenomination TypeDenomination { get; set; }

        /// <summary>
        /// Nom de l'associé
        /// </summary>        
        public string Nom { get; set; }

        /// <summary>
        /// Prénom de l'associé. 
        /// </summary>        
        public string Prenom { get; set; }

        /// <summary>
        /// Dans le cas d'une personne physique, Titre de l'associé.
        /// </summary>        
        public Guid? Titre { get; set; }

        /// <summary>
        /// Forme juridique de l'associé
        /// </summary>        
        public string FormeJuridique { get; set; }

        /// <summary>
        /// Dénomination du tiers <sous la forme "NOM-Prénom" ou Raison sociale si TypeDenomination.Societe>.
        /// </summary>        
        public string Denomination { get; set; }

        /// <summary>
        /// Nom commercial de l'associé
        /// </summary>        
        public string NomCommercial { get; set; }

        /// <summary>
        /// Informations d'adresse
        /// </summary>                              
        public AssocieAdresseUI Adresse { get; set; }
    }

    /// <summary>
    /// Registration tab of an associate. PourcentageDetention is not nullable, so an unentered
    /// value reads as 0. EtablissementId and CoordonneesEtablissementId are Guid.Empty when no
    /// establishment is linked.
    /// </summary>
    public class AssocieImmatriculationUI
    {
        /// <summary>
        ///  NIC
        /// </summary>
        public string NIC { get; set; }

        /// <summary>
        /// Pourcentage de detention
        /// </summary>
        public decimal PourcentageDetention { get; set; }

        /// <summary>
        /// PartenaireMSA
        /// </summary>
        public AssociePartenaireMSAUI PartenaireMSA { get; set; }

        /// <summary>
        /// Type d'affiliation (dans SDO : sélection à partir de la liste contenue dans <see cref="Partenaire"/>)
        /// </summary>
        public TypeAffiliation? TypeAffiliation { get; set; }

        /// <summary>
        /// N° TVA Intracommunautaire
        /// </summary>
        public string NrTvaIntracommunitaire { get; set; }

        /// <summary>
        /// Siren
        /// </summary>
        public string Siren { get; set; }

        /// <summary>
        /// Id du premier établissement associé à l'entreprise
        /// </summary>     
        public Guid EtablissementId { get; set; }

        /// <summary>
        /// Id des coordonnées de l'établissement associé à l'associé
        /// </summary>
        public Guid CoordonneesEtablissementId { get; set; }

        /// <summary>
        /// Statut du conjoint
        /// </summary>
        public StatutConjoint? StatutConjoint { get; set; }
    }
}
