using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Startup;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Progiciel;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Classe qui contient les informations de domaines utilisés par l'application.
	/// </summary>
	public abstract class CFGIPDomainsProvider : DomainsProvider
	{
		/// <summary>
		/// Any hosting type other than zero counts as hosted, and in that case the domain filtering
		/// below is skipped entirely.
		/// </summary>
		public bool EstFAH
		{
			get { return ServiceApplicationConfigurationHelper.HostingType != 0; }
		}

        /// <summary>
        /// Returning null means no restriction: every domain passes the database-name check in
        /// AcceptDomainInternal.
        /// </summary>
        public virtual IEnumerable<string> DonneListeBasesParadox()
        {
            return null;
        }

        /// <summary>
        /// Renvoie la configuration générale des domaines nécessaires au lancement de l'application.
        /// </summary>
        /// <param name="applicationInfo">Description de l'application</param>
		/// <param name="br">instance de Business result</param>
		public override StartupGeneralConfiguration GetStartupGeneralConfiguration(ApplicationDescription applicationInfo, out BusinessResult br)
		{
			StartupGeneralConfiguration sgc = base.GetStartupGeneralConfiguration(applicationInfo, out br);

			if (!EstFAH)
			{
				// The filter is deferred, so AcceptDomainInternal runs each time the list is
				// enumerated, not once here.
				sgc.ApplicationDomainsList = sgc.ApplicationDomainsList.Where(d => this.AcceptDomainInternal(d));
			}
			return sgc;

		}

		/// <summary>
		/// Obtenir la liste des domaines (nature, GT, Région) de l'application pour un client spécifique (coté Serveur).
		/// </summary>
		/// <param name="clientId">Identifiant du client</param>
		/// <param name="applicationInfo">Informations de licence de l'application.</param>
		/// <param name="br">l'instance de BusinessResult</param>
		/// <returns>Liste des domaines de l'application pour le client (null si il y a eu une erreur).</returns>
		public override IEnumerable<DomainContextInformation> GetApplicationDomainsList(string clientId, ApplicationDescription applicationInfo, out BusinessResult br)
		{
			IEnumerable<Progiciel.Data.Domain.DomainContextInformation> listeAppli = base.GetApplicationDomainsList(clientId, applicationInfo, out br);
			if (br.IsSuccess)
			{
				// On failure the caller gets null rather than an empty sequence; the error is
				// carried in br.
				return listeAppli.Where(d => this.AcceptDomainInternal(d));
			}
			return null;
		}

		/// <summary>
		/// Détermine si les filièrs fournies doivent être retournées dans les envocations des méthodes DonnerXXXX.
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		protected virtual bool AcceptDomainInternal(DomainContextInformation d)
		{
			string nomBase = d.DomainLocation.DataBaseName;
            bool ret = true ;

            // When a list is supplied, a domain is kept only if one entry's logical name matches
            // its database name, ignoring case. An empty list therefore rejects every domain.
            IEnumerable<string> ar = DonneListeBasesParadox() ;
            if (ar!=null)
            {
                ret = ar
                .Where(baseParadox => string.Equals(RoutineBDDRules.DonneNomLogique(baseParadox), nomBase, System.StringComparison.OrdinalIgnoreCase))
                .Any();
            }

            // The derived hook AcceptDomain is consulted only after the database-name check
            // passes.
            return ret && this.AcceptDomain(d);
		}

		/// <summary>
		/// Détermine si les filières fournies doivent être retournées dans les envocations des méthodes DonnerDomaineSelectionLogin.
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public virtual bool AcceptDomain(Progiciel.Data.Domain.DomainContextInformation d)
		{
			return true;
		}

	}
}
