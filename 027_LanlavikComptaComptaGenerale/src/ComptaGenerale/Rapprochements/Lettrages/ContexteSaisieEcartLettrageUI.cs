/*
 * Carries the context for entering a lettrage difference: the exercise and account Guids, the
 * lettrage code, the TypeEcartLettrage, optional debit and credit amounts, the difference
 * Ecriture, an invoice number, the date of the latest entry, two nullable origin flags and the
 * MvtLettrage list involved.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public class ContexteSaisieEcartLettrageUI
    {
        [Data.Key]
        public Guid Key { get; set; }
        public Guid ExerciceId { get; set; }
        public Guid CompteId { get; set; }
        public string CodeLettrage { get; set; } 
        public TypeEcartLettrage TypeEcartLettrage { get; set; }
        /// <summary>
        /// Debit and Credit are nullable, so a side that is not set stays null rather than 0.
        /// </summary>
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public ComptaGenerale.Ecritures.Ecriture EcritureEcart { get; set; }
        public string NoFacture { get; set; }
        public DateTime DateDerniereEcriture { get; set; }
        public bool? EstEcartRgltGenereDepuisEcartChange { get; set; }
        public bool? EstEcartChangeGenereDepuisLettragePartiel {get; set;}
        public List<MvtLettrage> ListeMvtLettrage { get; set; }
    }
}
