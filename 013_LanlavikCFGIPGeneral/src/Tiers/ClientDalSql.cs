using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Tiers
{
	/// <summary>
	/// Data access for clients: reading them with their comment and account numbers, saving,
	/// recoding and deleting them, and running the address-book and list queries. Every query and
	/// procedure is bound to the current domain, except ObtenirListeClientPourUnCompte, which takes
	/// the domain as an argument.
	/// </summary>
	class ClientDalSql
	{
		#region Lecture

		/// <summary>
		/// Lis une liste de client ( cf Gestion des listes particu)
		/// </summary>
		/// <param name="connexion"> la connexion sur laquelle on doit effectuer la transaction</param>
		/// <returns></returns>
		internal BusinessResult<List<ClientCFGIP>> LireListeClient(ConnectBase connexion)
		{
			// This column list must contain every column that RemplirClient reads.
			string sql = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.VueClient.TiersId, DbDescription.CFGIP.VueClient.Code, DbDescription.CFGIP.VueClient.VisibleDansLesListes,
				DbDescription.CFGIP.VueClient.NumeroCompte, DbDescription.CFGIP.VueClient.ARelancer, DbDescription.CFGIP.VueClient.PerimetreId);
			sql = SelectQueryHelper.AddFromClauseToSelectClause(sql, DbDescription.CFGIP.VueClient);
			sql += WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.VueClient.DomaineId);

			BusinessResult<List<ClientCFGIP>> busRes = DalHelper.GetInstanceList<ClientCFGIP>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, busRes))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sql))
				{
					// The domain always comes from the current service context, so only clients of
					// the caller's domain are returned.
					command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							busRes.Value.Add(RemplirClient(reader));
						}
					}
				}

				// On injecte le commentaire du client dans sa propriété
				if (busRes.IsSuccess)
				{
					foreach (ClientCFGIP client in busRes.Value)
					{
						// The comment and the account numbers are read with two queries per
						// client. For example, 50 clients mean 100 extra queries after the list
						// itself.
						BusinessResult<string> businessCommentaire = LireClientCommentaire(client.TiersId);
						busRes.Merge(businessCommentaire);
						if (busRes.IsSuccess)
						{
							// The comment is set only while the merged result is still a success.
							// After a failure, the remaining clients keep a null comment.
							client.Commentaire = businessCommentaire.Value;

							// On injecte la liste de numéros de compte dans la propriété ListeNumeroCompte
							BusinessResult<List<string>> businessLstNumero = LireListeClientCompte(client.TiersId);
							if (busRes.IsSuccess)
							{
								client.ListeNumeroCompte = businessLstNumero.Value;
							}
						}
					}
				}

				if (busRes.IsSuccess)
				{
					session.Complete();
				}
			}

			return busRes;
		}

		#endregion

		#region Méthodes statiques

		/// <summary>
		/// Méthode pour mettre à jour la liste des comptes liés aux clients
		/// </summary>
		/// <param name="listeClientIdEtPerimetreId"></param>
		/// <param name="noCpte"></param>
		/// <returns></returns>
		public static BusinessResult MettreAJourClientCompte(Dictionary<Guid, Guid> listeClientIdEtPerimetreId, string noCpte)
		{
			BusinessResult proxyRes = new BusinessResult();
			List<Guid> listePerimetre = new List<Guid>();

			// Each perimeter appears once here even when several clients share it, so the delete
			// for that perimeter runs only once. For example, three clients in two perimeters give
			// two deletes, followed by three inserts.
			listePerimetre.AddRange(listeClientIdEtPerimetreId.Values.Distinct().ToList());

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyRes))
			{
				foreach (Guid periId in listePerimetre)
				{
					proxyRes.Merge(SupprimerLienClientCompte(periId, noCpte));

					if (!proxyRes.IsSuccess)
					{
						break;
					}
				}

				// The inserts run only after every perimeter has been cleared. In the end, the
				// links of account noCpte in these perimeters are exactly the dictionary keys.
				// Dictionary keys are unique, so no client is linked twice by this loop.
				if (proxyRes.IsSuccess)
				{
					foreach (Guid clientId in listeClientIdEtPerimetreId.Keys)
					{
						proxyRes.Merge(AjouterClientCompte(clientId, noCpte));
						if (!proxyRes.IsSuccess)
						{
							break;
						}
					}
				}

				// The session completes only when every delete and every insert succeeded. The
				// first failure stops the loop that is running, and the inserts are then skipped.
				if (proxyRes.IsSuccess)
				{
					session.Complete();
				}
			}

			return proxyRes;
		}

		/// <summary>
		/// Méthode pour supprimer les relations ent. la liste de client d'un domaine et d'un no Compte passé en parametre
		/// </summary>
		/// <param name="perimetreId"></param>
		/// <param name="numeroCompte"></param>
		public static BusinessResult SupprimerLienClientCompte(Guid perimetreId, string numeroCompte)
		{
			BusinessResult proxyResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(GetSqlSupprimerListeClientCompte()))
				{
					SetParamSupprimerListeClientCompte(sqlCommand, perimetreId, numeroCompte);
					// This removes links only. Clients and their comments are not affected.
					sqlCommand.ExecuteNonQuery();
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		///		la méthode qui lit et contruit la liste de client correspondant aux paramètres passés
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="perimetreId"></param>
		/// <param name="numeroCompte"></param>
		/// <returns></returns>
		internal static BusinessResult<List<ClientCFGIP>> LireListeClient(ConnectBase connexion, Guid perimetreId, string numeroCompte)
		{
			string sql = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.VueClient.TiersId, DbDescription.CFGIP.VueClient.Code, DbDescription.CFGIP.VueClient.VisibleDansLesListes,
				DbDescription.CFGIP.VueClient.NumeroCompte, DbDescription.CFGIP.VueClient.ARelancer, DbDescription.CFGIP.VueClient.PerimetreId);
			sql = SelectQueryHelper.AddFromClauseToSelectClause(sql, DbDescription.CFGIP.VueClient);
			sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.CFGIP.VueClientCompte, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueClient.DomaineId, DbDescription.CFGIP.VueClient.TiersId }, new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueClientCompte.DomaineId, DbDescription.CFGIP.VueClientCompte.ClientTiersId });
			// The three parameters set below must match these three conditions by name.
			string whereQueryHelper = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClient.DomaineId, DbDescription.CFGIP.VueClientCompte.NumeroCompte, DbDescription.CFGIP.VueClient.PerimetreId);
			sql += whereQueryHelper;

			BusinessResult<List<ClientCFGIP>> busRes = DalHelper.GetInstanceList<ClientCFGIP>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, busRes))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sql))
				{
					command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.VueClientCompte.NumeroCompte, numeroCompte);
					command.SetParam(DbDescription.CFGIP.VueClient.PerimetreId, perimetreId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							busRes.Value.Add(RemplirClient(reader));
						}
					}
				}

				// On injecte le commentaire du client dans sa propriété
				if (busRes.IsSuccess)
				{
					foreach (ClientCFGIP client in busRes.Value)
					{
						BusinessResult<string> businessCommentaire = LireClientCommentaire(client.TiersId);
						busRes.Merge(businessCommentaire);
						if (busRes.IsSuccess)
						{
							client.Commentaire = businessCommentaire.Value;

							// On injecte la liste de numéros de compte dans la propriété ListeNumeroCompte
							BusinessResult<List<string>> businessLstNumero = LireListeClientCompte(client.TiersId);
							if (busRes.IsSuccess)
							{
								client.ListeNumeroCompte = businessLstNumero.Value;
							}
						}
					}
				}

				if (busRes.IsSuccess)
				{
					session.Complete();
				}
			}

			return busRes;
		}

		#endregion

		#region Lecture

		internal BusinessResult<ClientCFGIP> LireClient(ConnectBase connexion, Guid idClient)
		{
			string sql = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.VueClient.TiersId, DbDescription.CFGIP.VueClient.Code, DbDescription.CFGIP.VueClient.VisibleDansLesListes,
				DbDescription.CFGIP.VueClient.NumeroCompte, DbDescription.CFGIP.VueClient.ARelancer, DbDescription.CFGIP.VueClient.PerimetreId);
			sql = SelectQueryHelper.AddFromClauseToSelectClause(sql, DbDescription.CFGIP.VueClient);
			string whereQueryHelper = WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.VueClient.DomaineId);
			// The client must belong to the current domain, so an id from another domain returns
			// no client.
			sql += WhereQueryHelper.AddParamConditionToWhereClause(whereQueryHelper, DbDescription.CFGIP.VueClient.TiersId);

			BusinessResult<ClientCFGIP> busRes = new BusinessResult<ClientCFGIP>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, busRes))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sql))
				{
					command.SetParam(DbDescription.CFGIP.VueClient.TiersId, idClient);
					command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						// Only the first row is read. When no client matches, Value stays null and
						// the comment and account steps are skipped.
						if (reader.Read())
						{
							busRes.Value = RemplirClient(reader);
						}
					}
				}

				// On injecte le commentaire du client dans sa propriété
				if (busRes.IsSuccess && busRes.Value != null)
				{
					BusinessResult<string> busResCommentaire = LireClientCommentaire(busRes.Value.TiersId);
					busRes.Merge(busResCommentaire);
					if (busRes.IsSuccess)
					{
						busRes.Value.Commentaire = busResCommentaire.Value;

						// On injecte la liste de numéros de compte dans la propriété ListeNumeroCompte
						BusinessResult<List<string>> busResListeNumCompte = LireListeClientCompte(busRes.Value.TiersId);
						if (busRes.IsSuccess)
						{
							busRes.Value.ListeNumeroCompte = busResListeNumCompte.Value;
						}
					}
				}

				if (busRes.IsSuccess)
				{
					session.Complete();
				}
			}

			return busRes;
		}

		/// <summary>
		///		la méthode qui lit et contruit depuis la VueClient un client correspondant à celui passé en paramètre
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="codeClient"></param>
		/// <param name="perimetreId"></param>
		/// <returns></returns>
		internal BusinessResult<ClientCFGIP> LireClient(ConnectBase connexion, String codeClient, Guid perimetreId)
		{
			string sql = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.VueClient.TiersId, DbDescription.CFGIP.VueClient.Code, DbDescription.CFGIP.VueClient.VisibleDansLesListes,
				DbDescription.CFGIP.VueClient.NumeroCompte, DbDescription.CFGIP.VueClient.ARelancer, DbDescription.CFGIP.VueClient.PerimetreId);
			sql = SelectQueryHelper.AddFromClauseToSelectClause(sql, DbDescription.CFGIP.VueClient);
			string lstQrie = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClient.DomaineId);
			lstQrie = WhereQueryHelper.AddParamConditionToWhereClause(lstQrie, DbDescription.CFGIP.VueClient.PerimetreId);
			lstQrie = WhereQueryHelper.AddParamConditionToWhereClause(lstQrie, DbDescription.CFGIP.VueClient.Code);

			sql += lstQrie;

			BusinessResult<ClientCFGIP> busRes = new BusinessResult<ClientCFGIP>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, busRes))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(sql))
				{
					command.SetParam(DbDescription.CFGIP.VueClient.Code, codeClient);
					command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.VueClient.PerimetreId, perimetreId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						// Every matching row is read, and the last one overwrites the earlier
						// ones. With one client per code and perimeter, there is a single row.
						while (reader.Read())
						{
							busRes.Value = RemplirClient(reader);
						}
					}
				}

				// On injecte le commentaire du client dans sa propriété
				if (busRes.IsSuccess && busRes.Value != null)
				{
					BusinessResult<string> busResCommentaire = LireClientCommentaire(busRes.Value.TiersId);
					busRes.Merge(busResCommentaire);
					if (busRes.IsSuccess)
					{
						busRes.Value.Commentaire = busResCommentaire.Value;

						// On injecte la liste de numéros de compte dans la propriété ListeNumeroCompte
						BusinessResult<List<string>> busResListeNumCompte = LireListeClientCompte(busRes.Value.TiersId);
						if (busRes.IsSuccess)
						{
							busRes.Value.ListeNumeroCompte = busResListeNumCompte.Value;
						}
					}
				}

				if (busRes.IsSuccess)
				{
					session.Complete();
				}
			}

			return busRes;
		}

		/// <summary>
		/// Méthode qui crée une liste d'ID de client en lisant une liste depuis la vue correspondante
		/// </summary>
		/// <param name="numeroCompte"></param>
		/// <returns></returns>
		internal static BusinessResult<List<Guid>> LireListeIdClientPourNumeroCompte(string numeroCompte)
		{
			// Declaration des variable
			BusinessResult<List<Guid>> proxyResult = new BusinessResult<List<Guid>>();

			// Code
			proxyResult.Value = new List<Guid>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(GetSqlLireListeClientPourNumeroCompte()))
				{
					SetParamLireListeClientPourNumeroComtpe(command, numeroCompte);

					// Lancement de la requête
					DataAccessReaderResult result = command.ExecuteReader();

					// Execution de la requête SQL
					while (result.Read())
					{
						// Récupération des données
						proxyResult.Value.Add(result.GetValue<System.Guid>(DbDescription.CFGIP.VueClientCompte.ClientTiersId));
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		#endregion

		#region Ecriture

		/// <summary>
		///	la méthode qui enregistre en base un client
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="clients"></param>
		internal BusinessResult EnregistreClients(ConnectBase connexion, IList<ClientCFGIP> clients)
		{
			BusinessResult proxyResult = new BusinessResult();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, proxyResult))
			{
				foreach (ClientCFGIP client in clients)
				{
					// A client without a perimeter takes the perimeter of the current domain. If
					// that lookup succeeds but returns no perimeter, PerimetreId stays null and is
					// saved as null.
					if (!client.PerimetreId.HasValue)
					{
						// On recupere le périme
					   BusinessResult<Lanlavik.CFGIP.Common.Perimetre> resultRechercheArbo = new PerimetreService().LirePerimetreDomaine(ServiceContext.Current.DomainId);
						proxyResult.Merge(resultRechercheArbo);
						if (proxyResult.IsSuccess && resultRechercheArbo.Value != null)
						{
							client.PerimetreId = resultRechercheArbo.Value.Id;
						}
					}

					// A client counts as existing only when exactly one row matches its id in the
					// current domain. Zero rows send it down the insert path, through the
					// procedure ClientAjouter.
					if (ClientExiste(session.Connection, client.TiersId, proxyResult))
					{
						// The update path keeps the comment row in step with the client. The
						// comment is modified when a row exists and added otherwise, and the
						// account list is replaced as a whole, not merged.
						EnregistreClientEnBase(session.Connection, client, "CFGIP.ClientModifier", proxyResult);
						if (proxyResult.IsSuccess)
						{
							BusinessResult<bool> businessResultAExisteCommentaire = ExisteClientCommentaire(client.TiersId);
							proxyResult.Merge(businessResultAExisteCommentaire);

							if (proxyResult.IsSuccess)
							{
								if (businessResultAExisteCommentaire.Value)
								{
									BusinessResult businessResult = ModifierClientCommentaire(client.TiersId, client.Commentaire);
									proxyResult.Merge(businessResult);
								}
								else
								{
									BusinessResult businessResult = AjouterClientCommentaire(client.TiersId, client.Commentaire);
									proxyResult.Merge(businessResult);
								}

								if (proxyResult.IsSuccess)
								{
									// On supprime l'ensemble des numéro de compte correspondant au client dans la vue association
									BusinessResult businessResult = SupprimerClientCompte(client.TiersId, null);
									proxyResult.Merge(businessResult);

									// On ajoute les numéro de compte en Bdd
									if (proxyResult.IsSuccess && !client.ListeNumeroCompte.IsNullOrEmpty())
									{
										foreach (String numeroCompte in client.ListeNumeroCompte)
										{
											businessResult = AjouterClientCompte(client.TiersId, numeroCompte);
											proxyResult.Merge(businessResult);
										}
									}
								}
							}
						}
					}
					else
					{
						// A new client always gets a comment row, even when Commentaire is null.
						// Later saves can then take the modify branch.
						EnregistreClientEnBase(session.Connection, client, "CFGIP.ClientAjouter", proxyResult);
						if (proxyResult.IsSuccess)
						{
							BusinessResult businessResult = AjouterClientCommentaire(client.TiersId, client.Commentaire);
							proxyResult.Merge(businessResult);

							if (proxyResult.IsSuccess && !client.ListeNumeroCompte.IsNullOrEmpty())
							{
								foreach (String numeroCompte in client.ListeNumeroCompte)
								{
									businessResult = AjouterClientCompte(client.TiersId, numeroCompte);
									proxyResult.Merge(businessResult);
								}
							}
						}
					}

					// Processing stops at the first client that fails. The remaining clients are
					// not saved, and Complete is not called for the session.
					if (!proxyResult.IsSuccess)
					{
						break;
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return proxyResult;
		}

		/// <summary>
		///		la méthode permettant de recodifier un  client dans la table T_Clie_Client
		/// </summary>
		/// <param name="idClient"></param>
		/// <param name="ancienCode"></param>
		/// <param name="nouveauCode"></param>
		/// <param name="connexion"></param>
		/// <param name="businessResult"></param>
		internal static void RecodifierClient(Guid idClient, String ancienCode, String nouveauCode, ConnectBase connexion, BusinessResult businessResult)
		{
			// On contrôle que l'ID du client est renseigné
			if (GuidHelper.IsNullOrEmpty(idClient))
			{
				return;
			}

			//On recherche le périmètre correspondant
			PerimetreService perimetreService = new PerimetreService();
			// The perimeter is read before the recode so that its label can be rewritten with the
			// new code in the same session.
			BusinessResult<Perimetre> brPerimetre = perimetreService.LirePerimetreDossier (ServiceContext.Current.DomainId, idClient);
			businessResult.Merge(brPerimetre);
			if (!businessResult.IsSuccess)
			{
				return;
			}
			
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientRecodifierV2"))
				{
					sqlCommand.SetParam("AncienCode", ancienCode);
					sqlCommand.SetParam("NouveauCode", nouveauCode);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.TiersId.Name, idClient);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.DomaineId.Name, ServiceContext.Current.DomainId);

					sqlCommand.ExecuteNonQuery();
				}

				// When no perimeter is found, only the client code is changed.
				if (brPerimetre.Value != null)
				{
					// Replace changes every occurrence of the old code in the label, not only a
					// whole word. For example, old code "C1" and new code "C9" turn "C1 Dupont"
					// into "C9 Dupont", and they also turn "C10" into "C90". String.Replace throws
					// when ancienCode is null or empty.
					brPerimetre.Value.Libelle = brPerimetre.Value.Libelle.Replace(ancienCode, nouveauCode);
					BusinessResult result = perimetreService.ModifierPerimetre(brPerimetre.Value);
					businessResult.Merge(result);
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}
		}

		/// <summary>
		///		la méthode chargée dse supprimer un client de la BD
		/// </summary>
		/// <param name="connectBase"></param>
		/// <param name="idClient"></param>
		internal BusinessResult SupprimeClientEnBase(ConnectBase connectBase, Guid idClient)
		{
			BusinessResult proxyResult = new BusinessResult();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connectBase, proxyResult))
			{
				// The comment and the account links are deleted before the client row. Each step
				// runs only if every earlier step succeeded.
				BusinessResult businessResult = SupprimerClientCommentaire(idClient);
				proxyResult.Merge(businessResult);

				if (proxyResult.IsSuccess)
				{
					// On supprime l'ensemble des numéro de compte du client
					BusinessResult businessResult1 = SupprimerClientCompte(idClient, null);
					proxyResult.Merge(businessResult1);

					if (proxyResult.IsSuccess)
					{
						using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.ClientSupprimer"))
						{
							// The parameters are cleared before the two identifying values are
							// set, so the procedure receives only the domain and the client id.
							cmd.ClearParams();
							cmd.SetParam(DbDescription.CFGIP.VueClient.DomaineId.Name, ServiceContext.Current.DomainId);
							cmd.SetParam(DbDescription.CFGIP.VueClient.TiersId.Name, idClient);
							cmd.ExecuteNonQuery();
						}
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return proxyResult;
		}
		#endregion

		#region Carnet d'adresse

		/// <summary>
		///     la méthode chargée dse lire la liste des clients pour le carnet d'adresses
		/// </summary>
		internal BusinessResult<List<TiersCarnetAdresses>> LireListeClientPourCarnetAdressees(ConnectBase connexion, CriteresListeCarnetAdresses criteres)
		{
			BusinessResult<List<TiersCarnetAdresses>> proxyresult = DalHelper.GetInstanceList<TiersCarnetAdresses>();

			// On crée la requête
			string selectCommandText = CarnetAdressesServiceHelper.CreeClauseSelectFromWhereCarnetAdresses(DbDescription.CFGIP.VueClient.TiersId, DbDescription.CFGIP.VueClient.DomaineId);

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, proxyresult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(selectCommandText))
				{
					command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = ConstruireDataReaderClientPourCarnetAdresses(criteres, command))
					{
						while (reader.Read())
						{
							// After a row fails to map, the result is no longer a success. The
							// remaining rows are still read but are not mapped or added.
							if (proxyresult.IsSuccess)
							{
								BusinessResult<TiersCarnetAdresses> businessTiersCarnetAdresses = CarnetAdressesServiceHelper.RemplirTiersCarnetAdresses(reader);
								proxyresult.Merge(businessTiersCarnetAdresses);

								// Rows that map to null are skipped.
								if (businessTiersCarnetAdresses.IsSuccess && businessTiersCarnetAdresses.Value != null)
								{
									proxyresult.Value.Add(businessTiersCarnetAdresses.Value);
								}
							}
						}
					}
				}

				if (proxyresult.IsSuccess)
				{
					session.Complete();
				}
			}

			return proxyresult;
		}

		/// <summary>
		/// Méthode qui prépare la requête de recherche de clients en fonction des critères en sélection du carnet d'adresses
		/// </summary>
		/// <param name="criteresListeCarnetAdresses"></param>
		/// <param name="commande"></param>
		private DataAccessReaderResult ConstruireDataReaderClientPourCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses, DataAccessCommand commande)
		{
			String whereClause = commande.CommandText;

			// With null criteria, the base query runs unchanged and is limited only to the current
			// domain.
			if (criteresListeCarnetAdresses != null)
			{
				// The restriction to ListeTiers applies only when VoirClients is false and the
				// list has at least one id. Otherwise clients are not limited by id.
				if (!criteresListeCarnetAdresses.VoirClients && criteresListeCarnetAdresses.ListeTiers != null && criteresListeCarnetAdresses.ListeTiers.Count > 0)
				{
					whereClause = WhereQueryHelper.AjouteConditionInAClauseWhere(whereClause, DbDescription.CFGIP.VueClient.TiersId, criteresListeCarnetAdresses.ListeTiers);// les Criteres pour la personne Morale
				}

				if (!String.IsNullOrEmpty(criteresListeCarnetAdresses.Nom))
				{
					// DEBUT Critère Personne Morale
					StringBuilder grpCritPersMorale = new StringBuilder("(")
						.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Nom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName));
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, grpCritPersMorale.ToString());

					// VueEntrepriseDescription.Denomination
					String denomination = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Denomination, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, denomination, Operateur.OR);
					// FIN Critère Personne Morale

					// DEBUT Critère Personne Physique
					// VueEntrepriseDescription.Nom = NomUsage
					String nom = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, nom, Operateur.OR);

					// VueEntrepriseDescription.Prenom
					String prenom = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, prenom, Operateur.OR);

					StringBuilder lstPersonnePhysique = new StringBuilder(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName))
						.Append(")");
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, lstPersonnePhysique.ToString(), Operateur.OR);
					// FIN Critère Personne Physique

					commande.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName, "%" + criteresListeCarnetAdresses.Nom + "%");

				}

				if (!String.IsNullOrEmpty(criteresListeCarnetAdresses.Email))
				{
					String email = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueCoordonnees.Email, SQLComparisonOperator.Like, DbDescription.CFGIP.VueCoordonnees.Email.ParameterName);
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, email);
					commande.SetParam(DbDescription.CFGIP.VueCoordonnees.Email.ParameterName, "%" + criteresListeCarnetAdresses.Email + "%");
				}

				if (!String.IsNullOrEmpty(criteresListeCarnetAdresses.Telephone))
				{
					// The fixed and mobile phone conditions form one parenthesised OR group, which
					// is joined to the rest of the clause with AND.
					StringBuilder grpCritTel = new StringBuilder("(").Append(WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe, criteresListeCarnetAdresses.Telephone));
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, grpCritTel.ToString());

					StringBuilder telephonePortable = new StringBuilder(WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephonePortable, criteresListeCarnetAdresses.Telephone)).Append(")");
					whereClause = WhereQueryHelper.AddConditionToWhereClause(whereClause, telephonePortable.ToString(), Operateur.OR);
				}
			}
			// The filters are added to the text already held by the command. The command text must
			// be replaced here, before the command is executed.
			commande.CommandText = whereClause;

			return commande.ExecuteReader();
		}

		#endregion

		#region Vérification

		/// <summary>
		/// Méthode qui vérifie qu'il n'éxiste pas en base un client avec le code passé en paramètre
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="perimetreId"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public static BusinessResult<bool> VerifieUniciteCode(ConnectBase connexion, Guid perimetreId, string code)
		{
			BusinessResult<bool> proxyResult = new BusinessResult<bool>();
			// The value starts at true, which means the code is free. It turns false as soon as
			// one row with the same domain, perimeter and code exists.
			proxyResult.Value = true;

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, proxyResult))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(GetSqlVerifierUniciteCodePourPerimetre()))
				{
					SetParamVerifierUniciteCodePourPerimetre(command, perimetreId, code);

					if (command.ExecuteReader().Read())
					{
						proxyResult.Value = false;
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}
			}

			return proxyResult;
		}

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Méthode qui enregistre les propriétés du client en base
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="client"></param>
		/// <param name="procedureStockee"></param>
		/// <param name="businessResult"></param>
		private void EnregistreClientEnBase(ConnectBase connexion, ClientCFGIP client, String procedureStockee, BusinessResult businessResult)
		{
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand(procedureStockee))
				{
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.DomaineId.Name, ServiceContext.Current.DomainId);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.TiersId.Name, client.TiersId);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.Code.Name, client.Code);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.VisibleDansLesListes.Name, client.VisibleDansLesListes);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.NumeroCompte.Name, client.NumeroCompte);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.ARelancer.Name, client.ARelancer);
					sqlCommand.SetParam(DbDescription.CFGIP.VueClient.PerimetreId.Name, client.PerimetreId);
					sqlCommand.ExecuteNonQuery();
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}
		}

		/// <summary>
		/// Méthode qui rempli un client à partir d'un datareader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		private static ClientCFGIP RemplirClient(DataAccessReaderResult reader)
		{
			// A null ARelancer reads as false, and a null VisibleDansLesListes reads as true.
			// PerimetreId stays null when the column is null.
			return new ClientCFGIP()
			{
				TiersId = reader.GetValue<Guid>(DbDescription.CFGIP.VueClient.TiersId),
				Code = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code),
				ARelancer = reader.GetValue<bool>(DbDescription.CFGIP.VueClient.ARelancer, false),
				NumeroCompte = reader.GetStringValue(DbDescription.CFGIP.VueClient.NumeroCompte),
				VisibleDansLesListes = reader.GetValue<bool>(DbDescription.CFGIP.VueClient.VisibleDansLesListes, true),
				PerimetreId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueClient.PerimetreId)
			};
		}

		/// <summary>
		/// Méthode qui renvoit true si le client éxiste en base, false sinon
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="idClient"></param>
		/// <param name="businessResult"></param>
		/// <returns></returns>
		private bool ClientExiste(ConnectBase connexion, Guid idClient, BusinessResult businessResult)
		{
			int? count = null;

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
			{
				// On renvoit le nombre de ligne trouvée
				String selectCommandText = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueClient.TiersId);
				// The condition is built from an empty string, so AddParamConditionToWhereClause
				// creates the WHERE keyword.
				String whereCommandText = WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.VueClient.DomaineId);
				whereCommandText = WhereQueryHelper.AddParamConditionToWhereClause(whereCommandText, DbDescription.CFGIP.VueClient.TiersId);

				using (DataAccessCommand cmd = session.CreateSqlCommand(selectCommandText + whereCommandText))
				{
					cmd.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);
					cmd.SetParam(DbDescription.CFGIP.VueClient.TiersId, idClient);

					using (DataAccessScalarResult reader = cmd.ExecuteScalar())
					{
						count = reader.CommandResultAsInt;
					}
				}

				if (businessResult.IsSuccess)
				{
					session.Complete();
				}
			}

			if (count.HasValue && count.Value == 1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Méthode qui ajoute un numéro de compte pour le client dont l'ID est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		/// <param name="numeroCompte"></param>
		/// <returns></returns>
		public static BusinessResult AjouterClientCompte(Guid clientId, String numeroCompte)
		{
			BusinessResult busResult = new BusinessResult();
			// Required joins an ambient transaction when one exists, so this insert commits with
			// the caller's work.
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, busResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientCompteAjouter"))
				{
					SetParamEnregistrerClientCompte(sqlCommand, clientId, numeroCompte);
					sqlCommand.ExecuteNonQuery();
				}

				if (busResult.IsSuccess)
				{
					session.Complete();
				}

				return busResult;
			}
		}

		/// <summary>
		/// Méthode qui ajoute le commentaire du client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		/// <param name="commentaire"></param>
		/// <returns></returns>
		public static BusinessResult AjouterClientCommentaire(Guid clientId, String commentaire)
		{
			BusinessResult busResult = new BusinessResult();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, busResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientCommentaireAjouter"))
				{
					SetParamEnregistrerClientCommentaire(sqlCommand, clientId, commentaire);
					sqlCommand.ExecuteNonQuery();
				}

				if (busResult.IsSuccess)
				{
					session.Complete();
				}

				return busResult;
			}
		}

		/// <summary>
		/// Méthode qui modifie le commentaire du client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		/// <param name="commentaire"></param>
		/// <returns></returns>
		public static BusinessResult ModifierClientCommentaire(Guid clientId, String commentaire)
		{
			BusinessResult busResult = new BusinessResult();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, busResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientCommentaireModifier"))
				{
					SetParamEnregistrerClientCommentaire(sqlCommand, clientId, commentaire);
					sqlCommand.ExecuteNonQuery();
				}

				if (busResult.IsSuccess)
				{
					session.Complete();
				}

				return busResult;
			}
		}

		/// <summary>
		/// Méthode qui supprimer le commentaire du client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		public static BusinessResult SupprimerClientCommentaire(Guid clientId)
		{
			BusinessResult proxyResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientCommentaireSupprimer"))
				{
					SetParamSupprimerClientCommentaire(sqlCommand, clientId);
					sqlCommand.ExecuteNonQuery();
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui supprime le numéro de compte du client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		/// <param name="numeroCompte"></param>
		public static BusinessResult SupprimerClientCompte(Guid clientId, String numeroCompte)
		{
			BusinessResult proxyResult = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(System.Transactions.TransactionScopeOption.Required, proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateStoredProcCommand("CFGIP.ClientCompteSupprimer"))
				{
					SetParamSupprimerClientCompte(sqlCommand, clientId, numeroCompte);
					sqlCommand.ExecuteNonQuery();
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui lit le commentaire d'un client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		public static BusinessResult<String> LireClientCommentaire(Guid clientId)
		{
			// Declaration des variable
			BusinessResult<String> proxyResult = new BusinessResult<String>();
			string commandText = GetSqlLireClientCommentaire();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
				{
					SetParamLireClientCommentaire(sqlCommand, clientId);

					using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
					{
						if (reader.Read())
						{
							// Value stays null when the client has no comment row.
							proxyResult.Value = ObtenirClientCommentaireDepuisDataReader(reader);
						}
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui vérifie si le client en base possède un commentaire
		/// </summary>
		/// <param name="clientId"></param>
		public static BusinessResult<bool> ExisteClientCommentaire(Guid clientId)
		{
			// Declaration des variable
			BusinessResult<bool> proxyResult = new BusinessResult<bool>();
			string commandText = GetSqlLireClientCommentaire();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
				{
					SetParamLireClientCommentaire(sqlCommand, clientId);

					using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
					{
						// The result is true when the client has a comment row, even if that
						// comment is null.
						proxyResult.Value = reader.Read();
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui lit la liste de numéro de compte du client dont l'id est passé en paramètre
		/// </summary>
		/// <param name="clientId"></param>
		public static BusinessResult<List<string>> LireListeClientCompte(Guid clientId)
		{
			// Declaration des variable
			BusinessResult<List<string>> proxyResult = new BusinessResult<List<string>>();
			string commandText = GetSqlLireListeClientCompte();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
				{
					SetParamLireListeClientCompte(sqlCommand, clientId);

					using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
					{
						List<string> lstNumeroCompte = new List<string>();

						while (reader.Read())
						{
							lstNumeroCompte.Add(ObtenirClientCompteDepuisDataReader(reader));
						}

						// On success the list is never null. It is empty when the client has no
						// account number.
						proxyResult.Value = lstNumeroCompte;
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}
		#endregion

		#region Méthodes privées

		/// <summary>
		/// Méthode qui renvoit la requête SQL utilisée pour lire un commentaire client
		/// </summary>
		/// <returns></returns>
		private static string GetSqlLireClientCommentaire()
		{
		    //SELECT ClientTiersId, Commentaire
			string commandText = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueClientCommentaire, DbDescription.CFGIP.VueClientCommentaire.ClientTiersId, DbDescription.CFGIP.VueClientCommentaire.Commentaire);
		    //WHERE DomaineId = $DomaineId AND ClientTiersId = $ClientTiersId
            commandText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClientCommentaire.DomaineId, DbDescription.CFGIP.VueClientCommentaire.ClientTiersId);
			return commandText;
		}

		/// <summary>
		/// Méthode qui renvoit la requête SQL utilisée pour supprimer les liens entre un numéro de compte et les clients d'un périmètre
		/// </summary>
		/// <returns></returns>
		private static string GetSqlSupprimerListeClientCompte()
		{
			//WHERE DomaineId = $DomaineId AND NumeroCompte = $NumeroCompte AND PerimetreId = $PerimetreId
			string commandText = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClientCompte.DomaineId, DbDescription.CFGIP.VueClientCompte.NumeroCompte, DbDescription.CFGIP.VueClient.PerimetreId);

			// DELETE FROM T_Clie_ClientCompteView WHERE NumeroCompte = @CFGIP_VueClientCompte_NumeroCompte AND ClientTiersId IN (
			StringBuilder sb = new StringBuilder();
			// The statement is built in three parts that must be joined in this order: the DELETE
			// head ending with "IN (", then the SELECT with its join, then the WHERE clause, then
			// the closing parenthesis. With account 411 and perimeter P, this removes the 411
			// links of every client whose row in VueClient has perimeter P and the current domain.
			// Links of clients in other perimeters are kept.
			sb.AppendFormat(System.Globalization.CultureInfo.CurrentCulture, "DELETE FROM {0} WHERE {1} = {2} AND {3} IN (", DbDescription.CFGIP.VueClientCompte.SqlName, DbDescription.CFGIP.VueClientCompte.NumeroCompte.SqlName, DbDescription.CFGIP.VueClientCompte.NumeroCompte.ParameterName, DbDescription.CFGIP.VueClientCompte.ClientTiersId.SqlName);

			// SELECT ClientTiersId FROM T_Clie_ClientCompteView
			string commandText2 = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueClientCompte, DbDescription.CFGIP.VueClientCompte.ClientTiersId);
			List<DataAccessFieldDescription> leftColumns = new List<DataAccessFieldDescription>()
			{
				DbDescription.CFGIP.VueClientCompte.DomaineId,
				DbDescription.CFGIP.VueClientCompte.ClientTiersId
			};
			List<DataAccessFieldDescription> rightColumns = new List<DataAccessFieldDescription>()
			{
				DbDescription.CFGIP.VueClient.DomaineId,
				DbDescription.CFGIP.VueClient.TiersId
			};
			// INNER JOIN T_Clie_ClientView ON DomaineId = DomaineId AND TiersId = TiersId 
			commandText2 = JoinQueryHelper.AddJoinToQuery(commandText2, JoinType.InnerJoin, DbDescription.CFGIP.VueClient, leftColumns, rightColumns);

			// DELETE ... IN (SELECT ClientTiersId FROM T_Clie_ClientCompteView INNER JOIN T_Clie_ClientView ... WHERE DomaineId = ... AND NumeroCompte = ... AND PerimetreId = ...)
			return sb + commandText2 + commandText + ")";
		}

		/// <summary>
		/// Méthode qui prépare l'objet command à l'utilisation de la requête GetSqlSupprimerListeClientCompte
		/// </summary>
		/// <param name="commande"></param>
		/// <param name="perimetreId"></param>
		/// <param name="noCpte"></param>
		private static void SetParamSupprimerListeClientCompte(DataAccessCommand commande, Guid perimetreId, String noCpte)
		{
			commande.SetParam(DbDescription.CFGIP.VueClientCompte.DomaineId, ServiceContext.Current.DomainId);
			commande.SetParam(DbDescription.CFGIP.VueClient.PerimetreId, perimetreId);
			commande.SetParam(DbDescription.CFGIP.VueClientCompte.NumeroCompte, noCpte);
		}

		/// <summary>
		/// Méthode qui renvoit la requête SQL utilisée pour lire la liste d'ID client à partir d'un numéro de compte
		/// </summary>
		/// <returns></returns>
		private static string GetSqlLireListeClientPourNumeroCompte()
		{
			//WHERE DomaineId = $DomaineId AND NumeroCompte = $NumeroCompte
			string commandText = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClientCompte.DomaineId, DbDescription.CFGIP.VueClientCompte.NumeroCompte);
			// This returns only client ids, one row per link of the account in the current domain.
			return SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueClientCompte, commandText, DbDescription.CFGIP.VueClientCompte.ClientTiersId);
		}
        #region Verif unicité code

        /// <summary>
        /// Méthode qui renvoit la requête SQL utilisée pour vérifier qu'il existe pas le client dont le code est passé en paramètre
        /// </summary>
        /// <returns></returns>
        private static string GetSqlVerifierUniciteCodePourPerimetre()
		{
			string commandText = WhereQueryHelper.CreateParamConditionWhereClause(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.DomaineId, CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.PerimetreId, CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.Code);
			// TOP 1 is enough, because only the presence of a row matters, not how many there are.
			string sql = "SELECT TOP 1 " + CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.Code.SqlName + " FROM " + CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.SqlName + " " + commandText;
			return sql;
		}

		/// <summary>
		/// Méthode qui prépare l'objet command à l'utilisation de la requête GetSqlVerifierUniciteCodePourPerimetre
		/// </summary>
		/// <param name="commande"></param>
		/// <param name="perimetreId"></param>
		/// <param name="code"></param>
		private static void SetParamVerifierUniciteCodePourPerimetre(DataAccessCommand commande, Guid perimetreId, String code)
		{
			commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.DomaineId, ServiceContext.Current.DomainId);
			commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.PerimetreId, perimetreId);
			commande.SetParam(CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>.Instance.VueClient.Code, code);
		}
        #endregion
        /// <summary>
        /// Méthode qui prépare l'objet command à l'utilisation de la requête GetSqlLireListeClientPourNumeroCompte
        /// </summary>
        /// <param name="commande"></param>
        /// <param name="numeroCompte"></param>
        private static void SetParamLireListeClientPourNumeroComtpe(DataAccessCommand commande, String numeroCompte)
		{
			commande.SetParam(DbDescription.CFGIP.VueClientCompte.DomaineId, ServiceContext.Current.DomainId);
			commande.SetParam(DbDescription.CFGIP.VueClientCompte.NumeroCompte, numeroCompte);
		}

		/// <summary>
		/// Méthode qui renvoit la requête SQL utilisée pour lire la liste de numéro de compte d'un client
		/// </summary>
		/// <returns></returns>
		private static string GetSqlLireListeClientCompte()
		{
			//Requete constituée de la manière suivante : 
			//SELECT ClientTiersId, NumeroCompte
			string commandText = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueClientCompte, DbDescription.CFGIP.VueClientCompte.ClientTiersId, DbDescription.CFGIP.VueClientCompte.NumeroCompte);
			//WHERE DomaineId = $DomaineId AND ClientTiersId = $ClientTiersId
			commandText += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueClientCompte.DomaineId, DbDescription.CFGIP.VueClientCompte.ClientTiersId);
			return commandText;
		}

		/// <summary>
		/// Méthode qui prépare l'objet comman à l'utilisation de la requete GetSqlLireListeClientCompte
		/// </summary>
		/// <returns></returns>
		private static void SetParamLireListeClientCompte(DataAccessCommand command, Guid clientId)
		{
			command.SetParam(DbDescription.CFGIP.VueClientCompte.DomaineId, ServiceContext.Current.DomainId);
			// The client id and domain select every account number of one client.
			command.SetParam(DbDescription.CFGIP.VueClientCompte.ClientTiersId, clientId);
 		}

		/// <summary>
		/// Méthode qui prépare l'objet comman à l'utilisation de la requete GetSqlLireClientCommentaire
		/// </summary>
		/// <returns></returns>
		private static void SetParamLireClientCommentaire(DataAccessCommand command, Guid clientId)
		{
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.DomaineId, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.ClientTiersId, clientId);
		}

		/// <summary>
		/// Méthode qui prépare la commande sqlCommand avec les paramètres qui vont bien pour appeler la procédure stockée permettant d'enregistrer les commentaires client
		/// </summary>
		/// <param name="command"></param>
		/// <param name="clientId"></param>
		/// <param name="commentaire"></param>
		private static void SetParamEnregistrerClientCommentaire(DataAccessCommand command, Guid clientId, String commentaire)
		{
			// Stored procedures take parameters by column name (.Name). The text queries pass the
			// field description instead.
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.ClientTiersId.Name, clientId);
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name, commentaire);
		}

		/// <summary>
		/// Méthode qui prépare la commande sqlCommand avec les paramètres qui vont bien pour appeler la procédure stockée permettant d'enregistrer les numéros de compte d'un client
		/// </summary>
		/// <param name="command"></param>
		/// <param name="clientId"></param>
		/// <param name="numeroCompte"></param>
		private static void SetParamEnregistrerClientCompte(DataAccessCommand command, Guid clientId, String numeroCompte)
		{
			// The domain is always the current context domain, so links are written only inside
			// the caller's domain.
			command.SetParam(DbDescription.CFGIP.VueClientCompte.DomaineId.Name, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name, clientId);
			command.SetParam(DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name, numeroCompte);
		}

		/// <summary>
		/// Méthode qui prépare la commande sqlCommand avec les paramètres qui vont bien pour appeler la procédure stockée permettant de supprimer les commentaires client
		/// </summary>
		/// <param name="command"></param>
		/// <param name="clientId"></param>
		private static void SetParamSupprimerClientCommentaire(DataAccessCommand command, Guid clientId)
		{
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.VueClientCommentaire.ClientTiersId.Name, clientId);
		}

		/// <summary>
		/// Méthode qui prépare la commande sqlCommand avec les paramètres qui vont bien pour appeler la procédure stockée permettant de supprimer les client compte
		/// </summary>
		/// <param name="command"></param>
		/// <param name="clientId"></param>
		/// <param name="numeroCompte"></param>
		private static void SetParamSupprimerClientCompte(DataAccessCommand command, Guid clientId, String numeroCompte)
		{
			command.SetParam(DbDescription.CFGIP.VueClientCompte.DomaineId.Name, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name, clientId);

			// When numeroCompte is null or empty, the NumeroCompte parameter is not set. Callers
			// pass null to remove every account number of the client, as the callers at 438 and
			// 555 expect.
			if (!numeroCompte.IsNullOrEmpty())
			{
				command.SetParam(DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name, numeroCompte);
			}
		}

		/// <summary>
		/// Méthode qui obtient un numéro de compte depuis un datareader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		private static string ObtenirClientCompteDepuisDataReader(DataAccessReaderResult reader)
		{
			return reader.GetStringValue(DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name);
		}

		/// <summary>
		/// Méthode qui obtient le commentaire d'un client depuis un datareader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		private static string ObtenirClientCommentaireDepuisDataReader(DataAccessReaderResult reader)
		{
			return reader.GetStringValue(DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name);
		}

		/// <summary>
		/// Méthode qui lit une liste d'objet utilisé sur les listes particulière du dossier client avec des filtres
		/// </summary>
		/// <param name="filtres"></param>
		/// <param name="listePerimetreId"></param>
		/// <returns></returns>
		public static BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
		{
			// Declaration des variable
			BusinessResult<List<TiersInfosListe>> proxyResult = new BusinessResult<List<TiersInfosListe>>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				string commandText = GetSqlLireListeTiersInfosListeEntreprise(filtres);
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
				{
					SetParamLireListeTiersInfosListe(sqlCommand, filtres, listePerimetreId);

					using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
					{
						List<TiersInfosListe> listeTiersInfosListe = new List<TiersInfosListe>();

						while (reader.Read())
						{
							listeTiersInfosListe.Add(ObtenirTiersInfosListeEntrepriseDepuisDataReader(reader));
						}

						proxyResult.Value = listeTiersInfosListe;
					}
				}

				// The company query runs first and the private-person query second. Companies
				// therefore come before persons in the merged list.
				if (proxyResult.IsSuccess)
				{
					// Ajout de la requete pour les personnes physiques.
					commandText = GetSqlLireListeTiersInfosListePersonnePhysique(filtres);
					using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
					{
						// Each command is new, so the same parameters, including the perimeter
						// table, must be set again for the second query.
						SetParamLireListeTiersInfosListe(sqlCommand, filtres, listePerimetreId);

						using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
						{
							List<TiersInfosListe> listeTiersInfosListe_PP = new List<TiersInfosListe>();

							while (reader.Read())
							{
								listeTiersInfosListe_PP.Add(ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(reader));
							}

							// The person rows are added to the list filled by the company query,
							// so that list must already exist here.
							proxyResult.Value.AddRange(listeTiersInfosListe_PP);
						}
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui obtient un TiersInfosListe depuis un datareader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		private static TiersInfosListe ObtenirTiersInfosListePersonnePhysiqueDepuisDataReader(DataAccessReaderResult reader)
		{
			TiersInfosListe tiersInfosListe = new TiersInfosListe();

			tiersInfosListe.Id = reader.GetValue<Guid>(DbDescription.CFGIP.VueClient.TiersId);
			tiersInfosListe.CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code);
			tiersInfosListe.Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe);
			// Nom naissance par défaut
			tiersInfosListe.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance);
			// Le nom de naissance étant vide, on récupère le nom d'usage. Pour être cohérent avec l'affichage du dossier, c'est obligatoire
			if (string.IsNullOrWhiteSpace(tiersInfosListe.NomDenomination)) tiersInfosListe.NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage);
			tiersInfosListe.RoleTiers = EnumRoleTiers.Client;
			
			tiersInfosListe.CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal);
			tiersInfosListe.Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune);
			tiersInfosListe.Commentaire = reader.GetStringValue(DbDescription.CFGIP.VueClientCommentaire.Commentaire);
			// This read passes no default, unlike RemplirClient.
			tiersInfosListe.EstVisibleDansListes = reader.GetValue<bool>(DbDescription.CFGIP.VueClient.VisibleDansLesListes);
			return tiersInfosListe;
		}

		/// <summary>
		/// Méthode qui renvoi la requete sql pour lire la liste des objets utilisé sur les listes particulière du dossier client avec des filtres
		/// </summary>
		/// <param name="filtres"></param>
		/// <returns></returns>
		private static string GetSqlLireListeTiersInfosListePersonnePhysique(FiltreTiersListe filtres)
		{
			var requeteSql = new StringBuilder();
			requeteSql.Append("SELECT C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
			requeteSql.Append(", C.");

			requeteSql.Append(DbDescription.CFGIP.VueClient.Code.Name);
			requeteSql.Append(", T.");

			requeteSql.Append(DbDescription.CFGIP.VueTitre.LibelleListe.Name);
			requeteSql.Append(", PP.");

			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name);
			requeteSql.Append(", PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.Name);
			requeteSql.Append(", A.");

			requeteSql.Append(DbDescription.CFGIP.VueAdresse.CodePostal.Name);
			requeteSql.Append(", A.");
		    requeteSql.Append(DbDescription.CFGIP.VueAdresse.Commune.Name);
			requeteSql.Append(", CC.");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name);
			requeteSql.Append(", C.");

		    requeteSql.Append(DbDescription.CFGIP.VueClient.VisibleDansLesListes.Name);
		    requeteSql.Append(" FROM ");
			requeteSql.Append(DbDescription.CFGIP.VueClient.SqlName);
			requeteSql.Append(" C INNER JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.SqlName);
			requeteSql.Append(" PP ON PP.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			requeteSql.Append(" AND PP.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
			requeteSql.Append(" INNER JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.SqlName);
			requeteSql.Append(" PPD ON PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name);
			requeteSql.Append(" = PP.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId.Name);
			requeteSql.Append(" AND PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId.Name);
			requeteSql.Append(" = PP.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId.Name);
			requeteSql.Append(" AND PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate.Name);
			requeteSql.Append(" = PP.");
			// The join on the date of the latest description keeps one description per person, so
			// a person with several descriptions appears once.
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate.Name);
			// Address, title and comment use LEFT JOIN. A client missing any of them is still
			// listed, with null columns.
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.SqlName);
			requeteSql.Append(" A ON A.");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.DomaineId.Name);
			requeteSql.Append(" = PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name);
			requeteSql.Append(" AND A.");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.Id.Name);
			requeteSql.Append(" = PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId.Name);
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.SqlName);
			requeteSql.Append(" T ON T.");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.DomaineId.Name);
			requeteSql.Append(" = PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId.Name);
			requeteSql.Append(" AND T.");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.Id.Name);
			requeteSql.Append(" = PPD.");
			requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId.Name);
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.SqlName);
			requeteSql.Append(" CC ON CC.");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.DomaineId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			requeteSql.Append(" AND CC.");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.ClientTiersId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);

			// The phone views are joined only when a phone filter is set. The phone condition at
			// 1501 must test the same flag, or the query would refer to the COO alias without it.
			if (!filtres.Telephone.IsNullOrEmpty())
			{
				// Filtre sur le téléphone, on a besoin de la vue Coordonnées
				requeteSql.Append(" LEFT JOIN ");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.SqlName);
				requeteSql.Append(" TIERS ON TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.DomaineId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
				requeteSql.Append(" AND TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.Id.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" LEFT JOIN ");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.SqlName);
				requeteSql.Append(" COO ON COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.DomaineId.Name);
				requeteSql.Append(" = TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.DomaineId.Name);
				requeteSql.Append(" AND COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.Id.Name);
				requeteSql.Append(" = TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.CoordonneesId.Name);
			}

			requeteSql.Append(" WHERE C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			// This literal must stay equal to the parameter name set for VueClient.DomaineId in
			// SetParamLireListeTiersInfosListe.
			requeteSql.Append(" = @CFGIP_VueClient_DomaineId");

			if (!filtres.Code.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.Code.Name);
				requeteSql.Append(" like @Code)");
			}

			if (!filtres.Nom.IsNullOrEmpty())
			{
				// For persons, the name filter tests only the birth name, not the usage name.
				requeteSql.Append(" AND (PP.");
				requeteSql.Append(DbDescription.CFGIP.VuePersonnePhysiqueV2.NomNaissance.Name);
				requeteSql.Append(" like @Nom)");
			}

			if (!filtres.CodePostal.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (A.");
				requeteSql.Append(DbDescription.CFGIP.VueAdresse.CodePostal.Name);
				requeteSql.Append(" like @CodePostal)");
			}

			if (!filtres.Commune.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (A.");
				requeteSql.Append(DbDescription.CFGIP.VueAdresse.Commune.Name);
				requeteSql.Append(" like @Commune)");
			} 

			if (!filtres.Telephone.IsNullOrEmpty())
			{
				requeteSql.Append(" AND ((COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name);
				requeteSql.Append(" like @Telephone) OR (COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name);
				requeteSql.Append(" like @Telephone))");
			}

			if (!filtres.Compte.IsNullOrEmpty())
			{
				//AND C.TiersId IN (SELECT CCOMPTE.ClientTiersId FROM T_Clie_ClientCompteView CCOMPTE WHERE CCOMPTE.DomaineId = C.DomaineId AND CCOMPTE.ClientTiersId = C.TiersId AND CCOMPTE.NumeroCompte = @Compte)
				requeteSql.Append(" AND (C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" IN (SELECT CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name);
				requeteSql.Append(" FROM ");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.SqlName);
				requeteSql.Append(" CCOMPTE WHERE CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.DomaineId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
				requeteSql.Append(" AND CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" AND CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name);
				requeteSql.Append(" = @Compte))");
			}

			requeteSql.Append(" AND (C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.PerimetreId.Name);
			// The perimeter filter is always applied. A client whose perimeter is not in the list
			// never appears.
			requeteSql.Append(" IN (SELECT Value FROM @ListePerimetreId))");

			return requeteSql.ToString();
		}

		/// <summary>
		///  Méthode qui prépare la commande sql pour pouvoir lire la liste des objets utilisé sur les listes particulière du dossier client avec des filtres
		/// </summary>
		/// <param name="command"></param>
		/// <param name="filtres"></param>
		/// <param name="listePerimetreId"></param>
		private static void SetParamLireListeTiersInfosListe(DataAccessCommand command, FiltreTiersListe filtres, List<Guid> listePerimetreId)
		{
			command.SetParam(DbDescription.CFGIP.VueClient.DomaineId, ServiceContext.Current.DomainId);

			// Every parameter set here must be guarded by the same condition as its placeholder in
			// the SQL builders. The two must stay in step.
			if (!filtres.Code.IsNullOrEmpty())
			{
				command.SetParam("@Code", "%" + filtres.Code + "%");
			}

			if (!filtres.Nom.IsNullOrEmpty())
			{
				command.SetParam("@Nom", "%" + filtres.Nom + "%");
			}

			if (!filtres.CodePostal.IsNullOrEmpty())
			{
				// The postal code matches as a prefix only. For example, "75" gives "75%", which
				// matches "75011" but not "17500". The other text filters match anywhere.
				command.SetParam("@CodePostal", filtres.CodePostal + "%");
			}

			if (!filtres.Commune.IsNullOrEmpty())
			{
				command.SetParam("@Commune", "%" + filtres.Commune + "%");
			}

			if (!filtres.Telephone.IsNullOrEmpty())
			{
				command.SetParam("@Telephone", "%" + filtres.Telephone + "%");
			}

			if (!filtres.Compte.IsNullOrEmpty())
			{
				// The account number is compared for exact equality, so it is not wrapped in %.
				command.SetParam("@Compte", filtres.Compte);
			}

			SetParamListePerimetreId(command, listePerimetreId);
		}

        /// <summary>
        /// Création du paramètre liste de périmètre à partir d'une liste de périmètres.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="listePerimetreId"></param>
	    private static void SetParamListePerimetreId(DataAccessCommand command, List<Guid> listePerimetreId)
	    {
            // Structure contenant la table à passer en paramètre sql
            List<Microsoft.SqlServer.Server.SqlDataRecord> lstMetaData = new List<Microsoft.SqlServer.Server.SqlDataRecord>();

            // Le type de la colonne (value correspond au nom du parametre de la fonction)
            var metaData = new[] { new Microsoft.SqlServer.Server.SqlMetaData("Value", System.Data.SqlDbType.UniqueIdentifier) };

            // Remplissage de la structure
            foreach (Guid perimetreId in listePerimetreId)
            {
                var dataRecord = new Microsoft.SqlServer.Server.SqlDataRecord(metaData);

                // On met l'id dans la première colonne
                dataRecord.SetGuid(0, perimetreId);

                // Each record holds a single perimeter id in column 0.
                lstMetaData.Add(dataRecord);
            }

            // On crée le paramètre (une table vide se passe avec une valeur nulle)
            System.Data.SqlClient.SqlParameter paramListType = new System.Data.SqlClient.SqlParameter("ListePerimetreId", System.Data.SqlDbType.Structured)
            {
                Direction = System.Data.ParameterDirection.Input,
                TypeName = "IW.TypeTableGuid",
                Value = lstMetaData.Count > 0 ? lstMetaData : null
            };

            // The perimeter list is sent as a structured table parameter named ListePerimetreId,
            // and every query that uses it filters with "IN (SELECT Value FROM
            // @ListePerimetreId)". An empty list is sent as null, which reaches the server as an
            // empty table, so the filter then matches no client at all. For example, an empty
            // perimeter list gives an empty result even when every other filter matches. Each row
            // has one UniqueIdentifier column named Value, and the query reads that column by the
            // same name, so the two names must stay equal.
            command.Parameters.Add(paramListType);

        }

		/// <summary>
		/// Méthode qui renvoi la requete sql pour lire la liste des objets utilisé sur les listes particulière du dossier client avec des filtres
		/// </summary>
		/// <param name="filtres"></param>
		/// <returns></returns>
		private static string GetSqlLireListeTiersInfosListeEntreprise(FiltreTiersListe filtres)
		{
			var requeteSql = new StringBuilder();
			requeteSql.Append("SELECT C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
			requeteSql.Append(", C.");

			requeteSql.Append(DbDescription.CFGIP.VueClient.Code.Name);
			requeteSql.Append(", TT.");

			requeteSql.Append(DbDescription.CFGIP.VueTitre.LibelleListe.Name);
			requeteSql.Append(", ED.");

			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name);
		    requeteSql.Append(", A.");
		    requeteSql.Append(DbDescription.CFGIP.VueAdresse.CodePostal.Name);
			requeteSql.Append(", A.");

			requeteSql.Append(DbDescription.CFGIP.VueAdresse.Commune.Name);
		    requeteSql.Append(", CC.");
		    requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.Commentaire.Name);
			requeteSql.Append(", C.");

		    requeteSql.Append(DbDescription.CFGIP.VueClient.VisibleDansLesListes.Name);
		    requeteSql.Append(" FROM ");
			requeteSql.Append(DbDescription.CFGIP.VueClient.SqlName);
			requeteSql.Append(" C INNER JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.SqlName);
			requeteSql.Append(" E ON E.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			requeteSql.Append(" AND E.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
			requeteSql.Append(" INNER JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.SqlName);
			requeteSql.Append(" ED ON ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name);
			requeteSql.Append(" = E.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.DomaineId.Name);
			requeteSql.Append(" AND ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId.Name);
			requeteSql.Append(" = E.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.TiersId.Name);
			requeteSql.Append(" AND ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.ADate.Name);
			requeteSql.Append(" = E.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate.Name);
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.SqlName);
			requeteSql.Append(" A ON A.");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.DomaineId.Name);
			requeteSql.Append(" = ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name);
			requeteSql.Append(" AND A.");
			requeteSql.Append(DbDescription.CFGIP.VueAdresse.Id.Name);
			requeteSql.Append(" = ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId.Name);
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.SqlName);
			requeteSql.Append(" TT ON TT.");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.DomaineId.Name);
			requeteSql.Append(" = ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.DomaineId.Name);
			requeteSql.Append(" AND TT.");
			requeteSql.Append(DbDescription.CFGIP.VueTitre.Id.Name);
			requeteSql.Append(" = ED.");
			requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.TitreId.Name);
			requeteSql.Append(" LEFT JOIN ");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.SqlName);
			requeteSql.Append(" CC ON CC.");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.DomaineId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			requeteSql.Append(" AND CC.");
			requeteSql.Append(DbDescription.CFGIP.VueClientCommentaire.ClientTiersId.Name);
			requeteSql.Append(" = C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);

			// As for persons, the coordinate views are joined only for a phone filter, and the
			// condition at 1757 depends on them.
			if (!filtres.Telephone.IsNullOrEmpty())
			{
				// Filtre sur le téléphone, on a besoin de la vue Coordonnées
				requeteSql.Append(" LEFT JOIN ");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.SqlName);
				requeteSql.Append(" TIERS ON TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.DomaineId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
				requeteSql.Append(" AND TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.Id.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" LEFT JOIN ");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.SqlName);
				requeteSql.Append(" COO ON COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.DomaineId.Name);
				requeteSql.Append(" = TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.DomaineId.Name);
				requeteSql.Append(" AND COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.Id.Name);
				requeteSql.Append(" = TIERS.");
				requeteSql.Append(DbDescription.CFGIP.VueTiers.CoordonneesId.Name);
			}

			requeteSql.Append(" WHERE C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
			requeteSql.Append(" = @CFGIP_VueClient_DomaineId");

			if (!filtres.Code.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.Code.Name);
				requeteSql.Append(" like @Code)");
			}

			if (!filtres.Nom.IsNullOrEmpty())
			{
				// For companies, the name filter tests only the denomination.
				requeteSql.Append(" AND (ED.");
				requeteSql.Append(DbDescription.CFGIP.VueEntrepriseDescription.Denomination.Name);
				requeteSql.Append(" like @Nom)");
			}

			if (!filtres.CodePostal.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (A.");
				requeteSql.Append(DbDescription.CFGIP.VueAdresse.CodePostal.Name);
				requeteSql.Append(" like @CodePostal)");
			}

			if (!filtres.Commune.IsNullOrEmpty())
			{
				requeteSql.Append(" AND (A.");
				requeteSql.Append(DbDescription.CFGIP.VueAdresse.Commune.Name);
				requeteSql.Append(" like @Commune)");
			} 

			if (!filtres.Telephone.IsNullOrEmpty())
			{
				requeteSql.Append(" AND ((COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name);
				requeteSql.Append(" like @Telephone) OR (COO.");
				requeteSql.Append(DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name);
				requeteSql.Append(" like @Telephone))");
			}

			if (!filtres.Compte.IsNullOrEmpty())
			{
				//AND C.TiersId IN (SELECT CCOMPTE.ClientTiersId FROM T_Clie_ClientCompteView CCOMPTE WHERE CCOMPTE.DomaineId = C.DomaineId AND CCOMPTE.ClientTiersId = C.TiersId AND CCOMPTE.NumeroCompte = @Compte)
				requeteSql.Append(" AND (C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" IN (SELECT CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name);
				requeteSql.Append(" FROM ");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.SqlName);
				requeteSql.Append(" CCOMPTE WHERE CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.DomaineId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.DomaineId.Name);
				requeteSql.Append(" AND CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.ClientTiersId.Name);
				requeteSql.Append(" = C.");
				requeteSql.Append(DbDescription.CFGIP.VueClient.TiersId.Name);
				requeteSql.Append(" AND CCOMPTE.");
				requeteSql.Append(DbDescription.CFGIP.VueClientCompte.NumeroCompte.Name);
				requeteSql.Append(" = @Compte))");
			}

			requeteSql.Append(" AND (C.");
			requeteSql.Append(DbDescription.CFGIP.VueClient.PerimetreId.Name);
			requeteSql.Append(" IN (SELECT Value FROM @ListePerimetreId))");

			return requeteSql.ToString();
		}
		
		/// <summary>
		/// Méthode qui obtient un TiersInfosListe depuis un datareader
		/// </summary>
		/// <param name="reader"></param>
		/// <returns></returns>
		private static TiersInfosListe ObtenirTiersInfosListeEntrepriseDepuisDataReader(DataAccessReaderResult reader)
		{
			return new TiersInfosListe() {
				Id = reader.GetValue<Guid>(DbDescription.CFGIP.VueClient.TiersId),
				CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code),
				Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe),
				NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination),
				RoleTiers = EnumRoleTiers.Client,
				CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal),
				Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune),
				Commentaire = reader.GetStringValue(DbDescription.CFGIP.VueClientCommentaire.Commentaire),
				EstVisibleDansListes = reader.GetValue<bool>(DbDescription.CFGIP.VueClient.VisibleDansLesListes)
			};
		}
		#endregion

		#region Méthodes statiques privées

		/// <summary>
		/// Méthode qui renvoit la liste des clients associés au NoCompte passé en paramètre
		/// </summary>
		/// <param name="domaineId">Domaine CFGIP</param>
		/// <param name="numeroCompte">N° de compte de la liste</param>
		/// <param name="listePerimetreId"></param>
		/// <returns></returns>
		public static BusinessResult<List<Guid>> ObtenirListeClientPourUnCompte(int domaineId, String numeroCompte, List<Guid> listePerimetreId)
		{
			// Declaration des variable
			BusinessResult<List<Guid>> proxyResult = new BusinessResult<List<Guid>>();
			proxyResult.Value = new List<Guid>();
			string commandText = GetSqlObtenirClientPourUnCompte();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(proxyResult))
			{
				using (DataAccessCommand sqlCommand = session.CreateSqlCommand(commandText))
				{
					SetParamObtenirClientPourUnCompte(sqlCommand, domaineId, numeroCompte, listePerimetreId);

					using (DataAccessReaderResult reader = sqlCommand.ExecuteReader())
					{
						while (reader.Read())
						{
							proxyResult.Value.Add(reader.GetValue<System.Guid>(DbDescription.CFGIP.VueClientCompte.ClientTiersId));
						}
					}
				}

				if (proxyResult.IsSuccess)
				{
					session.Complete();
				}

				return proxyResult;
			}
		}

		/// <summary>
		/// Méthode qui renvoit la requête SQL utilisée pour obtenir la liste des clients associés au compte
		/// </summary>
		/// <returns></returns>
		private static string GetSqlObtenirClientPourUnCompte()
		{ // SELECT ClientTiersId FROM T_Clie_ClientCompteView
			// The links are joined to VueClient on domain and client id, so that the perimeter of
			// each linked client can be filtered.
			CFGIPVueClient vueClientCfgip = DbDescription.CFGIP.VueClient;
			CFGIPVueClientCompte vueClientCompteCfgip = DbDescription.CFGIP.VueClientCompte;
			string sqlJointureVueCARIdCUR =
			JoinQueryHelper.AddJoinToQuery(
				SelectQueryHelper.CreateSelectQuery(vueClientCompteCfgip, vueClientCompteCfgip.ClientTiersId),
				JoinType.InnerJoin, vueClientCfgip,
				new List<DataAccessFieldDescription>()
				{
					vueClientCompteCfgip.DomaineId,
					vueClientCompteCfgip.ClientTiersId
				},

				new List<DataAccessFieldDescription>()
				{
					vueClientCfgip.DomaineId,
					vueClientCfgip.TiersId
				});
			// WHERE DomaineId = $DomaineId AND NumeroCompte = $NumeroCompte
			string sqlCondition = WhereQueryHelper.CreateParamConditionWhereClause(vueClientCompteCfgip.DomaineId, vueClientCompteCfgip.NumeroCompte);
			// The perimeter condition is appended with AND after the generated WHERE clause. The
			// WHERE clause must therefore come from CreateParamConditionWhereClause and stay
			// non-empty.
			return sqlJointureVueCARIdCUR + sqlCondition + " AND ( " + DbDescription.CFGIP.VueClient.PerimetreId.SqlName + " IN (SELECT Value FROM @ListePerimetreId))";
		}

		/// <summary>
		/// Méthode qui prépare l'objet command à l'utilisation de la requête GetSqlObtenirClientPourUnCompte
		/// </summary>
		/// <param name="command"></param>
		/// <param name="domaineId"></param>
		/// <param name="numeroCompte"></param>
		/// <param name="listePerimetreId"></param>
		private static void SetParamObtenirClientPourUnCompte(DataAccessCommand command, int domaineId, String numeroCompte, List<Guid> listePerimetreId)
		{
			// Parametres
			CFGIPVueClientCompte vueClientCompte = DbDescription.CFGIP.VueClientCompte;
			// The domain comes from the argument here and not from the service context, so the
			// caller decides which domain is searched.
			command.SetParam(vueClientCompte.DomaineId, domaineId);
			command.SetParam(vueClientCompte.NumeroCompte, numeroCompte);
			SetParamListePerimetreId(command, listePerimetreId);
		}
		#endregion
	}
}
