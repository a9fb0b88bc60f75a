/*
 * Holds the settings for a situation balance: a label, required start and end dates, and the entry
 * class; SaisieBalanceUI carries it in InfoSituation.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    // Infos ... si BalanceClassique = false
    public class SaisieBalanceSituationUI
    {
        public String Libelle { get; set; }
        public DateTime DateDebut { get; set; }
        public DateTime DateFin { get; set; }
        public ClasseEcriture ClasseEcriture { get; set; }
    }
}
