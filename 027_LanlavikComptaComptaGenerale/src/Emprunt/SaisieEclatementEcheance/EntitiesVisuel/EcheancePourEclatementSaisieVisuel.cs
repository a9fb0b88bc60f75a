/*
 * Holds one portion of a split loan instalment as plain non-nullable values: an origin date and
 * four amounts, so an unset field reads as a zero amount rather than null.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEclatementEcheance.EntitiesVisuel
{
    public class EcheancePourEclatementSaisieVisuel
    {
        public DateTime DateOrigine { get; set; }
        public decimal MontantCapital { get; set; }
        public decimal MontantInterets { get; set; }
        public decimal MontantAssurance { get; set; }
        public decimal MontantAutresFrais { get; set; }
    }
}
