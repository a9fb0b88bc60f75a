using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities
{
    /// <summary>
    /// UIEntity représentant le détail d'un partenaire rattaché à une entreprise dans l'écran Entreprises/Saisie fiche d'entreprise
    /// </summary>
    /// <remarks>Cette entité est une agrégation de l'entité SDO <see cref="PartenaireEntreprise"/> et des onglets des partenaires</remarks>
    public class PartenaireEntrepriseUI
    {
        /// <summary>
        /// Identifiant unique (Guid) du partenaire
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de l'établissement associé au partenaire
        /// </summary>
        public Guid EtablissementId { get; set; }

        /// <summary>
        /// Contient les informations relative à l'identification d'un partenaire
        /// </summary>
        public PartenaireEntrepriseIdentificationUI Identification { get; set; }

        /// <summary>
        /// Contient les informations relative a l'onglet compléments d'un partenaire
        /// </summary>
        public PartenaireEntrepriseComplementsUI Complements { get; set; }

        /// <summary>
        /// Contient les conventions d'un partenaire
        /// </summary>
        public PartenaireEntrepriseConventionsUI Conventions { get; set; }
    }

    /// <summary>
    /// UIEntity représentant les conventions associées à un/des types de convention du mode fiscal lié au partenaire
    /// </summary>
    public class PartenaireEntrepriseConventionsUI
    {
        /// <summary>
        /// Numéro d'adhérant associé au partenaire
        /// </summary>
        public string NrAdherent { get; set; }

        /// <summary>
        /// Date de début de validité du partenaire
        /// </summary>
        public DateTime? DtDebutAdhesion { get; set; }

        /// <summary>
        /// Date de fin de validité de l'adhésion
        /// </summary>
        public DateTime? DtFinAdhesion { get; set; }

        /// <summary>
        /// Liste des conventions propre au type de convention du mode fiscal associé au partenaire
        /// </summary>
        public List<Convention> ListeConventions { get; set; }
    }

    /// <summary>
    /// UIEntity représentant l'onglet Complements de la fiche d'un partenaire associé à une entreprise
    /// </summary>
    public class PartenaireEntrepriseComplementsUI
    {
        /// <summary>
        /// Code banque ("N°TEL de la banque" dans l'interface)
        /// </summary>
        public string CodeBanque { get; set; }

        /// <summary>
        /// Le partenaire a une part de DAS (Droits à déduction)
        /// </summary>
        public bool DAS { get; set; }

        /// <summary>
        /// Date d'agrément du partenaire
        /// </summary>
        public DateTime? DtAgrement { get; set; }

        /// <summary>
        /// Date de resilliation du partenaire
        /// </summary>
        public DateTime? DtResiliation { get; set; }

        /// <summary>
        /// Date d'entrée du partenaire dans le groupement
        /// </summary>
        public DateTime? DtSignature { get; set; }

        /// <summary>
        /// Email de contact
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Nom de l'interlocuteur ("Intervenant" dans l'interface)
        /// </summary>
        public string Intervenant { get; set; }

        /// <summary>
        /// Indique que le partenaire ne doit pas apparaître dans les listes de choix dans l'application BellatroExpert
        /// </summary>
        public bool MasquerDansLesListes { get; set; }

        /// <summary>
        /// N° d'agrément du partenaire
        /// </summary>
        public string NrAgrement { get; set; }

        /// <summary>
        /// N° de registre du partenaire
        /// </summary>
        public int? NrRegistre { get; set; }

        /// <summary>
        /// Libellé du type de profession
        /// </summary>
        public string Profession { get; set; }

        /// <summary>
        /// Siret du partenaire
        /// </summary>
        public string SIRET { get; set; }

        /// <summary>
        /// Site Internet du partenaire
        /// </summary>
        public string SiteWeb { get; set; }

        /// <summary>
        /// Numéro de fax
        /// </summary>
        public string TelephoneFax { get; set; }

        /// <summary>
        /// Numéro de téléphone fixe
        /// </summary>
        public string TelephoneFixe { get; set; }

        /// <summary>
        /// Numéro de téléphone portable
        /// </summary>
        public string TelephonePortable { get; set; }

        /// <summary>
        /// Le partenaire dispose du visa fiscal
        /// </summary>
        public bool VisaFiscal { get; set; }
    }

    /// <summary>
    /// UIEntity représentant l'onglet Identification de la fiche d'un partenaire associé à une entreprise
    /// </summary>
    public class PartenaireEntrepriseIdentificationUI
    {
        /// <summary>
        /// Code du partenaire
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Dénomination composée de la combinaison du "Nom" et "Prenom" <br/>
        /// SPÉCIFIQUE INTERFACE UTILISATEUR.
        /// </summary>
        public string NomComplet { get; set; }

        /// <summary>
        /// Type de dénomination pour identifier si le partenaire est une personne morale (PM) ou une personne physique (PP)
        /// </summary>
        public TypeDenomination TypeDenomination { get; set; }

        /// <summary>
        /// Nom commercial du partenaire
        /// </summary>
        public string NomCommercial { get; set; }

        /// <summary>
        /// Titre du partenaire. L'Id se retrouve dans la table PTITRE
        /// </summary>
        public Guid? TitreId { get; set; }

        /// <summary>
        /// Forme juridique de l'entreprise
        /// </summary>
        public string FormeJuridique { get; set; }

        /// <summary>
        /// Dénomination utilisée en mode PP pour le nom de l'entreprise (contient le nom)
        /// </summary>
        public string Nom { get; set; }

        /// <summary>
        /// Prénom utilisé en mode PP pour le nom de l'entreprise
        /// </summary>
        public string Prenom { get; set; }

        /// <summary>
        /// Objet <see cref="Adresse"/> du partenaire
        /// </summary>
        public Adresse Adresse { get; set; }

        /// <summary>
        /// Type du partenaire
        /// </summary>
        public TypePartenaire? TypePartenaire { get; set; }
    }   
}
