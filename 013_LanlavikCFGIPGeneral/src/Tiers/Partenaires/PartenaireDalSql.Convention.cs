/*
 * Reads and writes partner conventions, convention types and partner-tiers OGA links for the
 * current domain, through the Lanlavik data-access session and command wrappers. Each entry method
 * creates its own BusinessResult and opens a CFGIPDataAccessSession bound to it. It builds a
 * command, either a stored procedure for writes or a SQL query assembled from field descriptions
 * for reads, and sets parameters from the same field descriptions the query was built from. Rows
 * are mapped through RemplirConvention or a sibling filler, and the session is completed only
 * while the result reports success. EnregistrerConvention chains ExisteConvention and
 * ModifierConvention to choose between insert and update for each convention, and every query and
 * procedure call is given the domain id from ServiceContext.Current.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Classe DAL pour la table <c>CFGIP.Partenaire</c>.
    /// </summary>
    internal static partial class PartenaireDalSql
    {
        /// <summary>
        /// Deletes one convention, identified by type, partner and tiers, through the
        /// ConventionSupprimer stored procedure; it is the only method in this class that hands a
        /// caller-supplied connexion to its session, all others use the session's
        /// parameterless-connection constructor.
        /// </summary>
        internal static BusinessResult SupprimerConvention(ConnectBase connexion, Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId)
        {
            BusinessResult resultat = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (var commande = session.CreateStoredProcCommand("[CFGIP].[ConventionSupprimer]"))
                {
                    // Parameters are keyed by the .Name of the Convention table's column
                    // descriptions, and the domain comes from the ambient service context rather
                    // than from the caller, so a delete cannot reach another domain's rows through
                    // this method.
                    commande.SetParam(DbDescription.CFGIP.Convention.DomaineId.Name, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Convention.TypeConventionId.Name, typeConventionId);
                    commande.SetParam(DbDescription.CFGIP.Convention.PartenaireEntrepriseTiersId.Name, partenaireEntrepriseTiersId);
                    commande.SetParam(DbDescription.CFGIP.Convention.TiersId.Name, tiersId);
                    commande.ExecuteNonQuery();
                }

                // Complete is called only while resultat reports success; if an error was
                // recorded, the session is disposed at the end of the using block without being
                // completed.
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Reads a single convention by its three keys; only the first returned row is mapped, and
        /// when no row matches, Value is left unset while nothing marks the result as failed, so
        /// callers must test Value rather than IsSuccess to detect absence.
        /// </summary>
        internal static BusinessResult<Convention> LireConvention(Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId)
        {
            BusinessResult<Convention> resultat = new BusinessResult<Convention>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sql = GetSqlLireConvention();
                using (var commande = session.CreateSqlCommand(sql))
                {
                    // Each of the four fields in GetSqlLireConvention's WHERE clause gets a value
                    // here; adding a field to that clause means adding its SetParam here too.
                    commande.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.TiersId, tiersId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.TypeConventionId, typeConventionId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId, partenaireEntrepriseTiersId);

                    using (var dataReader = commande.ExecuteReader())
                    {
                        if (dataReader.Read())
                        {
                            resultat.Value = RemplirConvention(dataReader);
                        }
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Adapts a criteria object to LireListeConvention by wrapping its single partner id in a
        /// one-element list, so the list method's non-empty check always passes; criteres itself
        /// must not be null, since its properties are read directly.
        /// </summary>
        internal static BusinessResult<List<Convention>> LireConventionCriteres(CriteresConvention criteres)
        {
            return LireListeConvention(new List<Guid>() { criteres.PartenaireEntrepriseTiersId }, 
                                       criteres.TiersId);                        
        }

        internal static BusinessResult<List<Convention>> LireListeConvention(List<Guid> listePartenaireId,
                                                                              Guid tiersId)
        {
            // A null or empty partner list throws ArgumentException before any session is opened,
            // instead of returning an empty result.
            if (EnumerableHelper.IsNullOrEmpty(listePartenaireId))
            {
                throw new ArgumentException("La liste ne peut pas être nulle ou vide.", "listePartenaireId");
            }

            BusinessResult<List<Convention>> resultat = new BusinessResult<List<Convention>>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sql = GetSqlLireListeConvention();

                using (var commande = session.CreateSqlCommand(sql))
                {
                    // Binds the domain, the tiers and the partner id list; see
                    // SetParamLireListeConvention for how the list reaches the query.
                    SetParamLireListeConvention(commande,
                                                listePartenaireId,
                                                tiersId);
                    using (var dataReader = commande.ExecuteReader())
                    {
                        // The list is created once the reader is open, so a query that returns no
                        // rows yields an empty list rather than a missing one.
                        resultat.Value = new List<Convention>();

                        while (dataReader.Read())
                        {
                            resultat.Value.Add(RemplirConvention(dataReader));
                        }
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Donne les conventions récupérées dans la vue vueConvention pour une entreprise.
        /// </summary>
        /// <param name="tiersId">L'id du tiers ou du dossier.</param>
        /// <returns>Résultat métier contenant la liste des conventions pour une entreprise.</returns>
        internal static BusinessResult<List<Convention>> DonnerConventionPourEntreprise(Guid tiersId)
        {
            // Same read pattern as LireListeConvention but filtered only on tiers and domain, so
            // it returns the conventions of every partner for that tiers, with no partner list and
            // no join on VuePartenaireTiers.
            BusinessResult<List<Convention>> resultat = new BusinessResult<List<Convention>>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sql = GetSqlLireConventionPourEntreprise();

                using (var commande = session.CreateSqlCommand(sql))
                {
                    commande.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.TiersId, tiersId);

                    using (var dataReader = commande.ExecuteReader())
                    {
                        resultat.Value = new List<Convention>();

                        while (dataReader.Read())
                        {
                            resultat.Value.Add(RemplirConvention(dataReader));
                        }
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Enregistre une convention en fonction de si elle existe déjà en bdd
        /// </summary>
        /// <param name="listeConvention">Liste des conventions à enregistrer</param>
        /// <returns>Résultat métier de l'opération.</returns>
        internal static BusinessResult EnregistrerConvention(IEnumerable<Convention> listeConvention)
        {
            // A null or empty input returns the new result untouched, without opening any session.
            BusinessResult resultat = new BusinessResult();

            if (EnumerableHelper.IsNullOrEmpty(listeConvention))
            {
                return resultat;
            }
            // The outer session stays open while ExisteConvention and ModifierConvention each open
            // and complete their own session for every convention; the outer session is completed
            // only if every merged result succeeded.
            using (var session = new CFGIPDataAccessSession(resultat))
            {
                BusinessResult<bool> resultatConvention = new BusinessResult<bool>();
                foreach (Convention convention in listeConvention)
                {
                    // Existence is tested on domain, type, partner, tiers and DateDebut, so the
                    // start date is part of the key: a stored row with start date D1 and an
                    // incoming convention with the same type, partner and tiers but start date D2
                    // different from D1 is treated as new and sent to ConventionAjouter.
                    resultatConvention = ExisteConvention(convention);
                    resultat.Merge(resultatConvention);

                    // Only a failed existence check stops the loop; a failed write from
                    // ModifierConvention is merged but the remaining conventions are still
                    // processed, and the outer session then stays uncompleted.
                    if (!resultat.IsSuccess)
                    {
                        break;
                    }
                    if (resultatConvention.Value)
                    {
                        // Both branches send the same parameter set; only the procedure name
                        // decides between update and insert.
                        resultat.Merge(ModifierConvention("CFGIP.ConventionModifier", convention));
                    }
                    else
                    {
                        resultat.Merge(ModifierConvention("CFGIP.ConventionAjouter", convention));
                    }
                }
                           
                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Modifier ou ajoute une convention en bdd
        /// </summary>
        /// <param name="nomProcedureStockee">Nom de la procédure stockée</param>
        /// <param name="convention">Conventions à traiter</param>
        /// <returns>Résultat métier de l'opération.</returns>
        internal static BusinessResult ModifierConvention(string nomProcedureStockee, Convention convention)
        {
            // Runs the named stored procedure with the convention's six values (domain, type,
            // partner, tiers, start and end dates); EnregistrerConvention calls it with either the
            // modify or the add procedure, and the name is passed through unchanged.
            BusinessResult resultat = new BusinessResult();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                using (var commande = session.CreateStoredProcCommand(nomProcedureStockee))
                {
                    commande.SetParam(DbDescription.CFGIP.Convention.DomaineId.Name, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.Convention.TypeConventionId.Name, convention.TypeConventionId);
                    commande.SetParam(DbDescription.CFGIP.Convention.PartenaireEntrepriseTiersId.Name, convention.PartenaireEntrepriseTiersId);
                    commande.SetParam(DbDescription.CFGIP.Convention.TiersId.Name, convention.TiersId);
                    commande.SetParam(DbDescription.CFGIP.Convention.DateDebut.Name, convention.DateDebut);
                    commande.SetParam(DbDescription.CFGIP.Convention.DateFin.Name, convention.DateFin);
                    commande.ExecuteNonQuery();
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Si la convention existe déjà en bdd
        /// </summary>
        /// <param name="convention">Conventions à traiter</param>
        /// <returns>Résultat métier de l'opération.</returns>
        internal static BusinessResult<bool> ExisteConvention(Convention convention)
        {
            // A null convention throws before any session is opened, so a null element in
            // EnregistrerConvention's sequence surfaces as ArgumentNullException.
            if (convention == null)
            {
                throw new ArgumentNullException("convention", "La convention ne peut pas être null.");
            }

            BusinessResult<bool> resultat = new BusinessResult<bool>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sql = GetSqlExisteConvention();

                using (var commande = session.CreateSqlCommand(sql))
                {
                    // Five parameters, matching the five fields of GetSqlExisteConvention's WHERE
                    // clause one for one, including DateDebut.
                    commande.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.TypeConventionId, convention.TypeConventionId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId, convention.PartenaireEntrepriseTiersId);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.DateDebut, convention.DateDebut);
                    commande.SetParam(DbDescription.CFGIP.VueConvention.TiersId, convention.TiersId);

                    using (DataAccessScalarResult result = commande.ExecuteScalar())
                    {
                        // The COUNT is read as a nullable int; when it is null, Value keeps its
                        // default of false, otherwise any count above zero, for example 1 or 3,
                        // means the convention exists.
                        int? count = result.CommandResultAsInt;

                        if (count != null)
                        {
                            resultat.Value = count > 0;
                        }
                    }
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Charge la liste des conventions liées à un dossier client OL.
        /// </summary>
        /// <param name="dossierId">Clé du dossier.</param>
        /// <param name="typeFlux">Type de flux dont il faut rechercher la convention.</param>
        /// <param name="formatEDI">Format EDI requis pour le flux recherché.</param>
        /// <returns>La liste de convention.</returns>
        internal static BusinessResult<List<Convention>> ChargerListeConvention(Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI)
        {
            BusinessResult<List<Convention>> resultat = new BusinessResult<List<Convention>>();
            // Value is set to an empty list before the session opens, so the result carries a
            // non-null list even when no row matches.
            resultat.Value = new List<Convention>();
            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sqlQuery = GetSqlListeConvention();
                using (var commande = session.CreateSqlCommand(sqlQuery))
                {
                    // The dossier id is bound as the convention's TiersId, while the flux type and
                    // EDI format filter through the two joined type views.
                    SetParamListeConvention(commande, dossierId, typeFlux, formatEDI);
                    DataAccessReaderResult dataReader = commande.ExecuteReader();

                    while (dataReader.Read())
                    {
                        // RemplirConvention reads only VueConvention columns, so the joined type
                        // views act purely as filters and contribute nothing to the mapped object.
                        resultat.Value.Add(RemplirConvention(dataReader));
                    }

                    // Here completion is checked inside the command block, after all rows have
                    // been read.
                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return resultat;
        }

        #region CHARGER LISTE CONVENTION

        /// <summary>
        /// Fills the four parameters of GetSqlListeConvention's WHERE clause: domain and dossier on
        /// VueConvention, flux type on VueTypeConvention and EDI format on VueTypeConventionFormat;
        /// the enum values are handed to SetParam as they are.
        /// </summary>
        private static void SetParamListeConvention(DataAccessCommand commande, Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI)
        {
            commande.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueConvention.TiersId, dossierId);
            commande.SetParam(DbDescription.CFGIP.VueTypeConvention.TypeFluxId, typeFlux);
            commande.SetParam(DbDescription.CFGIP.VueTypeConventionFormat.FormatEDIId, formatEDI);
        }

        #endregion

        /// <summary>
        /// Charge un type de convention.
        /// </summary>
        /// <param name="typeConventionId">Clé du type de convention TOLTYPECNV</param>
        /// <returns>Le type de convention.</returns>
        internal static BusinessResult<TypeConvention> ChargerTypeConvention(Guid typeConventionId)
        {
            // Loads one convention type by id; only the first row is mapped by
            // RemplirTypeConvention, and when none matches, Value stays unset with no error added.
            BusinessResult<TypeConvention> resultat = new BusinessResult<TypeConvention>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sqlQuery = GetSqlTypeConvention();
                using (var commande = session.CreateSqlCommand(sqlQuery))
                {
                    SetParamTypeConvention(commande, typeConventionId);
                    DataAccessReaderResult dataReader = commande.ExecuteReader();

                    if (dataReader.Read())
                    {
                        resultat.Value = RemplirTypeConvention(dataReader);
                    }

                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Set paramètres TypeConvention
        /// </summary>
        /// <param name="commande">Commande CFGIP.TypeConvention</param>
        /// <param name="typeConventionId">Clé du type de convention TOLTYPECNV</param>
        private static void SetParamTypeConvention(DataAccessCommand commande, Guid typeConventionId)
        {
            // Binds the domain and the type id on VueTypeConvention's field descriptions, the
            // fields the query from GetSqlTypeConvention is filtered on.
            commande.SetParam(DbDescription.CFGIP.VueTypeConvention.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueTypeConvention.Id, typeConventionId);
        }

        /// <summary>
        /// Set paramètres PartenaireTiersOGA
        /// </summary>
        /// <param name="commande">Commande CFGIP.PartenaireTiersOGA</param>
        /// <param name="partenaireId">Clé du partenaire.</param>
        /// <param name="tiersId">Clé du tiers.</param>
        private static void SetParamPartenaireTiersOGA(DataAccessCommand commande, Guid partenaireId, Guid tiersId)
        {
            // Binds domain, partner and tiers on VuePartenaireTiersOGA's field descriptions; the
            // only caller passes its dossier id as tiersId.
            commande.SetParam(DbDescription.CFGIP.VuePartenaireTiersOGA.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId, partenaireId);
            commande.SetParam(DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId, tiersId);
        }

        /// <summary>
        /// Charge les informations du partenaireTiersOGA.
        /// </summary>
        /// <param name="dossierId">Clé du dossier.</param>
        /// <param name="partenaireId">Clé du partenaire.</param>
        /// <returns>Les données du PartenaireTiersOGA</returns>
        internal static BusinessResult<PartenaireTiers> ChargerPartenaireTiersOGA(Guid dossierId, Guid partenaireId)
        {
            // Loads the OGA link between one dossier and one partner; the first row, if any, is
            // mapped by RemplirPartenaireTiersOGA, otherwise Value stays unset.
            BusinessResult<PartenaireTiers> resultat = new BusinessResult<PartenaireTiers>();

            using (var session = new CFGIPDataAccessSession(resultat))
            {
                string sqlQuery = GetSqlPartenaireTiersOGA();
                using (var commande = session.CreateSqlCommand(sqlQuery))
                {
                    // Arguments follow the helper's order, partner then tiers, which is the
                    // reverse of this method's own parameter order, dossier then partner.
                    SetParamPartenaireTiersOGA(commande, partenaireId, dossierId);
                    DataAccessReaderResult dataReader = commande.ExecuteReader();

                    if (dataReader.Read())
                    {
                        resultat.Value = RemplirPartenaireTiersOGA(dataReader);
                    }

                    if (resultat.IsSuccess)
                    {
                        session.Complete();
                    }
                }
            }
            return resultat;
        }
       
        #region EXIST CONVENTION

        /// <summary>
        /// Donnne la requete sql pour exister
        /// </summary>
        /// <returns>Requête Sql d'obtention du nombre.</returns>
        private static string GetSqlExisteConvention()
        {
            // COUNT(1) counts the matching rows of VueConvention; ExisteConvention only tests
            // whether that count exceeds zero.
            string sql = "SELECT COUNT(1) FROM " + DbDescription.CFGIP.VueConvention.SqlName;

            // WHERE clause on five fields; because DateDebut is among them, conventions that
            // differ only by start date are counted separately.
            string whereParam = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[] { DbDescription.CFGIP.VueConvention.DomaineId,
                                                                                                                    DbDescription.CFGIP.VueConvention.TypeConventionId,
                                                                                                                    DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId,
                                                                                                                    DbDescription.CFGIP.VueConvention.DateDebut,
                                                                                                                    DbDescription.CFGIP.VueConvention.TiersId});
            return sql + whereParam;
        }

        #endregion

        #region LIRE CONVENTION

        /// <summary>
        /// RemplirConvention reads exactly these five columns, so any query whose rows go through
        /// it has to select them; GetSqlListeConvention lists the same five on its own instead of
        /// calling this.
        /// </summary>
        private static DataAccessFieldDescription[] DonnerChampsVueConvention()
        {
            return new DataAccessFieldDescription[] {DbDescription.CFGIP.VueConvention.TiersId,
                                                     DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId,
                                                     DbDescription.CFGIP.VueConvention.TypeConventionId,
                                                     DbDescription.CFGIP.VueConvention.DateDebut,
                                                     DbDescription.CFGIP.VueConvention.DateFin};
        }

        private static string GetSqlSelectLireConvention()
        {
            // Produces the SELECT of the five fields FROM VueConvention, the base that
            // LireConvention, LireListeConvention and DonnerConventionPourEntreprise extend with
            // joins and WHERE clauses.
            return SelectQueryHelper.AddFromClauseToSelectClause(SelectQueryHelper.CreateSelectClause(DonnerChampsVueConvention()),
                                                                 DbDescription.CFGIP.VueConvention);
           
        }

        private static string GetSqlLireListeConvention()
        {
            // Starts from the shared SELECT, then inner-joins VuePartenaireTiers on domain,
            // partner and tiers, which drops any convention whose partner-tiers pair has no row in
            // that view.
            string sql = GetSqlSelectLireConvention();

            // Jointures.
            sql = JoinQueryHelper.AddJoinToQuery(sql,
                                                 Lanlavik.Data.SqlClient.JoinType.InnerJoin,
                                                 DbDescription.CFGIP.VuePartenaireTiers,
                                                 new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VuePartenaireTiers.DomaineId,
                                                                                          DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId,
                                                                                          DbDescription.CFGIP.VuePartenaireTiers.TiersId
                                                                                        },
                                                 new List<DataAccessFieldDescription>() { DbDescription.CFGIP.VueConvention.DomaineId,
                                                                                          DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId,
                                                                                          DbDescription.CFGIP.VueConvention.TiersId
                                                                                        });

            // On rajoute la clause Inner Join permettant de filtrer par liste de partenaires.
            string innerJoinListePartenaireTiers = string.Format(CultureInfo.InvariantCulture, " INNER JOIN @ListePartenaireId AS partenaireId ON {0} = partenaireId.Id ",
                                                                                              DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId.SqlName);

            // The hand-written join above matches the convention's partner column against the Id
            // column of the @ListePartenaireId row set, so only the listed partners remain; the
            // WHERE clause then narrows to domain and tiers.
            string whereParam = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[] { DbDescription.CFGIP.VueConvention.DomaineId,
                                                                                                                    DbDescription.CFGIP.VueConvention.TiersId });
            // Ordering by partner id groups the returned conventions by partner.
            string orderParam = " ORDER BY " + DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId.SqlName;

            // Pieces are concatenated in SQL order: SELECT with its first join, the list join,
            // WHERE, then ORDER BY; the list join must come before WHERE for the statement to be
            // valid.
            return sql + innerJoinListePartenaireTiers + whereParam + orderParam;
        }

        private static void SetParamLireListeConvention(DataAccessCommand commande,
                                                        List<Guid> listePartenaireId,
                                                        Guid tiersId)
        {
            commande.SetParam(DbDescription.CFGIP.VueConvention.DomaineId, ServiceContext.Current.DomainId);
            commande.SetParam(DbDescription.CFGIP.VueConvention.TiersId, tiersId);
            DalHelper.AffecteParametre(listePartenaireId, "@ListePartenaireId", commande);
        }

        private static string GetSqlLireConvention()
        {
            string sql = GetSqlSelectLireConvention();

            // Filters on type, tiers, partner and domain, the full key LireConvention binds.
            string whereParam = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[] {DbDescription.CFGIP.VueConvention.TypeConventionId,
                                                                                                                   DbDescription.CFGIP.VueConvention.TiersId,
                                                                                                                   DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId,
                                                                                                                   DbDescription.CFGIP.VueConvention.DomaineId});
            return sql + whereParam;
        }

        /// <summary>
        /// Retourne la requête sql pour lire les conventions d'une entreprise.
        /// </summary>
        private static string GetSqlLireConventionPourEntreprise()
        {
            string sql = GetSqlSelectLireConvention();

            // Filters only on tiers and domain, so every partner's conventions for that tiers are
            // returned.
            string whereParam = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[] {DbDescription.CFGIP.VueConvention.TiersId,
                                                                                                                   DbDescription.CFGIP.VueConvention.DomaineId});
            return sql + whereParam;
        }


        private static Convention RemplirConvention(DataAccessReaderResult resultat)
        {
            // Maps one row to a Convention, reading each column through its field description; the
            // three ids are read as Guid and both dates as nullable DateTime, so either date may
            // come back null.
            return new Convention()
            {
                PartenaireEntrepriseTiersId = resultat.GetGuidValue(DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId),
                TiersId = resultat.GetGuidValue(DbDescription.CFGIP.VueConvention.TiersId),
                TypeConventionId = resultat.GetGuidValue(DbDescription.CFGIP.VueConvention.TypeConventionId),
                DateDebut = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueConvention.DateDebut),
                DateFin = resultat.GetNullableValue<DateTime>(DbDescription.CFGIP.VueConvention.DateFin)
            };
        }

        #endregion

        #region CHARGER LISTE CONVENTION

        /// <summary>
        /// Donnne la requete sql pour lire les conventions d'un dossier
        /// </summary>
        /// <returns>Requête Sql d'obtention de la liste des conventions.</returns>
        private static string GetSqlListeConvention()
        {
            // Selects the same five VueConvention columns as DonnerChampsVueConvention, in another
            // order, through CreateSelectQuery rather than the shared select helpers.
            string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueConvention,
                                                             new DataAccessFieldDescription[]
            {
                DbDescription.CFGIP.VueConvention.TiersId,
                DbDescription.CFGIP.VueConvention.DateDebut,
                DbDescription.CFGIP.VueConvention.DateFin,
                DbDescription.CFGIP.VueConvention.PartenaireEntrepriseTiersId,
                DbDescription.CFGIP.VueConvention.TypeConventionId
            });
            // Joins the convention's type id to VueTypeConvention.Id, then that id to
            // VueTypeConventionFormat.TypeConventionId, so only conventions whose type has at
            // least one format row are kept; both joins exist to reach the flux type and EDI
            // format columns.
            sql = JoinQueryHelper.AddJoinToQuery(sql, Lanlavik.Data.SqlClient.JoinType.InnerJoin, DbDescription.CFGIP.VueTypeConvention, null,
                        new DataAccessFieldDescription[] { DbDescription.CFGIP.VueConvention.TypeConventionId },
                        new DataAccessFieldDescription[] { DbDescription.CFGIP.VueTypeConvention.Id });

            sql = JoinQueryHelper.AddJoinToQuery(sql, Lanlavik.Data.SqlClient.JoinType.InnerJoin, DbDescription.CFGIP.VueTypeConventionFormat, null,
                        new DataAccessFieldDescription[] { DbDescription.CFGIP.VueTypeConvention.Id },
                        new DataAccessFieldDescription[] { DbDescription.CFGIP.VueTypeConventionFormat.TypeConventionId });

            // Four filters across the three views; SetParamListeConvention supplies one value for
            // each.
            string whereParam = WhereQueryHelper.CreateParamConditionWhereClause(new DataAccessFieldDescription[]
            {
                DbDescription.CFGIP.VueConvention.TiersId,
                DbDescription.CFGIP.VueConvention.DomaineId,
                DbDescription.CFGIP.VueTypeConvention.TypeFluxId,
                DbDescription.CFGIP.VueTypeConventionFormat.FormatEDIId
            });
            return sql + whereParam;
        }

        #endregion
    }
}
