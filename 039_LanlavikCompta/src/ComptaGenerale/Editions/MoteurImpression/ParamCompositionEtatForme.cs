/*
 * Groups what CompositionEtatFormeModule.Initialiser needs: the report to show, the parameter
 * values to use, and the provider that reads the report.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression
{
    public class ParamCompositionEtatForme
    {
        public IdentifiantEtat IdentifiantEtat { get; set; }
        public Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase UtiliserDonneesParametrees { get; set; }
        public EtatEditionQueryDataProvider EtatEditionQueryDataProvider { get; set; }
    }
}
