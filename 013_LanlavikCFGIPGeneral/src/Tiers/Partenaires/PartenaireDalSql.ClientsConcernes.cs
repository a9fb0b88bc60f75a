/*
 * Reads the clients linked to one partner company, with each client's contact details, display
 * name, postal code, town, membership data and tax visa data. LireListeClientsConcernes builds one
 * SELECT on the partner view and chains joins through the partner-client link, tiers, client,
 * contact, company and natural-person views, two aliases of the address view, and the membership
 * and visa views. It filters on the partner id and orders the rows by client id, then by signature
 * date. It then keeps one row per client and hands it to RemplirClientConcernePartenaire, which
 * maps the columns and takes the name and address from the natural-person side or the company side
 * according to the company type.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Dal pour les partenaires via SQL
    /// </summary>
    internal static partial class PartenaireDalSql
    {
        #region Méthodes internes
        /// <summary>
        /// Retourne la liste des clients concernés par le partenaire
        /// </summary>
        /// <param name="idPartenaire">Id du partenaire</param>
        /// <param name="connexion">Connexion à utiliser</param>
        /// <returns>Liste des clients concernés</returns>
        internal static BusinessResult<List<ClientConcernePartenaire>> LireListeClientsConcernes(ConnectBase connexion, Guid idPartenaire)
        {
            // The result exists before the session and is passed to its constructor, so both share
            // it: rows are added to its Value list, and its IsSuccess decides whether the session
            // is completed.
            BusinessResult<List<ClientConcernePartenaire>> result = DalHelper.GetInstanceList<ClientConcernePartenaire>();
            using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, result))
            {
                // Column list for the SELECT. Surname, first name, postal code and town come from
                // more than one source, so they are selected under the aliases in ChampsRenommes.
                // RemplirClientConcernePartenaire reads those aliases, so a column added or
                // renamed here must be matched in that method.
                List<string> sansOracle = new List<string>
                {
                    DbDescription.CFGIP.VuePartenaireTiers.TiersId.SqlName,
                    DbDescription.CFGIP.VueClient.Code.SqlName,
                    DbDescription.CFGIP.VueCoordonnees.Email.SqlName,
                    DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.SqlName,
                    DbDescription.CFGIP.VueCoordonnees.TelephonePortable.SqlName,
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage, ChampsRenommes.PersonnePhysique_Nom),
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom, ChampsRenommes.PersonnePhysique_Prenom),
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueEntrepriseDescription.Nom, ChampsRenommes.Entreprise_Nom),
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueEntrepriseDescription.Prenom, ChampsRenommes.Entreprise_Prenom),
                    DbDescription.CFGIP.VueEntrepriseDescription.Denomination.SqlName,
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostal, "Table_Entreprise_Adresse", ChampsRenommes.Entreprise_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Commune, "Table_Entreprise_Adresse", ChampsRenommes.Entreprise_Ville),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostal, "Table_PersonnePhysique_Adresse", ChampsRenommes.PersonnePhysique_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Commune, "Table_PersonnePhysique_Adresse", ChampsRenommes.PersonnePhysique_Ville),
                    DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature.SqlName,
                    DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation.SqlName
                };
                // The joins below are appended one after another to this text, and each later join
                // refers to views joined before it, so their order cannot be changed freely.
                string query = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VuePartenaire, sansOracle.ToArray());
                //Table Partenaire
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.CFGIP.VuePartenaireTiers, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiers.DomaineId, DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId });
                // Every join matches DomaineId as well as the key, so rows are only combined
                // within one domain. Because this join and the next two are inner joins, a linked
                // tiers is returned only when its tiers, client and contact rows all exist.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.CFGIP.VueTiers, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiers.DomaineId, DbDescription.CFGIP.VuePartenaireTiers.TiersId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.Id });
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.CFGIP.VueClient, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.Id }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueClient.DomaineId, DbDescription.CFGIP.VueClient.TiersId });
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.CFGIP.VueCoordonnees, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.CoordonneesId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.CFGIP.VueCoordonnees.Id });
                // A client row may match only the company views or only the natural-person views,
                // so left joins are used from here on: the row is kept and the columns of the side
                // that does not match stay null.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VueEntrepriseV2, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.Id }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.TiersId });
                // Matches the description on the date and id held in the company row's
                // DerniereDescriptionADate and DerniereDescriptionEntrepriseId, so only that
                // description is joined rather than every description of the company.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VueEntrepriseDescription, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate, DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.CFGIP.VueEntrepriseDescription.ADate, DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId });
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VuePersonnePhysiqueV2, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.Id }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId });
                // Same pattern for natural persons: only the description referenced by
                // DerniereDescriptionADate and DerniereDescriptionPersonnePhysiqueId is joined.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate, DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId, DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate, DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId });
                // The address view is joined twice under different aliases: here through the
                // company description's SiegeSocialId, and next through the natural person's
                // AdressesId. The alias strings must be the same as the ones used in the column
                // list.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VueAdresse, "Table_Entreprise_Adresse", new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.CFGIP.VueAdresse.Id });
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VueAdresse, "Table_PersonnePhysique_Adresse", new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId, DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.CFGIP.VueAdresse.Id });
                // Membership and CEC data are matched on the full link key of domain, partner and
                // tiers, so they belong to this partner-client pair. Left joins keep clients that
                // have no such rows.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireTiersOGA, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiers.DomaineId, DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiers.TiersId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiersOGA.DomaineId, DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId });
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireTiersCEC, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiers.DomaineId, DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiers.TiersId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiersCEC.DomaineId, DbDescription.CFGIP.VuePartenaireTiersCEC.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiersCEC.TiersId });
                // Visa data is reached through the CEC row. If more than one visa row matches a
                // client, that client appears on several rows, and the loop below keeps only the
                // first of them.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiersCEC.DomaineId, DbDescription.CFGIP.VuePartenaireTiersCEC.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiersCEC.TiersId }, new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId });
                // The partner id is compared with a named parameter instead of being written into
                // the SQL text. Its value is bound through SetParam with the same field
                // description.
                query += WhereQueryHelper.AddParamConditionToWhereClause(string.Empty, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId, SQLComparisonOperator.Equal, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.ParameterName);
                // Rows are grouped by client, then descending signature date puts the most recently
                // signed tax visa first among each client's rows, so it is the row kept by the loop
                // below. Rows with a null signature
                // date sort according to SQL Server's null ordering, which puts them last under
                // DESC.
                query += string.Format(CultureInfo.InvariantCulture, " ORDER BY {0}, {1} DESC", DbDescription.CFGIP.VuePartenaireTiers.TiersId.SqlName, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.SqlName); //Pour prendre en premier la dernière Visa Fiscal signée dans IP

                using (DataAccessCommand cmd = session.CreateSqlCommand(query))
                {
                    // Binds idPartenaire to the parameter named in the WHERE clause. Only link
                    // rows whose partner company id equals it are read.
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId, idPartenaire);
                    using (DataAccessReaderResult queryResult = cmd.ExecuteReader())
                    {
                        // Tiers id of the previous row. It starts as null, so the first row passes
                        // the first test below and is added.
                        Guid? idTiersDebut = null;
                        while (queryResult.Read())
                        {
                            // Adds a row only when its tiers id differs from the previous row's.
                            // This works because the ORDER BY places a client's rows next to each
                            // other. For example, rows A with a newer visa, A with an older visa,
                            // then B give two clients: the first A row and the B row. Without that
                            // ordering, the same client could be added more than once.
                            if (GuidHelper.IsNullOrEmpty(idTiersDebut) || !GuidHelper.IsEqual(idTiersDebut, queryResult.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiers.TiersId)))
                            {
                                result.Value.Add(RemplirClientConcernePartenaire(queryResult));
                            }
                            // Updated on every row, whether or not it was added, so each
                            // comparison is made against the row just before it.
                            idTiersDebut = queryResult.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiers.TiersId);
                        }
                    }
                }
                // The session is completed only when the shared result reports success. In both
                // cases the using block then disposes the session.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }
            // Returned whether or not it succeeded, so the caller gets the list and the success
            // state together.
            return result;
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Maps the reader's current row to one client without moving the reader. Aliased columns
        /// are read through ChampsRenommes, and the other columns by their field descriptions.
        /// </summary>
        private static ClientConcernePartenaire RemplirClientConcernePartenaire(DataAccessReaderResult reader)
        {
            // Id, code and contact fields come from views reached by inner joins, so they are read
            // the same way for every type of client.
            ClientConcernePartenaire clientConcerne = new ClientConcernePartenaire
            {
                Id = reader.GetValue<Guid>(DbDescription.CFGIP.VuePartenaireTiers.TiersId),
                Code = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code),
                Email = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.Email),
                TelephoneFixe = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe),
                TelephonePortable = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephonePortable)
            };

            // The company type is null or empty when no company description was joined, for
            // instance for a client found only in the natural-person views.
            string typeEntrepriseBrut = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise);
            // An empty type is treated as Particulier. Any other text is converted to
            // TypeDenomination by EnumHelper. For example, a null type from the left joins leads
            // to the Particulier branch, which reads the natural-person columns.
            TypeDenomination typeDenomination = string.IsNullOrEmpty(typeEntrepriseBrut) ? TypeDenomination.Particulier : EnumHelper.GetValueOfEnum<TypeDenomination>(typeEntrepriseBrut);

            // Three cases: Particulier reads the natural-person aliases, EntrepriseIndividuelle
            // composes a name from the company description, and any other type uses the company's
            // Denomination.
            if (typeDenomination == TypeDenomination.Particulier)
            {
                string prenom = reader.GetStringValue(ChampsRenommes.PersonnePhysique_Prenom);
                string nom = reader.GetStringValue(ChampsRenommes.PersonnePhysique_Nom);
                // GenereNomComplet receives an empty first argument, then the surname and the
                // first name, and only its Value is kept as the display name.
                clientConcerne.NomComplet = new TiersRules().GenereNomComplet(string.Empty, nom, prenom).Value;
                // The postal code and town come from the address alias joined through the natural
                // person's AdressesId.
                clientConcerne.CodePostal = reader.GetStringValue(ChampsRenommes.PersonnePhysique_CodePostal);
                clientConcerne.Ville = reader.GetStringValue(ChampsRenommes.PersonnePhysique_Ville);
            }
            else if (typeDenomination == TypeDenomination.EntrepriseIndividuelle)
            {
                // An individual enterprise is named from the Nom and Prenom aliases of the company
                // description, not from the natural-person columns.
                string prenom = reader.GetStringValue(ChampsRenommes.Entreprise_Prenom);
                string nom = reader.GetStringValue(ChampsRenommes.Entreprise_Nom);
                // Same name composition as the Particulier branch. The postal code and town that
                // follow come from the head-office address alias.
                clientConcerne.NomComplet = new TiersRules().GenereNomComplet(string.Empty, nom, prenom).Value;
                clientConcerne.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal);
                clientConcerne.Ville = reader.GetStringValue(ChampsRenommes.Entreprise_Ville);
            }
            else
            {
                // Other company types use Denomination as the display name, with the same
                // head-office address alias.
                clientConcerne.NomComplet = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
                clientConcerne.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal);
                clientConcerne.Ville = reader.GetStringValue(ChampsRenommes.Entreprise_Ville);
            }

            // These columns come from the membership left join, so they may be null when the
            // client has no membership with this partner. The dates are read as nullable for that
            // reason.
            clientConcerne.NumeroAdherent = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent);
            clientConcerne.DateDebutAdhesion = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion);
            clientConcerne.DateFinAdhesion = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion);

            // The visa fields come from the row kept by the loop, which is the first row for this
            // client in descending signature-date order.
            clientConcerne.NumeroRegistre = reader.GetNullableValue<int>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre);
            clientConcerne.DateSignature = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature);
            clientConcerne.DateResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation);
            clientConcerne.DateEffetSignature = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature);
            clientConcerne.DateEffetResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation);
            // The visa and membership values are null when no row matched in those views.
            return clientConcerne;
        }

        #endregion

    }
}
