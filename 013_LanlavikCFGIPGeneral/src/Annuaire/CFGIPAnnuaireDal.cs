using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Transactions;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Ged;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Security;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Annuaire
{
	/// <summary>
	/// Classe de gestion des Domaines au niveau de la Dal.
	/// </summary>
	public static class CFGIPAnnuaireDal
	{
		/// <summary>
		/// Crée un nouveau domaine.
		/// </summary>
		/// <param name="domainInfo">Informations du nouveau domaine.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult CreateDomain(DomainDescription domainInfo)
		{
			BusinessResult businessResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				string sqlText = GetSqlAjouterDomaine();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamEnregistrerDomaine(domainInfo, command);

					using (DataAccessNonQueryResult result = command.ExecuteNonQuery()) {}
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Supprime un domaine.
		/// </summary>
		/// <param name="domainId">Id du domaine à supprimer.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult DeleteDomain(int domainId)
		{
			BusinessResult businessResult = new BusinessResult();

			// The users are read first, outside the delete session, because the domain row cannot
			// be removed while users still reference it.
			BusinessResult<IEnumerable<User>> usersResult = GetUsers(domainId);
			businessResult.Merge(usersResult);
			if (!businessResult.IsSuccess)
			{
				return businessResult;
			}

			// Afin de pas avoir une erreur SQL, il faut supprimer tous les utilisateurs du domaine à supprimer.
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				// Each DeleteUser opens its own session. The first failure returns at once, so the
				// outer session is never completed.
				foreach (User user in usersResult.Value)
				{
					businessResult.Merge(DeleteUser(user.Id));
					if (!businessResult.IsSuccess)
					{
						return businessResult;
					}
				}

				string sqlText = GetSqlDeleteDomaine();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamIdDomaine(domainId, command);

					using (DataAccessNonQueryResult result = command.ExecuteNonQuery())
					{
						// Zero affected rows means the domain id did not exist. This is turned
						// into DomainIdNotFound.
						if (result.CommandResult == 0)
						{
							businessResult.AddError(FrameworkBusinessErrorKinds.DomainRef.DomainIdNotFound, "CFGIP.Common.AnnuaireErreurs.DomaineIdNotFound");
						}
					}
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Supprime un utilisateur.
		/// </summary>
		/// <param name="idUtilisateur">Utilisateur devant être supprimé.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult DeleteUser(Guid idUtilisateur)
		{
			BusinessResult businessResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(GetSqlDeleteUser()))
				{
					SetParamDeleteUser(command, idUtilisateur);

					using (DataAccessNonQueryResult result = command.ExecuteNonQuery())
					{
						// Zero affected rows means no user had this id.
						if (result.CommandResult == 0)
						{
							businessResult.AddError(FrameworkBusinessErrorKinds.DomainRef.UserIdNotFound, "CFGIP.Common.AnnuaireErreurs.UserIdNotFound");
						}
					}
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Retourne un domaine identifié par son identifiant.
		/// </summary>
		/// <param name="domainId">Identifiant du Domaine.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult<DomainDescription> GetDomain(int domainId)
		{
			BusinessResult<DomainDescription> validResult = new BusinessResult<DomainDescription>();

			string sqlText = GetSqlGetDomain();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamIdDomaine(domainId, command);

					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						// Id is the filter, so at most one row is expected. If more arrive, the
						// last one wins.
						while (result.Read())
						{
							validResult.Value = new DomainDescription();
							validResult.Value.Id = result.GetValue<int>(DbDescription.CFGIP.Domaine.Id.Name);
							validResult.Value.Name = result.GetStringValue(DbDescription.CFGIP.Domaine.Nom.Name);
						}
					}
				}

				// Success with no row read means the id does not exist. It is reported as
				// DomainIdNotFound so callers never get a null Value alongside success.
				if (validResult.IsSuccess && validResult.Value == null)
				{
					validResult.AddError(FrameworkBusinessErrorKinds.DomainRef.DomainIdNotFound, "CFGIP.Common.AnnuaireErreurs.DomaineIdNotFound");
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Retourne la liste de tous les domaines.
		/// </summary>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult<IEnumerable<DomainDescription>> GetDomains()
		{
			BusinessResult<IEnumerable<DomainDescription>> validResult = new BusinessResult<IEnumerable<DomainDescription>>();
			List<DomainDescription> listDomain = new List<DomainDescription>();

			string sqlText = GetSqlGetDomains();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						while (result.Read())
						{
							DomainDescription domain = new DomainDescription();
							domain.Id = result.GetValue<int>(DbDescription.CFGIP.Domaine.Id.Name);
							domain.Name = result.GetStringValue(DbDescription.CFGIP.Domaine.Nom.Name);
							listDomain.Add(domain);
						}
					}
				}

				validResult.Value = listDomain;

				if (validResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Modifier un domaine.
		/// </summary>
		/// <param name="domainInfo">Informations du nouveau domaine.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult UpdateDomain(DomainDescription domainInfo)
		{
			BusinessResult businessResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(TransactionScopeOption.Required, businessResult))
			{
				string sqlText = GetSqlUpdateDomaine();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamEnregistrerDomaine(domainInfo, command);

					// The affected row count is not checked, so an unknown domain id still reports
					// success.
					command.ExecuteNonQuery();
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Retourne un utilisateur identifié par son identifiant.
		/// </summary>
		/// <param name="user">Utilisateur à rechercher.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult<User> GetUser(User user)
		{
			BusinessResult<User> validResult = new BusinessResult<User>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				string sqlText = GetSqlGetUser(user);

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamGetUser(user, command);

					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						if (result.Read())
						{
							validResult.Value = RemplitUser(result);
						}
					}
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
				}
			}

			// Client ids are filled in only after the read session is closed, and only on success.
			// A null Value (user not found) is skipped inside MajClientIdSurUser.
			if (validResult.IsSuccess)
			{
				validResult.Merge(MajClientIdSurUser(validResult.Value));
			}

			return validResult;
		}

		/// <summary>
		/// Mise à jour des infos sur l'utilisateur :
		/// - Le ClientId pour les applications non livrées par Lanlavik via accès IRIS.
		/// - Le ProviderClientId dans le cas d'une isaprod ou ERP.
		/// Ce clientId est celui correspondant au client gérant l'utilisateur en question.
		/// Cela concerne les utilisateurs sans accès internet et travaillant avec un ERP ou une isaprod.
		/// </summary>
		/// <param name="user">L'utilisateur en question.</param>
		/// <returns>Résultat de l'opération.</returns>
		private static BusinessResult MajClientIdSurUser(User user)
		{
			BusinessResult validResult = new BusinessResult();

			// Only recomputes when one of the two identifiers is missing. A user whose domain
			// ProviderClientId and own ClientId are both already filled is left untouched, which
			// saves the data-source lookups.
			if (user != null && (string.IsNullOrEmpty(user.Domain?.ProviderClientId) || string.IsNullOrEmpty(user.ClientId)))
			{
				string radicalApplication = ServiceContext.Current.RadicalApplication.ToString();
				// Pour le CO, on utilise le ClientId de CP, car c'est le ClientId que recupérera le UsersProviderSource (Cf IW.Prototype.CFGIP.DbAccess.Provider.dll).
				if (radicalApplication.Equals("CO", StringComparison.OrdinalIgnoreCase)) { radicalApplication = "CP"; }
				// Le clientId est soit celui de l'utilisateur connecté,
				// Soit si on est dans le service IRIS, celui dont le domaine est passé en paramètre.
				int domaineId = user.Domain?.Id != null ? user.Domain.Id : ServiceContext.Current.DomainId;
				BusinessResult<bool> estExterne = IsExternalUser(domaineId, user);
				validResult.Merge(estExterne);
				if (validResult.IsSuccess)
				{
					// Dans un premier temps on utilise le ClientId de la connexion qui est potentiellement celui d'Iris dans le cas des domaines autres que IS
					// Par contre dans le cas d'utilisateur des applications IS, les clientid de Iris et de CP sont les mêmes.
					// Le ClientId de l'application CP est celui du PDI actif.
					using (TransactionScopeHelper.GetNewTransactionScope(TransactionScopeOption.Suppress))
					{
						// Database name for the current application, e.g. radical "CP" gives
						// "IS-CP". "CO" has already been mapped to "CP" above.
						string databaseName = string.Format(CultureInfo.CurrentCulture, "IS-{0}", radicalApplication);

						// On cherche un serveur. Cad un domaine dont la base a le nom de la base (IS-CP) a
						IEnumerable<string> dataSources = SqlHelper.GetDataSources();
						IEnumerable<DomainLocation> applicationDomains = DomainSqlHelper.GetApplicationDomains(dataSources, databaseName, domaineId);
						string providerClientId;
						// Only a single matching application domain is trusted as the source. Zero
						// or several matches fall back to the lookup keyed by domaineId alone.
						if (applicationDomains.Count() == 1)
						{
							providerClientId = DomainSqlHelper.GetProviderClientIdForCurrentDomain(applicationDomains.First(), databaseName);
						}
						else
						{
							providerClientId = DomainSqlHelper.GetProviderClientIdForCurrentDomain(domaineId, databaseName);
						}

						// Dans les autres cas de domaine on utilise le Client Id du sous client évolutions (Bellatro8).
						string clientId = providerClientId;
						// External users get a client id that differs from the provider's one (see
						// GetDifferentClientId). Internal users keep the provider client id as
						// their ClientId.
						if (estExterne.Value)
						{
							clientId = GetDifferentClientId(domaineId, databaseName, clientId);
						}

						// A user read without a domain gets a DomainDescription carrying only the
						// resolved id, so ProviderClientId can be stored below. Name stays unset.
						if ((user.Domain == null))
						{
							user.Domain = new DomainDescription() { Id = domaineId };
						}

						user.ClientId = clientId;
						user.Domain.ProviderClientId = providerClientId;
					}
				}
			}

			return validResult;
		}

		/// <summary>
		/// Recherche le client id différent que celui passé en paramètre pour le domaine donné.
		/// Cette méthode est utilisé pour renvoyer le clientId de l'agence à l'utilisateur.
		/// </summary>
		/// <param name="domaineId">Identifiant du domaine à considérer.</param>
		/// <param name="applicationName">Nom de l'application cible.</param>
		/// <param name="clientId">Le claient Id initial.</param>
		/// <returns>Le client id.</returns>
		private static string GetDifferentClientId(int domaineId, string applicationName, string clientId)
		{
			Collection<string> clientIds = DomainSqlHelper.GetClientOfDomain(applicationName, domaineId);

			if (clientIds.Count > 1)
			{
				// With two or more clients, takes the first one that differs, ignoring case, from
				// the given id. If every entry equals it, First throws InvalidOperationException.
				// With zero or one client, the given id is returned unchanged.
				clientId = clientIds.First(client => !client.EqualsIgnoreCase(clientId));
			}

			return clientId;
		}

		/// <summary>
		/// Indique si le compte utilisateur du domaine donné est lié à un compte externe.
		/// </summary>
		/// <param name="domaineId">Domaine considéré.</param>
		/// <param name="user">Utilisateur</param>
		/// <returns>Un valid result son des données booléen si ce compte utilisateur est lié à un compte externe.</returns>
		private static BusinessResult<bool> IsExternalUser(int domaineId, User user)
		{
			BusinessResult<bool> validResult = new BusinessResult<bool>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				string sqlText = GetSqlIsExternalUser();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamIsExternalUser(domaineId, user, command);

					using (DataAccessScalarResult result = command.ExecuteScalar())
					{
						// True when the scalar carries no Guid, meaning the user is not linked to
						// a collaborator record. A missing user row also gives true.
						validResult.Value = !result.CommandResultAsGuid.HasValue;
					}

					if (validResult.IsSuccess)
					{
						session.Complete();
					}
				}
			}

			return validResult;
		}

		/// <summary>
		/// Crée un nouvel utilisateur.
		/// </summary>
		/// <param name="userInfo">Informations du nouvel utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult CreateUser(User userInfo)
		{
			BusinessResult businessResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				string sqlText = GetSqlCreateUser();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamCreateUser(command, userInfo);
					command.ExecuteNonQuery();
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Retourne la liste des utilisateurs d'un domaine (liste vide si aucun).
		/// </summary>
		/// <param name="domainId">Domaine devant être utilisé pour rechercher les utilisateurs.</param>
		/// <param name="filterUserInfo">Filtres sur le nom d'utilisateur et le prénom utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult<IEnumerable<User>> GetUsers(int domainId, User filterUserInfo = null)
		{
			BusinessResult<IEnumerable<User>> validResult = new BusinessResult<IEnumerable<User>>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				string sqlText = GetSqlGetUsers(domainId, filterUserInfo);
				List<User> users;

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamGetUsers(command, domainId, filterUserInfo);

					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						users = new List<User>();
						while (result.Read())
						{
							users.Add(RemplitUser(result));
						}
					}
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
					validResult.Value = users;
				}
			}

			// Enrichment stops at the first failing user. Users already processed keep their
			// updated client ids.
			if (validResult.IsSuccess)
			{
				foreach (User user in validResult.Value)
				{
					validResult.Merge(MajClientIdSurUser(user));
					if (!validResult.IsSuccess)
					{
						break;
					}
				}
			}

			return validResult;
		}

		/// <summary>
		/// Retourne la liste des utilisateurs d'un domaine (liste vide si aucun).
		/// </summary>
		/// <param name="domainId">Domaine devant être utilisé pour rechercher les utilisateurs.</param>
		/// <param name="connect">Connxion à utiliser.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult<IEnumerable<User>> GetUsersAvecConnexion(int domainId, Connect connect)
		{
			// Unlike GetUsers, client ids are not computed here. Callers get ClientId and
			// ProviderClientId as read, or unset.
			BusinessResult<IEnumerable<User>> validResult = new BusinessResult<IEnumerable<User>>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connect, validResult))
			{
				string sqlText = GetSqlGetUsers(domainId, null);
				List<User> users;

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamGetUsers(command, domainId, null);

					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						users = new List<User>();
						while (result.Read())
						{
							users.Add(RemplitUser(result));
						}
					}
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
					validResult.Value = users;
				}
			}

			return validResult;
		}

		/// <summary>
		/// Modifier un utilisateur.
		/// </summary>
		/// <param name="userInfo">Informations de l'utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult UpdateUser(User userInfo)
		{
			BusinessResult businessResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				//// Modifier l'utilisateur.
				string sqlText = GetSqlUpdateUser();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamUpdateUser(command, userInfo);

					command.ExecuteNonQuery();
				}

				// The UtilisateurApplication row is updated only if the user update succeeded.
				// Both updates commit together through the single Complete.
				if (businessResult.IsSuccess)
				{
					//// Modifier l'Utilisateur--Application.
					string sqlTextApplication = GetSqlUpdateUserApplication();

					using (DataAccessCommand commandApplication = session.CreateSqlCommand(sqlTextApplication))
					{
						SetParamUpdateUserApplication(commandApplication, userInfo);

						commandApplication.ExecuteNonQuery();
					}
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Remplit le User avec les données du DataAccess.
		/// </summary>
		/// <param name="reader">Data Access.</param>
		/// <returns>Le User remplit.</returns>
		private static User RemplitUser(DataAccessReaderResult reader)
		{
			User userInfo = new User()
			{
				Id = reader.GetGuidValue(DbDescription.CFGIP.Utilisateur.Id),
				FirstName = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Prenom),
				LastName = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Nom),
				Email = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Email),
				Login = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Login),
				Password = reader.GetStringValue(DbDescription.CFGIP.Utilisateur.Password),
				IsRoot = reader.GetValue<bool>(DbDescription.CFGIP.Utilisateur.EstAdmin)
			};

			// A null DomaineId leaves Domain null, and the domain name and ProviderClientId
			// columns are then ignored.
			int? domainId = reader.GetNullableValue<int>(DbDescription.CFGIP.Utilisateur.DomaineId);
			if (domainId.HasValue)
			{
				userInfo.Domain = new DomainDescription
				{
					Id = domainId.Value,
					Name = reader.GetStringValue(DbDescription.CFGIP.Domaine.Nom),
					ProviderClientId = reader.GetStringValue("ProviderClientId"),
				};
			}

			return userInfo;
		}

		/// <summary>
		/// Vérifie si le mot de passe renseigné est correct, par rapport au mot de passe de l'utilisateur.
		/// </summary>
		/// <param name="user">Informations de l'utilisateur.</param>
		/// <param name="checkedPassword">Le mot de passe saisie au login.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult<bool> CheckPassword(User user, string checkedPassword)
		{
			BusinessResult<bool> validResult = new BusinessResult<bool>();

			string sqlText = GetSqlCheckPassword();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					// user.Domain must be non-null here, otherwise this throws
					// NullReferenceException.
					command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, user.Domain.Id);
					command.SetParam(DbDescription.CFGIP.Utilisateur.Id, user.Id);

					using (DataAccessReaderResult result = command.ExecuteReader())
					{
						if (result.Read())
						{
							string passwordHashed = result.GetStringValue(DbDescription.CFGIP.Utilisateur.Password);

							if (validResult.IsSuccess)
							{
								session.Complete();
							}

							// A null entered password is checked as an empty string. If no row is
							// read, Value stays false and the session is never completed.
							validResult.Value = (checkedPassword ?? string.Empty).CheckPassword(passwordHashed);
						}
					}
				}
			}

			return validResult;
		}

		/// <summary>
		/// Change le mot de passe d'un utilisateur donnée.
		/// </summary>
		/// <param name="userId">Le guid de l'utilisateur.</param>
		/// <param name="newPassword">Le nouveau mot de passe de l'utilisateur.</param>
		/// <param name="expirationDate">La nouvelle date d'expiration du mot de passe.</param>
		/// <param name="expirationDateHash">Le Hashdata d'expiration du mot de passe.</param>
		/// <returns>Le résultat de la méthode.</returns>
		internal static BusinessResult ChangePassword(Guid userId, string newPassword, DateTime expirationDate, string expirationDateHash)
		{
			BusinessResult validResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				string sqlText = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Utilisateur,
					DbDescription.CFGIP.Utilisateur.Password,
					DbDescription.CFGIP.Utilisateur.DateExpiration,
					DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword);

				string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id);
				sqlText += whereClause;

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					// A null password is stored as an empty string rather than as NULL. The value
					// is written as given, without hashing here.
					newPassword = string.IsNullOrEmpty(newPassword) ? string.Empty : newPassword;
					command.SetParam(DbDescription.CFGIP.Utilisateur.Password, newPassword);
					command.SetParam(DbDescription.CFGIP.Utilisateur.DateExpiration, expirationDate);
					command.SetParam(DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword, expirationDateHash);
					command.SetParam(DbDescription.CFGIP.Utilisateur.Id, userId);
					command.ExecuteNonQuery();
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Retourne le nombre d'utilisateurs.
		/// </summary>
		/// <param name="domainId">Identifiant du domaine pour lequel retourner le nombre d'utilisateurs.</param>
		/// <returns>Le résultat de l'opération.</returns>
		internal static BusinessResult<int> GetUserCount(int domainId)
		{
			BusinessResult<int> businessResult = new BusinessResult<int>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
			{
				string sqlText = GetSqlUserCount();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamUserCount(command, domainId);
					// A null scalar is read as a count of 0.
					businessResult.Value = command.ExecuteScalar().CommandResultAsInt.GetValueOrDefault();
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Lire les paramètres GED (paramètre de client).
		/// </summary>
		/// <returns>Les paramètres GED.</returns>
		internal static BusinessResult<ParametrageGed> LireParametrageGed()
		{
			BusinessResult<ParametrageGed> result = new BusinessResult<ParametrageGed>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				string sqlText = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.Parametre.AutoriseMajGED, DbDescription.CFGIP.Parametre.NomBaseGED);

				sqlText = SelectQueryHelper.AddFromClauseToSelectClause(sqlText, DbDescription.CFGIP.Parametre);

				// The domain filter uses the ambient ServiceContext domain, not a parameter.
				sqlText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Parametre.DomaineId, SQLComparisonOperator.Null);

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							result.Value = new ParametrageGed();
							// A null AutoriseMajGED reads as false. No row at all leaves Value
							// null with success.
							result.Value.AutoriseMajGED = reader.GetNullableValue<bool>(DbDescription.CFGIP.Parametre.AutoriseMajGED).GetValueOrDefault();
							result.Value.NomBase = reader.GetStringValue(DbDescription.CFGIP.Parametre.NomBaseGED);
						}
					}
				}

				if (result.IsSuccess)
				{
					session.Complete();
				}
			}

			return result;
		}

		/// <summary>
		/// Retourne l'utilisateur dont l'upn est donné.
		/// </summary>
		/// <param name="domainId">L'itendifiant du domaine à considérer.</param>
		/// <param name="upn">Le upn de l'utilisateur à rechercher.</param>
		/// <returns>L'identifiant de l'utilisateur associé à l'upn donné. Null si aucun ne correspond.</returns>
		internal static BusinessResult<Guid?> GetUserIdByAzureUpn(int domainId, string upn)
		{
			BusinessResult<Guid?> validResult = new BusinessResult<Guid?>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				string sqlText = GetSqlUserByAzureUpn();

				using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
				{
					SetParamUserByAzureUpn(command, domainId, upn);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							validResult.Value = reader.GetGuidValue(DbDescription.CFGIP.VueUtilisateur.Id);
						}

						// A second row means the UPN is ambiguous within the domain. The id is
						// cleared and an error is raised instead of picking one.
						if (reader.Read())
						{
							validResult.Value = null;
							validResult.AddError(FrameworkBusinessErrorKinds.DomainRef.AzureADAuthenticationFailedUnknowAccount, "CFGIP.Common.AnnuaireErreurs.PlusieursUtilisateursAvecUpn", upn);
						}
					}
				}

				if (validResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Retourne la date d'expiration du mot de passe d'un utilisateur.
		/// </summary>
		/// <param name="userId">Le guid de l'utilisateur.</param>
		/// <param name="domaineId">Le domaine de l'utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult<DateTime?> GetExpirationDate(Guid userId, int domaineId)
		{
			BusinessResult<DateTime?> validResult = new BusinessResult<DateTime?>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				try
				{
					string sqlText = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.Utilisateur.DateExpiration);

					sqlText = SelectQueryHelper.AddFromClauseToSelectClause(sqlText, DbDescription.CFGIP.Utilisateur);

					sqlText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id, SQLComparisonOperator.Null);

					string condition = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.Utilisateur.DomaineId, SQLComparisonOperator.Null, DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName);
					sqlText = WhereQueryHelper.AddConditionToWhereClause(sqlText, condition);

					using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
					{
						command.SetParam(DbDescription.CFGIP.Utilisateur.Id, userId);
						command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);

						using (DataAccessReaderResult result = command.ExecuteReader())
						{
							if (result.Read())
							{
								validResult.Value = result.GetNullableValue<DateTime>(DbDescription.CFGIP.Utilisateur.DateExpiration);
							}
						}
					}

					if (validResult.IsSuccess)
					{
						session.Complete();
					}
				}
				catch (SqlCriticalException)
				{
					// A SqlCriticalException yields a fresh, successful result with a null Value,
					// not an error. Callers cannot tell a failure from a missing date.
					return new BusinessResult<DateTime?>();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Retourne le hash de la date d'expiration du mot de passe d'un utilisateur.
		/// </summary>
		/// <param name="userId">Le guid de l'utilisateur.</param>
		/// <param name="domaineId">Le domaine de l'utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult<string> GetExpirationDateHash(Guid userId, int domaineId)
		{
			BusinessResult<string> validResult = new BusinessResult<string>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(validResult))
			{
				try
				{
					string sqlText = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword);

					sqlText = SelectQueryHelper.AddFromClauseToSelectClause(sqlText, DbDescription.CFGIP.Utilisateur);

					sqlText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id, SQLComparisonOperator.Null);

					string condition = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.Utilisateur.DomaineId, SQLComparisonOperator.Null, DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName);
					sqlText = WhereQueryHelper.AddConditionToWhereClause(sqlText, condition);

					using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
					{
						command.SetParam(DbDescription.CFGIP.Utilisateur.Id, userId);
						command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);

						using (DataAccessReaderResult result = command.ExecuteReader())
						{
							if (result.Read())
							{
								validResult.Value = result.GetStringValue(DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword);
							}
						}
					}

					if (validResult.IsSuccess)
					{
						session.Complete();
					}
				}
				catch (SqlCriticalException)
				{
					// As in GetExpirationDate, a critical SQL error returns an empty successful
					// result.
					return new BusinessResult<string>();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Enregistre la date d'expiration du mot de passe et son hash.
		/// </summary>
		/// <param name="userId">Le guid de l'utilisateur.</param>
		/// <param name="expirationDate">La date d'expiration du mot de passe.</param>
		/// <param name="dateAndPasswordHash">Le hash de la date d'expiration.</param>
		/// <param name="domaineId">Le domaine de l'utilisateur.</param>
		/// <returns>Le résultat de l'opération.</returns>
		public static BusinessResult SavePasswordExpirationDateAndHash(Guid userId, DateTime expirationDate, string dateAndPasswordHash, int domaineId)
		{
			BusinessResult validResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(TransactionScopeOption.Required, validResult))
			{
				try
				{
					string sqlText = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Utilisateur,
						DbDescription.CFGIP.Utilisateur.DateExpiration,
						DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword);

					sqlText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id);

					string condition = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.Utilisateur.DomaineId, SQLComparisonOperator.Null, DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName);
					sqlText = WhereQueryHelper.AddConditionToWhereClause(sqlText, condition);

					using (DataAccessCommand command = session.CreateSqlCommand(sqlText))
					{
						command.SetParam(DbDescription.CFGIP.Utilisateur.DateExpiration, expirationDate);
						command.SetParam(DbDescription.CFGIP.Utilisateur.HashDateExpirationPassword, dateAndPasswordHash);
						command.SetParam(DbDescription.CFGIP.Utilisateur.Id, userId);
						command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);
						command.ExecuteNonQuery();
					}

					if (validResult.IsSuccess)
					{
						session.Complete();
					}
				}
				catch (SqlCriticalException)
				{
					// A critical SQL error reports success even though nothing was saved.
					return new BusinessResult();
				}
			}

			return validResult;
		}

		/// <summary>
		/// Enregistrement d'un domaine.
		/// </summary>
		/// <param name="domainInfo">Informations d'un domaine.</param>
		/// <param name="command">Commande.</param>
		private static void SetParamEnregistrerDomaine(DomainDescription domainInfo, DataAccessCommand command)
		{
			command.SetParam(DbDescription.CFGIP.Domaine.Id, domainInfo.Id);
			command.SetParam(DbDescription.CFGIP.Domaine.Nom, domainInfo.Name);
		}

		/// <summary>
		/// Donne la requête "AJOUTER UN DOMAINE".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlAjouterDomaine()
		{
			return string.Format(CultureInfo.InvariantCulture,
				"INSERT INTO {0} ({1},{2}) VALUES ({3},{4})",
				DbDescription.CFGIP.Domaine.SqlName,
				DbDescription.CFGIP.Domaine.Id.SqlName,
				DbDescription.CFGIP.Domaine.Nom.SqlName,
				DbDescription.CFGIP.Domaine.Id.ParameterName,
				DbDescription.CFGIP.Domaine.Nom.ParameterName);
		}

		/// <summary>
		/// Set paramètre domaine.Id.
		/// </summary>
		/// <param name="domainId">Id du domaine que l'on souhaite supprimer.</param>
		/// <param name="command">Commande.</param>
		private static void SetParamIdDomaine(int domainId, DataAccessCommand command)
		{
			command.SetParam(DbDescription.CFGIP.Domaine.Id, domainId);
		}

		/// <summary>
		/// Donne la requête "SUPPRIMER UN DOMAINE".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlDeleteDomaine()
		{
			return string.Format(CultureInfo.InvariantCulture,
								 "DELETE FROM {0} WHERE {1} = {2};",
								 DbDescription.CFGIP.Domaine.SqlName,
								 DbDescription.CFGIP.Domaine.Id.SqlName,
								 DbDescription.CFGIP.Domaine.Id.ParameterName);
		}

		/// <summary>
		/// Donne la requête "GET TOUT LES DOMAINES".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlGetDomains()
		{
			// Domains come back sorted by name.
			return string.Format(CultureInfo.InvariantCulture,
								 "SELECT {1} , {2} FROM {0} ORDER BY {2};",
								 DbDescription.CFGIP.Domaine.SqlName,
								 DbDescription.CFGIP.Domaine.Id.SqlName,
								 DbDescription.CFGIP.Domaine.Nom.SqlName);
		}

		/// <summary>
		/// Donne la requête "GET UN DOMAINE".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlGetDomain()
		{
			return string.Format(CultureInfo.InvariantCulture,
				                 "SELECT {1} , {2} FROM {0} WHERE {1} = {3};",
				                 DbDescription.CFGIP.Domaine.SqlName,
				                 DbDescription.CFGIP.Domaine.Id.SqlName,
				                 DbDescription.CFGIP.Domaine.Nom.SqlName,
				                 DbDescription.CFGIP.Domaine.Id.ParameterName);
		}

		/// <summary>
		/// Donne la requête "MODIFIER UN DOMAINE".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlUpdateDomaine()
		{
			// Id is set to its own value. Only the name actually changes, and an unknown id
			// updates nothing without any error.
			return string.Format(CultureInfo.InvariantCulture,
				                 "UPDATE {0} SET {1} = {3}, {2} = {4}  WHERE {1} = {3}",
				                 DbDescription.CFGIP.Domaine.SqlName,
				                 DbDescription.CFGIP.Domaine.Id.SqlName,
				                 DbDescription.CFGIP.Domaine.Nom.SqlName,
				                 DbDescription.CFGIP.Domaine.Id.ParameterName,
				                 DbDescription.CFGIP.Domaine.Nom.ParameterName);
		}

		/// <summary>
		/// Donne la requête "GET UN USER ".
		/// </summary>
		/// <param name="user">Utilisateur.</param>
		/// <returns>La requête en question.</returns>
		private static string GetSqlGetUser(User user)
		{
			string select = DonneSelectChampsUser();

			// Si le Guid est nul, on le recherche en fonction de son login et de son domaine.
			// Sinon, on le recherche via son Guid.
			string textSql;
			if (GuidHelper.IsNullOrEmpty(user.Id))
			{
				textSql = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Login);

				// A domain id of 0 is treated like no domain, so the login is looked up among
				// users with a null DomaineId. SetParamGetUser must skip the DomaineId parameter
				// under the same condition.
				textSql = user.Domain == null || user.Domain.Id == 0
					? WhereQueryHelper.AddIsNullConditionToWhereClause(textSql, DbDescription.CFGIP.Utilisateur.DomaineId)
					: WhereQueryHelper.AddParamConditionToWhereClause(textSql, DbDescription.CFGIP.Utilisateur.DomaineId);
			}
			else
			{
				textSql = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id);
			}

			return select + textSql;
		}

		/// <summary>
		///  Méthode pour des SELECT qui utilisent le RemplitUser
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string DonneSelectChampsUser()
		{
			// The select list must match what RemplitUser reads, including the raw ",
			// l.ProviderClientId" column from the IP.Licence join. Removing either join makes
			// RemplitUser fail on a missing column.
			return JoinQueryHelper.AddJoinToQuery(SelectQueryHelper.AddFromClauseToSelectClause(
				SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.Utilisateur.Id,
					DbDescription.CFGIP.Utilisateur.DomaineId,
					DbDescription.CFGIP.Utilisateur.Login,
					DbDescription.CFGIP.Utilisateur.Nom,
					DbDescription.CFGIP.Utilisateur.Prenom,
					DbDescription.CFGIP.Utilisateur.Email,
					DbDescription.CFGIP.Utilisateur.Password,
					DbDescription.CFGIP.Utilisateur.EstAdmin,
					DbDescription.CFGIP.Domaine.Nom) + ", l.ProviderClientId ",
				DbDescription.CFGIP.Utilisateur),
				JoinType.LeftJoin, DbDescription.CFGIP.Domaine, DbDescription.CFGIP.Domaine.Id, DbDescription.CFGIP.Utilisateur.DomaineId) +
					string.Format(CultureInfo.CurrentCulture, " LEFT JOIN IP.Licence l ON l.DomainId = {0} ", DbDescription.CFGIP.Utilisateur.DomaineId.SqlName);
		}

		/// <summary>
		/// Set les paramètres pour GET UN USER.
		/// </summary>
		/// <param name="user">Utilisateur.</param>
		/// <param name="command">Commande.</param>
		private static void SetParamGetUser(User user, DataAccessCommand command)
		{
			// Si le Guid est nul, on le recherche en fonction de son login et de son domaine.
			// Sinon, on le recherche via son Guid.
			if (GuidHelper.IsNullOrEmpty(user.Id))
			{
				// Mirrors the test in GetSqlGetUser. The parameter is bound only when the query
				// references it.
				if (user.Domain != null && user.Domain.Id != 0)
				{
					command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, user.Domain.Id);
				}

				command.SetParam(DbDescription.CFGIP.Utilisateur.Login, user.Login);
			}
			else
			{
				command.SetParam(DbDescription.CFGIP.Utilisateur.Id, user.Id);
			}
		}

		/// <summary>
		/// Retourne la requête permettant de savoir si le compte est dans un domaine client ou non.
		/// </summary>
		/// <returns>La requête.</returns>
		private static string GetSqlIsExternalUser()
		{
			// Returns the collaborator's PersonnePhysiqueTiersId through two LEFT JOINs: user,
			// then user-person link, then collaborator. A null scalar means no collaborator row
			// matches, and IsExternalUser reads that as an external account. A user that does not
			// exist also yields null, so it counts as external too.
			return string.Format(CultureInfo.InvariantCulture,
				@"SELECT C.{0} FROM {1} U LEFT JOIN {2} PPU ON U.{3} = PPU.{4} AND U.{5} = PPU.{6} LEFT JOIN {7} C ON C.{8} = PPU.{4} AND C.{9} = PPU.{10} WHERE U.{3} = {11} AND U.{5} = {12}",
					DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name,
					DbDescription.CFGIP.Utilisateur.SqlName,
					DbDescription.CFGIP.PersonnePhysiqueUtilisateur.SqlName,
					DbDescription.CFGIP.Utilisateur.DomaineId.Name,
					DbDescription.CFGIP.PersonnePhysiqueUtilisateur.DomaineId.Name,
					DbDescription.CFGIP.Utilisateur.Id.Name,
					DbDescription.CFGIP.PersonnePhysiqueUtilisateur.UtilisateurId.Name,
					DbDescription.CFGIP.Collaborateur.SqlName,
					DbDescription.CFGIP.Collaborateur.DomaineId.Name,
					DbDescription.CFGIP.Collaborateur.PersonnePhysiqueTiersId.Name,
					DbDescription.CFGIP.PersonnePhysiqueUtilisateur.PersonnePhysiqueTiersId.Name,
					DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName,
					DbDescription.CFGIP.Utilisateur.Id.ParameterName);
		}

		/// <summary>
		/// Set les paramètres pour GetIsExternalUser.
		/// </summary>
		/// <param name="domaineId">Le domaine de l'utilisateur.</param>
		/// <param name="user">L'utilisateur.</param>
		/// <param name="command">Commande.</param>
		private static void SetParamIsExternalUser(int domaineId, User user, DataAccessCommand command)
		{
			command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domaineId);
			command.SetParam(DbDescription.CFGIP.Utilisateur.Id, user.Id);
		}

		/// <summary>
		/// Donne la requête "CREER UN USER".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlCreateUser()
		{
			return InsertQueryHelper.CreateInsertQuery(
				DbDescription.CFGIP.Utilisateur,
					DbDescription.CFGIP.Utilisateur.Id,
					DbDescription.CFGIP.Utilisateur.DomaineId,
					DbDescription.CFGIP.Utilisateur.Login,
					DbDescription.CFGIP.Utilisateur.Nom,
					DbDescription.CFGIP.Utilisateur.Prenom,
					DbDescription.CFGIP.Utilisateur.Email,
					DbDescription.CFGIP.Utilisateur.Password,
					DbDescription.CFGIP.Utilisateur.EstAdmin);
		}

		/// <summary>
		/// Set les paramètres pour CREER UN USER.
		/// </summary>
		/// <param name="commande">Commande.</param>
		/// <param name="userInfo">Informations de l'utilisateur.</param>
		private static void SetParamCreateUser(DataAccessCommand commande, User userInfo)
		{
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, userInfo.Id);
			int? domainId = userInfo.Domain != null ? (int?)userInfo.Domain.Id : null;
			commande.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domainId);
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Login, userInfo.Login);
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Nom, userInfo.LastName);
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Prenom, userInfo.FirstName);
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Email, userInfo.Email);
			commande.SetParam(DbDescription.CFGIP.Utilisateur.EstAdmin, userInfo.IsRoot);
			// New users always get the encoded hash of an empty password, whatever
			// userInfo.Password holds. CheckPassword then succeeds with an empty or null input
			// until the password is changed.
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Password, string.Empty.CryptPassword().EncodePassword());
		}

		/// <summary>
		/// Donne la requête pour "GET DES USERS".
		/// </summary>
		/// <param name="domainId">Le DomainId.</param>
		/// <param name="filterUserInfo">Le filtre utilisateur.</param>
		/// <returns>La requête en question.</returns>
		private static string GetSqlGetUsers(int domainId, User filterUserInfo)
		{
			string textSql = DonneSelectChampsUser();

			string whereClause = string.Empty;
			// A negative domainId selects users with a null DomaineId, and no licence filter is
			// added. Zero or more is treated as a real domain id.
			if (domainId < 0)
			{
				whereClause = WhereQueryHelper.AddIsNullConditionToWhereClause(whereClause, DbDescription.CFGIP.Utilisateur.DomaineId);
			}
			else
			{
				whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.Utilisateur.DomaineId);
				if (ServiceContext.Current.RadicalApplication != RadicalApplication.None)
				{
					// When an application radical is set, the LEFT JOIN on IP.Licence is narrowed
					// to the provider's own licence row (ClientId = ProviderClientId) for that
					// application. Users with no matching licence row are therefore dropped from
					// the result.
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, "l.ClientId = l.ProviderClientId");
					if (ServiceContext.Current.RadicalApplication != RadicalApplication.ADE)
					{
						// The radical is formatted straight into the SQL text, e.g. CP gives
						// "l.ApplicationName = 'IS-CP'". ADE also accepts the 'IS-CV' licence.
						whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, string.Format("l.ApplicationName = 'IS-{0}'", ServiceContext.Current.RadicalApplication));
					}
					else
					{
						whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, string.Format("l.ApplicationName in ('IS-{0}', 'IS-CV')", ServiceContext.Current.RadicalApplication));
					}
				}
			}

			if (filterUserInfo != null)
			{
				if (!string.IsNullOrEmpty(filterUserInfo.Login))
				{
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, DbDescription.CFGIP.Utilisateur.Login.SqlName + " LIKE " + DbDescription.CFGIP.Utilisateur.Login.ParameterName);
				}

				if (!string.IsNullOrEmpty(filterUserInfo.LastName))
				{
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, DbDescription.CFGIP.Utilisateur.Nom.SqlName + " LIKE " + DbDescription.CFGIP.Utilisateur.Nom.ParameterName);
				}
			}

			return textSql + whereClause;
		}

		/// <summary>
		/// Set les paramètres pour GET UN USER.
		/// </summary>
		/// <param name="command">Commande.</param>
		/// <param name="domainId">Le DomainId.</param>
		/// <param name="filterUserInfo">Le filtre utilisateur.</param>
		private static void SetParamGetUsers(DataAccessCommand command, int domainId, User filterUserInfo)
		{
			if (domainId >= 0)
			{
				command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domainId);
			}
			else
			{
				// Binds DBNull for the negative case. The SQL built for that case uses IS NULL, so
				// the value is never compared.
				command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, DBNull.Value);
			}

			if (filterUserInfo != null)
			{
				if (!string.IsNullOrEmpty(filterUserInfo.Login))
				{
					// Wraps the filter in % so LIKE matches a substring, e.g. "dup" matches
					// "adupont". Wildcards typed inside the filter are not escaped.
					command.SetParam(DbDescription.CFGIP.Utilisateur.Login, "%" + filterUserInfo.Login + "%");
				}

				if (!string.IsNullOrEmpty(filterUserInfo.LastName))
				{
					command.SetParam(DbDescription.CFGIP.Utilisateur.Nom, "%" + filterUserInfo.LastName + "%");
				}
			}
		}

		/// <summary>
		/// Donne la requête pour "SUPPRIMER UN USER".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlDeleteUser()
		{
			return DeleteQueryHelper.CreateDeleteQuery(
				DbDescription.CFGIP.Utilisateur,
				DbDescription.CFGIP.Utilisateur.Id);
		}

		/// <summary>
		/// Donne la requête permettant de récupérer le mot de passe d'un utilisateur.
		/// </summary>
		/// <returns>La requête.</returns>
		private static string GetSqlCheckPassword()
		{
			string textSql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.Utilisateur,
				DbDescription.CFGIP.Utilisateur.Password);

			// Also matches users with a null DomaineId. Those users pass the password check
			// whatever domain id is given.
			string whereClause = string.Format(
				CultureInfo.InvariantCulture,
				"WHERE ({0} = {1} OR {0} IS NULL)",
				DbDescription.CFGIP.Utilisateur.DomaineId.SqlName,
				DbDescription.CFGIP.Utilisateur.DomaineId.ParameterName);

			whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.Utilisateur.Id);

			return textSql + whereClause;
		}

		/// <summary>
		/// Set les paramètres pour GET UN  USER.
		/// </summary>
		/// <param name="commande">Commande.</param>
		/// <param name="idUtilisateur">Id de l'utilisateur.</param>
		private static void SetParamDeleteUser(DataAccessCommand commande, Guid idUtilisateur)
		{
			commande.SetParam(DbDescription.CFGIP.Utilisateur.Id, idUtilisateur);
		}

		/// <summary>
		/// Donne la requête pour "MODIFIER UN USER".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlUpdateUser()
		{
			string textSql = UpdateQueryHelper.CreateUpdateQuery(
				DbDescription.CFGIP.Utilisateur,
				DbDescription.CFGIP.Utilisateur.DomaineId,
				DbDescription.CFGIP.Utilisateur.Login,
				DbDescription.CFGIP.Utilisateur.Nom,
				DbDescription.CFGIP.Utilisateur.Prenom,
				DbDescription.CFGIP.Utilisateur.Email,
				DbDescription.CFGIP.Utilisateur.EstAdmin);

			string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.Id);

			return textSql + whereClause;
		}

		/// <summary>
		/// Donne la requête pour "MODIFIER UN USER".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlUpdateUserApplication()
		{
			string textSql = UpdateQueryHelper.CreateUpdateQuery(
				DbDescription.CFGIP.UtilisateurApplication,
				DbDescription.CFGIP.UtilisateurApplication.DomaineId);

			string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId);

			return textSql + whereClause;
		}

		/// <summary>
		/// Set les paramètres pour le update.
		/// </summary>
		/// <param name="command">Commande.</param>
		/// <param name="userInfo">Informations de l'utilisateur dont les informations devront être modifiées.</param>
		private static void SetParamUpdateUser(DataAccessCommand command, User userInfo)
		{
			command.SetParam(DbDescription.CFGIP.Utilisateur.Id, userInfo.Id);
			int? domainId = userInfo.Domain != null ? (int?)userInfo.Domain.Id : null;
			command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domainId);
			command.SetParam(DbDescription.CFGIP.Utilisateur.Login, userInfo.Login);
			command.SetParam(DbDescription.CFGIP.Utilisateur.Nom, userInfo.LastName);
			command.SetParam(DbDescription.CFGIP.Utilisateur.Prenom, userInfo.FirstName);
			command.SetParam(DbDescription.CFGIP.Utilisateur.Email, userInfo.Email);
			command.SetParam(DbDescription.CFGIP.Utilisateur.EstAdmin, userInfo.IsRoot);
		}

		/// <summary>
		/// Set les paramètres pour le update.
		/// </summary>
		/// <param name="command">Commande.</param>
		/// <param name="userInfo">Informations de l'utilisateur dont les informations devront être modifiées.</param>
		private static void SetParamUpdateUserApplication(DataAccessCommand command, User userInfo)
		{
			command.SetParam(DbDescription.CFGIP.UtilisateurApplication.UtilisateurId, userInfo.Id);
			int? domainId = userInfo.Domain != null ? (int?)userInfo.Domain.Id : null;
			command.SetParam(DbDescription.CFGIP.UtilisateurApplication.DomaineId, domainId);
		}

		/// <summary>
		/// Donne la requête pour "USER COUNT".
		/// </summary>
		/// <returns>La requête en question.</returns>
		private static string GetSqlUserCount()
		{
			string textSql = SelectQueryHelper.CreeRequeteSelectCountSimple(
				DbDescription.CFGIP.Utilisateur,
				DbDescription.CFGIP.Utilisateur.Id);

			string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Utilisateur.DomaineId);

			return textSql + whereClause;
		}

		/// <summary>
		/// Set les paramètres à la requête.
		/// </summary>
		/// <param name="command">Commande.</param>
		/// <param name="domainId">Le DomainId.</param>
		private static void SetParamUserCount(DataAccessCommand command, int domainId)
		{
			command.SetParam(DbDescription.CFGIP.Utilisateur.DomaineId, domainId);
		}

		/// <summary>
		/// Retourne la requête permettant de récupérer l'utilisateur dont le comple azure est celui donné.
		/// </summary>
		/// <returns>La requête.</returns>
		private static string GetSqlUserByAzureUpn()
		{
			string selectQuery = SelectQueryHelper.AddFromClauseToSelectClause(
				SelectQueryHelper.CreateSelectClause(
					DbDescription.CFGIP.VueUtilisateur.Id),
					DbDescription.CFGIP.VueUtilisateur);

			string whereQuery = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueUtilisateur.DomaineId);
			whereQuery = WhereQueryHelper.AddParamConditionToWhereClause(whereQuery, DbDescription.CFGIP.VueUtilisateur.Email);

			return selectQuery + whereQuery;
		}

		/// <summary>
		/// Set les paramètres à la requête d'utilisateurs à partir de leur upn.
		/// </summary>
		/// <param name="command">Commande.</param>
		/// <param name="domainId">Le domainId à considérer.</param>
		/// <param name="upn">Le upn à considérer.</param>
		private static void SetParamUserByAzureUpn(DataAccessCommand command, int domainId, string upn)
		{
			command.SetParam(DbDescription.CFGIP.VueUtilisateur.DomaineId, domainId);
			command.SetParam(DbDescription.CFGIP.VueUtilisateur.Email, upn);
		}
	}
}
