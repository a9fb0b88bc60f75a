/*
 * Contract answering whether the exported file must also be copied to the GED.
 */
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface IFournisseurCopieVersGedExportFEC
    {
        BusinessResult<Boolean> EstCopieVersGedAFaire();
    }
}
