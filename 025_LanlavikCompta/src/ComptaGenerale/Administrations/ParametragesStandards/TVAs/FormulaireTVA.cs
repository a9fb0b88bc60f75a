using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// FormulaireTVA
    /// </summary>
    [DataContract]
    public class FormulaireTVA
    {
        /// <summary>
        /// Autorise le gestion des acompte
        /// </summary>
        [DataMember]
        public bool AutoriseAcomptes { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Etat de Tva
        /// </summary>
        [DataMember]
        public string CodeEtat { get; set; }

        /// <summary>
        /// Etat de acompte
        /// </summary>
        [DataMember]
        public string CodeEtatAcompte { get; set; }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        [DataMember]
        public DateTime? DateDebutValidite { get; set; }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        [DataMember]
        public DateTime? DateFinValidite { get; set; }

        /// <summary>
        /// Délai1 pour déduction acompte
        /// </summary>
        [DataMember]
        public int? Delai1PourDeductionAcompte { get; set; }

        /// <summary>
        /// Délai2 pour déduction acompte
        /// </summary>
        [DataMember]
        public int? Delai2PourDeductionAcompte { get; set; }

        /// <summary>
        /// Donnée montant acomptes
        /// </summary>
        [DataMember]
        public string DonneeMtAcomptes { get; set; }

        /// <summary>
        /// Donnée montant crédit TVA antérieur
        /// </summary>
        [DataMember]
        public string DonneeMtCreditTvaAnterieur { get; set; }

        /// <summary>
        /// Donnée montant remboursement
        /// </summary>
        [DataMember]
        public string DonneeMtRemboursement { get; set; }

        /// <summary>
        /// Envoi officiel
        /// </summary>
        [DataMember]
        public bool EstEnvoye { get; set; }

        /// <summary>
        /// Libellé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Editeur de propriété pour la génération état
        /// </summary>
        [DataMember]
        public string ProprieteEtat { get; set; }

        /// <summary>
        /// Editeur de propriété pour la génération etat acompte
        /// </summary>
        [DataMember]
        public string ProprieteEtatAcompte { get; set; }

        /// <summary>
        /// Seuil pour remboursement
        /// </summary>
        [DataMember]
        public decimal? SeuilPourRemboursement { get; set; }

        /// <summary>
        /// Type édition état
        /// </summary>
        [DataMember]
        public string TypeEditionEtat { get; set; }

        /// <summary>
        /// Type édition état
        /// </summary>
        [DataMember]
        public string TypeEditionEtatAcompte { get; set; }

        /// <summary>
        /// Type de Dossier
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier? TypeDossier { get; set; }

        /// <summary>
        /// Code interne
        /// </summary>
        [DataMember]
        public string CodeInterne { get; set; }

        /// <summary>
        /// Code interne du sujet de remboursement
        /// </summary>
        [DataMember]
        public string CodeInterneRembt { get; set; }

        /// <summary>
        /// Code interne du sujet de remboursement d'acompte
        /// </summary>
        [DataMember]
        public string CodeInterneRembtAcompte { get; set; }

        /// <summary>
        /// Donnée TVA antérieure déduite
        /// </summary>
        [DataMember]
        public string DonneeTVAAntDeduite { get; set; }

        /// <summary>
        /// Donnée somme à ajouter
        /// </summary>
        [DataMember]
        public string DonneeMtSommeAjout { get; set; }

        /// <summary>
        /// Donnée montant de la TVA autre déduire
        /// </summary>
        [DataMember]
        public string DonneeMtTVAAutreDeduire { get; set; }

        /// <summary>
        /// Donnée somme à imputer
        /// </summary>
        [DataMember]
        public string DonneeSommeAImputer { get; set; }

        /// <summary>
        /// Donnée remboursement provisionnel acompte trimestriel
        /// </summary>
        [DataMember]
        public string DonneeRembtProvisionnel { get; set; }

        /// <summary>
        /// Donnée taxe à acompte démarchage à réglement
        /// </summary>
        [DataMember]
        public string DonneeTaxeADAR { get; set; }

        /// <summary>
        /// Donnée autres taxes assimilées (FNGRA, FNBRA, TCA)
        /// </summary>
        [DataMember]
        public string DonneeAutresTaxesAssimilees { get; set; }

        /// <summary>
        /// Donnée excédents d'acomptes antérieurement imputés
        /// </summary>
        [DataMember]
        public string DonneeExcedentsAcomptes { get; set; }

        /// <summary>
        /// Donnée montant la TVA à BTOC
        /// </summary>
        [DataMember]
        public string DonneeMontantTVABtoC { get; set; }


        /// <summary>
        /// Périodicités autorisées pour la déclaration
        /// </summary>
        [DataMember]
        public List<PeriodiciteTVA> PeriodicitesTVA { get; set; }

        /// <summary>
        /// Liste des emplacements de déclaration.
        /// </summary>
        [DataMember]
        public List<ParamEmplacementDeclarationTVA> ListeParamEmplacementDeclarationTVA { get; set; }

        /// <summary>
        /// Liste des rubriques formulaire TVA
        /// </summary>
        [DataMember]
        public List<RubriqueFormulaireTVA> ListeRubriqueFormulaireTVA { get; set; }

        /// <summary>
        /// Liste des acomptes de formulaire TVA
        /// </summary>
        [DataMember]
        public List<FormulaireAcompteTVA> ListeFormulaireAcompteTVA { get; set; }
    }
}
