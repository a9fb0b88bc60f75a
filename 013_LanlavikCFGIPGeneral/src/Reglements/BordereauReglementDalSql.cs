namespace Lanlavik.CFGIP.General.Reglements
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.CFGIP.Common.DbDescription;
    using Lanlavik.Progiciel.Data.SqlClient;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Data.SqlClient;
    using Lanlavik.CFGIP.Common;

    /// <summary>
    /// Unité d'accès aux données SQL des bordereaux de règlements
    /// </summary>
    public static class BordereauReglementDalSql
    {
        /// <summary>
        /// Insert ou update le bordereau passé en paramètre
        /// </summary>
        /// <param name="bordereau">bordereau à insérer ou modifier selon qu'il est persisté ou non</param>
        /// <returns>résultat de l'opération</returns>
        public static BusinessResult EnregistrerBordereauReglement(BordereauReglement bordereau)
        {
            // A null batch is rejected before any session is opened, so no database work starts
            // for it.
            Requires.NotNull(bordereau, "bordereau");

            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(result))
            {
                // The existence check runs inside this session, so the check and the later insert
                // or update share one unit of work.
                BusinessResult<bool> resultExisteBordereau = ExisterBordereau(bordereau.Id);
                result.Merge(resultExisteBordereau);

                // Returning here leaves the session without Complete, so nothing from this call is
                // validated.
                if (!result.IsSuccess)
                {
                    return result;
                }

                // Si le bordereau existe déja, on le rend modifiable avant l'enregistrement
                if (resultExisteBordereau.Value)
                {
                    // on verrouille le bordereau propriétaire du règlement passé en paramètre.
                    result.Merge(new BordereauReglementService().VerrouillerBordereauReglement(bordereau.Id));
                    // The lock must succeed before the update runs. On failure, the early return
                    // skips both the update and Complete.
                    if (!result.IsSuccess)
                    {
                        return result;
                    }

                    // Only batches already found for the current domain take this path. Any other
                    // id goes to the insert.
                    result.Merge(ModifierBordereauReglement(bordereau));
                }
                else           // S'il n'existe pas on l'insert
                {
                    // A failed insert adds its errors to result, which then blocks the Complete
                    // below.
                    result.Merge(AjouterBordereauReglement(bordereau));
                }

                // Si son enregistrement n'a pas posé de problème on valide la transaction
                if (result.IsSuccess)
                {
                    // Complete is reached only when the existence check, the lock if any, and the
                    // save all left result successful.
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Insert un bordereau
        /// </summary>
        /// <param name="bordereau">le bordereau à insérer</param>
        /// <returns>Résultat</returns>
        public static BusinessResult AjouterBordereauReglement(BordereauReglement bordereau)
        {
            Requires.NotNull(bordereau, "bordereau");

            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand com = session.CreateStoredProcCommand("CFGIP.BordereauReglementAjouter"))
                {
                    // Same parameter set as the update, so both stored procedures must accept the
                    // same parameter names.
                    AffecteParametreRequeteBordereauReglement(bordereau, com);
                    com.ExecuteNonQuery();
                }

                // Si l'insertion ne s'est pas déroulée correctement, des messages d'erreur auront été rajoutés
                // au result
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Update un bordereau
        /// </summary>
        /// <param name="bordereau">le bordereau à modifier</param>
        /// <returns>Résultat</returns>
        public static BusinessResult ModifierBordereauReglement(BordereauReglement bordereau)
        {
            Requires.NotNull(bordereau, "bordereau");

            BusinessResult result = new BusinessResult();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand com = session.CreateStoredProcCommand("CFGIP.BordereauReglementModifier"))
                {
                    // Parameters are shared with the insert. The domain comes from the service
                    // context, not from the batch.
                    AffecteParametreRequeteBordereauReglement(bordereau, com);
                    com.ExecuteNonQuery();
                }

                // Si la modification ne s'est pas déroulée correctement, des messages d'erreur auront été rajoutés
                // au result
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Test si le bordereau existe
        /// </summary>
        /// <param name="id">l'id du bordereau à tester</param>
        /// <returns>Renvoie true si le bordereau existe</returns>
        public static BusinessResult<bool> ExisterBordereau(Guid id)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(result))
            {
                StringBuilder returnField = new StringBuilder();
                returnField.Append("SELECT ");
                returnField.Append(DbDescription.CFGIP.VueBordereauReglement.Id.SqlName + " ");
                // Only the Id column is selected, because only the presence of a row matters here.
                returnField.Append("FROM " + DbDescription.CFGIP.VueBordereauReglement.SqlName);

                // Clause where spécifiant les 2 conditions '='
                StringBuilder whereQueryPart = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueBordereauReglement.DomaineId));

                // The domain condition comes first, so the id condition is always joined with AND
                // and both filters apply.
                whereQueryPart.Append(" AND ");

                whereQueryPart.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueBordereauReglement.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueBordereauReglement.Id.ParameterName));

                // Construction de la commande
                using (DataAccessCommand command = session.CreateSqlCommand(returnField.ToString() + whereQueryPart.ToString()))
                {
                    // Affectation des paramètres de filtres
                    command.SetParam(DbDescription.CFGIP.VueBordereauReglement.DomaineId, ServiceContext.Current.DomainId);
                    // Each parameter is set under the same field descriptions used to build the
                    // conditions, so the names match the query text.
                    command.SetParam(DbDescription.CFGIP.VueBordereauReglement.Id, id);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Faire un reader.read() retourne un booleen indiquant si une valeur a été lue.
                        result.Value = reader.Read();
                    }
                }

                // A read-only query still completes the session, but only when no error was merged
                // into result.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Lit des règlements à partir du filtre
        /// </summary>
        /// <param name="filtre">filtre d'appel</param>
        /// <returns>retourne un booléen en plus des bordereaux</returns>
        public static BusinessResult<List<BordereauReglement>> LireBordereauReglement(BordereauReglementFiltre filtre)
        {
            Requires.NotNull(filtre, "filtre");

            BusinessResult<List<BordereauReglement>> result = new BusinessResult<List<BordereauReglement>>();
            // The list starts empty, so a filter matching nothing returns an empty list rather
            // than null.
            result.Value = new List<BordereauReglement>();

            // On ouvre une connection avec la base
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(result))
            {
                // Construit les champs à retournés
                StringBuilder returnFieldPart = new StringBuilder();
                returnFieldPart.Append("SELECT ");
                returnFieldPart.Append(DbDescription.CFGIP.VueBordereauReglement.Id.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueBordereauReglement.Numero.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueBordereauReglement.Date.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueBordereauReglement.Reference.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueBordereauReglement.EstComptabilise.SqlName + ", ");
                // The payment Id is aliased as ReglementId because the batch Id column is also
                // selected. CompleterBordereauInfosReglementAPartirDateReader reads it by this
                // alias.
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.Id.SqlName + " As ReglementId, ");
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.DeviseId.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.CompteBanque.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.EntrepriseTiersId.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.ModeReglementId.SqlName + ", ");
                returnFieldPart.Append(DbDescription.CFGIP.VueReglement.Montant.SqlName + " ");
                returnFieldPart.Append("FROM " + DbDescription.CFGIP.VueBordereauReglement.SqlName);

                // Construction de la jointure sur les 2 champs communs portant la foreign key
                string joinQueryPart = JoinQueryHelper.AddJoinToQuery(returnFieldPart.ToString(), JoinType.LeftJoin, DbDescription.CFGIP.VueReglement, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueReglement.DomaineId, DbDescription.CFGIP.VueReglement.BordereauId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueBordereauReglement.DomaineId, DbDescription.CFGIP.VueBordereauReglement.Id });

                // Clause where spécifiant les 2 conditions '='
                StringBuilder whereQueryPart = new StringBuilder(WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VueBordereauReglement.DomaineId));
                // This test must stay identical to the one before SetParam below. Otherwise the
                // query names a parameter with no value, or a value is set that the query never
                // uses.
                if (!GuidHelper.IsNullOrEmpty(filtre.BordereauId))
                {
                    whereQueryPart.Append(" AND ");

                    whereQueryPart.Append(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueBordereauReglement.Id, SQLComparisonOperator.Equal, DbDescription.CFGIP.VueBordereauReglement.Id.ParameterName));
                }

                // Construction de la commande
                string whereOrderPart = " ORDER BY " + DbDescription.CFGIP.VueBordereauReglement.Numero.SqlName + "," + DbDescription.CFGIP.VueReglement.Numero.SqlName;
                // The join yields one row per payment, ordered by batch number then payment
                // number, so rows of one batch normally arrive next to each other.
                using (DataAccessCommand command = dataAccessSession.CreateSqlCommand(joinQueryPart + whereQueryPart + whereOrderPart))
                {
                    // Affectation des paramètres de filtres
                    command.SetParam(DbDescription.CFGIP.VueBordereauReglement.DomaineId, ServiceContext.Current.DomainId);

                    // The id parameter is set only when its condition was added to the WHERE
                    // clause. With no BordereauId, every batch of the domain is read.
                    if (!GuidHelper.IsNullOrEmpty(filtre.BordereauId))
                    {
                        command.SetParam(DbDescription.CFGIP.VueBordereauReglement.Id, filtre.BordereauId.Value);
                    }

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // bu caches the batch of the previous row. A list search only happens when
                        // the batch id changes between rows.
                        BordereauReglement bu = null;
                        while (reader.Read())
                        {
                            Guid bordereauId = reader.GetValue<Guid>(DbDescription.CFGIP.VueBordereauReglement.Id.Name);
                            // Rows of the same batch usually follow one another. When they do not,
                            // Find below reuses the batch already built instead of creating a
                            // duplicate.
                            if (bu == null || !object.Equals(bu.Id, bordereauId))
                            {
                                bu = result.Value.Find(b => GuidHelper.IsEqual(b.Id, bordereauId));
                                if (bu == null)
                                {
                                    // The batch header and its payment fields (currency, mode,
                                    // company, bank account) are taken from the first row seen for
                                    // that batch.
                                    bu = CreationBordereauAPartirDeReader(reader);
                                    result.Value.Add(bu);
                                }
                            }

                            // Every row carrying a payment, including the first of a batch, adds
                            // one payment id and its amount. For example, rows of 100 and 50 give
                            // Montant 150 and two ids.
                            CompleterBordereauInfosReglementAPartirDateReader(bu, reader);
                        }
                    }
                }

                // Si le traitement a échoué, pas besoin de poursuivre
                if (result.IsSuccess)
                {
                    // on valide la transaction
                    dataAccessSession.Complete();
                }
            }

            // Batches come back in the order of their first row, that is, by batch number.
            return result;
        }

        /// <summary>
        /// Méthode de comptabilisation du bordereau
        /// </summary>
        /// <param name="borderauxId">le bordereau à comptabiliser</param>
        /// <returns>Résultat</returns>
        public static BusinessResult Comptabiliser(Guid borderauxId)
        {
            // The posted flag is only ever set to true here. No call in this class clears it.
            BusinessResult result = new BusinessResult();

            // Construit la partie Update.
            string updateQuery = UpdateQueryHelper.CreateUpdateQuery(DbDescription.CFGIP.BordereauReglement, DbDescription.CFGIP.BordereauReglement.EstComptabilise) +
                                 WhereQueryHelper.AddParamConditionToWhereClause(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.BordereauReglement.DomaineId), DbDescription.CFGIP.BordereauReglement.Id);

            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand comm = dataAccessSession.CreateSqlCommand(updateQuery))
                {
                    // The parameters are declared on the BordereauReglement table, not the view,
                    // and must match the descriptions used to build updateQuery.
                    comm.SetParam(DbDescription.CFGIP.BordereauReglement.Id, borderauxId);
                    comm.SetParam(DbDescription.CFGIP.BordereauReglement.EstComptabilise, true);
                    // The domain condition limits the update to batches of the current domain. An
                    // id from another domain updates no row.
                    comm.SetParam(DbDescription.CFGIP.BordereauReglement.DomaineId, ServiceContext.Current.DomainId);
                    comm.ExecuteNonQuery();
                }

                if (result.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Supprimer un bordereau en base
        /// </summary>
        /// <param name="id">clé primaire du bordereau a supprimer</param>
        /// <returns>Résultat</returns>
        public static BusinessResult SupprimerBordereauReglement(Guid id)
        {
            // The lock and the delete share one session, so a failed delete leaves the lock
            // uncompleted along with the rest.
            BusinessResult result = new BusinessResult();

            // Construction de la transaction ave le paramètre
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(result))
            {
                // on verrouille le bordereau propriétaire du règlement passé en paramètre.
                result.Merge(new BordereauReglementService().VerrouillerBordereauReglement(id));
                // The delete is never attempted unless the lock succeeded, and the early return
                // skips Complete.
                if (!result.IsSuccess)
                {
                    return result;
                }

                using (DataAccessCommand command = dataAccessSession.CreateStoredProcCommand("CFGIP.BordereauReglementSupprimer"))
                {
                    // ajout des conditions
                    command.SetParam(DbDescription.CFGIP.VueBordereauReglement.DomaineId.Name, ServiceContext.Current.DomainId);
                    // Parameters are set by name for the stored procedure. The domain always comes
                    // from the service context.
                    command.SetParam(DbDescription.CFGIP.VueBordereauReglement.Id.Name, id);
                    // execution
                    command.ExecuteNonQuery();
                }

                // Si le traitement a échoué, pas besoin de poursuivre
                if (result.IsSuccess)
                {
                    // on valide la transaction
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode de verrouillage du bordereau
        /// </summary>
        /// <param name="id">l'id du bordereau a verrouiller</param>
        /// <returns>Résultat</returns>
        public static BusinessResult VerrouillerBordereauReglement(Guid id)
        {
            // This method is static, while the save and delete paths lock through
            // BordereauReglementService instead.
            BusinessResult result = new BusinessResult();

            // Construction de la transaction
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(result))
            {
                using (DataAccessCommand command = dataAccessSession.CreateStoredProcCommand("CFGIP.BordereauReglementVerrouiller"))
                {
                    // ajout des conditions
                    command.SetParam(DbDescription.CFGIP.BordereauReglement.Id.Name, id);
                    // The domain parameter keeps the lock scoped to batches of the current domain.
                    command.SetParam(DbDescription.CFGIP.BordereauReglement.DomaineId.Name, ServiceContext.Current.DomainId);
                    // execution
                    command.ExecuteNonQuery();
                }

                // Si le traitement a échoué, pas besoin de poursuivre
                if (result.IsSuccess)
                {
                    // on valide la transaction
                    dataAccessSession.Complete();
                }
            }

            return result;
        }

        /// <summary>
        /// Création d'un bordereau à partir d'un DataAccessReaderResult
        /// </summary>
        /// <param name="dataReader">le DataAccessReaderResult</param>
        /// <returns>le bordereau généré</returns>
        private static BordereauReglement CreationBordereauAPartirDeReader(DataAccessReaderResult dataReader)
        {
            // Montant is left at its default here.
            // CompleterBordereauInfosReglementAPartirDateReader adds every payment amount
            // afterwards, including the first row's.
            return new BordereauReglement
            {
                Id = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueBordereauReglement.Id.Name),
                Date = dataReader.GetValue<DateTime>(DbDescription.CFGIP.VueBordereauReglement.Date.Name),
                Numero = dataReader.GetValue<int>(DbDescription.CFGIP.VueBordereauReglement.Numero.Name),
                Reference = dataReader.GetStringValue(DbDescription.CFGIP.VueBordereauReglement.Reference.Name),
                EstComptabilise = dataReader.GetValue<bool>(DbDescription.CFGIP.VueBordereauReglement.EstComptabilise.Name),
                DeviseId = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.DeviseId.Name),
                // Le montant est renseigné plus tard
                ModeReglementId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.ModeReglementId.Name),
                EntrepriseTiersId = dataReader.GetValue<Guid>(DbDescription.CFGIP.VueReglement.EntrepriseTiersId.Name),
                CompteBanque = dataReader.GetStringValue(DbDescription.CFGIP.VueReglement.CompteBanque.Name),
            };
        }

        /// <summary>
        /// Complète un bordereau à parrtir d'un reader
        /// </summary>
        /// <param name="bordereau">le bordereau a complèter</param>
        /// <param name="dataReader">le DataAccessReaderResult</param>
        private static void CompleterBordereauInfosReglementAPartirDateReader(BordereauReglement bordereau, DataAccessReaderResult dataReader)
        {
            // The batch must already exist, either freshly created or found in the result list.
            Requires.NotNull(bordereau, "bordereau");

            // on ajoute l'id du reglement
            if (bordereau.ListeReglementId == null)
            {
                // The list is created lazily on the first payment row of a batch, so batches built
                // from the reader always end up with a list.
                bordereau.ListeReglementId = new List<Guid>();
            }

            // The ReglementId alias comes from the select list built in LireBordereauReglement.
            // The two names must stay in sync.
            Guid? reglementId = dataReader.GetValue<Guid?>("ReglementId");
            if (GuidHelper.IsNullOrEmpty(reglementId))
            {
                return;
            }

            bordereau.ListeReglementId.Add(reglementId.Value);

            // on additionne les montants de chaque règlement
            bordereau.Montant += dataReader.GetValue<decimal>(DbDescription.CFGIP.VueReglement.Montant.Name);
        }

        /// <summary>
        /// Affectation des paramètres de la requête bordereau
        /// </summary>
        /// <param name="bordereau">des bordereau servant aux filtres</param>
        /// <param name="command">commande existante</param>
        private static void AffecteParametreRequeteBordereauReglement(BordereauReglement bordereau, DataAccessCommand command)
        {
            // The parameter names come from the BordereauReglement table description. The insert
            // and update procedures expect these names.
            command.SetParam(DbDescription.CFGIP.BordereauReglement.Id.Name, bordereau.Id);
            command.SetParam(DbDescription.CFGIP.BordereauReglement.Numero.Name, bordereau.Numero);
            // The domain is taken from the service context, never from the batch, so a batch is
            // always saved under the caller's domain.
            command.SetParam(DbDescription.CFGIP.BordereauReglement.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.BordereauReglement.Date.Name, bordereau.Date);
            command.SetParam(DbDescription.CFGIP.BordereauReglement.Reference.Name, bordereau.Reference);

            // Paramètre de table TT
            DataAccessTableParameterDomainGuid parpointage = new DataAccessTableParameterDomainGuid("ListeReglements");

            // ListeReglementId must be non-null here, or the loop throws. An empty list sends an
            // empty table parameter.
            foreach (Guid reglementId in bordereau.ListeReglementId)
            {
                // Each row of the table parameter pairs the current domain with one payment id, so
                // every payment is scoped to the same domain as the batch.
                parpointage.AddLine(ServiceContext.Current.DomainId, reglementId);
            }

            // The table parameter is added last, after all scalar parameters, and carries the name
            // ListeReglements given at its construction.
            command.SetParam(parpointage);
        }
    }
}
