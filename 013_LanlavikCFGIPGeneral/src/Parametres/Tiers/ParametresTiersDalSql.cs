/*
 * Reads and writes the reference data behind third parties: APE2 and NAFU codes, CategorieRevenu,
 * RegimeFiscal, Pays, Commune, Departement, Titre, CPF, FonctionInterlocuteur, CategorieJuridique,
 * RegimeFiscalTVA, Activite, CategorieService and TypeConvention. Each read builds a SELECT, from
 * DbDescription metadata or a literal, binds values such as the current domain, country or
 * language from ServiceContext.Current, and maps every row into a model carried by a
 * BusinessResult. Older methods pair a TransactionScope with a Connect, and newer ones use a
 * CFGIPDataAccessSession; most complete the scope or session only while the result is still a
 * success. Save methods run additions, then modifications, then deletions, and each step runs only
 * if the earlier ones succeeded. The helpers they call open their own sessions, and those sessions
 * either share the caller's result or merge their own result into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Transactions;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe d'accès aux bases de données pour les paramètres tiers.
    /// </summary>
    public static class ParametresTiersDalSql
    {
        #region APE2
        /// <summary>
        /// Lit la liste des APE2.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<APE2>> LireListeAPE2()
        {
            // GetInstanceList hands back a result whose Value list already exists, which is why
            // rows are added to Value directly below without a null check.
            BusinessResult<List<APE2>> resultat = DalHelper.GetInstanceList<APE2>();

            // The scope encloses the connection so the read joins a transaction. Disposing a
            // TransactionScope without calling Complete aborts it, so an exception thrown by the
            // reader leaves the scope uncompleted.
            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                // OpenNew gives this method its own open connection. The using disposes it before
                // the scope is completed, so the connection never outlives the transaction.
                using (Connect connexion = Connect.OpenNew())
                {
                    // The SELECT has no WHERE and no ORDER BY: every row of VueCodeNaf comes back,
                    // in whatever order the server returns them. Only Id and Libelle are selected,
                    // and the mapping below reads exactly those two columns.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCodeNaf,
                                                                     DbDescription.CFGIP.VueCodeNaf.Id,
                                                                     DbDescription.CFGIP.VueCodeNaf.Libelle);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Each row becomes one APE2. Both values are read as strings by column
                            // name, so a change to the SELECT's column order has no effect, but
                            // renaming a column in DbDescription does.
                            while (reader.Read())
                            {
                                resultat.Value.Add(new APE2()
                                                   {
                                                       Id = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCodeNaf.Id.Name),
                                                       Libelle = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCodeNaf.Libelle.Name)
                                                   });
                            }
                        }
                    }
                }

                // The check sits outside the connection's using, so the connection is already
                // released when the transaction is marked complete.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region CategorieRevenu
        /// <summary>
        /// Lit la liste des catégories de revenu.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<CategorieRevenu>> LireListeCategoriesRevenu()
        {
            // Same construction as LireListeAPE2: a ready result list, a new transaction scope and
            // a dedicated connection.
            BusinessResult<List<CategorieRevenu>> resultat = DalHelper.GetInstanceList<CategorieRevenu>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    // Selects Id and Libelle from VueCategorieRevenu with no filter, so the list
                    // covers the whole view in server order.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCategorieRevenu,
                                                                     DbDescription.CFGIP.VueCategorieRevenu.Id,
                                                                     DbDescription.CFGIP.VueCategorieRevenu.Libelle);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Both fields are mapped as strings, in the same way as the APE2
                                // list.
                                resultat.Value.Add(new CategorieRevenu()
                                                   {
                                                       Id = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCategorieRevenu.Id.Name),
                                                       Libelle = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCategorieRevenu.Libelle.Name)
                                                   });
                            }
                        }
                    }
                }

                // The scope is completed only on success; otherwise it is disposed uncompleted and
                // the transaction aborts.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region Regime fiscal
        /// <summary>
        /// Lit la liste des régimes fiscaux.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<RegimeFiscal>> LireListeRegimeFiscal()
        {
            // Follows the APE2 pattern, but the model carries three columns instead of two.
            BusinessResult<List<RegimeFiscal>> resultat = DalHelper.GetInstanceList<RegimeFiscal>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    // Adds a Code column to Id and Libelle; the three columns match the three
                    // properties set in the loop.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueRegimeFiscal,
                                                                     DbDescription.CFGIP.VueRegimeFiscal.Id,
                                                                     DbDescription.CFGIP.VueRegimeFiscal.Libelle,
                                                                     DbDescription.CFGIP.VueRegimeFiscal.Code);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                resultat.Value.Add(new RegimeFiscal()
                                                   {
                                                       Id = DataReaderHelper.GetValue<short>(reader, DbDescription.CFGIP.VueRegimeFiscal.Id.Name),
                                                       Libelle = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueRegimeFiscal.Libelle.Name),
                                                       Code = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueRegimeFiscal.Code.Name)
                                                   });
                            }
                        }
                    }
                }

                // Completion only on success, as in the other list reads.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region Pays
        /// <summary>
        /// Lit la liste des pays.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<Pays>> LireListePays(ConnectBase connexion)
        {
            // Unlike the methods above, this one can run on a connection supplied by the caller,
            // so it has to leave that connection as it found it.
            BusinessResult<List<Pays>> resultat = DalHelper.GetInstanceList<Pays>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                // With no connection supplied, a new Progiciel.Data.Connect is created here. If it
                // starts Closed, the check below opens it and the finally block closes it again.
                if (connexion == null)
                {
                    connexion = new Progiciel.Data.Connect();
                }

                // The state is captured before any Open call so that the finally block can tell a
                // connection the caller opened from one this method opened.
                ConnectionState etatConnexionInitiale = connexion.CurrentConnection.State; //Sauvegarde de l'état d'origine de la connexion.

                // A connection that is already open is used as is, which lets this read run inside
                // work the caller has already started on that connection.
                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // The FROM lists two tables and the WHERE equates their ResourceId, which is
                    // an inner join. A country with no ResourceString row for the current country
                    // and language is therefore left out of the list, not returned with an empty
                    // label.
                    using (SqlCommand command = connexion.CreateSqlCommand(@"SELECT [IW].[Country].[Id], [IW].[ResourceString].[Text] , [IW].[Country].[IsoAlpha3], [IW].[Country].[IsoNumeric] FROM [IW].[Country], [IW].[ResourceString] WHERE [IW].[Country].[ResourceId] = [IW].[ResourceString].[ResourceId] AND [IW].[ResourceString].[CountryId] = @CountryId AND [IW].[ResourceString].[LanguageId] = @LanguageId"))
                    {
                        // The country in the filter is the service context's country, so the
                        // labels depend on who is calling, not on any argument.
                        command.Parameters.Add(SqlParameterHelper.GetParameter("@CountryId", ServiceContext.Current.Country));
                        // The language is bound as the culture's two-letter ISO name; a French
                        // culture such as fr-FR, for example, gives "fr".
                        command.Parameters.Add(SqlParameterHelper.GetParameter("@LanguageId", ServiceContext.Current.Language.TwoLetterISOLanguageName));

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Id, Text, IsoAlpha3 and IsoNumeric are read by their literal
                                // names from the SQL above, so renaming a column there requires
                                // the same change here. IsoNumeric goes through
                                // GetNullableValue<short>, so a NULL in the database gives a null
                                // CodeIsoNum.
                                resultat.Value.Add(new Pays()
                                                   {
                                                       Id = DataReaderHelper.GetStringValue(reader, "Id"),
                                                       Libelle = DataReaderHelper.GetStringValue(reader, "Text"),
                                                       CodeIsoAlpha3 = DataReaderHelper.GetStringValue(reader, "IsoAlpha3"),
                                                       CodeIsoNum = DataReaderHelper.GetNullableValue<short>(reader, "IsoNumeric"),
                                                   });
                            }
                        }
                    }
                }
                finally
                {
                    // Only a connection that was Closed on entry is closed again. A connection the
                    // caller opened stays open for the caller's next commands.
                    if (etatConnexionInitiale == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                // Completion happens after the finally block, so the connection is in its original
                // state before the transaction is marked complete.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Lit un pays.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<Pays> LirePays(ConnectBase connexion, string codeIso)
        {
            // Value starts unset. If no country matches, the method returns a successful result
            // with no Pays in it.
            BusinessResult<Pays> resultat = new BusinessResult<Pays>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                if (connexion == null)
                {
                    connexion = new Progiciel.Data.Connect();
                }

                // The same open and restore handling as LireListePays, so a caller's open
                // connection stays open after the call.
                ConnectionState etatConnexionInitiale = connexion.CurrentConnection.State; //Sauvegarde de l'état d'origine de la connexion.

                if (connexion.CurrentConnection.State == ConnectionState.Closed)
                {
                    connexion.Open();
                }

                try
                {
                    // The query is the list query of LireListePays with one more condition,
                    // Country.Id = @Id, so the label still comes from the context's country and
                    // language.
                    using (SqlCommand command = connexion.CreateSqlCommand(@"SELECT [IW].[Country].[Id], [IW].[ResourceString].[Text] , [IW].[Country].[IsoAlpha3], [IW].[Country].[IsoNumeric] FROM [IW].[Country], [IW].[ResourceString] WHERE [IW].[Country].[Id] = @Id AND [IW].[Country].[ResourceId] = [IW].[ResourceString].[ResourceId] AND [IW].[ResourceString].[CountryId] = @CountryId AND [IW].[ResourceString].[LanguageId] = @LanguageId"))
                    {
                        // codeIso is compared with Country.Id, so it has to use the same format as
                        // the Id column of that table.
                        command.Parameters.Add(SqlParameterHelper.GetParameter("@Id", codeIso));
                        command.Parameters.Add(SqlParameterHelper.GetParameter("@CountryId", ServiceContext.Current.Country));
                        command.Parameters.Add(SqlParameterHelper.GetParameter("@LanguageId", ServiceContext.Current.Language.TwoLetterISOLanguageName));

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Only the first row is read. A country that has several resource
                            // strings for the same country and language would still give one Pays.
                            if (reader.Read())
                            {
                                resultat.Value = new Pays();
                                // Id is set from the argument, not from the Id column; the two are
                                // equal because of the WHERE condition above.
                                resultat.Value.Id = codeIso;
                                resultat.Value.Libelle = DataReaderHelper.GetStringValue(reader, "Text");
                                resultat.Value.CodeIsoAlpha3 = DataReaderHelper.GetStringValue(reader, "IsoAlpha3");
                                // IsoNumeric is nullable here too, so CodeIsoNum is null when the
                                // database holds NULL.
                                resultat.Value.CodeIsoNum = DataReaderHelper.GetNullableValue<short>(reader, "IsoNumeric");
                            }
                        }
                    }
                }
                finally
                {
                    // Restores the connection's initial state, as in LireListePays.
                    if (etatConnexionInitiale == ConnectionState.Closed)
                    {
                        connexion.Close();
                    }
                }

                // Commits only a successful read; a caller's ambient transaction decides the rest.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region Communes
        /// <summary>
        /// Lit la liste des communes à partir d'un identifiant et définit l'identifiant suivant.
        /// </summary>
        /// <param name="idAPartirDe"></param>
        /// <param name="idSuivant"></param>
        /// <returns></returns>
        internal static BusinessResult<List<Commune>> LireListeCommunes(Guid? idAPartirDe, out Guid? idSuivant)
        {
            // The query fetches one row more than a page. With 10001, a page holds 10000 communes,
            // and the 10001st row is used only to tell whether another page exists and where it
            // starts.
            int nbCommunes = 10001;
            // idSuivant stays null unless a lookahead row is read, and a null value tells the
            // caller that this page is the last.
            idSuivant = null;

            // The page list is created ready to fill, as in the other list reads.
            BusinessResult<List<Commune>> resultat = DalHelper.GetInstanceList<Commune>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    StringBuilder sql = new StringBuilder();

                    // The page size is written into the SQL text as a number; the lower bound on
                    // Id is the only value sent as a parameter.
                    sql.Append("SELECT TOP ");
                    sql.Append(nbCommunes);
                    // Column names come from DbDescription and are joined with ", ". Since
                    // DonneCommune reads by name, the columns listed here must include every
                    // column it reads.
                    sql.Append(DbDescription.CFGIP.VueCommune.Id.Name
                               + ", " + DbDescription.CFGIP.VueCommune.Nom.Name
                               + ", " + DbDescription.CFGIP.VueCommune.CodeInsee.Name
                               + ", " + DbDescription.CFGIP.VueCommune.CodePostal.Name + ", ");
                    // The FROM uses the view's SqlName. Together with the line above, the text
                    // becomes SELECT TOP 10001 followed by the six columns and the view.
                    sql.Append(DbDescription.CFGIP.VueCommune.DepartementId.Name
                               + ", " + DbDescription.CFGIP.VueCommune.IdPoint.Name
                               + " FROM " + DbDescription.CFGIP.VueCommune.SqlName);

                    if (!GuidHelper.IsNullOrEmpty(idAPartirDe))
                    {
                        // The comparison is ">=" and not ">" because the row kept in idSuivant was
                        // left out of the previous page, so it has to come back as the first row
                        // of this one. Rows are ordered by Id, so each page continues where the
                        // previous one stopped.
                        sql.Append(" WHERE " + DbDescription.CFGIP.VueCommune.Id.Name + ">= " + DbDescription.CFGIP.VueCommune.Id.ParameterName);
                    }

                    // Without this ORDER BY, TOP would return arbitrary rows, and the lookahead
                    // row would not be the smallest Id left after the page.
                    sql.Append(" ORDER BY " + DbDescription.CFGIP.VueCommune.Id.Name);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql.ToString()))
                    {
                        // The parameter is added under the same test as the WHERE clause above, so
                        // the SQL text and its parameters always agree.
                        if (!GuidHelper.IsNullOrEmpty(idAPartirDe))
                        {
                            command.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueCommune.Id.ParameterName, idAPartirDe));
                        }

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            // Rows are counted from 1, so the row whose number equals nbCommunes
                            // is the lookahead row.
                            int i = 1;
                            while (reader.Read())
                            {
                                // With 10001 rows returned, rows 1 to 10000 are added and the Id
                                // of row 10001 goes into idSuivant. With 10000 rows or fewer,
                                // every row is added and idSuivant stays null. A caller passes
                                // idSuivant back as idAPartirDe to read the next page.
                                if (i.Equals(nbCommunes))
                                {
                                    idSuivant = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueCommune.Id.Name);
                                }
                                else
                                {
                                    resultat.Value.Add(DonneCommune(reader));
                                }
                                i++;
                            }
                        }
                    }
                }

                // The page is committed only on success; a failure leaves the scope uncompleted.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Lit d'une commune en fonction d'un filtre.
        /// </summary>
        /// <param name="filtre">Un filtre devant contenir soit un id soit un code insee</param>
        /// <returns>La commune correspondante</returns>
        internal static BusinessResult<Commune> LireCommune(Lanlavik.Progiciel.Data.PostalAddress.City filtre)
        {
            // Value is reset to null explicitly, so a search that finds nothing returns a success
            // with no Commune.
            BusinessResult<Commune> resultat = new BusinessResult<Commune>();
            resultat.Value = null;

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    // Construction de la requête
                    StringBuilder sqlBuilder = new StringBuilder();
                    // Despite its name, premier becomes true once a first condition has been
                    // written, and decides whether the next one starts with WHERE or AND. With Id
                    // and Code both set, for example, the text becomes " WHERE Id = @Id AND
                    // CodeInsee = @CodeInsee", with the names taken from DbDescription.
                    bool premier = false;

                    // The SELECT lists the six columns DonneCommune reads, so the mapper finds
                    // each of them.
                    string select = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCommune,
                                                                        DbDescription.CFGIP.VueCommune.Id,
                                                                        DbDescription.CFGIP.VueCommune.Nom,
                                                                        DbDescription.CFGIP.VueCommune.CodeInsee,
                                                                        DbDescription.CFGIP.VueCommune.CodePostal,
                                                                        DbDescription.CFGIP.VueCommune.DepartementId,
                                                                        DbDescription.CFGIP.VueCommune.IdPoint);

                    sqlBuilder.Append(select);

                    // A null or empty Id adds no condition, so any filter field left empty does
                    // not restrict the search.
                    if (!string.IsNullOrEmpty(filtre.Id))
                    {
                        if (!premier)
                        {
                            sqlBuilder.Append(" WHERE ");
                        }
                        else
                        {
                            sqlBuilder.Append(" AND ");
                        }
                        sqlBuilder.Append(DbDescription.CFGIP.VueCommune.Id.Name + " = " + DbDescription.CFGIP.VueCommune.Id.ParameterName);
                        premier = true;
                    }

                    // The filter's Code is compared with the view's CodeInsee column.
                    if (!string.IsNullOrEmpty(filtre.Code))
                    {
                        if (!premier)
                        {
                            sqlBuilder.Append(" WHERE ");
                        }
                        else
                        {
                            sqlBuilder.Append(" AND ");
                        }
                        sqlBuilder.Append(DbDescription.CFGIP.VueCommune.CodeInsee.Name + " = " + DbDescription.CFGIP.VueCommune.CodeInsee.ParameterName);
                        premier = true;
                    }

                    // Name is matched with an equality test, so the comparison is exact and
                    // subject to the column's collation.
                    if (!string.IsNullOrEmpty(filtre.Name))
                    {
                        if (!premier)
                        {
                            sqlBuilder.Append(" WHERE ");
                        }
                        else
                        {
                            sqlBuilder.Append(" AND ");
                        }
                        sqlBuilder.Append(DbDescription.CFGIP.VueCommune.Nom.Name + " = " + DbDescription.CFGIP.VueCommune.Nom.ParameterName);
                        premier = true;
                    }

                    // PostalCode is the last optional condition. When all four fields are empty,
                    // no WHERE is written and the whole view is queried.
                    if (!string.IsNullOrEmpty(filtre.PostalCode))
                    {
                        if (!premier)
                        {
                            sqlBuilder.Append(" WHERE ");
                        }
                        else
                        {
                            sqlBuilder.Append(" AND ");
                        }
                        sqlBuilder.Append(DbDescription.CFGIP.VueCommune.CodePostal.Name + " = " + DbDescription.CFGIP.VueCommune.CodePostal.ParameterName);
                        premier = true;
                    }

                    using (SqlCommand commande = connexion.CreateSqlCommand(sqlBuilder.ToString()))
                    {
                        // All four parameters are bound whether or not their condition was
                        // written. A parameter that the text does not reference is sent but not
                        // used.
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueCommune.Id.ParameterName, filtre.Id));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueCommune.CodeInsee.ParameterName, filtre.Code));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueCommune.Nom.ParameterName, filtre.Name));
                        commande.Parameters.Add(SqlParameterHelper.GetParameter(DbDescription.CFGIP.VueCommune.CodePostal.ParameterName, filtre.PostalCode));

                        using (SqlDataReader reader = commande.ExecuteReader())
                        {
                            // Only the first row is kept. There is no ORDER BY, so when the filter
                            // matches several communes, which one is returned depends on the
                            // server; with an empty filter it is simply the first row of the view.
                            if (reader.Read())
                            {
                                resultat.Value = DonneCommune(reader);
                            }
                        }
                    }
                }

                // Committed only on success, as in the page read.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Remonte un commune par rapport à une ligne d'un retour de requête
        /// </summary>
        /// <param name="reader">La ligne remontée par la base de données</param>
        /// <returns>La commune construite</returns>
        private static Commune DonneCommune(IDataReader reader)
        {
            // Shared by LireListeCommunes and LireCommune, so both queries must select every
            // column read here. Id is read as a Guid and the five other fields as strings, IdPoint
            // included.
            return new Commune()
                   {
                       Id = DataReaderHelper.GetGuidValue(reader, DbDescription.CFGIP.VueCommune.Id.Name),
                       Nom = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCommune.Nom.Name),
                       CodeInsee = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCommune.CodeInsee.Name),
                       CodePostal = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCommune.CodePostal.Name),
                       IdDepartement = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCommune.DepartementId.Name),
                       IdPoint = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCommune.IdPoint.Name),
                   };
        }
        #endregion

        #region Department
        /// <summary>
        /// Lit la liste des départements.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<Departement>> LireListeDepartements()
        {
            // Same scope, connection and mapping pattern as the first list reads in this class.
            BusinessResult<List<Departement>> resultat = DalHelper.GetInstanceList<Departement>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    // Selects Id and Nom from VueDepartement with no filter or ordering.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueDepartement,
                                                                     DbDescription.CFGIP.VueDepartement.Id,
                                                                     DbDescription.CFGIP.VueDepartement.Nom);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Both columns are read as strings, so the Departement Id is a
                                // string like the APE2 codes.
                                resultat.Value.Add(new Departement()
                                                   {
                                                       Id = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueDepartement.Id.Name),
                                                       Nom = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueDepartement.Nom.Name)
                                                   });
                            }
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region Titres
        /// <summary>
        /// Lit la liste des titres
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<Titre>> LireListeTitres(ConnectBase connexion)
        {
            // The CFGIPDataAccessSession takes the connection and the result; the connection may
            // come from a caller.
            BusinessResult<List<Titre>> resultat = DalHelper.GetInstanceList<Titre>();

            // The session replaces the TransactionScope and Connect pair of the older methods.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // false keeps only the domain condition, so every Titre of the current domain is
                // listed.
                string sql = CreerRequeteLectureTitre(false);

                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    // The domain comes from the service context, so the list depends on the
                    // caller's domain.
                    command.SetParam(DbDescription.CFGIP.VueTitre.DomaineId, ServiceContext.Current.DomainId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // RemplirTitre is the single mapper for both Titre reads, so the
                            // columns it reads must stay in CreerRequeteLectureTitre's SELECT.
                            resultat.Value.Add(RemplirTitre(reader));
                        }
                    }
                }

                if (resultat.IsSuccess)
                {
                    // The session is completed only when the read succeeded.
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Lit le détails d'un titre.
        /// </summary>
        /// <param name="titre"></param>
        /// <returns></returns>
        internal static BusinessResult<Titre> LireTitre(ConnectBase connexion, Titre titre)
        {
            // The guard throws before any database work, so a null titre or an empty Id never
            // reaches the query.
            if (titre == null || GuidHelper.IsNullOrEmpty(titre.Id))
            {
                throw new ArgumentException("ParametresTiersService.LireTitre : Parametre incorrect");
            }

            BusinessResult<Titre> resultat = new BusinessResult<Titre>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // true adds the Id condition after the domain one, so the lookup stays within the
                // current domain.
                string sql = CreerRequeteLectureTitre(true);

                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    // Both parameters are bound, matching the two conditions that
                    // CreerRequeteLectureTitre(true) writes.
                    command.SetParam(DbDescription.CFGIP.VueTitre.Id, titre.Id);
                    command.SetParam(DbDescription.CFGIP.VueTitre.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // A Titre missing from this domain leaves Value null while the result
                        // stays a success.
                        if (reader.Read())
                        {
                            resultat.Value = RemplirTitre(reader);
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Crée la requête de lecture des titres
        /// </summary>
        /// <param name="besoinClauseWhere"></param>
        /// <returns></returns>
        private static string CreerRequeteLectureTitre(bool besoinClauseWhere)
        {
            // requete is the SELECT, FROM and WHERE parts joined in that order.
            string requete;
            // The four fields listed here are exactly the four RemplirTitre reads.
            string clauseSelect = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>()
                                                                       {
                                                                           DbDescription.CFGIP.VueTitre.Id,
                                                                           DbDescription.CFGIP.VueTitre.Code,
                                                                           DbDescription.CFGIP.VueTitre.Libelle,
                                                                           DbDescription.CFGIP.VueTitre.LibelleListe
                                                                       });
            // The FROM is appended to the select clause, giving SELECT ... FROM VueTitre.
            string requeteSelect = SelectQueryHelper.AddFromClauseToSelectClause(clauseSelect, DbDescription.CFGIP.VueTitre);
            // Starting from string.Empty, the helper writes the first, domain condition; every
            // query built here is therefore limited to the current domain.
            string clauseWhere = WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueTitre.DomaineId);
            if (besoinClauseWhere)
            {
                // The Id condition is appended to the existing clause, which gives domain and Id
                // both.
                clauseWhere = WhereQueryHelper.AddParamConditionToWhereClause(clauseWhere, DbDescription.CFGIP.VueTitre.Id);
            }
            // Simple concatenation, so the where helper has to return text that begins with its
            // own keyword or separator.
            requete = requeteSelect + clauseWhere;

            return requete;
        }

        /// <summary>
        /// Remplit un titre
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static Titre RemplirTitre(DataAccessReaderResult reader)
        {
            // Reads through the DataAccessReaderResult overloads that take field descriptions, not
            // column name strings.
            return new Titre()
                   {
                       Id = reader.GetGuidValue(DbDescription.CFGIP.VueTitre.Id),
                       Code = reader.GetStringValue(DbDescription.CFGIP.VueTitre.Code),
                       Libelle = reader.GetStringValue(DbDescription.CFGIP.VueTitre.Libelle),
                       LibelleListe = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe)
                   };
        }
        #endregion

        #region CPF

        /// <summary>
        /// Lit la liste des CPF.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<CPF>> LireListeCPF()
        {
            // Same pattern as the other scope-based list reads.
            BusinessResult<List<CPF>> resultat = DalHelper.GetInstanceList<CPF>();

            using (TransactionScope scope = TransactionScopeHelper.GetNewTransactionScope())
            {
                using (Connect connexion = Connect.OpenNew())
                {
                    // Selects Id and Libelle from VueCodeCPF with no filter.
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCodeCPF,
                                                                     DbDescription.CFGIP.VueCodeCPF.Id,
                                                                     DbDescription.CFGIP.VueCodeCPF.Libelle);

                    using (SqlCommand command = connexion.CreateSqlCommand(sql))
                    {
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Both fields are read as strings.
                                resultat.Value.Add(new CPF()
                                                   {
                                                       Id = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCodeCPF.Id.Name),
                                                       Libelle = DataReaderHelper.GetStringValue(reader, DbDescription.CFGIP.VueCodeCPF.Libelle.Name)
                                                   });
                            }
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    scope.Complete();
                }
            }
            return resultat;
        }

        #endregion

        #region Méthodes CUD

        /// <summary>
        /// Enregistre la liste des titres pour creer, modifier ou supprimer.
        /// </summary>
        /// <param name="listeTitresAjoutes"></param>
        /// <param name="listeTitresModifies"></param>
        /// <param name="listeTitresSupprimes"></param>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult EnregistrerListeTitres(List<Titre> listeTitresAjoutes, List<Titre> listeTitresModifies, List<Titre> listeTitresSupprimes, ConnectBase connexion)
        {
            // The three helpers all receive this one result, so a violation recorded by any of
            // them is visible to the checks here.
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            // The outer session wraps the three steps; each helper also opens a session of its own
            // on the same connection argument.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // Additions run first, and only for a non-empty list.
                if (listeTitresAjoutes != null && listeTitresAjoutes.Count != 0)
                {
                    AjouterTitresEnBase(connexion, listeTitresAjoutes, resultat);
                }

                // Modifications and deletions run only if the additions left the result a success.
                if (resultat.IsSuccess)
                {
                    if (listeTitresModifies != null && listeTitresModifies.Count != 0)
                    {
                        ModifierTitresEnBase(connexion, listeTitresModifies, resultat);
                    }

                    // Deletions also require the modifications to have succeeded, so a failure
                    // stops the later steps.
                    if (resultat.IsSuccess && listeTitresSupprimes != null && listeTitresSupprimes.Count != 0)
                    {
                        SupprimerTitresEnBase(connexion, listeTitresSupprimes, resultat);
                    }
                }

                // The outer session is completed only when all three steps succeeded; otherwise it
                // is disposed uncompleted.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        #region CategorieService
        /// <summary>
        /// Tells whether any accounting info row of the current domain points to the given
        /// CategorieService.
        /// </summary>
        internal static Lanlavik.Data.BusinessResult<bool> CategorieServiceEstUtilise(Guid id)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // This session overload takes no connection argument, only the result.
            using (var session = new CFGIPDataAccessSession(resultat))
            {
                // Only the CategorieServiceId column is selected; its value is never read, since
                // the answer depends only on whether a row exists.
                var selectClause = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2, DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CategorieServiceId);

                // Domain condition first.
                var whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId);
                // The category condition is appended, giving domain AND category.
                whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CategorieServiceId);

                var query = selectClause + whereClause;

                using (var command = session.CreateSqlCommand(query))
                {
                    // The two bindings match the two conditions written above.
                    command.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.CategorieServiceId, id);
                    using (var reader = command.ExecuteReader())
                    {
                        // Read returns true when at least one row exists, so Value is true as soon
                        // as one accounting info row uses the category, and false for none.
                        resultat.Value = reader.Read();
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Same add, modify, delete order and stop-on-failure rule as EnregistrerListeTitres, but
        /// deletions take bare ids and no connection is passed.
        /// </summary>
        internal static Lanlavik.Data.BusinessResult EnregistrerListeCategorieService(IList<CategorieService> listeCategorieServiceAjoutes, IList<CategorieService> listeCategorieServiceModifies, IList<System.Guid> listeIdCategorieServiceSupprimes)
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // Additions only for a non-empty list.
                if (listeCategorieServiceAjoutes != null && listeCategorieServiceAjoutes.Count != 0)
                {
                    AjouterCategorieServiceEnBase(listeCategorieServiceAjoutes, resultat);
                }

                // Later steps are skipped once the result has failed.
                if (resultat.IsSuccess)
                {
                    if (listeCategorieServiceModifies != null && listeCategorieServiceModifies.Count != 0)
                    {
                        ModifierCategorieServiceEnBase(listeCategorieServiceModifies, resultat);
                    }

                    // Deletions need the modifications to have succeeded as well.
                    if (resultat.IsSuccess && listeIdCategorieServiceSupprimes != null && listeIdCategorieServiceSupprimes.Count != 0)
                    {
                        SupprimerCategorieServiceEnBase(listeIdCategorieServiceSupprimes, resultat);
                    }
                }

                // Completion only after all the steps that ran succeeded.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Deletes each listed id through a stored procedure, scoped to the current domain.
        /// </summary>
        private static void SupprimerCategorieServiceEnBase(IList<System.Guid> listeIdCategorieServiceSupprimes, BusinessResult businessResult)
        {
            // The list is checked again here, so the method does nothing for a null or empty list
            // even when called directly.
            if (listeIdCategorieServiceSupprimes != null
                && listeIdCategorieServiceSupprimes.Count > 0)
            {
                // The nested session shares the caller's result, so a failure here is seen by the
                // caller's later checks.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (System.Guid id in listeIdCategorieServiceSupprimes)
                    {
                        // A new command is created for each id, so parameters never carry over
                        // from one id to the next.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CategorieServiceSupprime"))
                        {
                            // Domain and Id are the procedure's only two inputs.
                            command.SetParam(DbDescription.CFGIP.CategorieService.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Id, id);

                            // One stored procedure call per id, in list order.
                            command.ExecuteNonQuery();
                        }
                    }

                    // The nested session is completed only if the shared result is still a
                    // success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Updates each listed category through a stored procedure, on its own session over the
        /// shared result.
        /// </summary>
        private static void ModifierCategorieServiceEnBase(IList<CategorieService> listeCategorieServiceModifies, BusinessResult businessResult)
        {
            if (listeCategorieServiceModifies != null
                && listeCategorieServiceModifies.Count > 0)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (CategorieService categorieService in listeCategorieServiceModifies)
                    {
                        // One command per category, as in the deletion helper.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CategorieServiceModifie"))
                        {
                            // Domain, Id, Code and Libelle are sent, so the procedure gets both
                            // the key and the new values.
                            command.SetParam(DbDescription.CFGIP.CategorieService.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Id, categorieService.Id);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Code, categorieService.Code);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Libelle, categorieService.Libelle);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Adds each listed category through a stored procedure. The Id comes from the model, not
        /// from the database.
        /// </summary>
        private static void AjouterCategorieServiceEnBase(IList<CategorieService> listeCategorieServiceAjoutes, BusinessResult businessResult)
        {
            if (listeCategorieServiceAjoutes != null
                && listeCategorieServiceAjoutes.Count > 0)
            {
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (CategorieService categorieService in listeCategorieServiceAjoutes)
                    {
                        // One command per category.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.CategorieServiceAjoute"))
                        {
                            // The same four parameters as the modification, here for an insert.
                            command.SetParam(DbDescription.CFGIP.CategorieService.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Id, categorieService.Id);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Code, categorieService.Code);
                            command.SetParam(DbDescription.CFGIP.CategorieService.Libelle, categorieService.Libelle);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Supprime les titres en base.
        /// </summary>
        /// <param name="listeTitresSupprimes"></param>
        /// <param name="businessResult"></param>
        private static void SupprimerTitresEnBase(ConnectBase connexion, List<Titre> listeTitresSupprimes, Lanlavik.Data.BusinessResult businessResult)
        {
            if (listeTitresSupprimes != null || listeTitresSupprimes.Count > 0)
            {
                // The nested session runs on the connection given by the caller and shares its
                // result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (Titre titre in listeTitresSupprimes)
                    {
                        // One command per Titre, each calling the deletion procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TitreSupprimer"))
                        {
                            // Parameters are set by column-name string, not by field description
                            // as in the category helpers.
                            command.SetParam(DbDescription.CFGIP.VueTitre.Id.Name, titre.Id);
                            command.SetParam(DbDescription.CFGIP.VueTitre.DomaineId.Name, ServiceContext.Current.DomainId);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Modifie les titres en base.
        /// </summary>
        /// <param name="listeTitresModifies"></param>
        /// <param name="businessResult"></param>
        private static void ModifierTitresEnBase(ConnectBase connexion, List<Titre> listeTitresModifies, Lanlavik.Data.BusinessResult businessResult)
        {
            if (listeTitresModifies != null || listeTitresModifies.Count > 0)
            {
                // The nested session runs on the caller's connection and shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (Titre titre in listeTitresModifies)
                    {
                        // One command per Titre, each calling the modification procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TitreModifier"))
                        {
                            // Id, Code, domain, Libelle and LibelleListe are sent, the same set as
                            // for an addition.
                            command.SetParam(DbDescription.CFGIP.VueTitre.Id.Name, titre.Id);
                            command.SetParam(DbDescription.CFGIP.VueTitre.Code.Name, titre.Code);
                            command.SetParam(DbDescription.CFGIP.VueTitre.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.VueTitre.Libelle.Name, titre.Libelle);
                            command.SetParam(DbDescription.CFGIP.VueTitre.LibelleListe.Name, titre.LibelleListe);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute les titres en base.
        /// </summary>
        /// <param name="listeTitresAjoutes"></param>
        /// <param name="businessResult"></param>
        private static void AjouterTitresEnBase(ConnectBase connexion, List<Titre> listeTitresAjoutes, Lanlavik.Data.BusinessResult businessResult)
        {
            if (listeTitresAjoutes != null || listeTitresAjoutes.Count > 0)
            {
                // The nested session runs on the caller's connection and shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (Titre titre in listeTitresAjoutes)
                    {
                        // One command per Titre, each calling the insert procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TitreAjouter"))
                        {
                            // The Id is supplied by the model, not by the database.
                            command.SetParam(DbDescription.CFGIP.VueTitre.Id.Name, titre.Id);
                            command.SetParam(DbDescription.CFGIP.VueTitre.Code.Name, titre.Code);
                            command.SetParam(DbDescription.CFGIP.VueTitre.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.VueTitre.Libelle.Name, titre.Libelle);
                            command.SetParam(DbDescription.CFGIP.VueTitre.LibelleListe.Name, titre.LibelleListe);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }
        #endregion

        #region Vérification si un titre est utilisé

        /// <summary>
        /// Tells whether a Titre is referenced by a personne physique or by an entreprise; Value
        /// starts false and turns true on the first use found.
        /// </summary>
        internal static Lanlavik.Data.BusinessResult<bool> TitreEstUtilise(ConnectBase connexion, Titre titre)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // The session runs on the connection passed in and shares the result.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // On regarde si le titre est utilisé dans une personne physique
                string sqlPersonnePhysique = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId);
                // The count query gets one condition, TitreId equals the parameter. The query has
                // no domain condition.
                string clauseWherePP = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId);
                // The WHERE text is appended to the count query.
                sqlPersonnePhysique += clauseWherePP;

                using (DataAccessCommand commandPP = session.CreateSqlCommand(sqlPersonnePhysique))
                {
                    // Bound to the Titre's Id; a null titre fails at this point.
                    commandPP.SetParam(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId, titre.Id);

                    DataAccessScalarResult retourPP = commandPP.ExecuteScalar();
                    // COUNT returns an int, so CommandResult unboxes directly to int. A count of 1
                    // or more means the Titre is in use.
                    if ((int)retourPP.CommandResult >= 1)
                    {
                        resultat.Value = true;
                    }
                }

                // The entreprise query runs only when no personne physique uses the Titre, so one
                // use is enough to skip the second query.
                if (resultat.Value == false)
                {
                    //On regarde si le titre est utilisé dans une entreprise
                    string sqlEntreprise = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId);
                    // Same construction, on VueEntrepriseDescription and its TitreId.
                    string clauseWhereEnt = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueEntrepriseDescription.TitreId);
                    sqlEntreprise += clauseWhereEnt;

                    using (DataAccessCommand commandEnt = session.CreateSqlCommand(sqlEntreprise))
                    {
                        commandEnt.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.TitreId, titre.Id);

                        DataAccessScalarResult retourPP = commandEnt.ExecuteScalar();
                        // Any count of 1 or more marks the Titre as used.
                        if ((int)retourPP.CommandResult >= 1)
                        {
                            resultat.Value = true;
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region NAFU
        /// <summary>
        /// Lit la liste des NAFU.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<NAFU>> LireListeNAFU()
        {
            // Uses the Progiciel DataAccessSession type directly, not the CFGIP session used
            // elsewhere in this class.
            var resultat = DalHelper.GetInstanceList<NAFU>();
            using (var session = new Progiciel.Data.SqlClient.DataAccessSession(resultat))
            {
                // Selects Id, BA, BIC, BNC and Libelle with no filter, so every NAFU row in the
                // view is read.
                string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCodeNAFU,
                                                                 DbDescription.CFGIP.VueCodeNAFU.Id,
                                                                 DbDescription.CFGIP.VueCodeNAFU.BA,
                                                                 DbDescription.CFGIP.VueCodeNAFU.BIC,
                                                                 DbDescription.CFGIP.VueCodeNAFU.BNC,
                                                                 DbDescription.CFGIP.VueCodeNAFU.Libelle);

                using (var command = session.CreateSqlCommand(sql))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var nafu = new NAFU();
                            // The view's Id column fills the model's Code property.
                            nafu.Code = reader.GetStringValue(DbDescription.CFGIP.VueCodeNAFU.Id.Name);
                            // BA, BIC and BNC are read as booleans, one per column.
                            nafu.BA = reader.GetValue<bool>(DbDescription.CFGIP.VueCodeNAFU.BA.Name);
                            nafu.BIC = reader.GetValue<bool>(DbDescription.CFGIP.VueCodeNAFU.BIC.Name);
                            nafu.BNC = reader.GetValue<bool>(DbDescription.CFGIP.VueCodeNAFU.BNC.Name);
                            nafu.Libelle = reader.GetStringValue(DbDescription.CFGIP.VueCodeNAFU.Libelle.Name);
                            resultat.Value.Add(nafu);
                        }
                    }
                }
            }
            return resultat;
        }
        /// <summary>
        /// Lit un NAFU.
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<NAFU> LireNAFU(string code)
        {
            // Value stays unset when no row matches the code.
            var resultat = new BusinessResult<NAFU>();

            using (Progiciel.Data.SqlClient.DataAccessSession session = new Progiciel.Data.SqlClient.DataAccessSession(resultat))
            {
                // Literal SQL on [CFGIP].[VueCodeNAFU], with the code as @Id.
                using (var command = session.CreateSqlCommand("SELECT Id, BA, BIC, BNC, Libelle FROM [CFGIP].[VueCodeNAFU] Where Id = @Id"))
                {

                    // The code travels as a parameter, not inside the SQL text.
                    command.Parameters.Add(SqlParameterHelper.GetParameter("@Id", code));

                    using (var reader = command.ExecuteReader())
                    {
                        // Only the first matching row is mapped.
                        if (reader.Read())
                        {
                            resultat.Value = new NAFU();
                            // Columns are read by the literal names used in the SQL above, so the
                            // two have to change together.
                            resultat.Value.Code = reader.GetStringValue("Id");
                            resultat.Value.BA = reader.GetValue<bool>("BA");
                            resultat.Value.BIC = reader.GetValue<bool>("BIC");
                            resultat.Value.BNC = reader.GetValue<bool>("BNC");
                            resultat.Value.Libelle = reader.GetStringValue("Libelle");
                        }
                    }
                }
            }
            return resultat;
        }
        #endregion

        #region Gestion des fonctions interlocuteurs

        #region Méthodes CUD

        /// <summary>
        /// Enregistre les listes de fonctions de de l'interlocuteur
        /// </summary>
        /// <param name="listeFonctionsAjoutees"></param>
        /// <param name="listeFonctionsModifiees"></param>
        /// <param name="listeFonctionsSupprimees"></param>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult EnregistrerListeFonctionsInterlocuteurs(List<FonctionInterlocuteur> listeFonctionsAjoutees, List<FonctionInterlocuteur> listeFonctionsModifiees, List<FonctionInterlocuteur> listeFonctionsSupprimees, ConnectBase connexion)
        {
            // The three helpers receive session.Connection, so their nested sessions run on the
            // connection this outer session uses.
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // Additions first, only for a non-empty list.
                if (listeFonctionsAjoutees != null && listeFonctionsAjoutees.Count != 0)
                {
                    AjouterFonctionsInterlocuteursEnBase(session.Connection, listeFonctionsAjoutees, resultat);
                }

                // Modifications and deletions run only if the additions succeeded.
                if (resultat.IsSuccess)
                {
                    if (listeFonctionsModifiees != null && listeFonctionsModifiees.Count != 0)
                    {
                        ModifierFonctionsInterlocuteursEnBase(session.Connection, listeFonctionsModifiees, resultat);
                    }

                    // Deletions also need the modifications to have succeeded.
                    if (resultat.IsSuccess && listeFonctionsSupprimees != null && listeFonctionsSupprimees.Count != 0)
                    {
                        SupprimerFonctionsInterlocuteursEnBase(session.Connection, listeFonctionsSupprimees, resultat);
                    }
                }

                // Completion only when every step that ran succeeded.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Supprime les fonctions des interlocuteurs en base.
        /// </summary>
        /// <param name="connexion"></param>
        /// <param name="listeFonctionsSupprimees"></param>
        /// <param name="businessResult"></param>
        private static void SupprimerFonctionsInterlocuteursEnBase(ConnectBase connexion, List<FonctionInterlocuteur> listeFonctionsSupprimees, Lanlavik.Data.BusinessResult businessResult)
        {
            // Repeats the null and empty check, so a direct call with nothing to delete does
            // nothing.
            if (listeFonctionsSupprimees != null
                && listeFonctionsSupprimees.Count > 0)
            {
                // The nested session runs on the outer session's connection and shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (FonctionInterlocuteur fonction in listeFonctionsSupprimees)
                    {
                        // One command per function, each calling the deletion procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.FonctionInterlocuteurSupprime"))
                        {
                            // Domain and Id identify the function to delete.
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Id, fonction.Id);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Modifie les fonctions des interlocuteurs en base.
        /// </summary>
        /// <param name="connexion"></param>
        /// <param name="listeFonctionsModifiees"></param>
        /// <param name="businessResult"></param>
        private static void ModifierFonctionsInterlocuteursEnBase(ConnectBase connexion, List<FonctionInterlocuteur> listeFonctionsModifiees, Lanlavik.Data.BusinessResult businessResult)
        {
            // Same guard as the other helpers.
            if (listeFonctionsModifiees != null
                && listeFonctionsModifiees.Count > 0)
            {
                // The nested session runs on the connection passed in and shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (FonctionInterlocuteur fonctionInterlocuteur in listeFonctionsModifiees)
                    {
                        // One command per function, each calling the modification procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.FonctionInterlocuteurModifie"))
                        {
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Id, fonctionInterlocuteur.Id);
                            // TypeFonction goes through EnumHelper.GetDataValue before binding;
                            // LireListeFonctionsInterlocuteurs reads this column back as a string
                            // and passes it to EnumHelper.Parse.
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.TypeFonctionInterlocuteurCode, EnumHelper.GetDataValue(fonctionInterlocuteur.TypeFonction));
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Code, fonctionInterlocuteur.Code);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Libelle, fonctionInterlocuteur.Libelle);
                            // The visibility flag is sent along with the other editable fields.
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.VisibleDansLesListes, fonctionInterlocuteur.VisibleDansLesListes);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute les fonctions des interlocuteurs en base.
        /// </summary>
        /// <param name="connexion"></param>
        /// <param name="listeFonctionsAjoutees"></param>
        /// <param name="businessResult"></param>
        private static void AjouterFonctionsInterlocuteursEnBase(ConnectBase connexion, List<FonctionInterlocuteur> listeFonctionsAjoutees, Lanlavik.Data.BusinessResult businessResult)
        {
            // Same guard as the other helpers.
            if (listeFonctionsAjoutees != null
                && listeFonctionsAjoutees.Count > 0)
            {
                // The nested session runs on the connection passed in and shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, businessResult))
                {
                    foreach (FonctionInterlocuteur fonction in listeFonctionsAjoutees)
                    {
                        // One command per function, each calling the insert procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.FonctionInterlocuteurAjoute"))
                        {
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Id, fonction.Id);
                            // The type is converted the same way as in the modification helper, so
                            // added and modified rows store it in one format.
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.TypeFonctionInterlocuteurCode, EnumHelper.GetDataValue(fonction.TypeFonction));
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Code, fonction.Code);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.Libelle, fonction.Libelle);
                            command.SetParam(DbDescription.CFGIP.FonctionInterlocuteur.VisibleDansLesListes, fonction.VisibleDansLesListes);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lit la liste des fonctions de l'interlocuteurs
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<FonctionInterlocuteur>> LireListeFonctionsInterlocuteurs()
        {
            // Lists the functions of the current domain.
            BusinessResult<List<FonctionInterlocuteur>> resultat = DalHelper.GetInstanceList<FonctionInterlocuteur>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // The five selected columns are the ones read in the loop below.
                string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueFonctionInterlocuteur,
                                                                        DbDescription.CFGIP.VueFonctionInterlocuteur.Id,
                                                                        DbDescription.CFGIP.VueFonctionInterlocuteur.TypeFonctionInterlocuteurCode,
                                                                        DbDescription.CFGIP.VueFonctionInterlocuteur.Code,
                                                                        DbDescription.CFGIP.VueFonctionInterlocuteur.Libelle,
                                                                        DbDescription.CFGIP.VueFonctionInterlocuteur.VisibleDansLesListes);

                // The only condition is the domain.
                string clauseConstructionWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueFonctionInterlocuteur.DomaineId);
                // Plain string concatenation of the SELECT and the WHERE.
                string queryBuilder = sql + clauseConstructionWhere;

                using (DataAccessCommand command = session.CreateSqlCommand(queryBuilder.ToString()))
                {
                    // The domain comes from the service context.
                    command.SetParam(DbDescription.CFGIP.VueFonctionInterlocuteur.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            FonctionInterlocuteur fonction = new FonctionInterlocuteur();
                            fonction.Id = reader.GetGuidValue(DbDescription.CFGIP.VueFonctionInterlocuteur.Id);
                            fonction.Code = reader.GetStringValue(DbDescription.CFGIP.VueFonctionInterlocuteur.Code);

                            TypeFonctionInterlocuteur typeFonction;
                            // The stored type code is parsed back into the enum. A code that does
                            // not parse does not stop the read.
                            if (EnumHelper.Parse<TypeFonctionInterlocuteur>(reader.GetStringValue(DbDescription.CFGIP.VueFonctionInterlocuteur.TypeFonctionInterlocuteurCode), out typeFonction))
                            {
                                fonction.TypeFonction = typeFonction;
                            }
                            else
                            {
                                // When parsing fails, the type falls back to the enum's zero
                                // value, so the function is still listed but with that default
                                // type.
                                fonction.TypeFonction = (TypeFonctionInterlocuteur)0;
                            }

                            fonction.Libelle = reader.GetStringValue(DbDescription.CFGIP.VueFonctionInterlocuteur.Libelle);
                            // The flag is read as a boolean.
                            fonction.VisibleDansLesListes = reader.GetValue<bool>(DbDescription.CFGIP.VueFonctionInterlocuteur.VisibleDansLesListes);

                            resultat.Value.Add(fonction);
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }
        #region FonctionEstUtilise

        /// <summary>
        /// Regarde si la fonction intrlocuteur est utilisée.
        /// </summary>
        /// <param name="fonction"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult<bool> FonctionEstUtilise(FonctionInterlocuteur fonction)
        {
            // Value starts false and is set true, with a validation violation, when the function
            // is found in use.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // Sélection des contact tiers pour cette fontion
                string sqlContact = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueContactTiers,
                                                                        DbDescription.CFGIP.VueContactTiers.FonctionInterlocuteurId);

                // One condition, FonctionInterlocuteurId equals the parameter, with no domain
                // condition.
                string clauseCondContact = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueContactTiers.FonctionInterlocuteurId);
                string querryContact = sqlContact + clauseCondContact;

                using (DataAccessCommand commandContact = session.CreateSqlCommand(querryContact))
                {
                    // Bound to the function's Id.
                    commandContact.SetParam(DbDescription.CFGIP.VueContactTiers.FonctionInterlocuteurId, fonction.Id);

                    using (DataAccessReaderResult readerContact = commandContact.ExecuteReader())
                    {
                        // One row is enough; the function's Code is passed as the argument of the
                        // violation message.
                        if (readerContact.Read())
                        {
                            // Un contact tiers utilise cette fonction
                            resultat.Value = true;
                            // The violation is added at Error level under the FonctionEstUtilisee
                            // message key.
                            resultat.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, "CFGIP.General.Parametres.Tiers.ParametresTiers.FonctionEstUtilisee", new object[] { fonction.Code });
                        }
                        else
                        {
                            // Explicitly false when no contact uses the function.
                            resultat.Value = false;
                        }
                    }
                }

                // Si on n'a pas déjà trouver un contact tiers, on en recherche un dans les associations avec les services
                if (resultat.IsSuccess && !resultat.Value)
                {
                    // Sélection des associations entreprises pour cette fontion
                    string sqlAssociation = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueAssociationEntrepriseV2,
                                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId);

                    // The association check mirrors the contact check, on
                    // VueAssociationEntrepriseV2.
                    string clausecContact = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId);
                    string querryAssociation = sqlAssociation + clausecContact;

                    using (DataAccessCommand commandAssociation = session.CreateSqlCommand(querryAssociation))
                    {
                        // Same Id binding as the contact query.
                        commandAssociation.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId, fonction.Id);

                        using (DataAccessReaderResult readerAssociation = commandAssociation.ExecuteReader())
                        {
                            // Any row means the function is in use, and the same violation is
                            // added.
                            if (readerAssociation.Read())
                            {
                                // Une association entreprise utilise cette fonction
                                resultat.Value = true;
                                resultat.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, "CFGIP.General.Parametres.Tiers.ParametresTiers.FonctionEstUtilisee", new object[] { fonction.Code });
                            }
                            else
                            {
                                // Explicitly false when no association uses the function either.
                                resultat.Value = false;
                            }
                        }
                    }
                }
                // Complete is called here without an IsSuccess check, so the session is completed
                // even after a violation has been recorded.
                session.Complete();
            }
            return resultat;
        }

        #endregion

        #endregion

        #region LireListeCategorieJuridique

        /// <summary>
        /// Méthode chargée de lister les catégories juridiques
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<CategorieJuridique>> LireListeCategorieJuridique()
        {
            // Lists every CategorieJuridique with no domain or other filter.
            var resultat = DalHelper.GetInstanceList<CategorieJuridique>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // The SELECT holds CodeInsee, LibelleLong and LibelleCourt, the three columns the
                // mapper reads.
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCategorieJuridique,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.CodeInsee,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.LibelleLong,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.LibelleCourt);

                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row is mapped by RemplirCategorieJuridique, shared with the
                            // single read.
                            resultat.Value.Add(RemplirCategorieJuridique(reader));
                        }
                    }

                    // Complete is called inside the command's using, but still within the session,
                    // and only on success.
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return resultat;
        }

        #endregion

        #region LireCategorieJuridique

        /// <summary>
        /// Méthode chargée de lire une catégorie juridique
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<CategorieJuridique> LireCategorieJuridique(string codeInsee)
        {
            // Value stays unset when no category has the given code.
            var resultat = new BusinessResult<CategorieJuridique>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                #region Construction de la requéte sql

                // Same three columns as the list read.
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCategorieJuridique,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.CodeInsee,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.LibelleLong,
                                                                   DbDescription.CFGIP.VueCategorieJuridique.LibelleCourt);

                // One condition on CodeInsee, appended to the SELECT.
                string clausewhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCategorieJuridique.CodeInsee);
                query = query + clausewhere;

                #endregion

                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {
                    // The code is bound as a parameter.
                    command.SetParam(DbDescription.CFGIP.VueCategorieJuridique.CodeInsee, codeInsee);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first matching row is mapped.
                        if (reader.Read())
                        {
                            resultat.Value = RemplirCategorieJuridique(reader);
                        }
                    }

                    // Completion only on success.
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }

        #endregion

        #region RemplirCategorieJuridique

        /// <summary>
        /// Méthode chargé de remplir une catégorie juridique
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static CategorieJuridique RemplirCategorieJuridique(DataAccessReaderResult reader)
        {
            // LibelleLong fills Libelle and LibelleCourt fills LibelleCourt; values are read by
            // column name string.
            return new CategorieJuridique()
                   {
                       CodeInsee = reader.GetStringValue(DbDescription.CFGIP.VueCategorieJuridique.CodeInsee.Name),
                       Libelle = reader.GetStringValue(DbDescription.CFGIP.VueCategorieJuridique.LibelleLong.Name),
                       LibelleCourt = reader.GetStringValue(DbDescription.CFGIP.VueCategorieJuridique.LibelleCourt.Name)
                   };
        }

        #endregion

        #region Régime fiscal TVA
        /// <summary>
        /// Recupere la liste des Regimes Fiscaux TVA
        /// </summary>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static BusinessResult<List<RegimeFiscalTVA>> LireListeRegimeFiscalTVA(ConnectBase connexion)
        {
            // Lists the VAT regimes on the connection passed in.
            BusinessResult<List<RegimeFiscalTVA>> resultat = DalHelper.GetInstanceList<RegimeFiscalTVA>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // Code and Libelle only, no filter.
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueRegimeFiscalTva, DbDescription.CFGIP.VueRegimeFiscalTva.Code, DbDescription.CFGIP.VueRegimeFiscalTva.Libelle);

                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            RegimeFiscalTVA regimeFiscalTva = new RegimeFiscalTVA();
                            // Both fields are read as strings through their field descriptions.
                            regimeFiscalTva.Code = reader.GetStringValue(DbDescription.CFGIP.VueRegimeFiscalTva.Code);
                            regimeFiscalTva.Libelle = reader.GetStringValue(DbDescription.CFGIP.VueRegimeFiscalTva.Libelle);

                            resultat.Value.Add(regimeFiscalTva);
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        #endregion

        #region Méthodes concernant les activités
        /// <summary>
        /// Lit la liste des activités.
        /// </summary>
        /// <param name="connexion"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult<List<Activite>> LireListeActivite(ConnectBase connexion)
        {
            // Lists the activities of the current domain.
            BusinessResult<List<Activite>> resultat = DalHelper.GetInstanceList<Activite>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // Id, Code and Libelle are selected.
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueCodeActivite,
                                                                   DbDescription.CFGIP.VueCodeActivite.Id,
                                                                   DbDescription.CFGIP.VueCodeActivite.Code,
                                                                   DbDescription.CFGIP.VueCodeActivite.Libelle);

                // The domain condition is appended directly to the query string.
                query += WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCodeActivite.DomaineId);

                using (DataAccessCommand command = session.CreateSqlCommand(query))
                {
                    // The domain comes from the service context.
                    command.SetParam(DbDescription.CFGIP.VueCodeActivite.DomaineId, ServiceContext.Current.DomainId);
                    // The using has no braces, so it covers the whole while loop, and the reader
                    // is disposed once every row has been read.
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            // Id is read as a Guid, Code and Libelle as strings.
                            Activite activite = new Activite()
                                                {
                                                    Id = reader.GetGuidValue(DbDescription.CFGIP.VueCodeActivite.Id),
                                                    Code = reader.GetStringValue(DbDescription.CFGIP.VueCodeActivite.Code),
                                                    Libelle = reader.GetStringValue(DbDescription.CFGIP.VueCodeActivite.Libelle)
                                                };
                            resultat.Value.Add(activite);
                        }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Vérifie si une activité est utilisée.
        /// </summary>
        /// <param name="idActivite"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult<bool> VerifieUtilisationActivite(ConnectBase connexion, System.Guid idActivite)
        {
            // Value is set from a row count in the accounting info table.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // string.Format writes the CodeActiviteId column name twice, as {0} in COUNT and
                // in the WHERE, and the parameter name as {1}, which gives SELECT COUNT(column)
                // FROM [CFGIP].[EntrepriseDescriptionInfosComptables] WHERE column=parameter. The
                // query reads that table directly, not a view.
                using (var cmdSelect = session.CreateSqlCommand(string.Format(CultureInfo.InvariantCulture, "SELECT COUNT({0}) FROM [CFGIP].[EntrepriseDescriptionInfosComptables] WHERE {0}={1}", DbDescription.CFGIP.EntrepriseDescriptionInfosComptables.CodeActiviteId.Name, DbDescription.CFGIP.EntrepriseDescriptionInfosComptables.CodeActiviteId.ParameterName)))
                {
                    // The parameter is set by the same ParameterName that the SQL text uses.
                    cmdSelect.SetParam(DbDescription.CFGIP.EntrepriseDescriptionInfosComptables.CodeActiviteId.ParameterName, idActivite);
                    // A COUNT query always returns one row, so the nullable int holds a value
                    // here.
                    int nombreEnregistrements = cmdSelect.ExecuteScalar().CommandResultAsInt.Value;

                    // A count of 1 or more means the activity is in use.
                    resultat.Value = nombreEnregistrements > 0;
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region Categorie de Service
        /// <summary>
        /// Lists the service categories of the current domain, using the query built by
        /// CreerRequeteLectureCategorieService.
        /// </summary>
        internal static Lanlavik.Data.BusinessResult<List<CategorieService>> LireListeCategorieService(ConnectBase connexion)
        {
            BusinessResult<List<CategorieService>> resultat = DalHelper.GetInstanceList<CategorieService>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                string sql = CreerRequeteLectureCategorieService();
                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    // The domain binding matches the only condition of that query.
                    command.SetParam(DbDescription.CFGIP.VueCategorieService.DomaineId, ServiceContext.Current.DomainId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row is mapped by RemplirCategorieService.
                            resultat.Value.Add(RemplirCategorieService(reader));
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }
        /// <summary>
        /// Crée la requête de lecture des catégories de service
        /// </summary>
        /// <returns></returns>
        private static string CreerRequeteLectureCategorieService()
        {
            // Id, Code and Libelle, the three fields the mapper reads.
            string clauseSelect = SelectQueryHelper.CreateSelectClause(new List<DataAccessFieldDescription>()
                                                                       {
                                                                           DbDescription.CFGIP.VueCategorieService.Id,
                                                                           DbDescription.CFGIP.VueCategorieService.Code,
                                                                           DbDescription.CFGIP.VueCategorieService.Libelle
                                                                       });
            // The FROM on VueCategorieService is appended to the select clause.
            string requeteSelect = SelectQueryHelper.AddFromClauseToSelectClause(clauseSelect, DbDescription.CFGIP.VueCategorieService);
            // The domain is the only condition.
            string clauseWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueCategorieService.DomaineId);

            string requete = requeteSelect + clauseWhere;
            return requete;
        }

        /// <summary>
        /// Remplit une catégorie de service
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static CategorieService RemplirCategorieService(DataAccessReaderResult reader)
        {
            // Id is read through DataReaderHelper, which needs the reader cast to IDataReader;
            // Code and Libelle use the reader's own methods.
            return new CategorieService()
                   {
                       Id = DataReaderHelper.GetGuidValue((IDataReader)reader, DbDescription.CFGIP.VueCategorieService.Id.Name),
                       Code = reader.GetStringValue(DbDescription.CFGIP.VueCategorieService.Code),
                       Libelle = reader.GetStringValue(DbDescription.CFGIP.VueCategorieService.Libelle)
                   };
        }
        #endregion

        #region Méthodes CUD

        /// <summary>
        /// Enregistre la liste des activtés
        /// </summary>
        /// <param name="connexion"></param>
        /// <param name="listeActivitesAjoutes"></param>
        /// <param name="listeActivitesModifies"></param>
        /// <param name="listeActivitesSupprimes"></param>
        /// <returns></returns>
        internal static Lanlavik.Data.BusinessResult EnregistrerListeActivites(ConnectBase connexion, IList<Activite> listeActivitesAjoutes, IList<Activite> listeActivitesModifies, IList<Guid> listeActivitesSupprimes)
        {
            // The outer session runs on the connection passed in. The three helpers take no
            // connection and open their own sessions on the shared result.
            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // Additions first, only for a non-empty list.
                if (listeActivitesAjoutes != null && listeActivitesAjoutes.Count != 0)
                {
                    AjouterActivitesEnBase(listeActivitesAjoutes, resultat);
                }

                // Modifications and deletions run only if the additions succeeded.
                if (resultat.IsSuccess)
                {
                    if (listeActivitesModifies != null && listeActivitesModifies.Count != 0)
                    {
                        ModifierActivitesEnBase(listeActivitesModifies, resultat);
                    }

                    // Deletions also need the modifications to have succeeded.
                    if (resultat.IsSuccess && listeActivitesSupprimes != null && listeActivitesSupprimes.Count != 0)
                    {
                        SupprimerActivitesEnBase(listeActivitesSupprimes, resultat);
                    }
                }

                // Completion only when every step that ran succeeded.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        private static void SupprimerActivitesEnBase(IList<Guid> listeActivitesSupprimes, BusinessResult businessResult)
        {
            // Repeats the guard, so a direct call with an empty list does nothing.
            if (listeActivitesSupprimes != null
                && listeActivitesSupprimes.Count > 0)
            {
                // The nested session shares the result but receives no connection.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (Guid id in listeActivitesSupprimes)
                    {
                        // One command per id, each calling the deletion procedure.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.ActiviteSupprime"))
                        {
                            // The parameters are described by the CodeActivite table description,
                            // not by the VueCodeActivite view used for reading.
                            command.SetParam(DbDescription.CFGIP.CodeActivite.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Id, id);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        private static void ModifierActivitesEnBase(IList<Activite> listeActivitesModifies, BusinessResult businessResult)
        {
            if (listeActivitesModifies != null
                && listeActivitesModifies.Count > 0)
            {
                // The nested session shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (Activite activite in listeActivitesModifies)
                    {
                        // One command per activity.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.ActiviteModifie"))
                        {
                            // Domain, Id, Code and Libelle are sent.
                            command.SetParam(DbDescription.CFGIP.CodeActivite.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Id, activite.Id);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Code, activite.Code);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Libelle, activite.Libelle);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }

        private static void AjouterActivitesEnBase(IList<Activite> listeActivitesAjoutes, BusinessResult businessResult)
        {
            if (listeActivitesAjoutes != null
                && listeActivitesAjoutes.Count > 0)
            {
                // The nested session shares the result.
                using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(businessResult))
                {
                    foreach (Activite activite in listeActivitesAjoutes)
                    {
                        // One command per activity, each calling the insert procedure; the Id
                        // comes from the model.
                        using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.ActiviteAjoute"))
                        {
                            command.SetParam(DbDescription.CFGIP.CodeActivite.DomaineId, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Id, activite.Id);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Code, activite.Code);
                            command.SetParam(DbDescription.CFGIP.CodeActivite.Libelle, activite.Libelle);

                            command.ExecuteNonQuery();
                        }
                    }

                    // Completion only on success.
                    if (businessResult.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
        }
        #endregion

        #region ChargerDossierEstLieElreNex

        /// <summary>
        /// Méthode chargée de savoir si un dossier est lié à amicmopta
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        internal static BusinessResult<bool> ChargerDossierEstLieElreNex(int domaineId, Guid dossierId)
        {
            // The domain is a parameter of this method, not taken from the service context, so a
            // caller can query another domain. Value stays false when the dossier has no row.
            BusinessResult<bool> retour = new BusinessResult<bool>();
            // The format fills in the EstLieElrenex column, the view, the domain and enterprise
            // third-party columns with their parameters, and the date column. TOP (1) with ORDER
            // BY date DESC keeps only the most recent description of the dossier.
            string sql = string.Format(CultureInfo.InvariantCulture, 
                    "SELECT  TOP (1) {0} FROM {1} where {2} = {3} AND {4} = {5} ORDER BY {6} DESC;",
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EstLieElrenex.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.DomaineId.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.DomaineId.ParameterName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EntrepriseDescriptionEntrepriseTiersId.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EntrepriseDescriptionEntrepriseTiersId.ParameterName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EntrepriseDescriptionADate.SqlName
                );
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                using (var cmdSelect = session.CreateSqlCommand(sql))
                {
                    // The parameters are bound by field description and match the names written
                    // into the SQL.
                    cmdSelect.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.DomaineId, domaineId);
                    cmdSelect.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EntrepriseDescriptionEntrepriseTiersId, dossierId);

                    using (var reader = cmdSelect.ExecuteReader())
                    {
                        // At most one row exists because of TOP (1).
                        if (reader.Read())
                        {
                            // The flag of the latest description becomes the result.
                            retour.Value = reader.GetValue<bool>(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptables.EstLieElrenex);
                        }
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }

        #endregion

        #region ChargerTypeFacturationElectroniqueClient

        /// <summary>
        /// Méthode chargée de lire le type de facturation électronique reçue pour un client
        /// </summary>
        /// <param name="domaineId">L'identifiant du domaine fonctionnel</param>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>Le type de facturation électronique du client (Neant sans description comptable)</returns>
        internal static BusinessResult<int> ChargerTypeFacturationElectroniqueClient(int domaineId, Guid dossierId)
        {
            // Like ChargerDossierEstLieElreNex, this reads only the most recent description of the
            // dossier, here from the V2 view.
            BusinessResult<int> retour = new BusinessResult<int>();
            // The same TOP (1) ... ORDER BY date DESC template, selecting
            // TypeFacturationElectroniqueClientId instead of the flag.
            string sql = string.Format(CultureInfo.InvariantCulture,
                    "SELECT  TOP (1) {0} FROM {1} where {2} = {3} AND {4} = {5} ORDER BY {6} DESC;",
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationElectroniqueClientId.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId.ParameterName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionEntrepriseTiersId.SqlName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionEntrepriseTiersId.ParameterName,
                    DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionADate.SqlName
                );
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                using (var cmdSelect = session.CreateSqlCommand(sql))
                {
                    // The domain comes from the argument, not from the context.
                    cmdSelect.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.DomaineId, domaineId);
                    cmdSelect.SetParam(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.EntrepriseDescriptionEntrepriseTiersId, dossierId);

                    using (var reader = cmdSelect.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // A NULL column gives TypeFacturationElectroniqueClient.Neant as an
                            // int. When no row exists at all, Value keeps its default of 0.
                            retour.Value = reader.GetNullableValue<int>(DbDescription.CFGIP.VueEntrepriseDescriptionInfosComptablesV2.TypeFacturationElectroniqueClientId)
                                ?? (int)TypeFacturationElectroniqueClient.Neant;
                        }
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }

        #endregion

        #region gestion des types conventions

        #region réccuperations des types conventions
        /// <summary>
        /// Méthode chargée de recupere la liste des type de conventions
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<List<TypeConvention>> LireListeTypeConvention()
        {
            // Loads every TypeConvention with its EDI formats; partner types are not read here.
            BusinessResult<List<TypeConvention>> retour = DalHelper.GetInstanceList<TypeConvention>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                #region Construction de la requête

                // The select clause uses the nine shared fields of DonnerChampsVueTypeConvention.
                string requeteSelect = SelectQueryHelper.CreateSelectClause(DonnerChampsVueTypeConvention());
                // FROM VueTypeConvention with no WHERE, so the query returns types from every
                // domain, not only the current one.
                requeteSelect = SelectQueryHelper.AddFromClauseToSelectClause(requeteSelect, DbDescription.CFGIP.VueTypeConvention);

                #endregion

                using (DataAccessCommand command = session.CreateSqlCommand(requeteSelect))
                {
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows are mapped by RemplirTypeConvention; the format lists are
                            // filled in afterwards.
                            retour.Value.Add(RemplirTypeConvention(reader));
                        }
                    }
                }

                // The formats are read only after the reader is closed. LireTypeFormatEDI opens
                // its own session and runs one query per type.
                if (retour.IsSuccess && retour.Value.Count > 0)
                {
                    foreach (TypeConvention convention in retour.Value)
                    {
                        // Each call reads one type's formats, limited to the current domain.
                        var resultat = LireTypeFormatEDI(convention.Id);

                        // Merging carries any violation from the format read into this result.
                        retour.Merge(resultat);

                        if (!retour.IsSuccess)
                        {
                            // The first failed format read stops the loop, and the remaining types
                            // keep no format list.
                            break;
                        }

                        // Each FormatEDI value is wrapped in a TypeConventionFormatEDI, producing
                        // the same list shape as LireTypeConvention.
                        convention.ListeFormatEDI = resultat.Value.Select(value => new TypeConventionFormatEDI { FormatEDI = value }).ToList();
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region suppression d'un type de conventions
        /// <summary>
        /// Méthode chargée de supprimer un type de convention
        /// </summary>
        /// <param name="typeConventionId"></param>
        /// <returns></returns>
        internal static BusinessResult SupprimerTypeConvention(Guid typeConventionId)
        {
            BusinessResult retour = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // A stored procedure carries out the deletion, keyed by domain and id.
                using (DataAccessCommand command = session.CreateStoredProcCommand("[CFGIP].[TypeConventionSupprimer]"))
                {
                    // Parameters are set by column-name string.
                    command.SetParam(DbDescription.CFGIP.TypeConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.TypeConvention.Id.Name, typeConventionId);

                    command.ExecuteNonQuery();
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region test pour savoir si un type de convention est suprrimable
        /// <summary>
        /// Méthode chargée de vérifier si un type de conventions est supprimable
        /// </summary>
        /// <param name="typeConventionId"></param>
        /// <returns></returns>
        internal static BusinessResult<bool> EstTypeConventionSupprimable(Guid typeConventionId)
        {
            // Value starts false, so a type counts as deletable only once a count proves it
            // unused.
            BusinessResult<bool> retour = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // The first count looks for conventions of this type in the current domain.
                string requete = GetSqlExisterTypeConvTableConvention();
                using (DataAccessCommand command = session.CreateSqlCommand(requete))
                {
                    // Domain and type id match the two conditions of
                    // GetSqlExisterTypeConvTableConvention.
                    command.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueConvention.TypeConventionId, typeConventionId);

                    using (DataAccessScalarResult reader = command.ExecuteScalar())
                    {
                        int? nombre = reader.CommandResultAsInt;

                        // A null count leaves Value false, which also skips both later checks.
                        if (nombre.HasValue)
                        {
                            // Deletable only if the count is 0. For example, a type used by 2
                            // conventions gives false.
                            retour.Value = nombre.GetValueOrDefault() < 1;
                        }
                    }
                }

                // The second count runs only if no convention uses the type.
                if (retour.IsSuccess && retour.Value)
                {
                    // This count looks at partner-type links in the current domain.
                    requete = GetSqlExisteTypeConvTablePartenaireTypeConv();
                    using (DataAccessCommand command = session.CreateSqlCommand(requete))
                    {
                        command.SetParam(DbDescription.CFGIP.VuePartenaireTypeConvention.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.VuePartenaireTypeConvention.TypeConventionId, typeConventionId);

                        using (DataAccessScalarResult reader = command.ExecuteScalar())
                        {
                            int? nombre = reader.CommandResultAsInt;

                            if (nombre.HasValue)
                            {
                                // The same rule: a count of 0 keeps Value true.
                                retour.Value = nombre.GetValueOrDefault() < 1;
                            }
                        }
                    }
                }

                // The third count runs only if the first two found nothing.
                if (retour.IsSuccess && retour.Value)
                {
                    // This count looks at AssociationConvention.
                    requete = GetSqlExisteTypeConvTableAssocieConvention();
                    using (DataAccessCommand command = session.CreateSqlCommand(requete))
                    {
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.TypeConventionId, typeConventionId);

                        using (DataAccessScalarResult reader = command.ExecuteScalar())
                        {
                            int? nombre = reader.CommandResultAsInt;

                            if (nombre.HasValue)
                            {
                                // Value ends true only when all three counts are 0. Counts of 0, 0
                                // and 1 give false.
                                retour.Value = nombre.GetValueOrDefault() < 1;
                            }
                        }
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region ajout d'un type de convention
        /// <summary>
        /// Méthode chargée d'ajouter un types de convention
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult AjouterTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            #region Controle des arguments en entrée

            // A null list throws before any session opens; an empty list opens a session and sends
            // nothing.
            if (listeTypeConvention == null)
            {
                throw new ArgumentNullException("listeTypeConvention", "La liste de TypeConvention ne peut pas être null.");
            }

            #endregion

            // This method's own result, which EnregistrerTypeConvention merges into its own.
            BusinessResult retour = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // One stored procedure command serves the whole list and is filled again for each
                // convention.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TypeConventionAjouter"))
                {
                    foreach (TypeConvention convention in listeTypeConvention)
                    {
                        // The check comes before each convention, so nothing more is sent after a
                        // failure.
                        if (!retour.IsSuccess)
                        {
                            break;
                        }

                        // Clearing first keeps the previous convention's parameters from being
                        // sent again alongside the new values.
                        command.ClearParams();
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Id.Name, convention.Id);
                        // TypeFlux is sent as its numeric value.
                        command.SetParam(DbDescription.CFGIP.TypeConvention.TypeFluxId.Name, EnumHelper.GetNumericValue(convention.TypeFlux));
                        command.SetParam(DbDescription.CFGIP.TypeConvention.PartenaireEDIId.Name, convention.PartenaireEDIId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.EmetteurId.Name, convention.EmetteurId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.TiersDeclarantId.Name, convention.TiersDeclarantId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Code.Name, convention.Code);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Libelle.Name, convention.Libelle);
                        // DateDebut and DateFin go in as given on the model.
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DateDebut.Name, convention.DateDebut);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DateFin.Name, convention.DateFin);

                        // formats stays null when the convention has no EDI format, and that null
                        // is what AffecteParametre receives.
                        List<int> formats = null;
                        if (!EnumerableHelper.IsNullOrEmpty(convention.ListeFormatEDI))
                        {
                            // Each format becomes its numeric value.
                            formats = convention.ListeFormatEDI.Select(format => EnumHelper.GetNumericValue(format.FormatEDI)).ToList();
                        }

                        // The list is attached under the name ListeFormat.
                        Lanlavik.CFGIP.General.DalHelper.AffecteParametre(formats, "ListeFormat", command);

                        // Partner types follow the same rule: null when there are none.
                        List<int> types = null;
                        if (!EnumerableHelper.IsNullOrEmpty(convention.ListeTypePartenaire))
                        {
                            types = convention.ListeTypePartenaire.Select(type => EnumHelper.GetNumericValue(type.TypePartenaire)).ToList();
                        }

                        // Attached under the name ListeTypePartenaire.
                        Lanlavik.CFGIP.General.DalHelper.AffecteParametre(types, "ListeTypePartenaire", command);

                        // One procedure call per convention.
                        command.ExecuteNonQuery();
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region modification d'un type de convention

        /// <summary>
        /// Méthode chargée de modifier des types de convention
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult ModifierTypeConvention(IEnumerable<TypeConvention> listeTypeConvention)
        {
            #region Controle des arguments en entrée

            // Same argument check as AjouterTypeConvention.
            if (listeTypeConvention == null)
            {
                throw new ArgumentNullException("listeTypeConvention", "La liste de TypeConvention ne peut pas être null.");
            }

            #endregion

            BusinessResult retour = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // Same single reused command as the addition, but with the modification procedure.
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.TypeConventionModifier"))
                {
                    foreach (TypeConvention convention in listeTypeConvention)
                    {
                        // Stops before the next convention once the result has failed.
                        if (!retour.IsSuccess)
                        {
                            break;
                        }

                        // Clears the previous convention's parameters.
                        command.ClearParams();
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Id.Name, convention.Id);
                        // The same parameter set as the addition, TypeFlux as a number included.
                        command.SetParam(DbDescription.CFGIP.TypeConvention.TypeFluxId.Name, EnumHelper.GetNumericValue(convention.TypeFlux));
                        command.SetParam(DbDescription.CFGIP.TypeConvention.PartenaireEDIId.Name, convention.PartenaireEDIId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.EmetteurId.Name, convention.EmetteurId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.TiersDeclarantId.Name, convention.TiersDeclarantId);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Code.Name, convention.Code);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.Libelle.Name, convention.Libelle);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DateDebut.Name, convention.DateDebut);
                        command.SetParam(DbDescription.CFGIP.TypeConvention.DateFin.Name, convention.DateFin);

                        // formats is null when the convention has no EDI format.
                        List<int> formats = null;
                        if (!EnumerableHelper.IsNullOrEmpty(convention.ListeFormatEDI))
                        {
                            formats = convention.ListeFormatEDI.Select(format => EnumHelper.GetNumericValue(format.FormatEDI)).ToList();
                        }

                        // Attached under the same name, ListeFormat.
                        Lanlavik.CFGIP.General.DalHelper.AffecteParametre(formats, "ListeFormat", command);

                        // types is null when the convention has no partner type.
                        List<int> types = null;
                        if (!EnumerableHelper.IsNullOrEmpty(convention.ListeTypePartenaire))
                        {
                            types = convention.ListeTypePartenaire.Select(type => EnumHelper.GetNumericValue(type.TypePartenaire)).ToList();
                        }

                        // Attached under ListeTypePartenaire.
                        Lanlavik.CFGIP.General.DalHelper.AffecteParametre(types, "ListeTypePartenaire", command);

                        // One procedure call per convention.
                        command.ExecuteNonQuery();
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region lire un types de conventions
        /// <summary>
        /// Méthode chargée de récuperer un type de convention
        /// </summary>
        /// <returns></returns>
        internal static BusinessResult<TypeConvention> LireTypeConvention(TypeConvention typeConvention)
        {
            // The read runs in three stages: the TypeConvention row, then its EDI formats, then
            // its partner types. Each later stage runs only when the one before it found a row and
            // succeeded.
            BusinessResult<TypeConvention> retour = new BusinessResult<TypeConvention>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // The query looks the type up by Id when the Id is set, and by Code otherwise.
                string requete = GetSqlLireTypeConvention(typeConvention);
                using (DataAccessCommand command = session.CreateSqlCommand(requete))
                {
                    // The domain is bound in both cases.
                    command.SetParam(DbDescription.CFGIP.VueTypeConvention.DomaineId, ServiceContext.Current.DomainId);

                    // The same test as in GetSqlLireTypeConvention, so the bound parameter always
                    // matches the condition written in the SQL.
                    if (!GuidHelper.IsNullOrEmpty(typeConvention.Id))
                    {
                        command.SetParam(DbDescription.CFGIP.VueTypeConvention.Id, typeConvention.Id);
                    }
                    else
                    {
                        command.SetParam(DbDescription.CFGIP.VueTypeConvention.Code, typeConvention.Code);
                    }

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first row is mapped. A lookup by Code that matches several rows
                        // keeps whichever comes first.
                        if (reader.Read())
                        {
                            retour.Value = RemplirTypeConvention(reader);
                        }
                    }
                }

                // The formats are read only for a type that was found.
                if (retour.IsSuccess && retour.Value != null)
                {
                    var resultat = LireTypeFormatEDI(retour.Value.Id);

                    // Merging passes on any failure from the format read.
                    retour.Merge(resultat);

                    // Any failure or missing list leaves an empty format list. Since the failure
                    // was already merged, the overall result still reports it.
                    if (retour.IsSuccess && resultat.Value != null)
                    {
                        retour.Value.ListeFormatEDI = resultat.Value
                                                              .Select(item => new TypeConventionFormatEDI { FormatEDI = item })
                                                              .ToList();
                    }
                    else
                    {
                        retour.Value.ListeFormatEDI = new List<TypeConventionFormatEDI>();
                    }
                }

                // Partner types are read only if the format stage did not fail.
                if (retour.IsSuccess && retour.Value != null)
                {
                    // The query selects TypePartenaireId for this domain and type.
                    requete = GetSqlLireTypeConventionTypePartenaire();
                    using (DataAccessCommand command = session.CreateSqlCommand(requete))
                    {
                        command.SetParam(DbDescription.CFGIP.VueTypeConventionTypePartenaire.DomaineId, ServiceContext.Current.DomainId);
                        // The Id read from the database is used, so a lookup by Code also finds
                        // the partner types.
                        command.SetParam(DbDescription.CFGIP.VueTypeConventionTypePartenaire.TypeConventionId, retour.Value.Id);

                        using (DataAccessReaderResult reader = command.ExecuteReader())
                        {
                            List<TypeConventionTypePartenaire> partenaires = new List<TypeConventionTypePartenaire>();

                            while (reader.Read())
                            {
                                // Each stored short is converted to the TypePartenaire enum.
                                partenaires.Add(new TypeConventionTypePartenaire
                                                {
                                                    TypePartenaire = EnumHelper.GetValueOfEnum<TypePartenaire>(reader.GetValue<short>(DbDescription.CFGIP.VueTypeConventionTypePartenaire.TypePartenaireId))
                                                });
                            }

                            // Both branches assign a list, so ListeTypePartenaire is never null
                            // after this stage; no rows give an empty list.
                            if (!EnumerableHelper.IsNullOrEmpty(partenaires))
                            {
                                retour.Value.ListeTypePartenaire = partenaires;
                            }
                            else
                            {
                                retour.Value.ListeTypePartenaire = new List<TypeConventionTypePartenaire>();
                            }
                        }
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region enregistrement de la liste des types de conventions
        /// <summary>
        /// Méthode chargée d'eregistrer la liste des types de conventions
        /// </summary>
        /// <param name="listeAjout"></param>
        /// <param name="listeModif"></param>
        /// <param name="listeSuppr"></param>
        /// <returns></returns>
        internal static BusinessResult EnregistrerTypeConvention(IEnumerable<TypeConvention> listeAjout, IEnumerable<TypeConvention> listeModif, IEnumerable<Guid> listeSuppr)
        {
            // Each called method opens its own session and returns its own result, which is merged
            // here. The outer session wraps all three steps.
            BusinessResult retour = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(retour))
            {
                // Additions only for a non-empty list.
                if (!EnumerableHelper.IsNullOrEmpty(listeAjout))
                {
                    retour.Merge(AjouterTypeConvention(listeAjout));
                }

                // Modifications only if the additions succeeded.
                if (retour.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeModif))
                {
                    retour.Merge(ModifierTypeConvention(listeModif));
                }

                // Deletions only if both earlier steps succeeded.
                if (retour.IsSuccess && !EnumerableHelper.IsNullOrEmpty(listeSuppr))
                {
                    // The loop does not check retour between ids, so every id in listeSuppr is
                    // passed to SupprimerTypeConvention.
                    foreach (Guid typeConvention in listeSuppr)
                    {
                        retour.Merge(SupprimerTypeConvention(typeConvention));
                    }
                }

                // Completion only on success.
                if (retour.IsSuccess)
                {
                    session.Complete();
                }
            }

            return retour;
        }
        #endregion

        #region méthodes internes Lire type de convention

        /// <summary>
        /// Méthode chargée de recupere les formats edi d'un type de convention
        /// </summary>
        /// <returns></returns>
        private static BusinessResult<List<FormatEDI>> LireTypeFormatEDI(Guid typeConventionId)
        {
            // Value starts as an empty list. Callers can then call Select on it without a null
            // check, and a type with no formats gives an empty list.
            BusinessResult<List<FormatEDI>> resultat = new BusinessResult<List<FormatEDI>>();
            resultat.Value = new List<FormatEDI>();

            // The query filters on domain and type convention id.
            string sql = GetSqlLireTypeConventionFormat();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    // The bindings match those two conditions.
                    command.SetParam(DbDescription.CFGIP.VueTypeConventionFormat.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueTypeConventionFormat.TypeConventionId, typeConventionId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each stored FormatEDIId short is converted to the FormatEDI enum.
                            resultat.Value.Add(EnumHelper.GetValueOfEnum<FormatEDI>(reader.GetValue<short>(DbDescription.CFGIP.VueTypeConventionFormat.FormatEDIId)));
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }
        #endregion

        #region méthodes pour la recerche des types de conventions
        /// <summary>
        /// Méthode chargée de recupere la liste des types de conventions en fonction d'un filrtret
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        internal static BusinessResult<List<TypeConvention>> LireListeTypeConvention(FiltreTypeConvention filtre)
        {
            // The search runs in two stages: it first collects the matching ids, then loads each
            // TypeConvention in full.
            var resultat = new BusinessResult<List<TypeConvention>>();
            resultat.Value = new List<TypeConvention>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                #region Construction requete

                // The query is built from the filter; a null filter keeps only the domain
                // condition.
                string sql = GetSqlLireTypeConventionFiltre(filtre);

                #endregion 
                
                // The ids are kept so that the reader can be closed before the per-id reads begin.
                List<Guid> identifiants = new List<Guid>();

                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    // The date parameters are bound whenever a filter exists, even when a date is
                    // null and its condition was not written.
                    if (filtre != null)
                    {
                        command.SetParam(DbDescription.CFGIP.VueTypeConvention.DateDebut, filtre.DateDebut);
                        command.SetParam(DbDescription.CFGIP.VueTypeConvention.DateFin, filtre.DateFin);
                    }

                    // The domain is always bound.
                    command.SetParam(DbDescription.CFGIP.VueTypeConvention.DomaineId, ServiceContext.Current.DomainId);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Only the Id is selected by the filter query.
                            identifiants.Add(reader.GetGuidValue(DbDescription.CFGIP.VueTypeConvention.Id));
                        }
                    }
                }

                // No id found leaves the empty list created above.
                if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(identifiants))
                {
                    resultat.Value = new List<TypeConvention>();

                    foreach (Guid guid in identifiants)
                    {
                        // A probe holding only the Id makes LireTypeConvention read by Id. Each
                        // call opens its own session and also loads the formats and partner types.
                        BusinessResult<TypeConvention> typeRetour = LireTypeConvention(new TypeConvention { Id = guid });

                        resultat.Merge(typeRetour);

                        // The first failure stops the loop.
                        if (!resultat.IsSuccess)
                        {
                            break;
                        }

                        // A type is added only after a successful read. A read that finds no row
                        // adds a null entry.
                        resultat.Value.Add(typeRetour.Value);
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }
        #endregion

        #region méthodes pour verifier si un code est déjà utilisé pour un type de conventions
        /// <summary>
        /// Méthode chargée de verifier l'existance d'un code de conventions
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        internal static BusinessResult<bool> ExisteCodeTypeConvention(string code)
        {
            // Value is true when the code already exists in the current domain.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // A COUNT(1) query on code and domain.
                string sql = GetSqlExisteCodeTypeConvention();
                using (DataAccessCommand command = session.CreateSqlCommand(sql))
                {
                    command.SetParam(DbDescription.CFGIP.VueTypeConvention.DomaineId, ServiceContext.Current.DomainId);
                    // The code is compared exactly as given.
                    command.SetParam(DbDescription.CFGIP.VueTypeConvention.Code, code);

                    using (DataAccessScalarResult reader = command.ExecuteScalar())
                    {
                        int? nombre = reader.CommandResultAsInt;

                        // A null count leaves Value false.
                        if (nombre.HasValue)
                        {
                            // A count of 1 or more means the code is taken.
                            resultat.Value = nombre.GetValueOrDefault() > 0;
                        }
                    }
                }

                // Completion only on success.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }
        #endregion

        #region outils liés aux convention
        /// <summary>
        /// Méthode chargée de donner les champs à retourner par les méthodes de selection
        /// </summary>
        /// <returns></returns>
        private static DataAccessFieldDescription[] DonnerChampsVueTypeConvention()
        {
            // These nine fields feed both the list read and the single read, and they are exactly
            // the nine columns RemplirTypeConvention reads; adding a property there means adding
            // its field here.
            return new[] { DbDescription.CFGIP.VueTypeConvention.Id, DbDescription.CFGIP.VueTypeConvention.TypeFluxId, DbDescription.CFGIP.VueTypeConvention.PartenaireEDIId, DbDescription.CFGIP.VueTypeConvention.TiersDeclarantId, DbDescription.CFGIP.VueTypeConvention.EmetteurId, DbDescription.CFGIP.VueTypeConvention.Code, DbDescription.CFGIP.VueTypeConvention.Libelle, DbDescription.CFGIP.VueTypeConvention.DateDebut, DbDescription.CFGIP.VueTypeConvention.DateFin };
        }
        #endregion

        #region méthodes pour generer les requêtes

        /// <summary>
        /// Méthode chargée de construire la requete pour lire un type de convention
        /// </summary>
        /// <returns></returns>
        private static string GetSqlLireTypeConvention(TypeConvention typeConvention)
        {
            // The same SELECT with FROM as the list read.
            string sql = GetSelectLireTypeConvention();

            string clauseWhere;
            // Must match the binding test in LireTypeConvention so that the condition and the
            // parameter agree.
            if (!GuidHelper.IsNullOrEmpty(typeConvention.Id))
            {
                // Id and domain conditions.
                clauseWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConvention.Id, DbDescription.CFGIP.VueTypeConvention.DomaineId);
            }
            else
            {
                // Code and domain conditions.
                clauseWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConvention.Code, DbDescription.CFGIP.VueTypeConvention.DomaineId);
            }

            return sql + clauseWhere;
        }

        /// <summary>
        /// retourne la requete SELECT pour récuperer un type de convention
        /// </summary>
        /// <returns></returns>
        private static string GetSelectLireTypeConvention()
        {
            // Builds the shared select clause and adds the FROM in one expression.
            return SelectQueryHelper.AddFromClauseToSelectClause(SelectQueryHelper.CreateSelectClause(DonnerChampsVueTypeConvention()), DbDescription.CFGIP.VueTypeConvention);
        }

        /// <summary>
        /// Méthode chargée de construire la requete pour les filtres de recherche des Conventions
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        private static string GetSqlLireTypeConventionFiltre(FiltreTypeConvention filtre)
        {
            // Only the Id is selected; the full objects are loaded later, one at a time.
            string sql = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP.VueTypeConvention.Id);
            sql = SelectQueryHelper.AddFromClauseToSelectClause(sql, DbDescription.CFGIP.VueTypeConvention);

            StringBuilder conditions = new StringBuilder();

            //  clause where de sqlPrincipal
            conditions.Append(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConvention.DomaineId));

            // With no filter, the text is just the domain condition, with no join and no GROUP BY.
            if (filtre != null)
            {
                // Keeps conventions starting on or after the filter's start date.
                if (filtre.DateDebut.HasValue)
                {
                    // The date conditions start with AND because the domain condition already
                    // opened the WHERE.
                    conditions.Append(" AND ");
                    conditions.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueTypeConvention.DateDebut, SQLComparisonOperator.GreaterThanOrEqualTo, DbDescription.CFGIP.VueTypeConvention.DateDebut.ParameterName));
                }

                // Keeps conventions ending on or before the filter's end date, or with no end date
                // at all. A convention with a NULL DateFin passes any end-date filter.
                if (filtre.DateFin.HasValue)
                {
                    conditions.Append(" AND (");
                    conditions.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueTypeConvention.DateFin, SQLComparisonOperator.LessThanOrEqualTo, DbDescription.CFGIP.VueTypeConvention.DateFin.ParameterName));
                    conditions.Append(" OR ");
                    // The IS NULL test sits inside the parentheses opened above, so the OR does
                    // not bypass the domain condition.
                    conditions.Append(DbDescription.CFGIP.VueTypeConvention.DateFin.SqlName + " IS NULL");
                    conditions.Append(" ) ");
                }

                if (!EnumerableHelper.IsNullOrEmpty(filtre.ListeTypeFlux))
                {
                    // The flux types are written into the SQL as a comma-separated list of their
                    // numeric values; two flux types with values 1 and 3, for example, give "1,3".
                    string inParamList = string.Join(",", filtre.ListeTypeFlux.Select(typeFlux => EnumHelper.GetNumericValue(typeFlux).ToString(CultureInfo.CurrentCulture)));

                    // The list becomes an IN condition on TypeFluxId.
                    conditions.Append(WhereQueryHelper.AjouteConditionInAClauseWhere(" ", DbDescription.CFGIP.VueTypeConvention.TypeFluxId, inParamList));
                }

                if (!EnumerableHelper.IsNullOrEmpty(filtre.ListeFormatEDI))
                {
                    // The format view is inner-joined on domain and type convention id only when a
                    // format filter is present, so types with no format drop out of that search.
                    sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.CFGIP.VueTypeConventionFormat, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTypeConvention.DomaineId, DbDescription.CFGIP.VueTypeConvention.Id }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTypeConventionFormat.DomaineId, DbDescription.CFGIP.VueTypeConventionFormat.TypeConventionId });

                    // Formats are written as numbers in the same way as the flux types.
                    string inParamList = string.Join(",", filtre.ListeFormatEDI.Select(format => EnumHelper.GetNumericValue(format).ToString(CultureInfo.CurrentCulture)));

                    // The IN condition applies to the joined format view's FormatEDIId.
                    conditions.Append(WhereQueryHelper.AjouteConditionInAClauseWhere(" ", DbDescription.CFGIP.VueTypeConventionFormat.FormatEDIId, inParamList));
                }

                // The conditions are appended after any join, so the join sits between the FROM
                // and the WHERE.
                sql += conditions.ToString();

                // The join returns one row per matching format. A type with two formats that both
                // match the filter would come back twice, and GROUP BY Id collapses it to one row.
                StringBuilder groupby = new StringBuilder();
                groupby.Append(" GROUP BY ");
                groupby.Append(DbDescription.CFGIP.VueTypeConvention.Id.SqlName);

                // The GROUP BY is added only on this filtered path.
                sql += groupby.ToString();

                return sql;
            }

            // The unfiltered path returns only the domain-filtered select.
            sql += conditions.ToString();
            return sql;
        }

        /// <summary>
        /// Méthode chargée d'ecrire la requete pour la verification d'existance du code
        /// </summary>
        /// <returns></returns>
        private static string GetSqlExisteCodeTypeConvention()
        {
            // COUNT(1) on the view, used by ExisteCodeTypeConvention.
            string requete = "SELECT COUNT(1) FROM " + DbDescription.CFGIP.VueTypeConvention.SqlName;
            // Code and domain conditions, matching that method's two bindings.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConvention.Code, DbDescription.CFGIP.VueTypeConvention.DomaineId);

            return requete + whereClause;
        }

        /// <summary>
        /// Méthode chargée de construire la requete pour un type de convention
        /// </summary>
        /// <returns></returns>
        private static string GetSqlLireTypeConventionFormat()
        {
            // The EDI formats of one type: FormatEDIId only.
            string sqlFormat = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueTypeConventionFormat, DbDescription.CFGIP.VueTypeConventionFormat.FormatEDIId);

            // Domain and type convention id conditions.
            string sqlWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConventionFormat.DomaineId, DbDescription.CFGIP.VueTypeConventionFormat.TypeConventionId);


            return sqlFormat + sqlWhere;
        }

        /// <summary>
        /// Méthode chargée de construire la requete pour un type de convention
        /// </summary>
        /// <returns></returns>
        private static string GetSqlLireTypeConventionTypePartenaire()
        {
            // The partner types of one type: TypePartenaireId only.
            string sqlPartenaire = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueTypeConventionTypePartenaire, DbDescription.CFGIP.VueTypeConventionTypePartenaire.TypePartenaireId);

            // Domain and type convention id conditions.
            string sqlWhere = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueTypeConventionTypePartenaire.DomaineId, DbDescription.CFGIP.VueTypeConventionTypePartenaire.TypeConventionId);

            return sqlPartenaire + sqlWhere;
        }

        /// <summary>
        /// Méthode chargée d'écrire une requete  de comptage  sur la presence d'un type de convention dans la table convention.
        /// </summary>
        /// <returns></returns>
        private static string GetSqlExisterTypeConvTableConvention()
        {
            // The first count used by EstTypeConventionSupprimable, on the convention view.
            string requete = "SELECT COUNT(1) FROM " + DbDescription.CFGIP.VueConvention.SqlName;
            // Domain and type convention id, matching the bindings there.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueConvention.DomaineId, DbDescription.CFGIP.VueConvention.TypeConventionId);

            return requete + whereClause;
        }

        /// <summary>
        /// Méthode chargée d'écrire une requete  de comptage  sur la presence d'un type de convention dans la table partenaire type convention
        /// </summary>
        /// <returns></returns>
        private static string GetSqlExisteTypeConvTablePartenaireTypeConv()
        {
            // The second count, on partner-type links.
            string requete = "SELECT COUNT(1) FROM " + DbDescription.CFGIP.VuePartenaireTypeConvention.SqlName;
            // The same two conditions.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePartenaireTypeConvention.DomaineId, DbDescription.CFGIP.VuePartenaireTypeConvention.TypeConventionId);

            return requete + whereClause;
        }

        /// <summary>
        /// Méthode chargée d'écrire une requete  de comptage  sur la presence d'un type de convention dans la table associé convention.
        /// </summary>
        /// <returns></returns>
        private static string GetSqlExisteTypeConvTableAssocieConvention()
        {
            // The third count, read from AssociationConvention itself rather than from a view.
            string requete = "SELECT COUNT(1) FROM " + DbDescription.CFGIP.AssociationConvention.SqlName;
            // The same two conditions, under that table's own field descriptions.
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.AssociationConvention.DomaineId, DbDescription.CFGIP.AssociationConvention.TypeConventionId);

            return requete + whereClause;
        }

        #endregion

        #region méthodes pour remplir le modèle type de convention

        /// <summary>
        /// Méthode chargée de remplir un objet typeconvention.
        /// </summary>
        /// <param name="resultat"></param>
        /// <returns></returns>
        private static TypeConvention RemplirTypeConvention(DataAccessReaderResult resultat)
        {
            // The stored TypeFlux short is converted to the Convention.TypeFlux enum. The three
            // related ids and both dates are nullable, so NULL columns give null properties. The
            // format and partner lists are not set here; the callers fill them.
            return new TypeConvention()
                       {
                           Id = resultat.GetGuidValue(DbDescription.CFGIP.VueTypeConvention.Id),
                           TypeFlux = EnumHelper.GetValueOfEnum<Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux>(resultat.GetValue<short>(DbDescription.CFGIP.VueTypeConvention.TypeFluxId)),
                           PartenaireEDIId = resultat.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.PartenaireEDIId),
                           TiersDeclarantId = resultat.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.TiersDeclarantId),
                           EmetteurId = resultat.GetNullableValue<Guid>(DbDescription.CFGIP.VueTypeConvention.EmetteurId),
                           Code = resultat.GetStringValue(DbDescription.CFGIP.VueTypeConvention.Code),
                           Libelle = resultat.GetStringValue(DbDescription.CFGIP.VueTypeConvention.Libelle),
                           DateDebut = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueTypeConvention.DateDebut),
                           DateFin = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueTypeConvention.DateFin)
                       };
        }
        #endregion
        #endregion
    }
}
