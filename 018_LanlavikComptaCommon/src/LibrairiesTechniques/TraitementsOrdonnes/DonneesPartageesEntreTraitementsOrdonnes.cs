/*
 * Shared state passed between ordered treatments. Both lists are created with the object and
 * cannot be replaced; callers can only fill or empty them.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    public class DonneesPartageesEntreTraitementsOrdonnes
    {
        public List<FichierTraitementMaj> FichiersCorrectementTraites { get; } = new List<FichierTraitementMaj>();

        public List<string> CodesEtalonPFIAMigrer { get; } = new List<string>();
    }
}
