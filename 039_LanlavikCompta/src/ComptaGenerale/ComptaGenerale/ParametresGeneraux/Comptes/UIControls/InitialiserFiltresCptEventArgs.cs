/*
 * Carries the two account filter objects to InitialiserFiltres subscribers, who fill them in place
 * before the control loads accounts or configures its lookup.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls
{
    public class InitialiserFiltresCptEventArgs : EventArgs
    {
        public FiltreVisuelCompte CptQueryFilter { get; set; }

        public FiltreDonneesCompte CptDataFilter { get; set; }

        public InitialiserFiltresCptEventArgs(FiltreVisuelCompte queryFilter, FiltreDonneesCompte dataFilter)
        {
            CptQueryFilter = queryFilter;
            CptDataFilter = dataFilter;
        }
    }
}
