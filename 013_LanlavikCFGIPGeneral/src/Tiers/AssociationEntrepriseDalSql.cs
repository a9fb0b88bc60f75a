/*
 * Reads and writes the links between an enterprise tiers and its associated tiers, and the
 * convention types attached to each link. The read paths build SQL text with the query helpers and
 * bind the current domain from ServiceContext.Current.DomainId on every command. They map
 * association rows through RemplirAssociationEnterpriseTiers. Saving looks up the pair first to
 * choose the add or modify stored procedure, then deletes the stored convention types and inserts
 * the supplied ones. Each method opens a CFGIPDataAccessSession over the given connection with its
 * own result object, and nested calls receive session.Connection. Complete is reached only when
 * that result is still successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Classe de gestion SQL des associations entre entreprises et tiers
    /// </summary>
    internal static class AssociationEntrepriseDalSql
    {
        /// <summary>Lit la liste des associés</summary>
        /// <param name="connexion">Connexion</param>
        /// <param name="criteresListeCarnetAdresses">Critrées de voirs les listes souhaités, limiter aux clients ou aux tiers par exemple.</param>
        internal static BusinessResult<List<TiersCarnetAdresses>> LireListeAssocie(ConnectBase connexion,
                                                                                    CriteresListeCarnetAdresses criteresListeCarnetAdresses)
        {
            // The loop below calls Add on Value with no null check, so this helper is relied on to
            // hand back a result that already holds a list.
            BusinessResult<List<TiersCarnetAdresses>> associeListeResult = DalHelper.GetInstanceList<TiersCarnetAdresses>();

            // Clause select + from
            string selectFrom = CarnetAdressesServiceHelper.CreeClauseSelectFromWhereCarnetAdresses(DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId,
                                                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId);

            // The session is tied to the result object, so failures merged into associeListeResult
            // are what decide whether Complete is called at the end.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, associeListeResult))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(selectFrom))
                {
                    // The domain parameter is bound before the criteria filters are appended.
                    // ConstruireDataReaderAssocie only adds conditions to CommandText, so this
                    // parameter must already appear in the base clause built just above.
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId, ServiceContext.Current.DomainId);

                    // The reader comes back already executed with the criteria filters applied.
                    // This using block owns its disposal.
                    using (DataAccessReaderResult reader = ConstruireDataReaderAssocie(criteresListeCarnetAdresses, command))
                    {
                        while (reader.Read())
                        {
                            // After the first failing row, the remaining rows are still read but
                            // ignored, so the list holds only the rows mapped before that failure.
                            if (associeListeResult.IsSuccess)
                            {
                                BusinessResult<TiersCarnetAdresses> tempAssocieResult = CarnetAdressesServiceHelper.RemplirTiersCarnetAdresses(reader);
                                // Merging each row's result carries its messages and failure state
                                // into the list result, even when the row itself is not added.
                                associeListeResult.Merge(tempAssocieResult);
                                // A row that maps successfully but yields a null Value is dropped
                                // silently.
                                if (tempAssocieResult.IsSuccess && tempAssocieResult.Value != null)
                                {
                                    associeListeResult.Value.Add(tempAssocieResult.Value);
                                }
                            }
                        }
                    }
                }

                // Complete is skipped whenever any merged row result failed, and the list read so
                // far is still returned.
                if (associeListeResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return associeListeResult;
        }

        /// <summary>
        /// Appends optional filters to the command's current text, binds the LIKE parameters for
        /// name and email, writes the text back and executes it. With null criteria the base query
        /// runs unchanged. The caller must dispose the returned reader.
        /// </summary>
        private static DataAccessReaderResult ConstruireDataReaderAssocie(CriteresListeCarnetAdresses criteresListeCarnetAdresses, DataAccessCommand commande)
        {
            // The command text already ends in a WHERE clause, so every helper below adds
            // conditions to it rather than starting a new clause.
            string clauseWhere = commande.CommandText;

            if (criteresListeCarnetAdresses != null)
            {
                // The tiers and interlocutor filters apply only when VoirClients is false. When it
                // is true, neither list restricts the rows.
                if (!criteresListeCarnetAdresses.VoirClients)
                {
                    // On ajoute un filtre sur la liste des tiers
                    if (criteresListeCarnetAdresses.ListeTiers != null && criteresListeCarnetAdresses.ListeTiers.Count > 0)
                    {
                        // Keeps rows whose EntrepriseTiersId is in ListeTiers. An empty list adds
                        // no condition rather than an empty IN.
                        clauseWhere = WhereQueryHelper.AjouteConditionInAClauseWhere(clauseWhere, DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId, criteresListeCarnetAdresses.ListeTiers);
                    }

                    // On ajoute un filtre sur la liste des interlocuteurs
                    if (criteresListeCarnetAdresses.ListeInterlocuteur != null && criteresListeCarnetAdresses.ListeInterlocuteur.Count > 0)
                    {
                        if (!criteresListeCarnetAdresses.VoirClients)
                        {
                            // Only interlocutors typed Client feed this filter. For example, three
                            // interlocutors of which two are clients give a TiersId IN with two
                            // ids, and none of type Client adds nothing.
                            List<Guid> listeTiers = criteresListeCarnetAdresses.ListeInterlocuteur.Where(item => item.TypeInterlocuteur == TypeTiers.Client).Select(item => item.IdInterlocuteur).ToList();
                            if (listeTiers.Count > 0)
                            {
                                clauseWhere = WhereQueryHelper.AjouteConditionInAClauseWhere(clauseWhere, DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId, listeTiers);
                            }
                        }
                    }
                }

                // When exited associates are not wanted, a row passes if its exit date is today or
                // later, or if it has no exit date. The parenthesis opened here wraps both
                // conditions so the OR does not spread over the rest of the clause.
                if (!criteresListeCarnetAdresses.VoirTiers)
                {
                    // Ajout du filtre sur la date de sortie des associés
                    string newCond = new System.Text.StringBuilder("(").Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAssociationEntrepriseV2.DateSortie, Data.SqlClient.SQLComparisonOperator.GreaterThanOrEqualTo, "CONVERT(date,GETDATE())")).ToString();
                    // This appends the date condition that begins with the open parenthesis. The
                    // null test and the closing parenthesis below complete the group.
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond);
                    // The null test is joined with OR inside the open parenthesis, which gives
                    // (DateSortie >= today OR DateSortie IS NULL).
                    clauseWhere = WhereQueryHelper.AddIsNullConditionToWhereClause(clauseWhere, DbDescription.CFGIP.VueAssociationEntrepriseV2.DateSortie, Lanlavik.Data.Operateur.OR);
                    // On ferme la parenthèse précédemment ouverte
                    clauseWhere = new System.Text.StringBuilder(clauseWhere).Append(")").ToString();
                }

                // Ajout d'un filtre sur le nom
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Nom))
                {
                    // Name search builds one parenthesised group of five LIKE conditions, opened
                    // here and closed at 124, joined by OR. The group as a whole is attached to
                    // the clause like any other condition, and all five conditions use the same
                    // parameter.
                    string newCond = new System.Text.StringBuilder("(").Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Nom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName)).ToString();
                    // The first condition of the group is appended without an explicit operator,
                    // so it links the whole group to the preceding conditions.
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond);

                    // Each further name condition is joined with OR, so a row matches when any one
                    // of the five columns contains the text.
                    newCond = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Denomination, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond, Data.Operateur.OR);

                    newCond = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond, Data.Operateur.OR);

                    newCond = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond, Data.Operateur.OR);

                    // The last name condition carries the closing parenthesis, which balances the
                    // one opened at 112.
                    newCond = new System.Text.StringBuilder(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Prenom, SQLComparisonOperator.Like, DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName)).Append(")").ToString();
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond, Data.Operateur.OR);
                    // The parameter is set once for the five conditions. For example, Nom "dup" is
                    // bound as "%dup%" and matches any column containing "dup".
                    commande.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName, "%" + criteresListeCarnetAdresses.Nom + "%");
                }

                // Ajout d'un filtre sur l'email
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Email))
                {
                    // Email is matched as a substring, with the same wrap in percent signs as the
                    // name search.
                    string newCond = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueCoordonnees.Email, SQLComparisonOperator.Like, DbDescription.CFGIP.VueCoordonnees.Email.ParameterName);
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond);
                    // The email value is bound under the Email column's parameter name, which must
                    // match the one used in the condition just built.
                    commande.SetParam(DbDescription.CFGIP.VueCoordonnees.Email.ParameterName, "%" + criteresListeCarnetAdresses.Email + "%");
                }

                // Ajout d'un filtre sur le telephone
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Telephone))
                {
                    // Telephone matches either the fixed or the mobile number, grouped in
                    // parentheses so that the OR stays local. The value goes straight to
                    // CreateParamConditionForLike, and this method sets no parameter for it.
                    string newCond = new System.Text.StringBuilder("(").Append(WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe, criteresListeCarnetAdresses.Telephone)).ToString();
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond);

                    newCond = new System.Text.StringBuilder(WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephonePortable, criteresListeCarnetAdresses.Telephone)).Append(")").ToString();
                    // The mobile-number condition closes the parenthesis opened at 140 and is
                    // joined to the fixed-number one with OR.
                    clauseWhere = WhereQueryHelper.AddConditionToWhereClause(clauseWhere, newCond.ToString(), Data.Operateur.OR);
                }
            }

            // The assembled text replaces the command text so that ExecuteReader runs the filtered
            // query.
            commande.CommandText = clauseWhere;

            return commande.ExecuteReader();
        }

        /// <summary>
        /// Returns every association whose enterprise is entrepriseId within the current domain.
        /// Each row is mapped through RemplirAssociationEnterpriseTiers, and no row-level result is
        /// involved.
        /// </summary>
        internal static BusinessResult<List<AssociationEntrepriseTiers>> LireAssociationEnterpriseTiers(Guid entrepriseId, ConnectBase connexion)
        {
            // An invalid id throws instead of returning a failed result, so callers must catch the
            // exception or check the id before calling.
            if (entrepriseId.IsNullOrEmpty())
            {
                throw new ArgumentException("AssociationEntrepriseDalSql.LireAssociationEnterpriseTiers : Parametre incorrect");
            }

            BusinessResult<List<AssociationEntrepriseTiers>> associeEntrepriseResult = DalHelper.GetInstanceList<AssociationEntrepriseTiers>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, associeEntrepriseResult))
            {
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueAssociationEntrepriseV2,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.DepartementAffiliationId,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.TypeAffiliationCode,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.DateEntree,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.DateSortie,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.PartenaireMSAId,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.ParticipeAExploitation,
                                                                    DbDescription.CFGIP.VueAssociationEntrepriseV2.EstDirigeantNonAssocie);
                // The WHERE clause requires both the enterprise id and the domain, combined by
                // AddParamConditionToWhereClause.
                string queryWhereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId);
                queryWhereClause = WhereQueryHelper.AddParamConditionToWhereClause(queryWhereClause, DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId);
                
                using (DataAccessCommand command = session.CreateSqlCommand(query + queryWhereClause))
                {
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId, entrepriseId);
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId, ServiceContext.Current.DomainId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Unlike LireListeAssocie, this loop does not check IsSuccess between
                        // rows. The mapping returns a plain object, so each row is added.
                        while (reader.Read())
                        {
                            associeEntrepriseResult.Value.Add(RemplirAssociationEnterpriseTiers(reader));
                        }
                    }
                }

                if (associeEntrepriseResult.IsSuccess)
                {
                    session.Complete();
                }
            }
            
            return associeEntrepriseResult;
        }

        /// <summary>
        /// Reads the single association for a tiers and enterprise pair in the current domain. When
        /// no row matches, Value is never assigned here, and EnregistreAssociationEntreprise treats
        /// a null Value as a new association.
        /// </summary>
        internal static BusinessResult<AssociationEntrepriseTiers> LireAssociationEntreprise(Guid tiersId, Guid entrepriseId, ConnectBase connexion)
        {
            BusinessResult<AssociationEntrepriseTiers> assocResult = new BusinessResult<AssociationEntrepriseTiers>();

            string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueAssociationEntrepriseV2,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.DepartementAffiliationId,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.TypeAffiliationCode,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.DateEntree,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.DateSortie,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.PartenaireMSAId,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.ParticipeAExploitation,
                                                                DbDescription.CFGIP.VueAssociationEntrepriseV2.EstDirigeantNonAssocie);
            // One call builds the three equality conditions, domain, tiers and enterprise, that
            // identify a single association.
            string queryWhereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId,
                                                                                        DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId,
                                                                                        DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId);
            string queryComplete = query + queryWhereClause;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, assocResult))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(queryComplete))
                {
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId, tiersId);
                    command.SetParam(DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId, entrepriseId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first row is read, so any further rows for the same pair are
                        // ignored.
                        if (reader.Read())
                        {
                            assocResult.Value = RemplirAssociationEnterpriseTiers(reader);
                        }
                    }
                }

                if (assocResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return assocResult;
        }


        /// <summary>
        /// Adds or updates one association, then replaces its convention types. Each step runs on
        /// session.Connection, and Complete is reached only if every merged step succeeded.
        /// </summary>
        internal static BusinessResult EnregistreAssociationEntreprise(AssociationEntrepriseTiers associe, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // The lookup runs on the session's connection so that it shares the connection
                // used by the writes that follow.
                BusinessResult<AssociationEntrepriseTiers> assocResult = LireAssociationEntreprise(associe.TiersId, associe.EntrepriseTiersId, session.Connection);
                resultat.Merge(assocResult);

                if (!resultat.IsSuccess)
                {
                    // Returning inside the using disposes the session without reaching Complete.
                    return resultat;
                }

                // A pair not found in the view means an insert with the add procedure. Otherwise
                // the modify procedure rewrites the existing row with the same parameters.
                if (assocResult.Value == null)
                {
                    // C'est un ajout
                    resultat.Merge(ModifieAssociationEntrepriseEnBase(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.SqlName, associe, session.Connection));
                }
                else
                {
                    // ce n'est pas un ajout
                    resultat.Merge(ModifieAssociationEntrepriseEnBase(DbDescription.CFGIP.ProcStoAssociationEntrepriseModifieV2.SqlName, associe, session.Connection));
                }
                
                if (resultat.IsSuccess)
                {
                    // On supprime et on enregistre les types de convention associés.
                    AssociationEntrepriseTiers clone = CloneableManager.DeepCopy(associe);
                    // Reads the convention types currently stored for the pair. The copy made just
                    // above then carries them, so associe keeps the caller's new list untouched.
                    BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> typeConventionsResult = LireListeTypeConvention(session.Connection, associe);
                    resultat.Merge(typeConventionsResult);
                    if (resultat.IsSuccess)
                    {
                        // Maps each stored row to a PartenaireTypeConvention with the same id and
                        // dates, and assigns the result to the copy rather than to associe.
                        clone.TypeConventions = typeConventionsResult.Value.Select(item => new PartenaireTypeConvention { TypeConventionId = item.TypeConventionId, DateDebut = item.DateDebut, DateFin = item.DateFin}).ToList();

                        // Deletion always runs before insertion, so the stored set ends up equal
                        // to associe.TypeConventions rather than merged with it.
                        resultat.Merge(SupprimeTypeConvention(session.Connection, clone));

                        if (resultat.IsSuccess)
                        {
                            // A null TypeConventions leaves the pair with no convention types
                            // after the deletion, and an empty list gives the same outcome.
                            if (associe.TypeConventions != null)
                            {
                                // EnregistreTypeConvention builds its session without the
                                // connection used here and receives the original object with the
                                // new conventions.
                                resultat.Merge(EnregistreTypeConvention(associe));
                            }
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
        /// Removes one association through a stored procedure keyed by domain, tiers and
        /// enterprise. Parameters are bound by column name strings, and this method does not touch
        /// the convention types of the pair.
        /// </summary>
        internal static BusinessResult SupprimerAssociationEntreprise(AssociationEntrepriseTiers associeTiers, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AssociationEntrepriseSupprime"))
                {
                    command.SetParam(DbDescription.CFGIP.AssociationEntreprise.DomaineId.Name, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.AssociationEntreprise.TiersId.Name, associeTiers.TiersId);
                    command.SetParam(DbDescription.CFGIP.AssociationEntreprise.EntrepriseTiersId.Name, associeTiers.EntrepriseTiersId);

                    // The affected row count is not checked, so deleting a pair that does not
                    // exist is not reported as a failure.
                    command.ExecuteNonQuery();
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Runs either the add or the modify procedure with one shared parameter set. Names are
        /// taken from the add procedure's description for both, so both procedures must accept the
        /// same parameter names.
        /// </summary>
        private static BusinessResult ModifieAssociationEntrepriseEnBase(string nomProcedureStockee, AssociationEntrepriseTiers associe, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand(nomProcedureStockee))
                {
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.TiersId, associe.TiersId);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.EntrepriseTiersId, associe.EntrepriseTiersId);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.DepartementAffiliationId, associe.DepartementAffiliationId);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.FonctionInterlocuteurId, associe.FonctionInterlocuteurId);
                    // When TypeAffiliationCode has no value, the parameter is not set on the
                    // command at all.
                    if (associe.TypeAffiliationCode.HasValue)
                    {
                        // The enum is converted with EnumHelper.GetDataValue. Reading uses
                        // EnumHelper.GetValueOfEnum on the string column to turn it back into the
                        // enum.
                        command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.TypeAffiliationCode, EnumHelper.GetDataValue(associe.TypeAffiliationCode));
                    }
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.DateEntree, associe.DateEntree);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.DateSortie, associe.DateSortie);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.PartenaireMSAId, associe.PartenaireMSAId);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.ParticipeAExploitation, associe.ParticipeAExploitation);
                    command.SetParam(DbDescription.CFGIP.ProcStoAssociationEntrepriseAjouteV2.EstDirigeantNonAssocie, associe.EstDirigeantNonAssocie);
                    command.ExecuteNonQuery();
                }

                if (resultat.IsSuccess)
                {
                    session.Complete();
                }
            }

            return resultat;
        }

        /// <summary>
        /// Builds an association from the current reader row. The nullable columns map to nullable
        /// properties, and DepartementAffiliationId is read as a string.
        /// </summary>
        private static AssociationEntrepriseTiers RemplirAssociationEnterpriseTiers(DataAccessReaderResult reader)
        {
            AssociationEntrepriseTiers associe = new AssociationEntrepriseTiers
            {
                TiersId = reader.GetGuidValue(DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId),
                EntrepriseTiersId = reader.GetGuidValue(DbDescription.CFGIP.VueAssociationEntrepriseV2.EntrepriseTiersId),
                DateEntree = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VueAssociationEntrepriseV2.DateEntree),
                DateSortie = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VueAssociationEntrepriseV2.DateSortie),
                PartenaireMSAId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueAssociationEntrepriseV2.PartenaireMSAId),
                DepartementAffiliationId = reader.GetStringValue(DbDescription.CFGIP.VueAssociationEntrepriseV2.DepartementAffiliationId),
                FonctionInterlocuteurId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueAssociationEntrepriseV2.FonctionInterlocuteurId),
                ParticipeAExploitation = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueAssociationEntrepriseV2.ParticipeAExploitation),
                EstDirigeantNonAssocie = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueAssociationEntrepriseV2.EstDirigeantNonAssocie)
            };

            string typeAffiliationCode = reader.GetStringValue(DbDescription.CFGIP.VueAssociationEntrepriseV2.TypeAffiliationCode);
            // A null or empty code becomes TypeAffiliation.Aucune, so an association read here
            // never has a missing affiliation type.
            if (string.IsNullOrEmpty(typeAffiliationCode))
            {
                associe.TypeAffiliationCode = TypeAffiliation.Aucune;
            }
            else
            {
                // Any non-empty code goes through EnumHelper.GetValueOfEnum, and a code it cannot
                // map is not handled in this method.
                associe.TypeAffiliationCode = EnumHelper.GetValueOfEnum<TypeAffiliation>(typeAffiliationCode);
            }

            return associe;
        }

        /// <summary>
        /// Lists the convention types stored for one association, filtered by domain, enterprise
        /// and associated tiers. The object's TiersId is bound as AssocieTiersId.
        /// </summary>
        internal static BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(ConnectBase connexion, AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> associeListeResult = DalHelper.GetInstanceList<AssociationEntrepriseTiersTypeConvention>();

            string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.AssociationConvention,
                                                                DbDescription.CFGIP.AssociationConvention.TypeConventionId,
                                                                DbDescription.CFGIP.AssociationConvention.DateDebut,
                                                                DbDescription.CFGIP.AssociationConvention.DateFin);
            string queryWhereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.AssociationConvention.DomaineId);
            queryWhereClause = WhereQueryHelper.AddParamConditionToWhereClause(queryWhereClause, DbDescription.CFGIP.AssociationConvention.EntrepriseTiersId);
            queryWhereClause = WhereQueryHelper.AddParamConditionToWhereClause(queryWhereClause, DbDescription.CFGIP.AssociationConvention.AssocieTiersId);
            string queryComplete = query + queryWhereClause;

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, associeListeResult))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(queryComplete))
                {
                    command.SetParam(DbDescription.CFGIP.AssociationConvention.DomaineId, ServiceContext.Current.DomainId);
                    command.SetParam(DbDescription.CFGIP.AssociationConvention.EntrepriseTiersId, associationEntrepriseTiers.EntrepriseTiersId);
                    command.SetParam(DbDescription.CFGIP.AssociationConvention.AssocieTiersId, associationEntrepriseTiers.TiersId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            AssociationEntrepriseTiersTypeConvention conventionItemResult = new AssociationEntrepriseTiersTypeConvention();
                            // TypeConventionId is read as a non-nullable Guid, while the start and
                            // end dates may be null.
                            conventionItemResult.TypeConventionId = reader.GetValue<Guid>(DbDescription.CFGIP.AssociationConvention.TypeConventionId);
                            conventionItemResult.DateDebut = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.AssociationConvention.DateDebut);
                            conventionItemResult.DateFin = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.AssociationConvention.DateFin);
                            associeListeResult.Value.Add(conventionItemResult);
                        }
                    }
                }

                if (associeListeResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return associeListeResult;
        }

        /// <summary>
        /// Inserts one row per entry of TypeConventions through a single reused command. The list
        /// must be non-null, since the loop walks it directly, and EnregistreAssociationEntreprise
        /// checks this before calling.
        /// </summary>
        internal static BusinessResult EnregistreTypeConvention(AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            BusinessResult resultat = new BusinessResult();

            // On ne supprime pas ici car il peut y avoir des associés multiples en même temps
            // La suppression est faite lors de l'enregistrement de l'association

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AssocieConventionAjouter"))
                {
                    foreach (PartenaireTypeConvention typeConvention in associationEntrepriseTiers.TypeConventions)
                    {
                        // Parameters are cleared on each pass so that the previous convention's
                        // values are rebound rather than added a second time.
                        command.ClearParams();
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.AssocieTiersId.Name, associationEntrepriseTiers.TiersId);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.EntrepriseTiersId.Name, associationEntrepriseTiers.EntrepriseTiersId);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.TypeConventionId.Name, typeConvention.TypeConventionId);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.DateDebut.Name, typeConvention.DateDebut);
                        command.SetParam(DbDescription.CFGIP.AssociationConvention.DateFin.Name, typeConvention.DateFin);
                        // Each insert runs on its own, and a failure part-way leaves the earlier
                        // rows of this loop already executed.
                        command.ExecuteNonQuery();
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
        /// Deletes every convention type currently stored for the pair, re-read here from the
        /// database. The object passed in supplies only TiersId and EntrepriseTiersId, not its
        /// TypeConventions.
        /// </summary>
        internal static BusinessResult SupprimeTypeConvention(ConnectBase connexion, AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            BusinessResult resultat = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, resultat))
            {
                BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> conventionsResult = LireListeTypeConvention(session.Connection, associationEntrepriseTiers);
                resultat.Merge(conventionsResult);

                // When nothing is stored, the stored procedure command is not created and the
                // result stays successful.
                if (resultat.IsSuccess && conventionsResult.Value != null && conventionsResult.Value.Count > 0)
                {
                    using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.AssocieConventionSupprimer"))
                    {
                        foreach (AssociationEntrepriseTiersTypeConvention associationEntrepriseTiersTypeConvention in conventionsResult.Value)
                        {
                            // The command is reused for each stored convention type, with its
                            // parameters cleared and rebound every time.
                            command.ClearParams();
                            command.SetParam(DbDescription.CFGIP.AssociationConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                            command.SetParam(DbDescription.CFGIP.AssociationConvention.AssocieTiersId.Name, associationEntrepriseTiers.TiersId);
                            command.SetParam(DbDescription.CFGIP.AssociationConvention.EntrepriseTiersId.Name, associationEntrepriseTiers.EntrepriseTiersId);
                            // Each deletion targets one TypeConventionId for the pair, so
                            // duplicates read back are each sent to the procedure.
                            command.SetParam(DbDescription.CFGIP.AssociationConvention.TypeConventionId.Name, associationEntrepriseTiersTypeConvention.TypeConventionId);
                            command.ExecuteNonQuery();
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
    }
}
