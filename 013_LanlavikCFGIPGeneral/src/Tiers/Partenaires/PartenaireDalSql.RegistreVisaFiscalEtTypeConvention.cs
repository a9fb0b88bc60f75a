/*
 * Data access for a partner's fiscal visa register and its convention types. Each routine that
 * touches the database opens a CFGIPDataAccessSession tied to its BusinessResult, builds either
 * SQL text from the DbDesc descriptions or a stored-procedure call, and binds the domain from
 * ServiceContext.Current plus the caller's values. It then completes the session only when the
 * result holds no error. The register routines check that numbers and signature dates stay in the
 * same order, test whether a tiers has a valid adhesion, validate a number, and compute the next
 * and last valid numbers. The convention-type routines read, add and delete rows; the
 * single-partner read delegates to the list read, which maps rows through
 * ConstruirePartenaireTypeConvention.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using DbDesc = Lanlavik.CFGIP.Common.DbDescription.DbDescription.CFGIP;
using Jointure = Lanlavik.Data.JoinQueryHelper;
using JoinType = Lanlavik.Data.SqlClient.JoinType;
using SQLComparisonOperator = Lanlavik.Data.SqlClient.SQLComparisonOperator;

#pragma warning disable SA1601
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    internal static partial class PartenaireDalSql
    {
        /// <summary>
        /// Rejects a candidate adhesion whose register number and signature date are out of step
        /// with an existing adhesion of the same partner company. A conflict is an existing row
        /// with a higher number signed earlier, or a lower number signed later. For a candidate
        /// numbered 5 and signed 10 March, a row numbered 7 signed 1 March matches the first
        /// branch, and a row numbered 3 signed 20 March matches the second. Both comparisons are
        /// strict, so an equal number or an equal date never conflicts. The result carries at most
        /// one validation error.
        /// </summary>
        internal static BusinessResult VerifierChronologieRegistreVisaFiscal(
            AdhesionVisaFiscal adhesionAVerifier)
        {
            // The same result object is given to the session and checked before Complete, so one
            // object holds both the outcome and any error.
            BusinessResult businessResult = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(businessResult))
            {
                // VueClient is the base table so that the client code of the conflicting adhesion
                // can go into the error message.
                string query =
                    SelectQueryHelper.CreateSelectQuery(
                        DbDesc.VueClient,
                        DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre,
                        DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature,
                        DbDesc.VueClient.Code);
                // The inner join on domain and tiers keeps only adhesions whose tiers has a client
                // row, so adhesions without one are never reported.
                query = Jointure.AddJoinToQuery(
                    query,
                    JoinType.InnerJoin,
                    DbDesc.VuePartenaireTiersCECVisaFiscal,
                    new List<DataAccessFieldDescription>()
                    {
                         DbDesc.VueClient.DomaineId, DbDesc.VueClient.TiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                        DbDesc.VuePartenaireTiersCECVisaFiscal.TiersId,
                    });

                // The base filter limits rows to the current domain and to the partner company of
                // the candidate.
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId);
                // The extra parentheses wrap both branches of the OR. Without them, the OR would
                // escape the domain and partner filter and match rows of any partner.
                whereClause += string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    " AND (({0} > {1} ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.ParameterName);
                // This closes the first branch: a higher number with an earlier signature date.
                whereClause += string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    " AND {0} < {1}) ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature.SqlName,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature.ParameterName);
                // This opens the second branch: a lower number, which the next line pairs with a
                // later date.
                whereClause += string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    " OR ({0} < {1} ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.ParameterName);
                // The two closing parentheses end the second branch and the outer group opened
                // with the first branch.
                whereClause += string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    " AND {0} > {1})) ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature.SqlName,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature.ParameterName);
                // ORDER BY is appended to the WHERE text, so it must stay last. Sorting by
                // descending number puts the highest conflicting number first, and that is the
                // only row read.
                whereClause += string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    " ORDER BY {0} DESC ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName);

                // The select, join and WHERE fragments are joined here in this order. Moving the
                // ORDER BY before other conditions would produce invalid SQL.
                using (DataAccessCommand command = session.CreateSqlCommand(
                    query + whereClause))
                {
                    // NumeroRegistre and DateSignature each appear twice in the SQL, but each is
                    // bound once by its parameter name. The partner filter uses the candidate's
                    // PartenaireCECTiersId.
                    command.SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                            ServiceContext.Current.DomainId)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
                            adhesionAVerifier.PartenaireCECTiersId)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre,
                            adhesionAVerifier.NumeroRegistre)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature,
                            adhesionAVerifier.DateSignature);

                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        // Only the first matching row is turned into an error; any further
                        // conflicts are not reported.
                        if (reader.Read())
                        {
                            // The message gets the client code, the conflicting number and its
                            // date. The date is formatted with ToShortDateString, so its format
                            // follows the current culture.
                            businessResult.AddError(
                                BusinessErrorKindsCFGIP.ErreurValidation,
                                "CFGIP.General.Tiers.Partenaires.Msg.ErreurVerificationChronologieRegistre",
                                reader.GetStringValue(DbDesc.VueClient.Code),
                                reader.GetValue<int>(DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre),
                                reader
                                    .GetValue<DateTime>(
                                        DbDesc.VuePartenaireTiersCECVisaFiscal.DateSignature)
                                    .ToShortDateString());
                        }
                    }
                }

                // Once a conflict error has been added, the session is not completed.
                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Answers whether the tiers has at least one adhesion flagged valid in the current domain.
        /// It runs on the caller's connection and filters on TiersId, not on the partner company.
        /// </summary>
        internal static BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(
            ConnectBase connexion,
            Guid tiersId)
        {
            BusinessResult<bool> businessResult = new BusinessResult<bool>();
            using (var session =
                new CFGIPDataAccessSession(connexion, businessResult))
            {
                // Builds a COUNT query instead of reading rows, because only whether a match
                // exists matters.
                string commande =
                    SelectQueryHelper.CreeRequeteSelectCountSimple(
                        DbDesc.VuePartenaireTiersCECVisaFiscal,
                        DbDesc.VuePartenaireTiersCECVisaFiscal.TiersId);
                commande += WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.TiersId,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.Valide);
                using (DataAccessCommand command = session.CreateSqlCommand(commande))
                {
                    command
                        .SetParam(DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId, ServiceContext.Current.DomainId)
                        .SetParam(DbDesc.VuePartenaireTiersCECVisaFiscal.TiersId, tiersId)
                        .SetParam(DbDesc.VuePartenaireTiersCECVisaFiscal.Valide, true);
                    using (DataAccessScalarResult resultat = command.ExecuteScalar())
                    {
                        // A count of 0 gives false and any positive count gives true.
                        businessResult.Value = resultat.CommandResultAsInt > 0;
                    }
                }

                // Fermer la session pour ne pas masquer des message d'erreurs.
                if (businessResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Calls the register-validation stored procedure for one partner and register number in
        /// the current domain. Its parameter names come from the table description
        /// PartenaireTiersCECVisaFiscal, not from the view, and use .Name.
        /// </summary>
        internal static BusinessResult ValiderRegistreVisaFiscal(Guid partenaireId, int numeroRegistre)
        {
            BusinessResult businessResult = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(businessResult))
            {
                using (DataAccessCommand command = session
                    .CreateStoredProcCommand(DbDesc.PartenaireTiersCECVisaFiscalValider.ProcedureName))
                {
                    command
                        .SetParam(
                            DbDesc.PartenaireTiersCECVisaFiscal.DomaineId.Name,
                            ServiceContext.Current.DomainId)
                        .SetParam(
                            DbDesc.PartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name,
                            partenaireId)
                    .SetParam(
                            DbDesc.PartenaireTiersCECVisaFiscal.NumeroRegistre.Name,
                            numeroRegistre);
                    // No output or row count is read; the outcome is known only through the result
                    // and the session.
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
        /// Donner le prochain de registre disponible pour un partenaire.
        /// </summary>
        /// <param name="partenaireId">Identifiant du tiers partenaire.</param>
        /// <returns>Prochain numéro disponible.</returns>
        public static BusinessResult<int> DonnerProchainNumeroRegistreDisponible(Guid partenaireId)
        {
            // Computes the next register number as the partner's highest existing number plus one,
            // counting valid and non-valid adhesions alike. With no adhesion, COALESCE turns the
            // NULL maximum into 0, so the answer is 1; with a maximum of 12 it is 13.
            BusinessResult<int> resultat = new BusinessResult<int>();
            using (var session = new CFGIPDataAccessSession(resultat))
            {
                // The alias is written into the SELECT and reused to read the column, so both uses
                // must keep the same text.
                string libelleAliasNumeroRegistre = "numeroSuivant";
                string query = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "SELECT (COALESCE(MAX({0}),0) + 1) AS {1} ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.Name,
                    libelleAliasNumeroRegistre);
                // The SELECT is hand-written because of the aggregate, and only the FROM is added
                // by the helper.
                query = SelectQueryHelper.AddFromClauseToSelectClause(
                    query,
                    DbDesc.VuePartenaireTiersCECVisaFiscal);
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId);

                using (DataAccessCommand commande = session.CreateSqlCommand(query + whereClause))
                {
                    commande
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                            ServiceContext.Current.DomainId)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
                            partenaireId);

                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        // An aggregate without GROUP BY returns one row even when nothing matches,
                        // so Read normally succeeds here.
                        if (reader.Read())
                        {
                            resultat.Value = reader.GetValue<int>(libelleAliasNumeroRegistre);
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
        /// Vérifier si Siret est utilisé par des partenaires.
        /// </summary>
        /// <param name="siren">Le numéro siren.</param>
        /// <param name="nic">Le numéro nic.</param>
        /// <param name="codePartenaire">Le code partenaire à ne pas vérifier.</param>
        /// <param name="uniquementCEC">True si uniquement partenaire le "CEC".</param>
        /// <returns>Les tiers trouvés.</returns>
        internal static BusinessResult<string> EstSiretUtiliseParPartenaire(
            string siren,
            string nic,
            string codePartenaire,
            bool uniquementCEC)
        {
            // Looks for another partner whose company has an establishment with the given siren
            // and nic. It returns the code of the first such partner, or leaves Value unset when
            // none exists. The caller's own partner is excluded through codePartenaire, and
            // uniquementCEC narrows the search to CEC partners.
            BusinessResult<string> commandeResult = new BusinessResult<string>();

            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(commandeResult))
            {
                // Siren comes from the company, nic from the establishment and the code from the
                // partner, so all three views must be joined.
                string commande = SelectQueryHelper.CreateSelectQuery(
                    DbDesc.VueEntrepriseV2,
                    DbDesc.VueEntrepriseV2.Siren,
                    DbDesc.VueEtablissement.Nic,
                    DbDesc.VuePartenaire.Code);
                // The distribution view links a company to its establishments on domain and
                // company tiers id.
                commande = JoinQueryHelper.AddJoinToQuery(
                    commande,
                    JoinType.InnerJoin,
                    DbDesc.VueRepartitionEtablissementV2,
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VueRepartitionEtablissementV2.DomaineId,
                        DbDesc.VueRepartitionEtablissementV2.EntrepriseTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VueEntrepriseV2.DomaineId,
                        DbDesc.VueEntrepriseV2.TiersId,
                    });
                // The establishment is reached through the distribution row's establishment id,
                // which supplies the nic.
                commande = JoinQueryHelper.AddJoinToQuery(
                    commande,
                    JoinType.InnerJoin,
                    DbDesc.VueEtablissement,
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VueEtablissement.DomaineId,
                        DbDesc.VueEtablissement.Id,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VueRepartitionEtablissementV2.DomaineId,
                        DbDesc.VueRepartitionEtablissementV2.EtablissementId,
                    });
                // The partner is joined on its company tiers id. A company with no partner row
                // yields nothing.
                commande = JoinQueryHelper.AddJoinToQuery(
                    commande,
                    JoinType.InnerJoin,
                    DbDesc.VuePartenaire,
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VuePartenaire.DomaineId,
                        DbDesc.VuePartenaire.EntrepriseTiersId,
                    },
                    new List<DataAccessFieldDescription>()
                    {
                        DbDesc.VueEntrepriseV2.DomaineId,
                        DbDesc.VueEntrepriseV2.TiersId,
                    });

                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDesc.VueEntrepriseV2.DomaineId,
                    DbDesc.VueEtablissement.Nic,
                    DbDesc.VueEntrepriseV2.Siren);
                // The not-equal condition excludes the partner being checked, so its own siret
                // does not count as used.
                whereClause = WhereQueryHelper.AddParamConditionToWhereClause(
                    whereClause,
                    DbDesc.VuePartenaire.Code,
                    SQLComparisonOperator.NotEqualTo);

                // The type condition added here must match the parameter bound under the same flag
                // below; otherwise the query has an unbound parameter.
                if (uniquementCEC)
                {
                    whereClause = WhereQueryHelper.AddParamConditionToWhereClause(
                        whereClause,
                        DbDesc.VuePartenaire.TypePartenaireId,
                        SQLComparisonOperator.Equal);
                }

                using (DataAccessCommand command = session.CreateSqlCommand(commande + whereClause))
                {
                    command
                        .SetParam(DbDesc.VueEntrepriseV2.DomaineId, ServiceContext.Current.DomainId)
                        .SetParam(DbDesc.VueEntrepriseV2.Siren, siren)
                        .SetParam(DbDesc.VueEtablissement.Nic, nic)
                        .SetParam(DbDesc.VuePartenaire.Code, codePartenaire);

                    if (uniquementCEC)
                    {
                        // TypePartenaire.CEC is sent as its numeric value, which is what the
                        // column holds.
                        command.SetParam(
                            DbDesc.VuePartenaire.TypePartenaireId,
                            EnumHelper.GetNumericValue(TypePartenaire.CEC));
                    }

                    using (DataAccessReaderResult resultCommande = command.ExecuteReader())
                    {
                        // Only the first row is used. If several partners share the siret, which
                        // code is returned depends on row order, because the query has no ORDER
                        // BY.
                        if (resultCommande.Read())
                        {
                            commandeResult.Value = resultCommande
                                .GetStringValue(DbDesc.VuePartenaire.Code);
                        }
                    }
                }

                if (commandeResult.IsSuccess)
                {
                    session.Complete();
                }
            }

            return commandeResult;
        }

        /// <summary>
        /// Donner le dernier numéro de registre attribué.
        /// </summary>
        /// <param name="partenaireId">Identifiant du tiers partenaire.</param>
        /// <returns>Dernier numéro de registre valide.</returns>
        internal static BusinessResult<int> DonnerDernierNumeroRegistreValide(
            Guid partenaireId)
        {
            // Returns the highest register number among the partner's valid adhesions in the
            // current domain. For valid numbers 1, 2 and 4 and an invalid 5, the answer is 4.
            BusinessResult<int> resultat = new BusinessResult<int>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(resultat))
            {
                // The alias ties the SELECT text to the column read below.
                string libelleAliasNumeroRegistreValide = "DernierNumeroRegistreValide";
                string query = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "SELECT MAX({0}) AS {1} ",
                    DbDesc.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.Name,
                    libelleAliasNumeroRegistreValide);
                query = SelectQueryHelper.AddFromClauseToSelectClause(
                    query,
                    DbDesc.VuePartenaireTiersCECVisaFiscal);
                string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.Valide,
                    DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId);

                using (DataAccessCommand commande = session.CreateSqlCommand(query + whereClause))
                {
                    // Valide is bound to true, so unvalidated numbers are left out, unlike in the
                    // next-number computation.
                    commande
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.DomaineId,
                            ServiceContext.Current.DomainId)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.Valide,
                            true)
                        .SetParam(
                            DbDesc.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
                            partenaireId);

                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // MAX over no rows is NULL, and the default 0 passed to GetValue turns
                            // that into 0.
                            resultat.Value = reader.GetValue<int>(libelleAliasNumeroRegistreValide, 0);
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
        /// Lire les types de conventions d'un partenaire.
        /// </summary>
        /// <param name="connexion">Connexion.</param>
        /// <param name="partenaireId">Identifiant du partenaire.</param>
        /// <returns>Les types de conventions d'un partenaire.</returns>
        internal static BusinessResult<List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(
            ConnectBase connexion,
            Guid partenaireId)
        {
            // Wraps the single id in a list and forwards the connection, so the single and
            // multiple reads share one query.
            return LireListePartenaireTypeConvention(new List<Guid>() { partenaireId }, connexion);
        }

        /// <summary>
        /// Ajouter les types de conventions d'un partenaire.
        /// </summary>
        /// <param name="connexion">Connexion.</param>
        /// <param name="partenaire">Le partenaire.</param>
        /// <returns>Le résultat de l'ajout.</returns>
        internal static BusinessResult AjouterPartenaireTypeConvention(
            ConnectBase connexion,
            PartenaireCFGIP partenaire)
        {
            // Adds one convention-type row per entry of the partner through a single
            // stored-procedure command reused inside the loop. It runs on the caller's connection.
            // An empty list makes no call but still completes the session.
            BusinessResult resultat = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (DataAccessCommand commande = session.CreateStoredProcCommand(
                    DbDesc.PartenaireTypeConventionAjouter.ProcedureName))
                {
                    foreach (var typesConvention in partenaire. TypeConventions)
                    {
                        // Parameters are cleared before each entry so values from the previous
                        // entry do not stay on the reused command.
                        commande.ClearParams();

                        commande.SetParam(DbDesc.PartenaireTypeConvention.DomaineId.Name, ServiceContext.Current.DomainId);
                        commande.SetParam(DbDesc.PartenaireTypeConvention.TypeConventionId.Name, typesConvention.TypeConventionId);
                        commande.SetParam(DbDesc.PartenaireTypeConvention.PartenaireId.Name, partenaire.Id);
                        // DateDebut and DateFin are passed as the entry holds them, so one entry
                        // maps to one call.
                        commande.SetParam(DbDesc.PartenaireTypeConvention.DateDebut.Name, typesConvention.DateDebut);
                        commande.SetParam(DbDesc.PartenaireTypeConvention.DateFin.Name, typesConvention.DateFin);
                        commande.ExecuteNonQuery();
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
        /// Supprimer les types de conventions d'un partenaire.
        /// </summary>
        /// <param name="connexion">Connexion.</param>
        /// <param name="partenaireId">Identifiant du partenaire.</param>
        /// <returns>Le résultat de la suppression.</returns>
        internal static BusinessResult SupprimerPartenaireTypeConvention(
            ConnectBase connexion,
            Guid partenaireId)
        {
            // Calls the deletion stored procedure for the partner in the current domain on the
            // caller's connection. What it removes is decided by the procedure, which receives
            // only these two values.
            BusinessResult resultat = new BusinessResult();
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                using (DataAccessCommand commande = session
                    .CreateStoredProcCommand(DbDesc.PartenaireTypeConventionSupprimer.ProcedureName))
                {
                    commande
                        .SetParam(DbDesc.PartenaireTypeConvention.DomaineId.Name, ServiceContext.Current.DomainId)
                        .SetParam(DbDesc.PartenaireTypeConvention.PartenaireId.Name, partenaireId);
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
        /// Reads the convention types of every partner in the list. A null or empty list throws
        /// ArgumentException before any session opens. The connection is optional and is passed to
        /// the session as given.
        /// </summary>
        internal static BusinessResult<List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(
            List<Guid> listePartenaireId,
            ConnectBase connexion = null)
        {
            if (listePartenaireId.IsNullOrEmpty())
            {
                throw new ArgumentException("La liste ne peut pas être nulle ou vide.", nameof(listePartenaireId));
            }

            BusinessResult<List<PartenaireTypeConvention>> resultat = new BusinessResult<List<PartenaireTypeConvention>>();
            using (var session = new CFGIPDataAccessSession(connexion, resultat))
            {
                // The SQL text and its parameter binding come from two helpers fed the same list,
                // so they must stay consistent with each other.
                using (DataAccessCommand commande = session.CreateSqlCommand(GetSqlLireListePartenaireTypeConvention()))
                {
                    SetParamLireListePartenaireTypeConvention(commande, listePartenaireId);
                    using (DataAccessReaderResult reader = commande.ExecuteReader())
                    {
                        // Value is set to an empty list before reading, so partners with no
                        // convention type give an empty list rather than null.
                        resultat.Value = new List<PartenaireTypeConvention>();
                        while (reader.Read())
                        {
                            // Each row is mapped by ConstruirePartenaireTypeConvention, which must
                            // read the columns the query selects.
                            resultat.Value.Add(ConstruirePartenaireTypeConvention(reader));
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
        /// Maps the current reader row to a PartenaireTypeConvention. The type and partner ids are
        /// required Guids, while both dates are read as nullable, so a missing start or end date
        /// stays null.
        /// </summary>
        internal static PartenaireTypeConvention ConstruirePartenaireTypeConvention(DataAccessReaderResult resultats)
        {
            return new PartenaireTypeConvention
            {
                TypeConventionId = resultats.GetValue<Guid>(DbDesc.VuePartenaireTypeConvention.TypeConventionId),
                PartenaireId = resultats.GetValue<Guid>(DbDesc.VuePartenaireTypeConvention.PartenaireId),
                DateDebut = resultats.GetNullableValue<DateTime>(DbDesc.VuePartenaireTypeConvention.DateDebut),
                DateFin = resultats.GetNullableValue<DateTime>(DbDesc.VuePartenaireTypeConvention.DateFin),
            };
        }
    }
}
