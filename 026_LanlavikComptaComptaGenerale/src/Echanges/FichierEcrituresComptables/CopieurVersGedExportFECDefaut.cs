/*
 * Default GED copier: it ignores the path and the property dictionary, copies nothing and returns
 * a new BusinessResult.
 */
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    public class CopieurVersGedExportFECDefaut : ICopieurVersGedExportFEC
    {
        public BusinessResult CopierFichierDansGed(string cheminFichier, Dictionary<string, object> dicProprietes)
        {
            return new BusinessResult();
        }
    }
}
