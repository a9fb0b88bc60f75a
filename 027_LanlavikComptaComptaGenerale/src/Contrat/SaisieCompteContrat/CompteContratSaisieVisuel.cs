/*
 * Editable form of a contract account: code, label, level, origin, VAT settings, asset and
 * contract types, associated radical, the CompteChge* account strings and the analytic setup.
 * Account numbers are held as plain strings, while VAT codes are referenced by nullable Guid. The
 * class has no behaviour of its own.
 */
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat
{
    public class CompteContratSaisieVisuel
    {
        public string Code { get; set; }
        public string CompteChgeAPAssurance { get; set; }
        public string CompteChgeAPLoyer { get; set; }
        public string CompteChgeAPPrestationAnnexe { get; set; }
        public string CompteChgeAssurance { get; set; }
        public string CompteChgeCAAssurance { get; set; }
        public string CompteChgeCALoyer { get; set; }
        public string CompteChgeCAPrestationAnnexe { get; set; }
        public string CompteChgePrestationAnnexe { get; set; }
        public string CompteContratComptable { get; set; }
        public string CompteFournisseur { get; set; }
        [Key]
        public Guid Id { get; set; }
        public string Libelle { get; set; }
        public EnumNiveauCompte NiveauCompte { get; set; }
        /// <summary>
        /// The full name selects the EnumProvenance of Lanlavik.Compta.Common, a namespace this
        /// file does not import.
        /// </summary>
        public Lanlavik.Compta.Common.EnumProvenance Provenance { get; set; }
        public Guid? TVAId { get; set; }
        public Guid? TVAARegulariserId { get; set; }
        public bool? TVANonRecuperable { get; set; }
        /// <summary>
        /// TypeBien and TypeContrat are nullable here, unlike in the consultation and payment
        /// views, so an account may leave them unset.
        /// </summary>
        public EnumTypeBienContrat? TypeBien { get; set; }
        public EnumTypeContrat? TypeContrat { get; set; }
        public String RadicalAssocie { get; set; }
        public ParamSaisieAffectationUI ParamSaisieAffectationUI { get; set; }
        /// <summary>
        /// Injection des compte analytique du compte 
        /// </summary>
        public List<ParamSaisieAffectation> AnalytiqueCompteContrat { get; set; }
    }
}
