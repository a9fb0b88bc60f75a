/*
 * Filter for the VAT code settings. It holds two date-and-checkbox pairs, one for active codes and
 * one for active rates, plus a VAT class. The explicit backing fields add no logic, so each
 * property behaves like an auto-property.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    public class FiltreCodeTVAUI
    {
        private DateTime? _dateCodeTVAActif;
        private DateTime? _dateTauxActif;
        private bool _estCodeTVAActifCoche;
        private bool _estTauxActifCoche;

        public DateTime? DateCodeTVAActif
        {
            get { return _dateCodeTVAActif; }
            set { _dateCodeTVAActif = value; }
        }

        public DateTime? DateTauxActif
        {
            get { return _dateTauxActif; }
            set { _dateTauxActif = value; }
        }

        public bool EstCodeTVAActifCoche
        {
            get { return _estCodeTVAActifCoche; }
            set { _estCodeTVAActifCoche = value; }
        }

        public bool EstTauxActifCoche
        {
            get { return _estTauxActifCoche; }
            set { _estTauxActifCoche = value; }
        }

        /// <summary>
        /// Non-nullable, so the filter always carries a class. Its default is the enum's zero
        /// value.
        /// </summary>
        public ClasseTVA ClasseTVA { get; set; }
    }
}
