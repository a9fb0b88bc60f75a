/*
 * Reads and writes the links between a third party (tiers) and a natural person for the current
 * domain. LireListeContact builds one SQL query over the contact views and filters it to contacts
 * with a usable email. ConstruireDataReaderContact appends the optional search criteria to that
 * command text, sets their parameters and executes it, and RemplirTiersCarnetAdressesPourContact
 * turns each row into an address-book entry. LireContact and LireContacts read ContactTiers rows
 * and then load the linked person through PersonnePhysiqueDalSql, while EnregistrerContact and
 * SupprimerContact call stored procedures. Every method opens a CFGIPDataAccessSession bound to
 * its result and calls Complete only while that result is still successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.CFGIP.Common;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Static data-access class. Every query and stored procedure call here is scoped by
    /// ServiceContext.Current.DomainId rather than by a domain passed in by the caller.
    /// </summary>
    public static class ContactDalSql
    {
        /// <summary>
        /// Returns address-book entries for the current domain's contacts. The joins run from the
        /// contact to VueTiers on PersonnePhysiqueTiersId, so the tiers row and its coordinates are
        /// the person's own. They continue to the person, then to its latest description, matched
        /// on both the last description id and its date, then to the address. Every join is inner
        /// except the title, so a contact missing any of these is dropped, while a missing title
        /// still yields a row. A null criteria object means no filter beyond domain and email.
        /// </summary>
        internal static BusinessResult<List<TiersCarnetAdresses>> LireListeContact(ConnectBase connexion, CriteresListeCarnetAdresses criteresListeCarnetAdresses = null)
        {
            //création result et listes
            var resultat = DalHelper.GetInstanceList<TiersCarnetAdresses>();

            // Construire Requete SQL
            string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.VueContactTiers,
                DbDescription.VueContactTiers.PersonnePhysiqueTiersId,
                DbDescription.VueTitre.Code,
                DbDescription.VuePersonnePhysiqueV2.Prenom,
                DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage,
                DbDescription.VueAdresse.CodePostal,
                DbDescription.VueAdresse.Commune,
                DbDescription.VueCoordonnees.Email,
                DbDescription.VueCoordonnees.TelephoneFixe,
                DbDescription.VueCoordonnees.TelephonePortable);

            // jointure vue tiers
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.VueTiers, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueContactTiers.DomaineId,
                DbDescription.VueContactTiers.PersonnePhysiqueTiersId
            }, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueTiers.DomaineId,
                DbDescription.VueTiers.Id
            });

            // jointure vue personne physique
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.VuePersonnePhysiqueV2, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueTiers.DomaineId,
                DbDescription.VueTiers.Id
            }, new List<DataAccessFieldDescription>()
            {
                DbDescription.VuePersonnePhysiqueV2.DomaineId,
                DbDescription.VuePersonnePhysiqueV2.TiersId
            });

            // jointure vue personne physique description
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.VuePersonnePhysiqueDescriptionV2, new List<DataAccessFieldDescription>()
            {
                     DbDescription.VuePersonnePhysiqueV2.DomaineId,
                     DbDescription.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId,
                     DbDescription.VuePersonnePhysiqueV2.DerniereDescriptionADate
            }, new List<DataAccessFieldDescription>()
            {
                DbDescription.VuePersonnePhysiqueDescriptionV2.DomaineId,
                DbDescription.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId,
                DbDescription.VuePersonnePhysiqueDescriptionV2.ADate
            });

            // jointure vue adresse
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.VueAdresse, new List<DataAccessFieldDescription>()
            {
               DbDescription.VuePersonnePhysiqueDescriptionV2.DomaineId,
               DbDescription.VuePersonnePhysiqueDescriptionV2.AdressesId
            }, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueAdresse.DomaineId,
                DbDescription.VueAdresse.Id
            });

            // jointure vue coordonnées
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.InnerJoin, DbDescription.VueCoordonnees, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueTiers.DomaineId,
                DbDescription.VueTiers.CoordonneesId
            }, new List<DataAccessFieldDescription>()
            {
                DbDescription.VueCoordonnees.DomaineId,
                DbDescription.VueCoordonnees.Id
            });

            // jointure vue titre
            sql = JoinQueryHelper.AddJoinToQuery(sql, JoinType.LeftOuterJoin, DbDescription.VueTitre, new List<DataAccessFieldDescription>()
           {
               DbDescription.VuePersonnePhysiqueDescriptionV2.DomaineId,
               DbDescription.VuePersonnePhysiqueDescriptionV2.TitreId
           }, new List<DataAccessFieldDescription>()
                  {
                      DbDescription.VueTitre.DomaineId,
                      DbDescription.VueTitre.Id
                  });

            // where
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.VueContactTiers.DomaineId);

            // email pas null et non ''
            whereClause = WhereQueryHelper.AddIsNotNullConditionToWhereClause(whereClause, DbDescription.VueCoordonnees.Email);
            // Together with the IS NOT NULL condition above, this excludes empty emails, so only
            // contacts that can actually receive mail are listed. The empty string is written as a
            // SQL literal, not bound as a parameter.
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.VueCoordonnees.Email, SQLComparisonOperator.NotEqualTo, "''");

            // The base WHERE must already be part of the text before the command is created,
            // because ConstruireDataReaderContact appends further conditions to CommandText and
            // expects a clause to extend.
            sql += whereClause;

            // The session is given resultat; Complete at the end is reached only if resultat is
            // still successful after every row has been read.
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // exécuter la requête et récupérer le résultat dans un reader
                using (var command = session.CreateSqlCommand(sql))
                {
                    // The domain parameter is set before ConstruireDataReaderContact replaces
                    // CommandText. Parameters live on the command, so this binding survives the
                    // text being rewritten.
                    command.SetParam(DbDescription.VueContactTiers.DomaineId, ServiceContext.Current.DomainId);
                    // The reader is created inside ConstruireDataReaderContact once the optional
                    // criteria are appended. It is disposed here, not there.
                    using (var reader = ConstruireDataReaderContact(criteresListeCarnetAdresses, command))
                    {
                        while (reader.Read())
                        {
                            // After a row fails, the remaining rows are still read from the reader
                            // but none of them is converted or added.
                            if (resultat.IsSuccess)
                            {
                                // Each row produces its own result. Merging it carries any failure
                                // into resultat and stops later rows from being added.
                                var tiersCarnetAdresses = RemplirTiersCarnetAdressesPourContact(reader);
                                resultat.Merge(tiersCarnetAdresses);
                                // A row whose full name could not be generated leaves Value null,
                                // so it is skipped without stopping the loop, unless the merge
                                // also made the result fail.
                                if (tiersCarnetAdresses.IsSuccess && tiersCarnetAdresses.Value != null)
                                {
                                    resultat.Value.Add(tiersCarnetAdresses.Value);
                                }
                            }
                        }
                    }
                }
                if (resultat.IsSuccess)
                {
                    // Completing the session only on success leaves an unsuccessful read
                    // uncompleted.
                    session.Complete();
                }
            }
            return resultat;
        }

        /// <summary>
        /// Construire DataReader pour le contact
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Les critères sur la liste des contacts</param>
        /// <param name="commande">La commande</param>
        /// <returns>Le DataReader construit</returns>
        private static DataAccessReaderResult ConstruireDataReaderContact(CriteresListeCarnetAdresses criteresListeCarnetAdresses, DataAccessCommand commande)
        {
            // CommandText already holds the full SELECT and base WHERE built by LireListeContact.
            // Every criterion below is appended to this text.
            var whereClauseComplet = commande.CommandText;
            // With null criteria, the command runs exactly as LireListeContact built it.
            if (criteresListeCarnetAdresses != null)
            {
                //si l'affichage des clients est décoché il ne faut pas proposer dans les destinataires, les clients
                if (!criteresListeCarnetAdresses.VoirClients)
                {
                    // liste des tiers concernés
                    if (criteresListeCarnetAdresses.ListeTiers != null && criteresListeCarnetAdresses.ListeTiers.Count > 0)
                    {
                        // When clients are not shown, contacts are limited to the listed tiers
                        // with an IN condition on TiersId. A null or empty list adds no
                        // restriction.
                        whereClauseComplet = WhereQueryHelper.AjouteConditionInAClauseWhere(whereClauseComplet,
                                                  DbDescription.VueContactTiers.TiersId,
                                                  criteresListeCarnetAdresses.ListeTiers);
                    }
                    // liste interlocuteurs
                    if (criteresListeCarnetAdresses.ListeInterlocuteur != null &&
                         criteresListeCarnetAdresses.ListeInterlocuteur.Count > 0 &&
                         !criteresListeCarnetAdresses.VoirClients)
                    {
                        // Only interlocutors typed as Particulier are kept, and their ids are
                        // matched against the contact's person id. For example, a list holding one
                        // Particulier and one other type yields a single id in the IN condition.
                        var mesInterlocuteurs = criteresListeCarnetAdresses.ListeInterlocuteur
                                              .Where(item => item.TypeInterlocuteur == TypeTiers.Particulier)
                                              .Select(item => item.IdInterlocuteur).ToList();

                        // This is appended after the TiersId condition when both lists are filled,
                        // so a contact has to satisfy both IN conditions.
                        whereClauseComplet = WhereQueryHelper.AjouteConditionInAClauseWhere(whereClauseComplet,
                                                    DbDescription.VueContactTiers.PersonnePhysiqueTiersId,
                                                    mesInterlocuteurs);
                    }
                }

                //si l'affichage des tiers inactifs est décoché il ne faut pas proposer dans les destinataires, les tiers inactifs
                if (!criteresListeCarnetAdresses.VoirTiers)
                {
                    // When inactive tiers are hidden, only contacts whose Actif column equals the
                    // literal '1' are kept.
                    whereClauseComplet = WhereQueryHelper.AddParamConditionToWhereClause(whereClauseComplet,
                        DbDescription.VueContactTiers.Actif, SQLComparisonOperator.Equal, "'1'");
                }

                //critere sur le nom
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Nom))
                {
                    // Opens a parenthesis before the usage-name LIKE, so that together with the
                    // first-name condition the text reads (NomUsage LIKE p OR Prenom LIKE p).
                    // Without the parentheses, the OR would split the conditions already joined
                    // before it.
                    string conditionNom = new StringBuilder("(").Append(WhereQueryHelper.CreateParamCondition(DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage,
                                                                                        SQLComparisonOperator.Like,
                                                                                        DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage.ParameterName)).ToString();
                    whereClauseComplet = WhereQueryHelper.AddConditionToWhereClause(whereClauseComplet, conditionNom);

                    // The first-name condition reuses NomUsage's parameter name, so a single bound
                    // value searches both columns, and the closing parenthesis ends the group
                    // opened above.
                    string conditionPrenom = new StringBuilder(WhereQueryHelper.CreateParamCondition(DbDescription.VuePersonnePhysiqueV2.Prenom,
                                                                                        SQLComparisonOperator.Like,
                                                                                        DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage.ParameterName)).Append(")").ToString();
                    // The OR operator links this condition to the usage-name condition just added,
                    // not to the base WHERE, which stays combined as before.
                    whereClauseComplet = WhereQueryHelper.AddConditionToWhereClause(whereClauseComplet, conditionPrenom.ToString(), Operateur.OR);

                    // The search text is wrapped in percent signs for a contains match. For
                    // example, Nom "dup" becomes "%dup%", which matches a usage name or first name
                    // such as "Dupont".
                    commande.SetParam(DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage.ParameterName, "%" + criteresListeCarnetAdresses.Nom + "%");
                }

                //critère sur Email 
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Email))
                {
                    // The email criterion is a plain LIKE on the coordinates email, added as an
                    // extra condition on the clause built so far.
                    string whereemail = WhereQueryHelper.CreateParamCondition(DbDescription.VueCoordonnees.Email,
                                                                                        SQLComparisonOperator.Like,
                                                                                        DbDescription.VueCoordonnees.Email.ParameterName);
                    whereClauseComplet = WhereQueryHelper.AddConditionToWhereClause(whereClauseComplet, whereemail);
                    // The email is bound as a parameter wrapped in percent signs, so any address
                    // containing the typed text matches.
                    commande.SetParam(DbDescription.VueCoordonnees.Email.ParameterName, "%" + criteresListeCarnetAdresses.Email + "%");
                }

                //critère sur Telephone
                if (!string.IsNullOrEmpty(criteresListeCarnetAdresses.Telephone))
                {
                    // Builds the opening half of (TelephoneFixe LIKE … OR TelephonePortable LIKE
                    // …). The phone text is passed straight to CreateParamConditionForLike, and no
                    // parameter is set for it on the command.
                    string conditionFixe = new StringBuilder("(").Append(WhereQueryHelper.CreateParamConditionForLike(DbDescription.VueCoordonnees.TelephoneFixe, criteresListeCarnetAdresses.Telephone)).ToString();
                    whereClauseComplet = WhereQueryHelper.AddConditionToWhereClause(whereClauseComplet, conditionFixe);

                    string conditionPortable = new StringBuilder(WhereQueryHelper.CreateParamConditionForLike(DbDescription.VueCoordonnees.TelephonePortable, criteresListeCarnetAdresses.Telephone)).Append(")").ToString();
                    // OR joins the mobile condition to the landline one inside the parentheses, so
                    // a match on either number keeps the row.
                    whereClauseComplet = WhereQueryHelper.AddConditionToWhereClause(whereClauseComplet, conditionPortable.ToString(), Operateur.OR);
                }
            }

            // The rewritten text replaces the command text before execution. The parameters bound
            // earlier and in this method stay on the command.
            commande.CommandText = whereClauseComplet;
            // The reader is returned open. LireListeContact disposes it through its using block.
            return commande.ExecuteReader();
        }

        /// <summary>
        /// Returns the single link between one tiers and one person, together with the loaded
        /// person. If either id is null or empty, no query runs and the result comes back with a
        /// null Value.
        /// </summary>
        internal static BusinessResult<ContactTiers> LireContact(Guid tiersId, Guid personnePhysiqueTiersId, ConnectBase connexion)
        {
            BusinessResult<ContactTiers> resultat = new BusinessResult<ContactTiers>();
            if (!GuidHelper.IsNullOrEmpty(tiersId) &&
                !GuidHelper.IsNullOrEmpty(personnePhysiqueTiersId))
            {
                using (var session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.ContactTiers,
                        DbDescription.ContactTiers.TiersId,
                        DbDescription.ContactTiers.PersonnePhysiqueTiersId,
                        DbDescription.ContactTiers.FonctionInterlocuteurId,
                        DbDescription.ContactTiers.Actif);

                    // Filters on domain, tiers and person together, and each of these three fields
                    // is bound as a parameter below.
                    string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.ContactTiers.DomaineId,
                                                                                        DbDescription.ContactTiers.TiersId,
                                                                                        DbDescription.ContactTiers.PersonnePhysiqueTiersId);

                    string sqlComplet = sql + whereClause;
                    using (var command = session.CreateSqlCommand(sqlComplet))
                    {
                        command.SetParam(DbDescription.ContactTiers.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.ContactTiers.TiersId, tiersId);
                        command.SetParam(DbDescription.ContactTiers.PersonnePhysiqueTiersId, personnePhysiqueTiersId);
                        using (var reader = command.ExecuteReader())
                        {
                            // Only the first row is read. If there is no row, Value stays null and
                            // no person lookup follows.
                            if (reader.Read())
                            {
                                resultat.Value = new ContactTiers();
                                resultat.Value.TiersId = reader.GetGuidValue(DbDescription.ContactTiers.TiersId.Name);
                                resultat.Value.PersonnePhysiqueTiersId = reader.GetGuidValue(DbDescription.ContactTiers.PersonnePhysiqueTiersId.Name);
                                // The function id is nullable in the database and stays null here
                                // when the column is empty.
                                resultat.Value.FonctionInterlocuteurId = reader.GetNullableValue<Guid>(DbDescription.ContactTiers.FonctionInterlocuteurId.Name);
                                // A null Actif column is read as false.
                                resultat.Value.Actif = reader.GetValue<bool>(DbDescription.ContactTiers.Actif.Name, false);
                            }
                        }
                    }

                    // The person is loaded only after the reader is closed, using the same
                    // connection inside the session that is still open.
                    if (resultat.Value != null)
                    {
                        var personnePhysique = PersonnePhysiqueDalSql.LirePersonnePhysique(resultat.Value.PersonnePhysiqueTiersId, connexion);
                        resultat.Merge(personnePhysique);
                        // If the person read failed, Contact stays null and the merged failure
                        // prevents the session from being completed.
                        if (resultat.IsSuccess && personnePhysique.Value != null)
                        {
                            resultat.Value.Contact = personnePhysique.Value;
                        }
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
        /// Returns every contact of a tiers with their persons. Value starts as an empty list, so
        /// an empty tiersId or a tiers without contacts gives an empty list, never a null one.
        /// </summary>
        internal static BusinessResult<List<ContactTiers>> LireContacts(Guid tiersId, ConnectBase connexion)
        {
            BusinessResult<List<ContactTiers>> resultat = new BusinessResult<List<ContactTiers>>();
            resultat.Value = new List<ContactTiers>();
            if (!GuidHelper.IsNullOrEmpty(tiersId))
            {
                using (var session = new CFGIPDataAccessSession(connexion, resultat))
                {
                    string sql = SelectQueryHelper.CreateSelectQuery(DbDescription.ContactTiers,
                        DbDescription.ContactTiers.TiersId,
                        DbDescription.ContactTiers.PersonnePhysiqueTiersId,
                        DbDescription.ContactTiers.FonctionInterlocuteurId,
                        DbDescription.ContactTiers.Actif);

                    string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.ContactTiers.DomaineId,
                                                                                        DbDescription.ContactTiers.TiersId);

                    string sqlComplet = sql + whereClause;
                    using (var command = session.CreateSqlCommand(sqlComplet))
                    {
                        command.SetParam(DbDescription.ContactTiers.DomaineId, ServiceContext.Current.DomainId);
                        command.SetParam(DbDescription.ContactTiers.TiersId, tiersId);
                        using (var reader = command.ExecuteReader())
                        {
                            // All rows are collected first, so the person queries below run only
                            // after this reader is closed.
                            while (reader.Read())
                            {
                                ContactTiers contactTiers = new ContactTiers();
                                contactTiers.TiersId = reader.GetGuidValue(DbDescription.ContactTiers.TiersId.Name);
                                contactTiers.PersonnePhysiqueTiersId = reader.GetGuidValue(DbDescription.ContactTiers.PersonnePhysiqueTiersId.Name);
                                contactTiers.FonctionInterlocuteurId = reader.GetNullableValue<Guid>(DbDescription.ContactTiers.FonctionInterlocuteurId.Name);
                                contactTiers.Actif = reader.GetValue<bool>(DbDescription.ContactTiers.Actif.Name, false);
                                resultat.Value.Add(contactTiers);
                            }
                        }
                    }
                    foreach (var contactTiers in resultat.Value)
                    {
                        // Rows with an empty person id are kept in the list but get no Contact.
                        if (!GuidHelper.IsNullOrEmpty(contactTiers.PersonnePhysiqueTiersId))
                        {
                            var personnePhysique = PersonnePhysiqueDalSql.LirePersonnePhysique(contactTiers.PersonnePhysiqueTiersId, connexion);
                            resultat.Merge(personnePhysique);
                            // Once a lookup fails, later lookups still run, but none of their
                            // persons is attached to its contact.
                            if (resultat.IsSuccess && personnePhysique.Value != null)
                            {
                                contactTiers.Contact = personnePhysique.Value;
                            }
                        }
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
        /// Saves a contact link through the CFGIP.ContactEnregistrer stored procedure. Parameters
        /// are named after the ContactTiers column names, and the domain always comes from the
        /// service context.
        /// </summary>
        internal static BusinessResult EnregistrerContact(ContactTiers contactTiers, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.ContactEnregistrer"))
                {
                    command.SetParam(DbDescription.ContactTiers.TiersId.Name, contactTiers.TiersId);
                    command.SetParam(DbDescription.ContactTiers.PersonnePhysiqueTiersId.Name, contactTiers.PersonnePhysiqueTiersId);
                    // A null or empty function id is sent as DBNull, so the stored procedure
                    // receives NULL rather than an empty Guid.
                    if (GuidHelper.IsNullOrEmpty(contactTiers.FonctionInterlocuteurId))
                    {
                        command.SetParam(DbDescription.ContactTiers.FonctionInterlocuteurId.Name, DBNull.Value);
                    }
                    else
                    {
                        command.SetParam(DbDescription.ContactTiers.FonctionInterlocuteurId.Name, contactTiers.FonctionInterlocuteurId);
                    }
                    command.SetParam(DbDescription.ContactTiers.Actif.Name, contactTiers.Actif);
                    command.SetParam(DbDescription.ContactTiers.DomaineId.Name, ServiceContext.Current.DomainId);
                    // No row count is read back. Success depends only on resultat's state when the
                    // session closes.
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
        /// Deletes the link identified by tiers, person and current domain through the
        /// CFGIP.ContactSupprimer stored procedure, following the same session and Complete pattern
        /// as EnregistrerContact.
        /// </summary>
        internal static BusinessResult SupprimerContact(Guid tiersId, Guid personnePhysiqueTiersId, ConnectBase connexion)
        {
            BusinessResult resultat = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (var command = session.CreateStoredProcCommand("CFGIP.ContactSupprimer"))
                {
                    command.SetParam(DbDescription.ContactTiers.TiersId.Name, tiersId);
                    command.SetParam(DbDescription.ContactTiers.PersonnePhysiqueTiersId.Name, personnePhysiqueTiersId);
                    command.SetParam(DbDescription.ContactTiers.DomaineId.Name, ServiceContext.Current.DomainId);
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
        /// Maps one row of LireListeContact's query to an address-book entry. The full name comes
        /// from TiersRules.GenereNomComplet using the title code, which may be null because of the
        /// left join, along with the usage name and first name. If that call fails or gives a null
        /// name, Value stays null and the caller skips the row.
        /// </summary>
        private static BusinessResult<TiersCarnetAdresses> RemplirTiersCarnetAdressesPourContact(DataAccessReaderResult reader)
        {
            BusinessResult<TiersCarnetAdresses> resultat = new BusinessResult<TiersCarnetAdresses>();

            // Générer nom complet
            var tiersRules = new TiersRules();
            var nomComplet = tiersRules.GenereNomComplet(reader.GetStringValue(DbDescription.VueTitre.Code),
                                                         reader.GetStringValue(DbDescription.VuePersonnePhysiqueDescriptionV2.NomUsage),
                                                         reader.GetStringValue(DbDescription.VuePersonnePhysiqueV2.Prenom));
            // Only the generated name decides whether an entry is created. The remaining columns
            // are copied as read, even when they are null.
            if (nomComplet.IsSuccess && nomComplet.Value != null)
            {
                resultat.Value = new TiersCarnetAdresses();
                resultat.Value.NomComplet = nomComplet.Value;
                resultat.Value.Email = reader.GetStringValue(DbDescription.VueCoordonnees.Email);
                resultat.Value.CodePostal = reader.GetStringValue(DbDescription.VueAdresse.CodePostal);
                resultat.Value.Ville = reader.GetStringValue(DbDescription.VueAdresse.Commune);
                resultat.Value.TelFixe = reader.GetStringValue(DbDescription.VueCoordonnees.TelephoneFixe);
                resultat.Value.TelPortable = reader.GetStringValue(DbDescription.VueCoordonnees.TelephonePortable);
                // The entry's Id is the person's id taken from the contact view, not the TiersId
                // of the company side of the link.
                resultat.Value.Id = reader.GetGuidValue(DbDescription.VueContactTiers.PersonnePhysiqueTiersId);
            }

            return resultat;
        }
    }
}
