/*
 * Answers supervision queries for the deployed application: its name and assembly version, domain
 * details, the state of one database on each SQL data source, the service hosts registered in the
 * application directory, and a check of the domain cache. Results come back as
 * SimpleBusinessResultV2, with caught errors added as error violations. VerifierCacheDomaine calls
 * ObtenirListeBases twice per data source. The first call reads sys.databases on master and the
 * second runs a stored procedure on IW-Master; the two lists are then compared. No state is kept
 * between calls.
 */
using Lanlavik.Compta.External.Common;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using System.Linq;
using Lanlavik.ServiceModel.ApplicationDirectory;


namespace Lanlavik.Compta.External.Supervision {
	/// <summary>
	/// Service de supervision de la ComptaGénérale dépendant de WorkFlow.
	/// </summary>
	public class SupervisionServiceV1 : ServiceBase, ISupervisionServiceV1 {

		/// <summary>
		/// Obtient le nom de l'application
		/// </summary>
		/// <returns>Le nom de l'application</returns>
		public SimpleBusinessResultV2<string> ObtenirNomApplication() {
			var businessResult = new SimpleBusinessResultV2<string>();
			// Read from deployment configuration; no database is touched.
			businessResult.Value = ConfigDeployment.ApplicationInformations.ApplicationName;
			return businessResult;
		}

		/// <summary>
		/// Obtient les informations d'un domaine.
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine</param>
		/// <returns>Les informations du domaine</returns>
		public SimpleBusinessResultV2<InfosDomaineV1> ObtenirInfosDomaine(int domaineId) {
			var businessResult = new SimpleBusinessResultV2<InfosDomaineV1>();
			// A domaineId of -1 takes the first domain returned for the application. Any other
			// value is passed to the lookup, and the first match is kept.
			var domaine = domaineId == -1
				? DomainSqlHelper.GetApplicationDomains(SqlHelper.GetDataSources(), ConfigDeployment.ApplicationInformations.ApplicationName)
					.FirstOrDefault()
				: DomainSqlHelper.GetApplicationDomains(SqlHelper.GetDataSources(), ConfigDeployment.ApplicationInformations.ApplicationName, domaineId)
					.FirstOrDefault();
			// When no domain is found, the result carries no violation and a null Value.
			if (domaine != null) {
				businessResult.Value = new InfosDomaineV1() {
					DomaineId = domaine.Id,
					DataSetLabel = domaine.DataSetLabel,
					ClientId = domaine.ProviderClientId
				};
			}
			return businessResult;
		}

		/// <summary>
		/// Obtient la version des méthodes de services COXXX
		/// </summary>
		/// <returns>Version des services</returns>
		public SimpleBusinessResultV2<Version> ObtenirVersionServicesCO() {
			var businessResult = new SimpleBusinessResultV2<Version>();
			// Version of the assembly that holds the runtime type of this service.
			businessResult.Value = GetType().Assembly.GetName().Version;
			return businessResult;
		}

		/// <summary>
		/// Vérifie si la base passée en paramètre existe sur tous les hôtes.
		/// </summary>
		/// <param name="nomBDD">Le nom de la base à vérifier.</param>
		/// <returns>Le résultat de la vérification.</returns>
		public SimpleBusinessResultV2<List<InfosBDD>> VerifierBDD(string nomBDD) {
			// Rejects a null or empty name before any server is contacted.
			Requires.NotNullOrEmpty(nomBDD, "nomBDD");

			SimpleBusinessResultV2<List<InfosBDD>> resultat = new SimpleBusinessResultV2<List<InfosBDD>>() {
				Value = new List<InfosBDD>()
			};
			// The first exception ends the loop, but entries already added stay in the list beside
			// the violation. For example, with three data sources and a failure on the second, one
			// entry and one error come back.
			try {
				foreach (string nomInstance in SqlHelper.GetDataSources()) {
					resultat.Value.Add(new InfosBDD() {
						Nom = nomBDD,
						NomInstance = nomInstance,
						Etat = new SqlHelper(nomInstance).GetDataBaseState(nomBDD)
					});
				}
			} catch (Exception ex) {

				resultat.Violations.Add(new SimpleViolationV2() { Message = ex.Message, Level = SimpleViolationLevelV2.Error });
			}
			return resultat;
		}

