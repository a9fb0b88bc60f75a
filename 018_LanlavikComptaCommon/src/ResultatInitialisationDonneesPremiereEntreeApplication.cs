/*
 * Result of first-entry initialization: whether a folder entry still has to be done, plus the
 * result returned by domain selection.
 */
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Compta.Common
{
    public class ResultatInitialisationDonneesPremiereEntreeApplication
    {
        public bool EstEntreeDossierAFaire { get; set; }

        public AfterDomainIsSelectedResult ResultatAfterDomainIsSelected { get; set; }
    }
}
