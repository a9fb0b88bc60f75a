/*
 * Reads and writes the currency data of the CFGIP schema: currencies with their resource-string
 * symbol and label, per-enterprise currency settings read through [CFGIP].[VueDevise], and dated
 * bank and tax conversion rates. Each public or internal method creates a CFGIPDataAccessSession
 * bound to its own BusinessResult, runs one SQL text or stored procedure, maps reader rows through
 * one of the private Remplir helpers, and completes the session only when the result holds no
 * error. Several methods call others in this class: the multi-enterprise read expands empty inputs
 * through LireListeDevise and then calls the single-enterprise overload once per enterprise.
 * EnregistreListeDevisesEntreprise chains add, modify and delete, each step in its own session.
 * The current domain comes from ServiceContext.Current.DomainId unless a domaineId is passed in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.CFGIP.Common.DbDescription;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.CFGIP.General.Production.Devises
{
	/// <summary>
	/// Classe gérant les appels aux méthodes SQL concernant les devises
	/// </summary>
	public static class DevisesDalSql
	{
		private const string DATEDEBUT = "@DateDebut";
		private const string DATEFIN = "@DateFin";

		#region Public methods

		/// <summary>
		/// lire une devise à partir d'un identifiant
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="idDevise">id de la devise à lire</param>
		/// <returns></returns>
		internal static BusinessResult<Devise> LireDevise(ConnectBase connexion, string idDevise)
		{
			// Reads one currency by Id, joining ResourceString twice: r1 through SymbolResourceId
			// for the symbol and r2 through the currency ResourceId for the label. A missing row
			// is not an exception; it is turned into a DeviseInexistante error after the session
			// is closed.
			BusinessResult<Devise> brRetour = new BusinessResult<Devise>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				// The trailing arguments fill the numbered placeholders, so {0} is Id, {2} is
				// SymbolResourceId and {3} is the @Id parameter compared against Id.
				using (DataAccessCommand cmd = session.CreateSqlCommand("SELECT r1.[Text] as symbole,r2.[Text] as Libelle, {0}, {1} FROM [IW].[Currency] INNER JOIN [IW].[ResourceString] as r1 ON ({2}=r1.[ResourceId]) INNER JOIN [IW].[ResourceString] as r2 ON ([IW].[Currency].[ResourceId]=r2.[ResourceId]) WHERE {0} = {3}"
					, "Id", "UsualPrecision", "SymbolResourceId", "@Id"))
				{
					cmd.SetParam("Id", idDevise);
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							// Only the first row is read; Id is expected to match at most one
							// currency.
							brRetour.Value = RemplirDevise(reader);
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}


			// Value stays null both when no row matched and when the read failed before
			// assignment, so either case adds the DeviseInexistante error carrying the requested
			// idDevise.
			if (brRetour.Value == null)
			{
				brRetour.AddError(BusinessErrorKindsCFGIP.DeviseInexistante, ApplicationResources.Instance.GetString("CFGIP.General.Production.Devises.ErreursDevise.DeviseInexistanteFmt", idDevise));
			}

			return brRetour;
		}

		/// <summary>
		/// lire une liste de devises à partir d'une liste d'identifiants
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeIdDevise">la liste des identifiants de devises (si vide, la méthode renvoit la liste complète des devises du systéme)</param>
		/// <returns></returns>
		internal static BusinessResult<List<Devise>> LireListeDevise(ConnectBase connexion, IList<string> listeIdDevise)
		{
			// A null list is rejected, but an empty list is valid and means every currency is
			// returned, because no WHERE clause is appended.
			if (listeIdDevise == null)
			{
				throw new ArgumentException("DeviseDalSql.LireListeDevise : Paramètre incorrect");
			}
			BusinessResult<List<Devise>> brRetour = DalHelper.GetInstanceList<Devise>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				string sqlSelect = string.Format(
					CultureInfo.InvariantCulture,
					"SELECT r1.[Text] as symbole,r2.[Text] as Libelle, {0}, {1} FROM [IW].[Currency] INNER JOIN [IW].[ResourceString] as r1 ON ({2}=r1.[ResourceId]) INNER JOIN [IW].[ResourceString] as r2 ON ([IW].[Currency].[ResourceId]=r2.[ResourceId])",
					"Id",
					"UsualPrecision",
					"SymbolResourceId"
					);

				// Builds one OR term per requested Id with a numbered parameter. For two ids the
				// suffix is " WHERE  ID = @IdDevise0 OR  ID = @IdDevise1". The first pass writes
				// WHERE because stringWhere is still empty, and later passes write OR.
				string stringWhere = string.Empty;
				if (listeIdDevise.Count != 0)
				{
					int indexDevise = 0;
					foreach (string idDevise in listeIdDevise)
					{
						if (!string.IsNullOrEmpty(stringWhere))
						{
							stringWhere += " OR ";
						}
						else
						{
							stringWhere += " WHERE ";
						}
						stringWhere += " ID = @IdDevise" + indexDevise.ToString(CultureInfo.InvariantCulture);
						indexDevise++;
					}
				}

				sqlSelect += stringWhere;
				using (DataAccessCommand cmd = session.CreateSqlCommand(sqlSelect))
				{
					// Parameters are numbered by list position, matching indexDevise above, so
					// IdDevise0 gets listeIdDevise[0]. With an empty list no parameter is set and
					// the query has no filter.
					for (int indexParam = 0; indexParam < listeIdDevise.Count; indexParam++)
					{
						cmd.SetParam("IdDevise" + indexParam.ToString(CultureInfo.InvariantCulture), listeIdDevise[indexParam]);
					}
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							brRetour.Value.Add(RemplirDevise(reader));
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// lire une liste de devises dans différents contextes
		/// </summary>
		/// <param name="niveauContenuDevise"></param>
		/// <param name="dateDebut">La date de début de la plage permettant de filtrer la liste des taux de conversion</param>
		/// <param name="dateFin">La date de fin de la plage permettant de filtrer la liste des taux de conversion</param>
		/// <returns></returns>
		public static BusinessResult<List<Devise>> LireListeDevise(NiveauContenuDevise niveauContenuDevise, DateTime dateDebut, DateTime dateFin)
		{
			// Reads currencies together with their conversion rates in the current domain or the
			// common domain. The list is created up front, so an enum value other than the two
			// handled cases returns an empty list with no query run. The dates are used only in
			// the TauxDansInterval case.
			BusinessResult<List<Devise>> brRetour = new BusinessResult<List<Devise>>();
			brRetour.Value = new List<Devise>();
			switch (niveauContenuDevise)
			{
				// Latest-rate mode: no date parameter is bound; the subquery in
				// GetSqlWhereLireListeDeviseDernierTaux selects the dates to keep.
				case NiveauContenuDevise.DernierTaux :
					using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(brRetour))
					{
						StringBuilder sqlSelect = new StringBuilder();
						sqlSelect.AppendLine(GetSqlChargerCurrencyAvecTauxConversion());
						sqlSelect.AppendLine(GetSqlWhereLireListeDeviseDernierTaux());

						using (DataAccessCommand cmd = session.CreateSqlCommand(sqlSelect.ToString()))
						{
							using (DataAccessReaderResult reader = cmd.ExecuteReader())
							{
								RemplirCurrencyAvecTaux(brRetour, reader);
							}
						}
						if (brRetour.IsSuccess)
						{
							session.Complete();
						}
					}
					break;

				// Interval mode: keeps rate rows whose Date lies between dateDebut and dateFin,
				// both bounds included.
				case NiveauContenuDevise.TauxDansInterval:
					using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(brRetour))
					{
						StringBuilder sqlSelect = new StringBuilder();
						sqlSelect.AppendLine(GetSqlChargerCurrencyAvecTauxConversion());
						sqlSelect.AppendLine(GetSqlWhereLireListeDeviseTauxDansInterval());

						using (DataAccessCommand cmd = session.CreateSqlCommand(sqlSelect.ToString()))
						{
							// Bound through the constants so the names match the @DateDebut and
							// @DateFin placeholders in the SQL fragment.
							cmd.SetParam(DATEDEBUT, dateDebut);
							cmd.SetParam(DATEFIN, dateFin);
							using (DataAccessReaderResult reader = cmd.ExecuteReader())
							{
								RemplirCurrencyAvecTaux(brRetour, reader);
							}
						}
						if (brRetour.IsSuccess)
						{
							session.Complete();
						}
					}
					break;
			}

			return brRetour;
		}

		/// <summary>
		/// Base SELECT for the rate queries. The LEFT JOIN keeps a currency that has no
		/// TauxConversion row, so its rate columns come back null, and RemplirCurrencyAvecTaux then
		/// skips that row. The join matches CurrencyIdDepart to Id, so only rates leaving each
		/// currency are attached.
		/// </summary>
		private static string GetSqlChargerCurrencyAvecTauxConversion()
		{
			return string.Format(CultureInfo.InvariantCulture,
				@"SELECT {0},{1},{2},{3},{4},{5}
                                            FROM [IW].[Currency] 
                                            LEFT JOIN	[CFGIP].[TauxConversion] ON {1} = {5}"
				, "Date"
				, "CurrencyIdDepart"
				, "CurrencyIdArrivee"
				, "TauxBancaire"
				, "TauxFiscal"
				, "Id");
		}

		private static string GetSqlWhereLireListeDeviseTauxDansInterval()
		{
			return
				string.Format(CultureInfo.InvariantCulture, " AND ({0} = {1} or {0} = {2})", "DomaineId", ServiceContext.Current.DomainId, DomaineRules.ObtenirDomaineCommun()) +
				" AND (" + DbDescription.DbDescription.CFGIP.TauxConversion.Date.SqlName + " >= @DateDebut" +
				" AND " + DbDescription.DbDescription.CFGIP.TauxConversion.Date.SqlName + " <= @DateFin)";
		}

		/// <summary>
		/// Filter for latest-rate mode: rows of the current or common domain whose Date is among
		/// the per-arrival-currency maximum dates. For example, if rates to B last changed on day
		/// 10 and rates to C on day 7, every row dated day 10 or day 7 is kept.
		/// </summary>
		private static string GetSqlWhereLireListeDeviseDernierTaux()
		{
			return string.Format(CultureInfo.InvariantCulture,
				@" WHERE 
                   ({0} = {1} or {0} = {2}) AND 
                   {3} IN (SELECT Max({3}) FROM CFGIP.TauxConversion GROUP BY {4}) "
				, "DomaineId", ServiceContext.Current.DomainId, DomaineRules.ObtenirDomaineCommun(),
				"Date", "CurrencyIdArrivee");
		}

		/// <summary>
		/// Folds the flat joined rows into one Devise per currency. A new Devise starts whenever
		/// the Id differs from the previous row, so the method relies on all rows of one currency
		/// arriving one after another.
		/// </summary>
		private static void RemplirCurrencyAvecTaux(BusinessResult<List<Devise>> brRetour, DataAccessReaderResult readerResult)
		{
			Devise devise = new Devise();
			devise.ListeTauxBancaireFiscaux = new List<TauxBancaireFiscal>();
			while (readerResult.Read())
			{
				// On the first row devise.Id is null, so the Id is only assigned. On a later
				// change of Id, the finished Devise is stored first and a fresh one with an empty
				// rate list replaces it. Example: rows (A,r1),(A,r2),(B,no rate) give A with two
				// rates and B with none.
				if (devise.Id == null || devise.Id != readerResult.GetStringValue("Id"))
				{
					if (devise.Id != null)
					{
						brRetour.Value.Add(devise);
						devise = new Devise();
						devise.ListeTauxBancaireFiscaux = new List<TauxBancaireFiscal>();
					}
					devise.Id = readerResult.GetStringValue("Id");
				}
				// A rate is attached only when the joined side exists (arrival currency not empty,
				// which excludes LEFT JOIN rows without a rate) and its departure currency is the
				// Devise being built.
				if (!StringHelper.IsNullOrEmpty(readerResult.GetStringValue("CurrencyIdArrivee")) &&
					readerResult.GetStringValue("CurrencyIdDepart") == devise.Id)
				{
					TauxBancaireFiscal tauxBancaireFiscal = new TauxBancaireFiscal();

					tauxBancaireFiscal.Date = readerResult.GetValue<DateTime>("Date");
					tauxBancaireFiscal.DeviseArrivee =
						readerResult.GetStringValue("CurrencyIdArrivee");
					tauxBancaireFiscal.DeviseDepart = readerResult.GetStringValue("CurrencyIdDepart");
					tauxBancaireFiscal.TauxBancaire =
						readerResult.GetNullableValue<decimal>("TauxBancaire");
					tauxBancaireFiscal.TauxFiscal = readerResult.GetNullableValue<decimal>("TauxFiscal");
					devise.ListeTauxBancaireFiscaux.Add(tauxBancaireFiscal);
				}
			}
			// The last Devise is added after the loop because no Id change follows it. On an empty
			// reader this still adds one Devise whose Id is null.
			brRetour.Value.Add(devise);
		}

		/// <summary>
		/// Enregistre le taux passé en paramétre
		/// </summary>
		/// <param name="domaineId"></param>
		/// <param name="tauxConversion"></param>
		/// <returns></returns>
		public static BusinessResult EnregistrementTaux(int domaineId, TauxBancaireFiscal tauxConversion)
		{
			// Inserts one dated rate through the CFGIP.TauxConversionAjouter procedure for the
			// given domain and currency pair.
			BusinessResult brRetour = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(brRetour))
			{
				using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.TauxConversionAjouter"))
				{
					cmd.SetParam("@DomaineId", domaineId);
					cmd.SetParam("@Date", tauxConversion.Date);
					cmd.SetParam("@CurrencyIdDepart", tauxConversion.DeviseDepart);
					cmd.SetParam("@CurrencyIdArrivee", tauxConversion.DeviseArrivee);
					// A bank or tax rate without a value is not bound at all, so the procedure
					// receives no argument for it rather than an explicit null.
					if (tauxConversion.TauxBancaire.HasValue)
					{
						cmd.SetParam("@TauxBancaire", tauxConversion.TauxBancaire);
					}
					if (tauxConversion.TauxFiscal.HasValue)
					{
						cmd.SetParam("@TauxFiscal", tauxConversion.TauxFiscal);
					}
					cmd.ExecuteNonQuery();
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// modifier un taux de conversion avec la dal 
		/// </summary>
		/// <param name="domaineId">DomaineId</param>
		/// <param name="tauxConversion">représente l'objet à modifier</param>
		/// <returns></returns>
		public static BusinessResult ModifierTauxConversion(int domaineId, TauxBancaireFiscal tauxConversion)
		{
			// Updates a rate through CFGIP.TauxConversionModifier. Parameter names come from the
			// DbDescription of TauxConversion, unlike the literal names used in
			// EnregistrementTaux.
			BusinessResult brRetour = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(brRetour))
			{
				using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.TauxConversionModifier"))
				{

					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.DomaineId.Name, domaineId);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.Date.Name, tauxConversion.Date);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.CurrencyIdDepart.Name, tauxConversion.DeviseDepart);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.CurrencyIdArrivee.Name, tauxConversion.DeviseArrivee);
					// Both rates are always bound here, even when null, unlike in
					// EnregistrementTaux, which omits a missing rate.
					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.TauxBancaire.Name, tauxConversion.TauxBancaire);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.TauxConversion.TauxFiscal.Name, tauxConversion.TauxFiscal);

					cmd.ExecuteNonQuery();
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// Maps a row from the LireDevise or LireListeDevise queries; UsualPrecision becomes
		/// PrecisionPu and must be non-null because it is read as a plain int.
		/// </summary>
		private static Devise RemplirDevise(DataAccessReaderResult reader)
		{
			return new Devise
			{
				Id = reader.GetStringValue("Id"),
				PrecisionPu = reader.GetValue<int>("UsualPrecision"),
				Symbole = reader.GetStringValue("Symbole"),
				Libelle = reader.GetStringValue("Libelle")
			};
		}

		/// <summary>
		/// lire la liste des devise associés à un groupe d'entreprise
		/// un tableau de devises vide indique que cette devise est valable
		/// pour toutes les entreprises du dossier
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeIdDevise">liste d'id de devise (si vide toutes les devises sont lues)</param>
		/// <param name="listeIdEntreprise">liste d'identifiants d'entreprise</param>
		/// <returns></returns>
		internal static BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(ConnectBase connexion, IList<string> listeIdDevise, IList<Guid> listeIdEntreprise)
		{
			// Both lists may be empty but not null. An empty enterprise list is replaced by every
			// enterprise of the dossier, and an empty currency list by every currency. The
			// single-enterprise overload then runs once per enterprise, and its results are
			// concatenated in enterprise order.
			if (listeIdDevise == null)
			{
				throw new ArgumentException("DeviseDalSql.LireListeDeviseEntreprise : un identifiant de devise (au moins) doit être précisé", "listeIdDevise");
			}
			if (listeIdEntreprise == null)
			{
				throw new ArgumentException("DeviseDalSql.LireListeDeviseEntreprise : un identifiant d'entreprise(au moins) doit être précisé", "listeIdEntreprise");

			}
			BusinessResult<List<DeviseEntreprise>> brRetour = DalHelper.GetInstanceList<DeviseEntreprise>();
			// The dossier enterprises are fetched through DossierService. A null list returns an
			// AucunDossiers error at once. A failed call is merged into brRetour and keeps the
			// original empty list, so the loop below does nothing.
			if (listeIdEntreprise.Count == 0)
			{
				// on lit les entreprises du dossier et on affecte leur valeur a la variale ListeIdEntreprise afin répondre correctement a l'exigence  
				DossierService gestserv = new DossierService();
				BusinessResult<List<Guid>> brEntrepriseDossier = gestserv.LireListeTouteIdEntrepriseTiersDansDossier();
				brRetour.Merge(brEntrepriseDossier);
				if (brRetour.IsSuccess)
				{
					if (brEntrepriseDossier.Value == null)
					{
						brRetour.AddError(BusinessErrorKindsCFGIP.AucunDossiers, "General.Production.Devises.ErreursDevise.AucunDossiers");
						return brRetour;
					}
					else
					{
						listeIdEntreprise = brEntrepriseDossier.Value;
					}
				}
			}

			List<string> listeId = new List<string>();
			// An empty currency list is expanded through LireListeDevise with an empty list, which
			// returns all currencies. Its errors are not merged here; only its Value is used.
			if (listeIdDevise.Count == 0)
			{
				foreach (Devise devise in LireListeDevise(connexion, new List<string>()).Value)
				{
					listeId.Add(devise.Id);
				}
			}
			else
			{
				listeId.AddRange(listeIdDevise);
			}

			// Each enterprise gets its own call and session. Once brRetour holds an error, later
			// results are still merged but no longer added. A null Value stops the loop with a
			// DeviseInexistante error whose message has no currency id.
			foreach (Guid idEntreprise in listeIdEntreprise)
			{
				BusinessResult<List<DeviseEntreprise>> brTempo = DalHelper.GetInstanceList<DeviseEntreprise>();
				brTempo = LireListeDeviseEntreprise(connexion, listeId, idEntreprise);
				brRetour.Merge(brTempo);
				if (brRetour.IsSuccess)
				{
					if (brTempo.Value == null)
					{
						brRetour.AddError(BusinessErrorKindsCFGIP.DeviseInexistante, ApplicationResources.Instance.GetString("CFGIP.General.Production.Devises.ErreursDevise.DeviseInexistanteFmt", string.Empty));
						return brRetour;
					}
					else
					{
						brRetour.Value.AddRange(brTempo.Value);
					}
				}
			}
			return brRetour;
		}

		/// <summary>
		/// lire la liste des devise associée à une entrepise donnée
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="idEntreprise">l'identifiant de l'entreprise</param>
		/// <returns></returns>
		internal static BusinessResult<List<DeviseEntreprise>> LireToutesDeviseEntreprise(ConnectBase connexion, Guid idEntreprise)
		{
			// Returns the currencies that have a VueDevise row for this enterprise in the current
			// domain. The WHERE clause repeats the join conditions, so currencies without settings
			// are filtered out even though the join is LEFT OUTER.
			BusinessResult<List<DeviseEntreprise>> brRetour = DalHelper.GetInstanceList<DeviseEntreprise>();
			brRetour.Value = new List<DeviseEntreprise>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateSqlCommand(
						"SELECT [IW].[ResourceString].[Text] ,[IW].[Currency].[Id],{0},[CFGIP].[VueDevise].[CurrencyId],{1},{2},{3},{4},{5} " +
					"FROM  [IW].[Currency] " +
					"INNER JOIN [IW].[ResourceString] ON([IW].[Currency].[SymbolResourceId] = [IW].[ResourceString].[ResourceId]) " +
					"LEFT OUTER JOIN [CFGIP].[VueDevise] " +
					"ON ([IW].[Currency].[Id]=[CFGIP].[VueDevise].[CurrencyId] AND {4} = {7}  AND {5} = {6}) " +
					" WHERE {4} = {7} AND {5} = {6}", "UsualPrecision", "ArrondiPU", "PrecisionPU", "Symbole", "DomaineId", "EntrepriseTiersId", "@EntrepriseTiersId", "@DomaineId"))
				{
					cmd.SetParam("EntrepriseTiersId", idEntreprise);
					cmd.SetParam("DomaineId", ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							// ici on utilise la fonction exists du système de liste pour tester si la devise a ete deja crée à partir des cas generaux 
							DeviseEntreprise nouvelleDevise = RemplirDeviseEntreprise(reader, idEntreprise);
							// Keeps only the first row for each currency Id; later rows with the
							// same Id are dropped, so the list holds no duplicate currency.
							if (!(brRetour.Value.Exists(delegate(DeviseEntreprise devise) { return Equals(devise.Id, nouvelleDevise.Id); })))
							{
								brRetour.Value.Add(nouvelleDevise);
							}
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// lire une liste de devise associée a un unique groupe d'entreprise
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeIdDevise">liste d'id de devise</param>
		/// <param name="idEntreprise">identifiant d'entreprise</param>
		/// <returns></returns>
		internal static BusinessResult<List<DeviseEntreprise>> LireListeDeviseEntreprise(ConnectBase connexion, IList<string> listeIdDevise, Guid idEntreprise)
		{
			// Reads the listed currencies for one enterprise. A currency without a VueDevise row
			// is still returned, because the WHERE clause accepts a null DomaineId and
			// EntrepriseTiersId. Such a row gets its defaults from the Currency table in
			// RemplirDeviseEntreprise.
			if (listeIdDevise == null)
			{
				throw new ArgumentException("DeviseDalSql.LireListeDeviseEntreprise : paramètre incorrect", "listeIdDevise");
			}

			string where = string.Empty;
			if (listeIdDevise.Count != 0)
			{
				// Same OR construction as in LireListeDevise, but the terms are wrapped in
				// parentheses so the AND conditions appended to the query apply to the whole
				// group. For two ids: " WHERE ([IW].[Currency].[Id] = @IdDevise0 OR
				// [IW].[Currency].[Id] = @IdDevise1)".
				int indexDevise = 0;
				foreach (string idDevise in listeIdDevise)
				{
					if (!string.IsNullOrEmpty(where))
					{
						where += " OR ";
					}
					else
					{
						where += " WHERE (";
					}
					where += "[IW].[Currency].[Id] = @IdDevise" + indexDevise.ToString(CultureInfo.InvariantCulture);
					indexDevise++;
				}
				where += ")";
			}

			BusinessResult<List<DeviseEntreprise>> brRetour = DalHelper.GetInstanceList<DeviseEntreprise>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateSqlCommand(
						"SELECT [IW].[ResourceString].[Text] ,[IW].[Currency].[Id],{0},[CFGIP].[VueDevise].[CurrencyId],{1},{2},{3},{4},{5} " +
					"FROM  [IW].[Currency] " +
					"INNER JOIN [IW].[ResourceString] ON([IW].[Currency].[SymbolResourceId] = [IW].[ResourceString].[ResourceId]) " +
					"LEFT OUTER JOIN [CFGIP].[VueDevise] " +
					"ON ([IW].[Currency].[Id]=[CFGIP].[VueDevise].[CurrencyId] AND {4} = {7}  AND {5} = {6}) " + where + " AND ({4} = {7} OR {4} is NULL) AND({5} = {6} OR {5} IS NULL )"
					, "UsualPrecision", "ArrondiPU", "PrecisionPU", "Symbole", "DomaineId", "EntrepriseTiersId", "@EntrepriseTiersId", "@DomaineId"))
				{
					cmd.SetParam("EntrepriseTiersId", idEntreprise);
					cmd.SetParam("DomaineId", ServiceContext.Current.DomainId);
					// Parameter suffixes follow list positions, matching indexDevise in the WHERE
					// loop above.
					for (int indexParam = 0; indexParam < listeIdDevise.Count; indexParam++)
					{
						cmd.SetParam("IdDevise" + indexParam.ToString(CultureInfo.InvariantCulture), listeIdDevise[indexParam]);
					}

					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							brRetour.Value.Add(RemplirDeviseEntreprise(reader, idEntreprise));
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// lire une devise défini pour une entreprise donnée
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="idDevise">identifiant de la devise</param>
		/// <param name="idEntreprise">identifiant de l'entreprise</param>
		/// <returns></returns>
		internal static BusinessResult<DeviseEntreprise> LireDeviseEntreprise(ConnectBase connexion, string idDevise, Guid idEntreprise)
		{
			// Reads one currency for one enterprise. The join conditions keep only settings of
			// this domain and enterprise, and the WHERE clause also accepts the unmatched (null)
			// side, so a currency without its own settings still returns one row. No row at all
			// means the currency Id does not exist, and a DeviseInexistante error is added.
			BusinessResult<DeviseEntreprise> brRetour = new BusinessResult<DeviseEntreprise>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				// Here {6} is @DomaineId and {7} is @EntrepriseTiersId; the order is reversed
				// compared with the two list queries above.
				using (DataAccessCommand cmd = session.CreateSqlCommand(
						"SELECT [IW].[ResourceString].[Text] ,[IW].[Currency].[Id],{0},[CFGIP].[VueDevise].[CurrencyId],{1},{2},{3},{4},{5} " +
					"FROM  [IW].[Currency] " +
						"INNER JOIN [IW].[ResourceString] ON([IW].[Currency].[SymbolResourceId] = [IW].[ResourceString].[ResourceId]) " +
					"LEFT OUTER JOIN [CFGIP].[VueDevise] " +
						"ON ([IW].[Currency].[Id]=[CFGIP].[VueDevise].[CurrencyId] AND ({4} = {6} ) AND ({5} = {7})) " +
						" WHERE([IW].[Currency].[Id] = @IdDevise AND ({4} = {6} OR {4} is NULL) AND({5} = {7} OR {5} IS NULL ) )"
					, "UsualPrecision", "ArrondiPU", "PrecisionPU", "Symbole", "DomaineId", "EntrepriseTiersId", "@DomaineId", "@EntrepriseTiersId"))
				{
					cmd.SetParam("DomaineId", ServiceContext.Current.DomainId);
					cmd.SetParam("EntrepriseTiersId", idEntreprise);
					cmd.SetParam("IdDevise", idDevise);
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							brRetour.Value = RemplirDeviseEntreprise(reader, idEntreprise);
						}
						else
						{
							brRetour.AddError(BusinessErrorKindsCFGIP.DeviseInexistante, ApplicationResources.Instance.GetString("CFGIP.General.Production.Devises.ErreursDevise.DeviseInexistanteFmt", idDevise));
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// Retourne True ou False suivant que la devise a l'entreprise donnée est dispnible
		/// </summary>
		/// <param name="connexion">contexte</param>
		/// <param name="idDevise">identifiant de la devise</param>
		/// <param name="idEntreprise"> identifiant de l'entreprise </param>
		/// <returns></returns>
		internal static BusinessResult<bool> ExisteDeviseEntreprise(ConnectBase connexion, string idDevise, Guid idEntreprise)
		{
			// Checks whether VueDevise holds a row for the currency, enterprise and current
			// domain. The WHERE clause and the select come from the query helpers, built from the
			// same field descriptions used to bind the three parameters.
			BusinessResult<bool> brRetour = new BusinessResult<bool>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{

				string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.DbDescription.CFGIP.VueDevise.CurrencyId, DbDescription.DbDescription.CFGIP.VueDevise.EntrepriseTiersId, DbDescription.DbDescription.CFGIP.VueDevise.DomaineId);
				string sqlSelect = SelectQueryHelper.CreateSelectQuery(DbDescription.DbDescription.CFGIP.VueDevise, new DataAccessFieldDescription[] { DbDescription.DbDescription.CFGIP.VueDevise.CurrencyId })
						   + whereClause;

				using (DataAccessCommand cmd = session.CreateSqlCommand(sqlSelect))
				{
					cmd.SetParam(DbDescription.DbDescription.CFGIP.VueDevise.CurrencyId, idDevise);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.VueDevise.EntrepriseTiersId, idEntreprise);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.VueDevise.DomaineId, ServiceContext.Current.DomainId);
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						// The value is false unless at least one row is read; how many rows match
						// does not matter.
						brRetour.Value = false;
						if (reader.Read())
						{
							brRetour.Value = true;
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// Builds a DeviseEntreprise from a row of the VueDevise join. Symbol and precision start
		/// from the Currency and ResourceString columns, and rounding starts at zero. Each
		/// VueDevise value that is not null then overrides its default. Example: UsualPrecision 2
		/// with PrecisionPU null gives 2; with PrecisionPU 4 it gives 4.
		/// </summary>
		private static DeviseEntreprise RemplirDeviseEntreprise(DataAccessReaderResult reader, Guid idEntreprise)
		{
			DeviseEntreprise deviseEntreprise = new DeviseEntreprise();
			decimal? arrondiPrix = reader.GetNullableValue<decimal>(DbDescription.DbDescription.CFGIP.VueDevise.ArrondiPU);
			int? precisionPrix = reader.GetNullableValue<int>(DbDescription.DbDescription.CFGIP.VueDevise.PrecisionPU);
			string symbole = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueDevise.Symbole);

			// The resource text is read first as the fallback symbol; the VueDevise Symbole read
			// above replaces it only when not null.
			deviseEntreprise.Symbole = reader.GetStringValue("Text");
			deviseEntreprise.PrecisionPu = reader.GetValue<int>("UsualPrecision");
			deviseEntreprise.ArrondiPU = decimal.Zero;
			deviseEntreprise.EntrepriseTiersId = idEntreprise;
			deviseEntreprise.Id = reader.GetStringValue("Id");
			if (arrondiPrix.HasValue)
			{
				deviseEntreprise.ArrondiPU = arrondiPrix.GetValueOrDefault();
			}
			if (precisionPrix.HasValue)
			{
				deviseEntreprise.PrecisionPu = precisionPrix.GetValueOrDefault();
			}
			if (symbole != null)
			{
				deviseEntreprise.Symbole = symbole;
			}
			return deviseEntreprise;
		}

		/// <summary>
		/// permet d'enregistrer en base les modifications apportées a une liste de devise
		/// parametre la liste des devise a ajouter,la liste des devise a modifier,
		/// la liste des devise a supprimer et un indicateur de toute les entreprises
		/// </summary>
		/// <param name="connexion">contexte</param>
		/// <param name="listeDeviseEntrepriseAjout">liste des devise a ajouter</param>
		/// <param name="listeDeviseEntrepriseModification">liste des devise a modifier</param>
		/// <param name="listeIdDeviseEntrepriseSuppression">liste des devise a supprimer</param>
		/// <param name="touteEntreprise">Valeur indiquant si on ajout le parametrage a toutes les entreprises du dossier</param>
		/// <returns></returns>
		internal static BusinessResult EnregistreListeDevisesEntreprise(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntrepriseAjout, IList<DeviseEntreprise> listeDeviseEntrepriseModification
		, IList<DeviseEntreprise> listeIdDeviseEntrepriseSuppression, bool touteEntreprise)
		{
			// Throws only when all three lists are null; empty lists just skip their step. Steps
			// run in order add, modify, delete, each in its own session, and a step runs only if
			// every earlier step succeeded. Earlier steps are not undone when a later one fails.
			if ((listeDeviseEntrepriseAjout == null) && (listeDeviseEntrepriseModification == null) && (listeIdDeviseEntrepriseSuppression == null))
			{
				throw new ArgumentException("DeviseDalSql.EnregistreDevisesEntreprisePourTouteEntreprises : Paramètre incorrect");
			}

			BusinessResult brRetour = new BusinessResult();

			if ((listeDeviseEntrepriseAjout != null) && (listeDeviseEntrepriseAjout.Count != 0))
			{
				//Verification des devise qui sont ajoutées
				brRetour.Merge(AjoutDeviseEntreprise(connexion, listeDeviseEntrepriseAjout, touteEntreprise));
			}

			if ((listeDeviseEntrepriseModification != null) && (listeDeviseEntrepriseModification.Count != 0) && (brRetour.IsSuccess))
			{
				brRetour.Merge(ModifierDeviseEntreprise(connexion, listeDeviseEntrepriseModification, touteEntreprise));
			}

			if ((listeIdDeviseEntrepriseSuppression != null) && (listeIdDeviseEntrepriseSuppression.Count != 0) && (brRetour.IsSuccess))
			{
				// suppression des devise
				brRetour.Merge(SupprimerDeviseEntreprise(connexion, listeIdDeviseEntrepriseSuppression, touteEntreprise));
			}
			return brRetour;
		}

		/// <summary>
		/// modifie une devise d'entreprise
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeDeviseEntreprise"></param>
		/// <param name="touteEntreprise"></param>
		/// <returns></returns>
		private static BusinessResult ModifierDeviseEntreprise(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntreprise, bool touteEntreprise)
		{
			// Updates each currency setting through CFGIP.DeviseEntrepriseModifier. The
			// TouteEntreprise flag is passed to the procedure unchanged; unlike the add step, this
			// method does not expand it to every enterprise.
			BusinessResult brRetour = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.DeviseEntrepriseModifier"))
				{
					foreach (DeviseEntreprise deviseEntreprise in listeDeviseEntreprise)
					{
						// One command is reused for the whole list, so parameters are cleared
						// before each row to avoid stacking the previous row's values.
						cmd.ClearParams();
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.CurrencyId.Name, deviseEntreprise.Id);
						// ArrondiPU is sent as text formatted with the invariant culture, so the
						// decimal separator is a dot, for example 0.05.
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.ArrondiPU.Name, deviseEntreprise.ArrondiPU
							.ToString(CultureInfo.InvariantCulture)
							.Replace(',', '.'));
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.PrecisionPU.Name, deviseEntreprise.PrecisionPu);
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.Symbole.Name, deviseEntreprise.Symbole);
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.DomaineId.Name, ServiceContext.Current.DomainId);
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.EntrepriseTiersId.Name, deviseEntreprise.EntrepriseTiersId);
						cmd.SetParam("TouteEntreprise", touteEntreprise);
						cmd.ExecuteNonQuery();
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// insere les devise en base de donnees
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeDeviseEntrepriseAjout"></param>
		/// <param name="touteEntreprise"></param>
		/// <returns></returns>
		private static BusinessResult AjoutDeviseEntreprise(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntrepriseAjout, bool touteEntreprise)
		{
			// Inserts each currency for the target enterprises: only the enterprise of the first
			// list item when touteEntreprise is false, or every enterprise of the dossier
			// otherwise. The caller calls this only with a non-empty list, so the first item is
			// present.
			BusinessResult brRetour = new BusinessResult();

			List<Guid> listeIdEntreprise = new List<Guid>();
			DossierService gestserv = new DossierService();

			if (!touteEntreprise)
			{
				listeIdEntreprise.Add(listeDeviseEntrepriseAjout.FirstOrDefault().EntrepriseTiersId);
			}
			else
			{
				BusinessResult<List<Guid>> brEntrepriseDossier = gestserv.LireListeTouteIdEntrepriseTiersDansDossier();
				brRetour.Merge(brEntrepriseDossier);
				if (brRetour.IsSuccess)
				{
					listeIdEntreprise = brEntrepriseDossier.Value;
				}
			}

			// If fetching the dossier enterprises failed, its error is already merged and no
			// insert is attempted.
			if (brRetour.IsSuccess)
			{
				using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
				{
					using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.DeviseEntrepriseAjouter"))
					{
						// Every currency is inserted once per target enterprise, so 2 currencies
						// and 3 enterprises give 6 procedure calls. The enterprise id bound is the
						// loop value, not the item's own EntrepriseTiersId.
						foreach (DeviseEntreprise deviseEntreprise in listeDeviseEntrepriseAjout)
						{
							foreach (Guid idEntreprise in listeIdEntreprise)
							{
								cmd.ClearParams();
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.CurrencyId.Name, deviseEntreprise.Id);
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.ArrondiPU.Name, deviseEntreprise.ArrondiPU);
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.PrecisionPU.Name, deviseEntreprise.PrecisionPu);
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.Symbole.Name, deviseEntreprise.Symbole);
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.DomaineId.Name, ServiceContext.Current.DomainId);
								cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.EntrepriseTiersId.Name, idEntreprise);
								cmd.ExecuteNonQuery();
							}
						}
					}
					if (brRetour.IsSuccess)
					{
						session.Complete();
					}
				}
			}
			return brRetour;
		}

		/// <summary>
		/// supprime la devise d'entreprise
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="listeDeviseEntreprise"></param>
		/// <param name="touteEntreprises"></param>
		/// <returns></returns>
		private static BusinessResult SupprimerDeviseEntreprise(ConnectBase connexion, IList<DeviseEntreprise> listeDeviseEntreprise, bool touteEntreprises)
		{
			// Deletes each currency setting through CFGIP.DeviseEntrepriseSupprimer, using the
			// item's currency Id and enterprise plus the current domain. The TouteEntreprise flag
			// is passed to the procedure as is.
			BusinessResult brRetour = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateStoredProcCommand("CFGIP.DeviseEntrepriseSupprimer"))
				{
					foreach (DeviseEntreprise deviseEntreprise in listeDeviseEntreprise)
					{
						cmd.ClearParams();
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.CurrencyId.Name, deviseEntreprise.Id);
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.DomaineId.Name, ServiceContext.Current.DomainId);
						cmd.SetParam(DbDescription.DbDescription.CFGIP.Devise.EntrepriseTiersId.Name, deviseEntreprise.EntrepriseTiersId);
						cmd.SetParam("TouteEntreprise", touteEntreprises);
						cmd.ExecuteNonQuery();
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		#endregion Public methods

		#region TauxConversion

		/// <summary>
		/// lire la liste des taux de conversion pour une devise donnée
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="deviseDepart">la devise de départ</param>
		/// <returns></returns>
		internal static BusinessResult<List<TauxConversion>> LireListeTauxConversion(ConnectBase connexion, string deviseDepart)
		{
			// Reads currency pairs and bank rates from VueTauxConversion. With a departure
			// currency the rows are filtered on it through a bound parameter; without one, every
			// pair whose bank rate is not null is returned.
			string sqlRequest = string.Format(CultureInfo.InvariantCulture, "SELECT {0}, {1}, {2} FROM " + DbDescription.DbDescription.CFGIP.VueTauxConversion.SqlName
								, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.Name, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdArrivee.Name, DbDescription.DbDescription.CFGIP.VueTauxConversion.TauxBancaire.Name);
			// ajout de l'éventuelle partie "where"
			string where = string.Empty;

			if (!string.IsNullOrEmpty(deviseDepart))
			{
				where = "WHERE " + DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.Name + " = " + DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.ParameterName;
			}
			else
			{
				where = "WHERE " + DbDescription.DbDescription.CFGIP.VueTauxConversion.TauxBancaire.Name + " IS NOT NULL ";
			}
			sqlRequest += where;

			BusinessResult<List<TauxConversion>> brRetour = DalHelper.GetInstanceList<TauxConversion>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateSqlCommand(sqlRequest))
				{
					if (!string.IsNullOrEmpty(deviseDepart))
					{
						// The parameter is bound only in the filtered case, matching the WHERE
						// text chosen above.
						cmd.SetParam(DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart, deviseDepart);
					}

					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							//aouter un taux de conversion à la liste des taux de conversion
							brRetour.Value.Add(RemplirTauxConversion(reader));
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// lire un taux de conversion
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="deviseDepart">la devise de départ</param>
		/// <param name="deviseArrivee">la devise d'arrivée</param>
		/// <returns></returns>
		internal static BusinessResult<TauxConversion> LireTauxConversion(ConnectBase connexion, string deviseDepart, string deviseArrivee)
		{
			// Reads the bank rate of one departure and arrival pair from VueTauxConversion. When
			// no row matches, Value stays null and no error is added, so the caller must check for
			// null.
			BusinessResult<TauxConversion> brRetour = new BusinessResult<TauxConversion>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				using (DataAccessCommand cmd = session.CreateSqlCommand("SELECT {0}, {1}, {2} FROM " + DbDescription.DbDescription.CFGIP.VueTauxConversion.SqlName + " WHERE {0}={3} AND {1}={4}"
					, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.Name, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdArrivee.Name, DbDescription.DbDescription.CFGIP.VueTauxConversion.TauxBancaire.Name, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.ParameterName, DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdArrivee.ParameterName))
				{
					cmd.SetParam(DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart, deviseDepart);
					cmd.SetParam(DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdArrivee, deviseArrivee);
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							brRetour.Value = RemplirTauxConversion(reader);
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// Maps a VueTauxConversion row, and Taux takes the bank rate. The value is read as a
		/// non-nullable decimal, which the unfiltered list query guarantees by excluding null bank
		/// rates.
		/// </summary>
		private static TauxConversion RemplirTauxConversion(DataAccessReaderResult reader)
		{
			return new TauxConversion()
			{
				DeviseArrivee = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdArrivee.Name),
				DeviseDepart = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueTauxConversion.CurrencyIdDepart.Name),
				Taux = reader.GetValue<decimal>(DbDescription.DbDescription.CFGIP.VueTauxConversion.TauxBancaire.Name)
			};
		}

		/// <summary>
		/// lire la taux de conversion défini pour une devise donnée à une date de reference donnée
		/// </summary>
		/// <param name="connexion"></param>
		/// <param name="domaineId"></param>
		/// <param name="deviseDepart">id de la devise de départ</param>
		/// <param name="deviseArrivee">id de la devise d'arrivée</param>
		/// <param name="dateReference">la date du taux de réference</param>
		/// <returns></returns>
		public static BusinessResult<TauxBancaireFiscal> LireTauxConversionApplicable(ConnectBase connexion, int domaineId, string deviseDepart, string deviseArrivee, DateTime dateReference, TypeTauxConversion typeTaux)
		{
			// Returns the rate in force on dateReference: the single most recent row of the domain
			// and currency pair dated on or before that day whose chosen rate column is not null.
			// Example: rates on day 1 and day 10 with reference day 5 give the day 1 row. When no
			// row qualifies, Value stays null.
			BusinessResult<TauxBancaireFiscal> brRetour = new BusinessResult<TauxBancaireFiscal>();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, brRetour))
			{
				// The enum selects which column must be non-null: Bancaire checks TauxBancaire,
				// any other value checks TauxFiscal. Both rates are still read and returned.
				string sqlTypeTaux = typeTaux == TypeTauxConversion.Bancaire ? "TauxBancaire" : "TauxFiscal";

				using (DataAccessCommand cmd = session.CreateSqlCommand("SELECT TOP 1 {0}, {1}, {2}, {3}, {4} FROM [CFGIP].[VueTauxConversion] WHERE {5} = {6} AND {0}={7} AND {1}={8} AND {3} <= {9} AND {10} IS NOT NULL ORDER BY {3} desc"
					, "CurrencyIdDepart", "CurrencyIdArrivee", "TauxBancaire", "Date", "TauxFiscal",
					"DomaineId", "@DomaineId",
					"@CurrencyIdDepart", "@CurrencyIdArrivee", "@Date", sqlTypeTaux))
				{
					cmd.SetParam("DomaineId", domaineId);
					cmd.SetParam("CurrencyIdDepart", deviseDepart);
					cmd.SetParam("CurrencyIdArrivee", deviseArrivee);
					cmd.SetParam("Date", dateReference);
					using (DataAccessReaderResult reader = cmd.ExecuteReader())
					{
						if (reader.Read())
						{
							brRetour.Value = RemplirTauxBancaireFiscaux(reader);
						}
					}
				}
				if (brRetour.IsSuccess)
				{
					session.Complete();
				}
			}
			return brRetour;
		}

		/// <summary>
		/// Maps a row of the applicable-rate query. Both rates stay nullable, so the rate type not
		/// used in the filter may come back without a value.
		/// </summary>
		private static TauxBancaireFiscal RemplirTauxBancaireFiscaux(DataAccessReaderResult reader)
		{
			return new TauxBancaireFiscal()
			{
				DeviseArrivee = reader.GetStringValue("CurrencyIdArrivee"),
				DeviseDepart = reader.GetStringValue("CurrencyIdDepart"),
				TauxBancaire = reader.GetNullableValue<decimal>("TauxBancaire"),
				TauxFiscal = reader.GetNullableValue<decimal>("TauxFiscal"),
				Date = reader.GetValue<DateTime>("Date")
			};
		}

		#endregion //TauxConversion
	}
}
