/*
 * Contract for copying an exported file into the GED.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public interface ICopieurVersGedExportFEC
    {
        /// <summary>
        /// Property values are untyped, keyed by name.
        /// </summary>
        BusinessResult CopierFichierDansGed(string cheminFichier, Dictionary<String, Object> dicProprietes);
    }
}
