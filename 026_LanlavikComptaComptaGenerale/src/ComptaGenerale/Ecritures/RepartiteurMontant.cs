/*
 * Splits a fixed total across successive calls, keeping the unallocated remainder so rounding
 * drift lands in the final share; use one instance per total.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class RepartiteurMontant
    {
        private decimal _montantTotalARepartir;
        private byte _precision;
        private decimal _reste;

        public RepartiteurMontant(decimal montantTotalARepartir, byte precision)
        {
            this._montantTotalARepartir = montantTotalARepartir;
            this._precision = precision;
            this._reste = this._montantTotalARepartir;
        }

        public decimal DonneMontant(decimal montantCalcule)
        {
            decimal montantMvtArrondi = montantCalcule.ArrondirMontant(this._precision);

            // Within one unit of precision of the remainder, the whole remainder is returned: 100
            // split into three 33.333 parts at precision 2 gives 33.33, 33.33, then 33.34.
            if (System.Math.Abs(montantMvtArrondi - this._reste.ArrondirMontant(this._precision)) <= Convert.ToDecimal(System.Math.Pow(10, -this._precision)))
            {
                montantMvtArrondi = this._reste;
            }

            this._reste -= montantMvtArrondi;

            return montantMvtArrondi;
        }
    }
}
