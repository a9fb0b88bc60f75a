/*
 * Reads and writes the internet mail settings held in the [CFGIP].[Parametre] row of the current
 * domain, selected by ServiceContext.Current.DomainId. The public methods each open a
 * CFGIPDataAccessSession bound to their result and call Complete only when that result reports
 * success. The two save methods rewrite the general mail id, the notification mail id and the
 * notification delay in one UPDATE. So each first calls a private reader for the values it is not
 * changing and writes them back as they were. Nothing is cached between calls: every call runs its
 * own queries.
 */
using System;
using System.Text;
using Lanlavik.Data.Messaging;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
	public class MoulinetteParametrageMailService : ServiceBase, IMoulinetteParametrageMailService
	{
		#region Méthodes
		#region MailInternet

		public BusinessResult<ParametrageInternet> LireParametrageInternet()
		{
			BusinessResult<ParametrageInternet> result = new BusinessResult<ParametrageInternet>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				StringBuilder sqlQueryBuilder = new StringBuilder("SELECT ");
				sqlQueryBuilder.Append("ProtocoleInternetId").Append(", ");
				sqlQueryBuilder.Append("MAPIAutomatique").Append(", ");
				sqlQueryBuilder.Append("MAPIProfilDefaut").Append(", ");
				sqlQueryBuilder.Append("SMTPLAN").Append(", ");
				sqlQueryBuilder.Append("SMTPServiceConnexion").Append(", ");
				sqlQueryBuilder.Append("SMTPServeur").Append(", ");
				sqlQueryBuilder.Append("SMTPNomExpediteur").Append(", ");
				sqlQueryBuilder.Append("SMTPEmailExpediteur").Append(", ");
				sqlQueryBuilder.Append("SMTPCompte").Append(", ");
				sqlQueryBuilder.Append("SMTPMotDePasse").Append(", ");
				sqlQueryBuilder.Append("SMTPPort").Append(", ");
				sqlQueryBuilder.Append("EmailExpediteurSociete").Append(", ");
				//INTERRUPTION-10472 Sélection de l'id du contenu associé à l'expéditeur du mail
				sqlQueryBuilder.Append("ExpediteurEmailSMTPId");
				// The leading space is needed because the column list ends with no separator;
				// without it the SQL would read "ExpediteurEmailSMTPIdFROM".
				sqlQueryBuilder.Append(" FROM [CFGIP].[Parametre] WHERE ");
				sqlQueryBuilder.Append("DomaineId").Append(" = ").Append("@DomaineId");

				using (DataAccessCommand command = session.CreateSqlCommand(sqlQueryBuilder.ToString()))
				{
					command.SetParam("@DomaineId", ServiceContext.Current.DomainId);
					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							result.Value = new ParametrageInternet();
							result.Value.ProtocoleInternetId = reader.GetEnumValue<ProtocoleInternet>("ProtocoleInternetId");
							// The three NULL flags are read as false. SMTPPort, below, stays
							// nullable so that a missing port can still be told apart from a set
							// one.
							result.Value.MAPIAutomatique = reader.GetNullableValue<bool>("MAPIAutomatique") ?? false;
							result.Value.MAPIProfilDefaut = reader.GetNullableValue<bool>("MAPIProfilDefaut") ?? false;
							result.Value.SMTPLAN = reader.GetNullableValue<bool>("SMTPLAN") ?? false;
							result.Value.SMTPServiceConnexion = reader.GetStringValue("SMTPServiceConnexion");
							result.Value.SMTPServeur = reader.GetStringValue("SMTPServeur");
							result.Value.SMTPNomExpediteur = reader.GetStringValue("SMTPNomExpediteur");
							result.Value.SMTPEmailExpediteur = reader.GetStringValue("SMTPEmailExpediteur");
							result.Value.SMTPCompte = reader.GetStringValue("SMTPCompte");
							result.Value.SMTPMotDePasse = reader.GetStringValue("SMTPMotDePasse");
							result.Value.SMTPPort = reader.GetNullableValue<int>("SMTPPort");
							result.Value.EmailExpediteurSociete = reader.GetStringValue("EmailExpediteurSociete");
							result.Value.ExpediteurEmailSMTPId = reader.GetEnumValue<ExpediteurEmailSMTP>("ExpediteurEmailSMTPId");
						}
					}
				}

				// Complete is reached only on success, so a failure recorded in result ends the
				// session without completing it.
				if (result.IsSuccess)
					session.Complete();
			}

			return result;
		}

		#endregion MailInternet

		#region MailRelance

		/// <summary>
		/// Checks whether the given id is the general mail setting stored for the current domain.
		/// The WHERE clause requires both the domain and the id to match.
		/// </summary>
		public BusinessResult<bool> ParametrageGeneralMailExiste(Guid id)
		{
			BusinessResult<bool> result = new BusinessResult<bool>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				string selectQuery = null;

				selectQuery = SelectQueryHelper.CreateSelectClause(true, DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId);
				selectQuery = SelectQueryHelper.AddFromClauseToSelectClause(selectQuery, DbDescription.CFGIP.Parametre);
				// The domain condition is built from an empty clause and appended after FROM. The
				// next line then adds the id condition to the whole query text.
				selectQuery += WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.Parametre.DomaineId);
				selectQuery = WhereQueryHelper.AddParamConditionToWhereClause(selectQuery, DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId);
				using (DataAccessCommand command = session.CreateSqlCommand(selectQuery))
				{
					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId, id);
					DataAccessScalarResult scalar = command.ExecuteScalar();
					// Value is true only when the scalar call succeeded and returned a non-empty
					// Guid. A failed call or no matching row both give false.
					result.Value = scalar.BusinessResult.IsSuccess && !scalar.CommandResultAsGuid.IsNullOrEmpty();
				}

				if (result.IsSuccess)
					session.Complete();
			}

			return result;
		}

		/// <summary>
		/// Saves the general mail setting while keeping the stored notification setting. A null
		/// parametre, or one whose ParametrageOutils has an empty id, writes NULL to the general id
		/// column. For example, with a stored notification id G and a delay of 5, saving a null
		/// parametre writes NULL, G and 5.
		/// </summary>
		public BusinessResult EnregistrerParametrageGeneralMail(ParametrageGeneralEnvoiMail parametre)
		{
			BusinessResult result = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				#region EDT-30578
				// The UPDATE below also sets the notification id and the delay, so the current
				// values must be read first. Otherwise they would be overwritten with nulls.
				BusinessResult<ParametrageNotificationEnvoiMail> parametreNotification = LireParametrageNotificationMail();
				if (!parametreNotification.IsSuccess)
				{
					// Returning here leaves the using block without calling Complete. The read
					// failure is handed to the caller in place of the save result.
					return parametreNotification;
				}
				#endregion
				string Query = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Parametre, DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId, DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId/*EDT-30578*/, DbDescription.CFGIP.Parametre.DelaiEnvoiNotification/*EDT-30578*/);

				// The only condition is the domain, so the UPDATE applies to every Parametre row
				// of that domain.
				Query += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Parametre.DomaineId);
				using (DataAccessCommand command = session.CreateSqlCommand(Query))
				{
					Guid? param = null;
					Guid? paramNotifMail = null;
					// A ParametrageOutils whose Id is empty is treated like a missing one, and the
					// column is cleared.
					if (parametre != null && parametre.ParametrageOutils != null && !parametre.ParametrageOutils.Id.IsNullOrEmpty())
					{
						param = parametre.ParametrageOutils.Id;
					}
					/*EDT-30578*/ /*Le ParametrageNotificationEnvoiMail n'est pas modifié lors de la mise à jour du ParametrageGeneral, d'où la recherche de la valeur dans parametreNotification*/
					if ((parametreNotification.Value != null) && (parametreNotification.Value.ParametrageOutils != null) && (!parametreNotification.Value.ParametrageOutils.Id.IsNullOrEmpty()))
					{
						paramNotifMail = parametreNotification.Value.ParametrageOutils.Id;
					}

					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId, param);
					command.SetParam(DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId, paramNotifMail);
					// If no Parametre row exists for the domain, LireParametrageNotificationMail
					// leaves Value null, and the delay is then sent as null, as for its id above.
					command.SetParam(DbDescription.CFGIP.Parametre.DelaiEnvoiNotification, parametreNotification.Value != null ? (int?)parametreNotification.Value.Delai : null);
					command.ExecuteNonQuery();
				}
				if (result.IsSuccess)
					session.Complete();
			}
			return result;
		}

		/// <summary>
		/// Saves the notification mail setting and its delay while keeping the stored general mail
		/// id. Unlike the general save, it rejects a null parametre, or one without a usable
		/// ParametrageOutils id, with ArgumentNullException before any session is opened.
		/// </summary>
		public BusinessResult EnregistrerParametrageNotificationMail(ParametrageNotificationEnvoiMail parametre)
		{
			if (parametre == null) { throw new ArgumentNullException("parametre"); }
			if (parametre.ParametrageOutils == null || parametre.ParametrageOutils.Id.IsNullOrEmpty())
			{ throw new ArgumentNullException("parametre", "L'identifiant du paramètre outils doit être renseigné."); }
			BusinessResult result = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				#region EDT-30578
 				// The general id must be read first because the UPDATE rewrites that column too.
 				// If no general id is stored, the column is rewritten as NULL.
 				BusinessResult<ParametrageGeneralEnvoiMail> parametreGeneral = LireParametrageGeneralMail();
				if (!parametreGeneral.IsSuccess)
				{
					// On a read failure the session is disposed without Complete, and the read's
					// result is returned to the caller.
					return parametreGeneral;
				}
				#endregion
				string Query = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.Parametre, DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId/*EDT-30578*/, DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId, DbDescription.CFGIP.Parametre.DelaiEnvoiNotification);

				Query += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.Parametre.DomaineId);
				using (DataAccessCommand command = session.CreateSqlCommand(Query))
				{
					Guid? param = null;
					Guid? paramNotifMail = null;
					if (parametreGeneral.Value != null && parametreGeneral.Value.ParametrageOutils != null && !parametreGeneral.Value.ParametrageOutils.Id.IsNullOrEmpty())
					{
						param = parametreGeneral.Value.ParametrageOutils.Id;
					}
					if (parametre != null && parametre.ParametrageOutils != null && !parametre.ParametrageOutils.Id.IsNullOrEmpty())
					{
						paramNotifMail = parametre.ParametrageOutils.Id;
					}
					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId, param);
					command.SetParam(DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId, paramNotifMail);
					// Delai is written as given, with no range check.
					command.SetParam(DbDescription.CFGIP.Parametre.DelaiEnvoiNotification, parametre.Delai);
					command.ExecuteNonQuery();
				}
				if (result.IsSuccess)
					session.Complete();
			}
			return result;
		}

		/// <summary>
		/// Reads only the general mail id of the current domain. Value is set only when the scalar
		/// call succeeded and returned a non-empty Guid. Otherwise it stays unset, and
		/// EnregistrerParametrageNotificationMail then writes NULL for that column.
		/// </summary>
		private static BusinessResult<ParametrageGeneralEnvoiMail> LireParametrageGeneralMail()
		{
			BusinessResult<ParametrageGeneralEnvoiMail> result = new BusinessResult<ParametrageGeneralEnvoiMail>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				string selectQuery = null;

				selectQuery = SelectQueryHelper.CreateSelectClause(true, DbDescription.CFGIP.Parametre.ParametrageGeneralEnvoiMailId);
				selectQuery = SelectQueryHelper.AddFromClauseToSelectClause(selectQuery, DbDescription.CFGIP.Parametre);
				selectQuery += WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.Parametre.DomaineId);

				using (DataAccessCommand command = session.CreateSqlCommand(selectQuery))
				{
					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);
					DataAccessScalarResult scalar = command.ExecuteScalar();
					if (scalar.BusinessResult.IsSuccess && !scalar.CommandResultAsGuid.IsNullOrEmpty())
					{
						// Only the Id of the MessagingParameter is filled in; no other field of
						// the setting is loaded here.
						result.Value = new ParametrageGeneralEnvoiMail() {ParametrageOutils = new MessagingParameter() {Id = scalar.CommandResultAsGuid.Value}};
					}
				}

				if (result.IsSuccess)
					session.Complete();
			}

			return result;
		}

		/// <summary>
		/// Reads the notification id and the delay of the current domain with a reader rather than
		/// a scalar, because it needs two columns. When no row exists, Value stays unset, which is
		/// why EnregistrerParametrageGeneralMail checks Value before using its id or its delay.
		/// </summary>
		private static BusinessResult<ParametrageNotificationEnvoiMail> LireParametrageNotificationMail()
		{
			BusinessResult<ParametrageNotificationEnvoiMail> result = new BusinessResult<ParametrageNotificationEnvoiMail>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
			{
				string selectQuery = null;

				selectQuery = SelectQueryHelper.CreateSelectClause(true, DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId, DbDescription.CFGIP.Parametre.DelaiEnvoiNotification);
				selectQuery = SelectQueryHelper.AddFromClauseToSelectClause(selectQuery, DbDescription.CFGIP.Parametre);
				selectQuery += WhereQueryHelper.AddParamConditionToWhereClause(String.Empty, DbDescription.CFGIP.Parametre.DomaineId);
				using (DataAccessCommand command = session.CreateSqlCommand(selectQuery))
				{
					command.SetParam(DbDescription.CFGIP.Parametre.DomaineId, ServiceContext.Current.DomainId);
					using (DataAccessReaderResult scalar = command.ExecuteReader())
					{
						// A row is read only while result still reports success.
						if (result.IsSuccess && scalar.Read())
						{
							ParametrageNotificationEnvoiMail parametre = new ParametrageNotificationEnvoiMail();
							int? delai = scalar.GetNullableValue<int>(DbDescription.CFGIP.Parametre.DelaiEnvoiNotification);
							// A NULL delay leaves Delai at the value the new object starts with.
							if (delai.HasValue)
							{
								parametre.Delai = delai.Value;
							}
							// ParametrageOutils is always created once a row exists, even when the
							// id column is NULL. In that case its Id keeps its initial value,
							// which callers test with IsNullOrEmpty.
							parametre.ParametrageOutils = new MessagingParameter();
							Guid? paramOutilsId = scalar.GetNullableValue<Guid>(DbDescription.CFGIP.Parametre.ParametrageNotificationEnvoiMailId);
							if (paramOutilsId.HasValue)
							{
								parametre.ParametrageOutils.Id = paramOutilsId.Value;
							}
							result.Value = parametre;
						}
					}
				}

				if (result.IsSuccess)
					session.Complete();
			}

			return result;
		}
		
		#endregion
		#endregion Méthodes
	}
}
