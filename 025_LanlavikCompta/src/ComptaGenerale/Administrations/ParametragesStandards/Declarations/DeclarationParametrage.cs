using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations.Enumerations;
using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations
{
    /// <summary>
    /// Déclaration du dictionnaire des déclarations
    /// </summary>
    [DataContract]
    public class DeclarationParametrage
    {
        /// <summary>
        /// Code unique de la déclaration pour le tiers en cours
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé qui sert de clé pour l'infocentre / l'état pour le widget des déclarations
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Libellé pour l'affichage
        /// </summary>
        [DataMember]
        public string CodeAffiche { get; set; }

        /// <summary>
        /// Millésime pour l'instanciation
        /// </summary>
        [DataMember]
        public string Millesime { get; set; }

        /// <summary>
        /// Type de la déclaration
        /// </summary>
        [DataMember]
        public TypeDeclaration Type { get; set; }

        /// <summary>
        /// Périodicité de la déclaration.
        /// </summary>
        [DataMember]
        public TypePeriode TypePeriode { get; set; }

        /// <summary>
        /// Indique s'il s'agit d'une déclaration de remboursement
        /// </summary>
        [DataMember]
        public bool EstDemandeRemboursement { get; set; }

        /// <summary>
        /// Indique si on peut forcer la désactivation des instances
        /// </summary>
        [DataMember]
        public bool EstAutoriseDesactivation { get; set; }

        /// <summary>
        /// Indique s'il s'agit d'un envoi manuel (partie visible ou partie invisible
        /// </summary>
        [DataMember]
        public bool EstEnvoiManuel { get; set; }

        /// <summary>
        /// Dans le cas d'un encours permettant d'indiquer que la déclaration sera situation
        /// </summary>
        [DataMember]
        public bool EstSituationPossible { get; set; }

        /// <summary>
        /// Dans le cas d'un encours permettant d'indiquer que la déclaration sera rectificative'
        /// </summary>
        [DataMember]
        public bool EstAutoriseDeclarationRectificative { get; set; }

        /// <summary>
        /// Indique si la déclaration est un règlement
        /// </summary>
        [DataMember]
        public bool EstReglement { get; set; }

        /// <summary>
        /// Indique si la déclaration est un règlement partiel (acompte ou sur-règlement)
        /// </summary>
        [DataMember]
        public bool EstReglementPartiel { get; set; }

        /// <summary>
        /// Nombre de comptes bancaires autorisés pour le paiement EDI. A 0, on n'autorise pas le tag compte bancaire.
        /// </summary>
        [DataMember]
        public int? NbMaxCompteBancaire { get; set; }

        /// <summary>
        /// Identifiant de l'arbre pour l'oe
        /// </summary>
        [DataMember]
        public Guid? ArbreId { get; set; }

        /// <summary>
        /// Identifiant de la branche pour l'oe
        /// </summary>
        [DataMember]
        public Guid? BrancheId { get; set; }

        /// <summary>
        /// Code de l'état à appeler pour éditer la déclaration dans ce dictionnaire
        /// </summary>
        [DataMember]
        public string EtatCode { get; set; }

        /// <summary>
        /// Identifiant du périmètre lié à l'état pour l'oe
        /// </summary>
        [DataMember]
        public Guid? EtatPerimetreId { get; set; }

        /// <summary>
        /// Identifiant du type d'état pour l'oe
        /// </summary>
        [DataMember]
        public short? EtatTypeEtatId { get; set; }

        /// <summary>
        /// Expresion du controle EDI
        /// </summary>
        [DataMember]
        public string ExpressionControleEDI { get; set; }

        /// <summary>
        /// Classe métier pour définir le paiement
        /// </summary>
        [DataMember]
        public string ClasseMetierCompteBancaire { get; set; }

        /// <summary>
        /// Expression Retournant true si l'instance de déclaration doit être créée sans réglement
        /// </summary>
        [DataMember]
        public string DonneeEnvoiSansReglement { get; set; }

        /// <summary>
        /// Expression du flag general
        /// </summary>
        [DataMember]
        public string DonneeFlagGenere { get; set; }

        /// <summary>
        /// Expression du montant initial
        /// </summary>
        [DataMember]
        public string DonneeMontantInitial { get; set; }

        /// <summary>
        /// Liste des types Partenaires autorisés dans le déclarations EDI
        /// </summary>
        [DataMember]
        public List<TypePartenaire> ListeTypePartenaireAutorise { get; set; }

        /// <summary>
        /// Code de la déclaration parent (déclaration qui peut rectifier la présente déclaration)
        /// </summary>
        [DataMember]
        public string DeclarationParentCode { get; set; }

        /// <summary>
        /// Formats EDI
        /// </summary>
        [DataMember]
        public FormatEDI? FormatEDI { get; set; }

        /// <summary>
        /// Liste des critères de génération
        /// </summary>
        [DataMember]
        public List<DeclarationCritereGeneration> ListeCritereGeneration { get; set; }

        /// <summary>
        /// Liste des formats EDI
        /// </summary>
        [DataMember]
        public List<DeclarationFormulaireEDI> ListeFormulaireEDI { get; set; }
    }
}
