/*
 * Entry model for a loan account: its key, level, code and label, optional category, repayment
 * mode and entry-generation settings, related account codes and analytic allocation settings. The
 * optional settings are nullable, so null stays distinct from any enum value or from false.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using System;
using System.Collections.Generic;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt
{
	public class CompteEmpruntSaisieVisuel
	{
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Holds an EnumProvenance value despite its name; the account level itself is in Niveau.
        /// </summary>
        public EnumProvenance NiveauCompte { get; set; }
        public EnumNiveauCompte Niveau { get; set; }
        public string Code { get; set; }
        public string Libelle { get; set; }
        public bool? GenerationEcriture { get; set; }
        public EnumCategorieEmprunt? CategorieEmprunt { get; set; }
        public EnumModeRemboursementEmprunt? ModeRemboursementEmprunt { get; set; }

        public string CompteCapital { get; set; }
        /// <summary>
        /// Interest, insurance and fees each get three account codes in the same Chge, ChgeCA,
        /// ChgeAP pattern, all kept as plain strings.
        /// </summary>
        public string CompteChgeInteret { get; set; }
        public string CompteChgeCAInteret { get; set; }
        public string CompteChgeAPInteret { get; set; }
        public string CompteChgeAssurance { get; set; }
        public string CompteChgeCAAssurance { get; set; }
        public string CompteChgeAPAssurance { get; set; }
        public string CompteChgeFrais { get; set; }
        public string CompteChgeCAFrais { get; set; }
        public string CompteChgeAPFrais { get; set; }
        public string CompteBanque { get; set; }
        public string CompteAttente { get; set; }

        public string RadicalAssocie { get; set; }

        /// <summary>
        /// UI settings for analytic entry, kept apart from the allocation list below, which is null
        /// until assigned.
        /// </summary>
        public ParamSaisieAffectationUI ParamSaisieAffectationUI { get; set; }
        public List<ParamSaisieAffectation> AnalytiqueCompteEmprunt { get; set; }
	}
}
