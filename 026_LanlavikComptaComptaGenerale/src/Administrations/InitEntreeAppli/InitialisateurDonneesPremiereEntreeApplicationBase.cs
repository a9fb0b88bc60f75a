/*
 * Builds the default first-entry result for the derived initialisers: folder entry requested, and
 * folder selection opened once a domain is chosen.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.InitEntreeAppli
{
    public abstract class InitialisateurDonneesPremiereEntreeApplicationBase : IInitialisateurDonneesPremiereEntreeApplication
    {
        /// <summary>
        /// Virtual, so subclasses can start from this result and merge their own checks into it.
        /// </summary>
        public virtual BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> Initialiser()
        {
            return new BusinessResult<Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication> { Value = new Compta.Common.ResultatInitialisationDonneesPremiereEntreeApplication { EstEntreeDossierAFaire = true, ResultatAfterDomainIsSelected = AfterDomainIsSelectedResult.OpenGCDossierSelection } };
        }
    }
}
