/*
 * Plain holder of three settable criteria: a dossier type code string, plus a periodicity and a
 * date that are nullable and may stay unset.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Listes
{
    public class FormulaireTVALookupParams
    {
        public string TypeDossierCode { get; set; }
        public PeriodiciteTVA? PeriodiciteTVA { get; set; }
        public DateTime? DateDeclaration { get; set; }
    }
}