		public SimpleBusinessResultV2<List<InfosHebergeurServiceApplicationV1>> ObtenirHebergeursServiceAD(string nomApplication) {
			SimpleBusinessResultV2<List<InfosHebergeurServiceApplicationV1>> resultat = new SimpleBusinessResultV2<List<InfosHebergeurServiceApplicationV1>>();
			ServiceProvider fournisseurDeServices;
			ConfigurationType type;
			// A dedicated provider is built only when the configured type string parses as a
			// ConfigurationType and the configuration name is not blank; otherwise the shared
			// ServiceProvider.Instance is used.
			if (Enum.TryParse(SetupParameters.Default.Service.ApplicationDirectoryConfigurationType, out type) &&
				!string.IsNullOrWhiteSpace(SetupParameters.Default.Service.ApplicationDirectoryConfigurationName)) {
				fournisseurDeServices = new ServiceProvider(
					SetupParameters.Default.Service.ApplicationDirectoryConfigurationName,
					type,
					new ClientContextBase());
			} else {
				fournisseurDeServices = ServiceProvider.Instance;
			}
			var resultHebergeurs = fournisseurDeServices.GetService<IApplicationDirectoryServiceV1>()
					.GetRegisteredServiceHostApplications(nomApplication);
			// On failure only the error message is kept and Value stays null.
			if (!resultHebergeurs.IsSuccess) {
				resultat.Violations.Add(new SimpleViolationV2 {
					Message = resultHebergeurs.ErrorMessage,
					Level = SimpleViolationLevelV2.Error
				});
			} else {

				resultat.Value = resultHebergeurs.Value.Select(serviceHost =>
				 ConvertirServiceHostApplicationInfosV1EnInfosHebergeurServiceApplicationV1(serviceHost)).ToList();
			}
			return resultat;
		}

		/// <summary>
		/// Copies only the application name and version.
		/// </summary>
		private InfosHebergeurServiceApplicationV1 ConvertirServiceHostApplicationInfosV1EnInfosHebergeurServiceApplicationV1(ServiceHostApplicationInfosV1 serviceHostApplicationInfos) {

			return new InfosHebergeurServiceApplicationV1() {
				ApplicationName = serviceHostApplicationInfos.ApplicationName,
				ApplicationVersion = serviceHostApplicationInfos.ApplicationVersion
			};
		}

		/// <summary>
		/// Vérifie si le cache domaine est valide (même liste des bases entre la master et le cache domaine)
		/// </summary>
		public SimpleBusinessResultV2<List<InfosCacheDomaine>> VerifierCacheDomaine() {

			var resultat = new SimpleBusinessResultV2<List<InfosCacheDomaine>>() {
				Value = new List<InfosCacheDomaine>()
			};

			// For each server the master list is read first, and the cache list only while the
			// result is still successful. These checks test the accumulated result, so an error
			// merged for one server also affects the servers after it.
			foreach (string serveur in SqlHelper.GetDataSources()) {
				var resultatMaster = ObtenirListeBasesMaster(serveur);
				resultat.Merge(resultatMaster);
				if (resultat.IsSuccess) {
					var resultatCache = ObtenirListeBasesCache(serveur);
					resultat.Merge(resultatCache);
					if (resultat.IsSuccess) {
						// CacheEstValide is the outcome of ListHelper.Compare on the master list
						// and the cache list.
						resultat.Value.Add(new InfosCacheDomaine() {
							NomInstance = serveur,
							CacheEstValide = Lanlavik.ListHelper.Compare(resultatMaster.Value, resultatCache.Value)
						});
					}
				}
			}

			return resultat;
		}

		private SimpleBusinessResultV2<List<string>> ObtenirListeBasesMaster(string dataSource) {

			// Lists online databases (state 0 in sys.databases). It leaves out system and tool
			// databases and any name ending in valdico, so both lists can be compared like for
			// like.
			return ObtenirListeBases(
				dataSource,
				"master",
				@"
                SELECT name 
                FROM sys.databases 
                WHERE name NOT LIKE '%valdico' 
                AND name NOT IN ('master', 'msdb', 'tempdb', 'model', 'iw-master', '_boiteaoutils')
                AND state = 0",
				System.Data.CommandType.Text);
		}

		private SimpleBusinessResultV2<List<string>> ObtenirListeBasesCache(string dataSource) {

			// The stored procedure's first column is read as the database name.
			return ObtenirListeBases(
				dataSource,
				"IW-Master",
				"IW.PSGetApplicationDomains",
				System.Data.CommandType.StoredProcedure);
		}

		/// <summary>
		/// Each row's first column is read as a string. Only SqlException from running or reading
		/// the command becomes a violation, keeping the rows read so far. A failure in Open is not
		/// caught and reaches the caller.
		/// </summary>
		private SimpleBusinessResultV2<List<string>> ObtenirListeBases(string dataSource, string baseName, string commandText, System.Data.CommandType commandType) {

			SimpleBusinessResultV2<List<string>> resultat = new SimpleBusinessResultV2<List<string>>() {
				Value = new List<string>()
			};

			// The using blocks close the connection and dispose the command even when the query
			// fails.
			using (ConnectBase connexion = new ConnectBase(dataSource, baseName, ConnectionType.PlateForme)) {
				connexion.Open();
				using (System.Data.SqlClient.SqlCommand commande = new System.Data.SqlClient.SqlCommand(commandText, connexion.CurrentConnection)) {
					commande.CommandType = commandType;
					try {
						using (System.Data.SqlClient.SqlDataReader lecteur = commande.ExecuteReader()) {
							while (lecteur.Read()) {
								resultat.Value.Add(lecteur.GetString(0));
							}
						}
					} catch (System.Data.SqlClient.SqlException ex) {
						resultat.Violations.Add(new SimpleViolationV2() {
							Message = ex.Message,
							Level = SimpleViolationLevelV2.Error
						});
					}
				}
			}

			return resultat;
		}
	}
}
