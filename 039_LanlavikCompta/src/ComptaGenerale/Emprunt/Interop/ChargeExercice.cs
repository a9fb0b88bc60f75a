/*
 * Groups an Id with three ChargeCAPCCA pairs: ChargeInterets, ChargeAssurances and ChargeFrais.
 * The constructor creates all three, so none starts null and every amount starts at zero.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    public class ChargeExercice
    {
        public ChargeExercice()
        {
            ChargeInterets = new ChargeCAPCCA();
            ChargeAssurances = new ChargeCAPCCA();
            ChargeFrais = new ChargeCAPCCA();
        }


        public Guid Id { get; set; }

        public ChargeCAPCCA ChargeInterets { get; set; }

        public ChargeCAPCCA ChargeAssurances { get; set; }

        public ChargeCAPCCA ChargeFrais { get; set; }
    }
}
