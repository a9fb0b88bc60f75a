/*
 * Builds the SQL text, binds the parameters and maps the result rows for partner comments, partner
 * account numbers, fiscal visa subscriptions, attestation counters and the filtered partner list.
 * Each GetSql method has a SetParam method that binds the placeholders it creates, and every
 * binding starts with the domain id from ServiceContext.Current, so every query and statement
 * shown is limited to the current domain. LireListeTiersInfosListe shows the shared flow: build
 * the text, open a CFGIPDataAccessSession tied to a BusinessResult, create the command, bind
 * parameters, read the rows into objects, and complete the session only on success. Query text and
 * binding must change together, because a condition added to one needs a matching value or
 * placeholder in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    internal static partial class PartenaireDalSql
    {
        /// <summary>
        /// Reads the comment of one partner, filtered on both domain and partner id;
        /// SetParamLirePartenaireCommentaire binds exactly these two values.
        /// </summary>
        private static string GetSqlLirePartenaireCommentaire()
        {
            return
                SelectQueryHelper.CreateSelectQuery(
                    DbDescription.CFGIP.VuePartenaireCommentaire, DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId,
                    DbDescription.CFGIP.VuePartenaireCommentaire.Commentaire) +
                WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePartenaireCommentaire.DomaineId, DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId);
        }

        /// <summary>
        /// Same columns as the single-comment read but filtered on the domain only, so it returns
        /// the comments of every partner; the partner id column is what lets each row be matched to
        /// its partner.
        /// </summary>
        private static string GetSqlLireListePartenaireCommentaire()
        {
            System.Text.StringBuilder sbSqlQuery = new System.Text.StringBuilder();
            sbSqlQuery.AppendLine(
                SelectQueryHelper.CreateSelectQuery(
                    DbDescription.CFGIP.VuePartenaireCommentaire, DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId,
                    DbDescription.CFGIP.VuePartenaireCommentaire.Commentaire));
            sbSqlQuery.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePartenaireCommentaire.DomaineId));

            return sbSqlQuery.ToString();
        }

        /// <summary>
        /// Returns the account numbers of every partner in the domain, one row per account, with
        /// the partner id on each row; its only parameter is the domain, bound by
        /// SetParamLireListePartenaireListeCompte.
        /// </summary>
        private static string GetSqlLireListePartenaireListeCompte()
        {
            System.Text.StringBuilder sbSqlQuery = new System.Text.StringBuilder();
            sbSqlQuery.AppendLine(
                SelectQueryHelper.CreateSelectQuery(
                    DbDescription.CFGIP.VuePartenaireCompte, DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId,
                    DbDescription.CFGIP.VuePartenaireCompte.NumeroCompte));
            sbSqlQuery.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                    DbDescription.CFGIP.VuePartenaireCompte.DomaineId));

            return sbSqlQuery.ToString();
        }

        /// <summary>
        /// Construit la requête SQL pour la lecture des adhésions au visa fiscal.
        /// </summary>
        /// <param name="idEntreprise">Identifiant de l'entreprise au pricipal. Null si cela ne s'applique pas.</param>
        /// <returns>Requête SQL associée.</returns>
        private static string GetSqlLireListeAdhesionVisaFiscal(Guid? idEntreprise)
        {
            System.Text.StringBuilder sbSqlQuery = new System.Text.StringBuilder();
            sbSqlQuery.AppendLine(
                SelectQueryHelper.CreateSelectQuery(
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre));

            string conditionWhere = WhereQueryHelper.CreateParamConditionWhereClause(
                DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId);

            // The TiersId condition is added only when idEntreprise has a non-empty value, so the
            // code that binds parameters must set TiersId exactly in that case; with null or an
            // empty Guid the query returns every subscription in the domain.
            if (!GuidHelper.IsNullOrEmpty(idEntreprise))
            {
                conditionWhere = WhereQueryHelper.AddParamConditionToWhereClause(
                    conditionWhere, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId);
            }

            sbSqlQuery.AppendLine(conditionWhere);

            return sbSqlQuery.ToString();
        }

        /// <summary>
        /// Returns at most four counters for one partner, the latest closing years first. If a
        /// partner has six closing years and one of them has a last number of 0, that year is
        /// dropped and the four latest of the remaining five are returned.
        /// </summary>
        private static string GetSqlLirePartenaireListeCompteurAttestation()
        {
            System.Text.StringBuilder sbSqlQuery = new System.Text.StringBuilder();
            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " SELECT TOP 4 {1}, {2}, {3} FROM {0}",
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.SqlName,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.Name,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.Name,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.Name));

            sbSqlQuery.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                                      DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DomaineId,
                                      DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId));

            // Appended after the WHERE clause with AND, so it needs
            // CreateParamConditionWhereClause to have produced a WHERE clause; it excludes
            // counters whose last attestation number is zero or less.
            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " AND {0} > 0 ",
                     DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.SqlName));

            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " ORDER BY {0} DESC",
                     DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.SqlName));

            return sbSqlQuery.ToString();
        }

        private static string GetSqlLireListePartenaireListeCompteurAttestation()
        {
            System.Text.StringBuilder sbSqlQuery = new System.Text.StringBuilder();
            // Joins on the table-valued parameter @ListeIdParternaire, whose Id column holds the
            // partner ids; the name is spelled as it stands here and the binding code must add a
            // parameter with this exact name. With no TOP, every qualifying year of every listed
            // partner is returned.
            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " SELECT {1}, {2}, {3} FROM {0} INNER JOIN @ListeIdParternaire l ON {4}=l.Id",
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.SqlName,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.Name,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.Name,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.Name,
                DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.SqlName));

            sbSqlQuery.AppendLine(WhereQueryHelper.CreateParamConditionWhereClause(
                                      DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DomaineId));

            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " AND {0} > 0 ",
                     DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.DernierNumeroAttestation.SqlName));

            // Sorting by partner first, then by year descending, keeps each partner's rows
            // together with the newest year first, so a single pass over the rows can group them
            // by partner.
            sbSqlQuery.AppendLine(string.Format(CultureInfo.InvariantCulture, " ORDER BY {0}, {1} DESC",
                     DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.PartenaireEntrepriseTiersId.SqlName,
                     DbDescription.CFGIP.VuePartenaireCECAttestationCompteur.AnneeCloture.SqlName));

            return sbSqlQuery.ToString();
        }

        /// <summary>
        /// Same columns as the domain-wide account read, with an added partner id condition, so it
        /// returns the accounts of one partner; SetParamLireListePartenaireCompte binds the domain
        /// and that id.
        /// </summary>
        private static string GetSqlLireListePartenaireCompte()
        {
            return
                SelectQueryHelper.CreateSelectQuery(
                    DbDescription.CFGIP.VuePartenaireCompte, DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId,
                    DbDescription.CFGIP.VuePartenaireCompte.NumeroCompte) +
                WhereQueryHelper.CreateParamConditionWhereClause(
                   DbDescription.CFGIP.VuePartenaireCompte.DomaineId, DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId);
        }

        private static void SetParamLireListePartenaireCompte(DataAccessCommand command, Guid partenaireId)
        {
            // Read parameters are bound with the view column descriptions, matching the
            // placeholders the WHERE helpers built from those same descriptions.
            command.SetParam(DbDescription.CFGIP.VuePartenaireCompte.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VuePartenaireCompte.PartenaireEntrepriseTiersId, partenaireId);
        }

        private static void SetParamLirePartenaireCommentaire(DataAccessCommand command, Guid partenaireId)
        {
            command.SetParam(DbDescription.CFGIP.VuePartenaireCommentaire.DomaineId, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.VuePartenaireCommentaire.PartenaireEntrepriseTiersId, partenaireId);
        }

        private static void SetParamLireListePartenaireCommentaire(DataAccessCommand command)
        {
            command.SetParam(DbDescription.CFGIP.VuePartenaireCommentaire.DomaineId, ServiceContext.Current.DomainId);
        }

        private static void SetParamLireListePartenaireListeCompte(DataAccessCommand command)
        {
            command.SetParam(DbDescription.CFGIP.VuePartenaireCompte.DomaineId, ServiceContext.Current.DomainId);
        }

        private static void SetParamEnregistrerPartenaireCommentaire(DataAccessCommand command, Guid partenaireId, string commentaire)
        {
            //param
            command.SetParam(DbDescription.CFGIP.PartenaireCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            // Write parameters are bound by the column names of the PartenaireCommentaire table
            // description, not the view, so the statement text must use these names.
            command.SetParam(DbDescription.CFGIP.PartenaireCommentaire.PartenaireEntrepriseTiersId.Name, partenaireId);
            command.SetParam(DbDescription.CFGIP.PartenaireCommentaire.Commentaire.Name, commentaire);
        }

        private static void SetParamEnregistrerPartenaireCompte(DataAccessCommand command, Guid partenaireId, string numeroCompte)
        {
            //param
            command.SetParam(DbDescription.CFGIP.PartenaireCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            // Binds the three values that identify an account row: domain, partner and account
            // number.
            command.SetParam(DbDescription.CFGIP.PartenaireCompte.PartenaireEntrepriseTiersId.Name, partenaireId);
            command.SetParam(DbDescription.CFGIP.PartenaireCompte.NumeroCompte.Name, numeroCompte);
        }

        private static void SetParamSupprimerPartenaireCommentaire(DataAccessCommand command, Guid partenaireId)
        {
            //param
            command.SetParam(DbDescription.CFGIP.PartenaireCommentaire.DomaineId.Name, ServiceContext.Current.DomainId);
            // Only the domain and the partner are bound, so a deletion identifies the comment by
            // partner alone.
            command.SetParam(DbDescription.CFGIP.PartenaireCommentaire.PartenaireEntrepriseTiersId.Name, partenaireId);
        }

        private static void SetParamSupprimerPartenaireCompte(DataAccessCommand command, Guid partenaireId, string numeroCompte)
        {
            //param
            command.SetParam(DbDescription.CFGIP.PartenaireCompte.DomaineId.Name, ServiceContext.Current.DomainId);
            command.SetParam(DbDescription.CFGIP.PartenaireCompte.PartenaireEntrepriseTiersId.Name, partenaireId);
            // When numeroCompte is null or empty, only domain and partner id are bound and the
            // account number parameter is left out entirely rather than sent as null.
            if (!numeroCompte.IsNullOrEmpty())
            {
                command.SetParam(DbDescription.CFGIP.PartenaireCompte.NumeroCompte.Name, numeroCompte);
            }
        }

        private static string ObtenirPartenaireCompteDepuisDataReader(DataAccessReaderResult reader)
        {
            // Reads the column by the table description's name while the read queries select the
            // view's column, so the view and the table must give this column the same name.
            return reader.GetStringValue(DbDescription.CFGIP.PartenaireCompte.NumeroCompte.Name);
        }

        private static string ObtenirPartenaireCommentaireDepuisDataReader(DataAccessReaderResult reader)
        {
            // Like the account reader, this relies on the view's comment column having the same
            // name as the table's comment column.
            return reader.GetStringValue(DbDescription.CFGIP.PartenaireCommentaire.Commentaire.Name);
        }

        /// <summary>
        /// Returns the unfiltered BusinessResult with the full list of matching partners; filtres
        /// must not be null, because its fields are read without a check while the parameters are
        /// bound.
        /// </summary>
        public static BusinessResult<List<TiersInfosListe>> LireListeTiersInfosListe(FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            BusinessResult<List<TiersInfosListe>> lireResult = new BusinessResult<List<TiersInfosListe>>();
            string request = GetSqlLireListeTiersInfosListe(filtres);
            // The session is given lireResult so that it can report its outcome into the same
            // result that is returned.
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(lireResult))
            {
                using (DataAccessCommand command = session.CreateSqlCommand(request))
                {
                    SetParamLireListeTiersInfosListe(command, filtres, listePerimetreId);
                    using (DataAccessReaderResult reader = command.ExecuteReader())
                    {
                        List<TiersInfosListe> liste = new List<TiersInfosListe>();
                        while (reader.Read())
                        {
                            liste.Add(ObtenirTiersInfosListeDepuisDataReader(reader));
                        }
                        // The list is assigned only after every row has been read, so Value is not
                        // set if reading stops early.
                        lireResult.Value = liste;
                    }
                }
                // Complete is called only on success; otherwise the using block disposes of the
                // session without completing it.
                if (lireResult.IsSuccess)
                {
                    session.Complete();
                }

                return lireResult;
            }
        }

        /// <summary>
        /// Each text filter is bound only when it is non-empty, so the query text must contain the
        /// matching condition in exactly the same cases.
        /// </summary>
        private static void SetParamLireListeTiersInfosListe(DataAccessCommand command, FiltreTiersListe filtres, List<Guid> listePerimetreId)
        {
            command.SetParam(DbDescription.CFGIP.VuePartenaire.DomaineId, ServiceContext.Current.DomainId);
            if(!filtres.Code.IsNullOrEmpty())
            {
                // Code, Nom, Commune and Telephone are wrapped in % on both sides for a contains
                // match; for example, Nom "dup" is sent as "%dup%".
                command.SetParam("@Code", "%" + filtres.Code + "%");
            }
            if(!filtres.Nom.IsNullOrEmpty())
            {
                command.SetParam("@Nom", "%" + filtres.Nom + "%");
            }
            if (!filtres.CodePostal.IsNullOrEmpty())
            {
                // The postal code gets only a trailing %, so it is a prefix match: "75" is sent as
                // "75%" and matches "75011" but not "17500".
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
                // The account number is sent without wildcards, so it must match exactly.
                command.SetParam("@Compte", filtres.Compte);
            }

            // Builds one SqlDataRecord per perimeter id, each with a single UniqueIdentifier
            // column named "Value" and sharing one metadata array; duplicate ids become duplicate
            // rows. listePerimetreId must not be null, because it is enumerated without a check.
            List<Microsoft.SqlServer.Server.SqlDataRecord> liste = new List<Microsoft.SqlServer.Server.SqlDataRecord>();
            Microsoft.SqlServer.Server.SqlMetaData[] sqlMetaDatas = new Microsoft.SqlServer.Server.SqlMetaData[] { new Microsoft.SqlServer.Server.SqlMetaData("Value", SqlDbType.UniqueIdentifier) };
            foreach (Guid idValue in listePerimetreId)
            {
                Microsoft.SqlServer.Server.SqlDataRecord param = new Microsoft.SqlServer.Server.SqlDataRecord(sqlMetaDatas);
                param.SetGuid(0, idValue);
                liste.Add(param);
            }

            // An empty list yields an empty record list. SqlClient rejects an empty enumerable of
            // SqlDataRecord for a structured parameter, so it is sent as null, an empty table.
            SqlParameter sqlParam = new SqlParameter("ListePerimetreId", System.Data.SqlDbType.Structured);
            sqlParam.Direction = System.Data.ParameterDirection.Input;
            // The type name must be a user-defined table type in the database whose shape matches
            // the single Guid column described above.
            sqlParam.TypeName = "IW.TypeTableGuid";
            sqlParam.Value = liste.Count > 0 ? liste : null;
            command.Parameters.Add(sqlParam);
        }

        /// <summary>
        /// Maps one row of the partner list query. RoleTiers is always Partenaire whatever the row
        /// holds, and the columns are read by names taken from several view descriptions, so the
        /// query must expose columns with all of these names. Id and EstVisibleDansListes are read
        /// with GetValue, so they need a Guid and a bool in the row.
        /// </summary>
        private static TiersInfosListe ObtenirTiersInfosListeDepuisDataReader(DataAccessReaderResult reader)
        {
            TiersInfosListe partenaire = new TiersInfosListe
            {
                Id = reader.GetValue<Guid>(DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId),
                CodeTiers = reader.GetStringValue(DbDescription.CFGIP.VuePartenaire.Code),
                Titre = reader.GetStringValue(DbDescription.CFGIP.VueTitre.LibelleListe),
                NomDenomination = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination),
                RoleTiers =  EnumRoleTiers.Partenaire,
                CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal),
                Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune),
                Commentaire = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireCommentaire.Commentaire),
                EstVisibleDansListes = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes)
            };
            return partenaire;
        }
    }
}
