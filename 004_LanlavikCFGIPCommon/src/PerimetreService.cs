/*
 * Reads and writes access perimeters and the rights one perimeter holds over another, using
 * parameterised SQL on two tables. Each public method builds its SQL text and passes it to one of
 * four private helpers, together with a callback that sets the parameters. LireListePerimetre and
 * LireListeDroit turn reader rows into lists, LireUnPerimetre keeps the first row of such a list,
 * and Executer runs a statement that returns no rows. Each helper opens its own
 * CFGIPDataAccessSession around its own command, so two calls made by one public method run in
 * separate sessions. Results come back as BusinessResult values, which callers merge and check
 * with IsSuccess before using Value.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Service des périmètres d'accès : lecture et mise à jour des périmètres (tables CFGIP.Perimetre) et des
	/// droits qu'un périmètre prestataire possède sur un périmètre de paramétrage (table CFGIP.DroitPerimetre).
	/// </summary>
	public class PerimetreService : ServiceBase, IPerimetreService
	{
		#region Requêtes

		/// <summary>
		/// Column names here must match the names read back in LireListePerimetre. WHERE clauses
		/// are appended to this text, so it must end without one.
		/// </summary>
		private const string SelectPerimetre = "SELECT Id, DomaineId, DossierId, Libelle, TypePerimetreId, Suffixe FROM CFGIP.Perimetre";

		/// <summary>
		/// The table is aliased D so that appended WHERE and JOIN clauses can refer to it.
		/// LireListeDroitPerimetreHorsStandard also adds a join aliased P.
		/// </summary>
		private const string SelectDroitPerimetre = "SELECT D.PrestatairePerimetreId, D.ParametragePerimetreId, D.PossedeDroitClientEquipe, D.VersionMaxi FROM CFGIP.DroitPerimetre D";

		/// <summary>
		/// Périmètres qu'un domaine peut utiliser : les siens, les périmètres standard et ceux sur lesquels
		/// le périmètre du domaine possède un droit.
		/// </summary>
		private const string ConditionPerimetreAutorise =
			" WHERE DomaineId = @DomaineId OR TypePerimetreId = @TypeStandard"
			+ " OR Id IN (SELECT D.ParametragePerimetreId FROM CFGIP.DroitPerimetre D INNER JOIN CFGIP.Perimetre P ON P.Id = D.PrestatairePerimetreId"
			+ " WHERE P.DomaineId = @DomaineId AND P.TypePerimetreId = @TypeDomaine)";

		#endregion Requêtes

		#region Périmètres

		/// <summary>
		/// Lire un périmètre
		/// </summary>
		public BusinessResult<Perimetre> LirePerimetre(Guid perimetreId)
		{
			return LireUnPerimetre(SelectPerimetre + " WHERE Id = @Id", c => c.SetParam("@Id", perimetreId));
		}

		/// <summary>
		/// Lire le périmètre de niveau domaine du domaine donné (null s'il n'en a pas).
		/// </summary>
		public BusinessResult<Perimetre> LirePerimetreDomaine(int domaineId)
		{
			// The type is sent as the integer value of the enum, which is what TypePerimetreId
			// stores. If several rows match, only the first one read is returned.
			return LireUnPerimetre(SelectPerimetre + " WHERE DomaineId = @DomaineId AND TypePerimetreId = @TypePerimetreId",
				c => c.SetParam("@DomaineId", domaineId).SetParam("@TypePerimetreId", (int)TypePerimetre.Domaine));
		}

		/// <summary>
		/// Rechercher tous les périmètres des domaines et Périmetres standard
		/// </summary>
		public BusinessResult<List<Perimetre>> LirePerimetresDomainesEtStandards()
		{
			// Both types are bound as separate parameters inside IN, each being the enum cast to
			// int.
			return LireListePerimetre(SelectPerimetre + " WHERE TypePerimetreId IN (@TypeStandard, @TypeDomaine)",
				c => c.SetParam("@TypeStandard", (int)TypePerimetre.Standard).SetParam("@TypeDomaine", (int)TypePerimetre.Domaine));
		}

		/// <summary>
		/// Ajout d'un périmètre
		/// </summary>
		public BusinessResult AjouterPerimetre(Perimetre perimetre)
		{
			// An empty Id is replaced before the insert and written back into the caller's object,
			// so the caller can read the new key afterwards. A non-empty Id is inserted as given.
			if (perimetre.Id == Guid.Empty)
			{
				perimetre.Id = Guid.NewGuid();
			}
			return Executer("INSERT INTO CFGIP.Perimetre (Id, DomaineId, DossierId, Libelle, TypePerimetreId, Suffixe) VALUES (@Id, @DomaineId, @DossierId, @Libelle, @TypePerimetreId, @Suffixe)",
				c => RenseignerPerimetre(c, perimetre));
		}

		/// <summary>
		/// Modification d'un périmètre
		/// </summary>
		public BusinessResult ModifierPerimetre(Perimetre perimetre)
		{
			// Every column except Id is overwritten from the object, so fields left null become
			// NULL in the row. An Id with no row updates nothing.
			return Executer("UPDATE CFGIP.Perimetre SET DomaineId = @DomaineId, DossierId = @DossierId, Libelle = @Libelle, TypePerimetreId = @TypePerimetreId, Suffixe = @Suffixe WHERE Id = @Id",
				c => RenseignerPerimetre(c, perimetre));
		}

		/// <summary>
		/// Supprime un périmètre et les droits qui le citent.
		/// </summary>
		public BusinessResult SupprimerPerimetre(Guid perimetreId)
		{
			// Both deletes run in one command within one session, all bound to the same @Id.
			// Rights that name the perimeter on either side are deleted first, then the perimeter
			// itself.
			return Executer("DELETE FROM CFGIP.DroitPerimetre WHERE PrestatairePerimetreId = @Id OR ParametragePerimetreId = @Id; DELETE FROM CFGIP.Perimetre WHERE Id = @Id",
				c => c.SetParam("@Id", perimetreId));
		}

		/// <summary>
		/// Lire un périmètre lier à un dossier
		/// </summary>
		public BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId)
		{
			return LireUnPerimetre(SelectPerimetre + " WHERE DomaineId = @DomaineId AND DossierId = @DossierId",
				c => c.SetParam("@DomaineId", domaineId).SetParam("@DossierId", dossierId));
		}

		/// <summary>
		/// Lire le périmètre d'un dossier, sans domaine.
		/// </summary>
		public BusinessResult<Perimetre> LirePerimetreParIdDossier(Guid dossierId)
		{
			// Unlike LirePerimetreDossier, this ignores the domain. If several perimeters share
			// the dossier, only the first row read is returned.
			return LireUnPerimetre(SelectPerimetre + " WHERE DossierId = @DossierId", c => c.SetParam("@DossierId", dossierId));
		}

		/// <summary>
		/// Nombre de périmètres liés au dossier.
		/// </summary>
		public BusinessResult<int> ObtenirNombrePerimetreDossier(Guid dossierId)
		{
			var result = new BusinessResult<int>();
			using (var session = new CFGIPDataAccessSession(result))
			{
				using (var command = session.CreateSqlCommand("SELECT COUNT(*) FROM CFGIP.Perimetre WHERE DossierId = @DossierId"))
				{
					command.SetParam("@DossierId", dossierId);
					// When CommandResultAsInt carries no value, 0 is stored as the count.
					result.Value = command.ExecuteScalar().CommandResultAsInt ?? 0;
				}
				if (result.IsSuccess)
				{
					session.Complete();
				}
			}
			return result;
		}

		/// <summary>
		/// Identifiants des périmètres que le domaine peut utiliser.
		/// </summary>
		public BusinessResult<List<Guid>> LireListePerimetreAutorise(int domaineId)
		{
			var result = new BusinessResult<List<Guid>> { Value = new List<Guid>() };
			// RenseignerPerimetreAutorise binds the three parameters of
			// ConditionPerimetreAutorise, so their names must stay in step with that SQL.
			var liste = LireListePerimetre(SelectPerimetre + ConditionPerimetreAutorise, c => RenseignerPerimetreAutorise(c, domaineId));
			result.Merge(liste);
			if (result.IsSuccess)
			{
				// Only the Ids are kept. On failure the list stays empty and the merged errors
				// describe the problem.
				liste.Value.ForEach(p => result.Value.Add(p.Id));
			}
			return result;
		}

		/// <summary>
		/// Périmètres que le domaine peut utiliser, avec celui du dossier donné s'il n'y est pas déjà.
		/// </summary>
		public BusinessResult<List<Perimetre>> ChargerListePerimetreAutoriseEtDossier(int domaineId, Guid? dossierId)
		{
			// The authorised perimeters are read first. The dossier lookup is attempted only if
			// that read succeeded and a dossier Id was given.
			var result = LireListePerimetre(SelectPerimetre + ConditionPerimetreAutorise, c => RenseignerPerimetreAutorise(c, domaineId));
			if (result.IsSuccess && dossierId.HasValue)
			{
				var perimetreDossier = LirePerimetreParIdDossier(dossierId.Value);
				result.Merge(perimetreDossier);
				// The dossier perimeter is appended only if it exists and its Id is not already in
				// the list. For example, a dossier perimeter that belongs to the domain itself
				// already matched the first query and is not added twice.
				if (result.IsSuccess && perimetreDossier.Value != null && !result.Value.Exists(p => p.Id == perimetreDossier.Value.Id))
				{
					result.Value.Add(perimetreDossier.Value);
				}
			}
			return result;
		}

		#endregion Périmètres

		#region Droits

		/// <summary>
		/// Lire la liste des périmètres pour un droit
		/// </summary>
		public BusinessResult<List<DroitPerimetre>> LireListeDroitPerimetre(Guid prestatairePerimetreId)
		{
			return LireListeDroit(SelectDroitPerimetre + " WHERE D.PrestatairePerimetreId = @PrestatairePerimetreId",
				c => c.SetParam("@PrestatairePerimetreId", prestatairePerimetreId));
		}

		/// <summary>
		/// Lire la liste des périmètres hors périmètres standard pour un droit
		/// </summary>
		public BusinessResult<List<DroitPerimetre>> LireListeDroitPerimetreHorsStandard(Guid prestatairePerimetreId)
		{
			// The inner join on the parametrage side drops rights that point to standard
			// perimeters. It also drops rights whose parametrage perimeter has no row in
			// CFGIP.Perimetre.
			return LireListeDroit(SelectDroitPerimetre + " INNER JOIN CFGIP.Perimetre P ON P.Id = D.ParametragePerimetreId WHERE D.PrestatairePerimetreId = @PrestatairePerimetreId AND P.TypePerimetreId <> @TypeStandard",
				c => c.SetParam("@PrestatairePerimetreId", prestatairePerimetreId).SetParam("@TypeStandard", (int)TypePerimetre.Standard));
		}

		/// <summary>
		/// Lire le droit liée au périmètre
		/// </summary>
		public BusinessResult<DroitPerimetre> LireDroitPerimetre(Guid prestatairePerimetreId, Guid parametragePerimetreId)
		{
			var result = new BusinessResult<DroitPerimetre>();
			var liste = LireListeDroit(SelectDroitPerimetre + " WHERE D.PrestatairePerimetreId = @PrestatairePerimetreId AND D.ParametragePerimetreId = @ParametragePerimetreId",
				c => c.SetParam("@PrestatairePerimetreId", prestatairePerimetreId).SetParam("@ParametragePerimetreId", parametragePerimetreId));
			result.Merge(liste);
			// If no row matches, Value is left unset, so a caller must check it before use.
			if (result.IsSuccess && liste.Value.Count > 0)
			{
				result.Value = liste.Value[0];
			}
			return result;
		}

		/// <summary>
		/// Ajout d'un droit lié au périmètre
		/// </summary>
		public BusinessResult AjouterDroitPerimetre(DroitPerimetre droitPerimetre)
		{
			return Executer("INSERT INTO CFGIP.DroitPerimetre (PrestatairePerimetreId, ParametragePerimetreId, PossedeDroitClientEquipe, VersionMaxi) VALUES (@PrestatairePerimetreId, @ParametragePerimetreId, @PossedeDroitClientEquipe, @VersionMaxi)",
				c => RenseignerDroit(c, droitPerimetre));
		}

		/// <summary>
		/// Modification d'un droit lié au périmètre et à un prestataire
		/// </summary>
		public BusinessResult ModifierDroitPerimetre(DroitPerimetre droitPerimetre)
		{
			// The two Ids form the key: only the flag and VersionMaxi are updated. A pair of Ids
			// with no matching row updates nothing.
			return Executer("UPDATE CFGIP.DroitPerimetre SET PossedeDroitClientEquipe = @PossedeDroitClientEquipe, VersionMaxi = @VersionMaxi WHERE PrestatairePerimetreId = @PrestatairePerimetreId AND ParametragePerimetreId = @ParametragePerimetreId",
				c => RenseignerDroit(c, droitPerimetre));
		}

		/// <summary>
		/// Supprimer le droit lié au périmètre
		/// </summary>
		public BusinessResult SupprimerDroitPerimetre(Guid prestatairePerimetreId, Guid parametragePerimetreId)
		{
			return Executer("DELETE FROM CFGIP.DroitPerimetre WHERE PrestatairePerimetreId = @PrestatairePerimetreId AND ParametragePerimetreId = @ParametragePerimetreId",
				c => c.SetParam("@PrestatairePerimetreId", prestatairePerimetreId).SetParam("@ParametragePerimetreId", parametragePerimetreId));
		}

		#endregion Droits

		#region Accès aux données

		/// <summary>
		/// Nullable fields are boxed and replaced by DBNull.Value when null, so the column receives
		/// SQL NULL. The same set of parameters serves both the insert and the update.
		/// </summary>
		private static void RenseignerPerimetre(DataAccessCommand command, Perimetre perimetre)
		{
			command.SetParam("@Id", perimetre.Id)
			       .SetParam("@DomaineId", perimetre.DomaineId)
			       .SetParam("@DossierId", (object)perimetre.DossierId ?? DBNull.Value)
			       .SetParam("@Libelle", (object)perimetre.Libelle ?? DBNull.Value)
			       .SetParam("@TypePerimetreId", (int)perimetre.TypePerimetreId)
			       .SetParam("@Suffixe", (object)perimetre.Suffixe ?? DBNull.Value);
		}

		/// <summary>
		/// Binds the parameter names used in ConditionPerimetreAutorise, with both enum values cast
		/// to int.
		/// </summary>
		private static void RenseignerPerimetreAutorise(DataAccessCommand command, int domaineId)
		{
			command.SetParam("@DomaineId", domaineId)
			       .SetParam("@TypeStandard", (int)TypePerimetre.Standard)
			       .SetParam("@TypeDomaine", (int)TypePerimetre.Domaine);
		}

		/// <summary>
		/// Shared by the insert and the update of a right. A null VersionMaxi is stored as NULL.
		/// </summary>
		private static void RenseignerDroit(DataAccessCommand command, DroitPerimetre droit)
		{
			command.SetParam("@PrestatairePerimetreId", droit.PrestatairePerimetreId)
			       .SetParam("@ParametragePerimetreId", droit.ParametragePerimetreId)
			       .SetParam("@PossedeDroitClientEquipe", droit.PossedeDroitClientEquipe)
			       .SetParam("@VersionMaxi", (object)droit.VersionMaxi ?? DBNull.Value);
		}

		/// <summary>
		/// Reads the full list and keeps its first element. No ORDER BY is appended, so which row
		/// counts as first depends on the order in which the query returns rows.
		/// </summary>
		private static BusinessResult<Perimetre> LireUnPerimetre(string sql, Action<DataAccessCommand> parametres)
		{
			var result = new BusinessResult<Perimetre>();
			var liste = LireListePerimetre(sql, parametres);
			result.Merge(liste);
			if (result.IsSuccess && liste.Value.Count > 0)
			{
				result.Value = liste.Value[0];
			}
			return result;
		}

		private static BusinessResult<List<Perimetre>> LireListePerimetre(string sql, Action<DataAccessCommand> parametres)
		{
			// Value starts as an empty list, so callers can read it even when no row matches.
			var result = new BusinessResult<List<Perimetre>> { Value = new List<Perimetre>() };
			using (var session = new CFGIPDataAccessSession(result))
			{
				using (var command = session.CreateSqlCommand(sql))
				{
					// The caller's callback sets the parameters before the command runs.
					parametres(command);
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// A NULL Libelle or Suffixe is read as null, and a NULL DossierId as a
							// null Guid?. TypePerimetreId is cast back from its stored integer to
							// the enum.
							result.Value.Add(new Perimetre
							{
								Id = reader.GetGuidValue("Id"),
								DomaineId = reader.GetValue<int>("DomaineId"),
								DossierId = reader.GetNullableValue<Guid>("DossierId"),
								Libelle = reader.GetValue<string>("Libelle", null),
								TypePerimetreId = (TypePerimetre)reader.GetValue<int>("TypePerimetreId"),
								Suffixe = reader.GetValue<string>("Suffixe", null)
							});
						}
					}
				}
				// The session received the result when it was created. Complete is called only if
				// the result is still successful after the read.
				if (result.IsSuccess)
				{
					session.Complete();
				}
			}
			return result;
		}

		/// <summary>
		/// Follows the same steps as LireListePerimetre, but for DroitPerimetre rows. A NULL
		/// PossedeDroitClientEquipe is read as false, and a NULL VersionMaxi as null.
		/// </summary>
		private static BusinessResult<List<DroitPerimetre>> LireListeDroit(string sql, Action<DataAccessCommand> parametres)
		{
			var result = new BusinessResult<List<DroitPerimetre>> { Value = new List<DroitPerimetre>() };
			using (var session = new CFGIPDataAccessSession(result))
			{
				using (var command = session.CreateSqlCommand(sql))
				{
					parametres(command);
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							result.Value.Add(new DroitPerimetre
							{
								PrestatairePerimetreId = reader.GetGuidValue("PrestatairePerimetreId"),
								ParametragePerimetreId = reader.GetGuidValue("ParametragePerimetreId"),
								PossedeDroitClientEquipe = reader.GetValue<bool>("PossedeDroitClientEquipe", false),
								VersionMaxi = reader.GetValue<string>("VersionMaxi", null)
							});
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
		/// Runs a statement that returns no rows. The result carries no value, only success or
		/// errors, and the session is completed only on success.
		/// </summary>
		private static BusinessResult Executer(string sql, Action<DataAccessCommand> parametres)
		{
			var result = new BusinessResult();
			using (var session = new CFGIPDataAccessSession(result))
			{
				using (var command = session.CreateSqlCommand(sql))
				{
					parametres(command);
					command.ExecuteNonQuery();
				}
				if (result.IsSuccess)
				{
					session.Complete();
				}
			}
			return result;
		}

		#endregion Accès aux données
	}
}
