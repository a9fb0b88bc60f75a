/*
 * Builds the SQL that reads address-book entries and maps each result row into a
 * TiersCarnetAdresses. CreeClauseSelectFromWhereCarnetAdresses selects, from one row, both the
 * company columns and the natural-person columns (title, names, postcode, town), plus phones and
 * email. Each of the two Remplir methods reads one such row and uses TypeEntreprise to decide
 * which set of columns fills the entry. The ChampsRenommes aliases and VuesRenommes table aliases
 * written by the query are the same names the readers look up, so a rename on one side must be
 * made on the other. The two readers differ only in the column their Id comes from.
 */
using Lanlavik.CFGIP.Common.DbDescription;
using DbDescription = Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Stateless static helpers: the methods share no fields, and the query builder returns a
    /// string that the caller runs before handing rows to a reader.
    /// </summary>
    public static class CarnetAdressesServiceHelper
    {
        /// <summary>
        /// Remplir le carnet d'adresses à partir du reader, en vérifiant qu'il s'agit bien d'une entreprise
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static BusinessResult<TiersCarnetAdresses> RemplirTiersCarnetAdresses(DataAccessReaderResult reader)
        {
            // Value starts as an empty entry so the Societe branch can fill it directly and the
            // contact fields after the switch always have an object to write to, even when the
            // rules return no value.
            var result = new BusinessResult<TiersCarnetAdresses> { Value = new TiersCarnetAdresses() };
            // TypeEntreprise is read as text and converted to TypeDenomination; only Particulier,
            // EntrepriseIndividuelle and Societe are mapped, and any other value reaches the
            // default branch.
            var typeEntreprise = EnumHelper.GetValueOfEnum<TypeDenomination>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise));
            switch (typeEntreprise)
            { // Switch pour vérifier que l'entreprise renvoyée est de type "Personne physique", "Entreprise" ou "Dénomination" 
                case TypeDenomination.Particulier: // Personne physique
                    // For a natural person the title, first name, postcode and town come from the
                    // PersonnePhysique aliases and the surname from NomUsage; CarnetAdressesRules
                    // builds the entry from these five values.
                    var resultPP = CarnetAdressesRules.GenereTiersCarnetAdresses(reader.GetStringValue(ChampsRenommes.PersonnePhysique_Titre),
                        reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage), reader.GetStringValue(ChampsRenommes.PersonnePhysique_Prenom), reader.GetStringValue(ChampsRenommes.PersonnePhysique_CodePostal),
                        reader.GetStringValue(ChampsRenommes.PersonnePhysique_Ville));
                    // The merge comes before the value check, so whatever Merge carries over from
                    // the rule result reaches result even when that result's Value is not kept.
                    result.Merge(resultPP);
                    // When the rules fail or return no value, result keeps the empty entry created
                    // above, so Email, phones and Id are still set on it below.
                    if (resultPP.IsSuccess && resultPP.Value != null)
                    {
                        result.Value = resultPP.Value;
                    }
                    break;
                // Same path as a natural person, but reading the Entreprise aliases and
                // VueEntrepriseDescription.Nom instead of NomUsage.
                case TypeDenomination.EntrepriseIndividuelle: // Entreprise
                    var resultEntreprise = CarnetAdressesRules.GenereTiersCarnetAdresses(reader.GetStringValue(ChampsRenommes.Entreprise_Titre),
                        reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Nom), reader.GetStringValue(ChampsRenommes.Entreprise_Prenom), reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal),
                        reader.GetStringValue(ChampsRenommes.Entreprise_Ville));
                    result.Merge(resultEntreprise);
                    if (resultEntreprise.IsSuccess && resultEntreprise.Value != null)
                    {
                        result.Value = resultEntreprise.Value;
                    }
                    break;
                // A company gets no rule call and no title or first name; its denomination is
                // stored as the full name unchanged.
                case TypeDenomination.Societe: // Dénomination
                    result.Value.NomComplet = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
                    result.Value.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal);
                    result.Value.Ville = reader.GetStringValue(ChampsRenommes.Entreprise_Ville);
                    break;
                default:
                    // Unknown types stop the mapping with an exception instead of a failed
                    // BusinessResult, so callers must be ready to catch it.
                    throw new Exception("ClientDalSql : RemplirTiersCarnetAdressesPourClient");
            }
            // These are set after the switch on whatever Value holds now, which may be the object
            // returned by the rules rather than the one created at the start.
            result.Value.Email = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.Email);
            result.Value.TelFixe = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe);
            result.Value.TelPortable = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable);
            // The Id is read from the VueAssociationEntrepriseV2.TiersId column, so the row must
            // contain it; this is the only line that differs from RemplirTiersCarnetAdressesTiers.
            result.Value.Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueAssociationEntrepriseV2.TiersId);
            return result;
        }

        /// <summary>
        /// Remplir le carnet d'adresses à partir du reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static BusinessResult<TiersCarnetAdresses> RemplirTiersCarnetAdressesTiers(DataAccessReaderResult reader)
        {
            // Same mapping as RemplirTiersCarnetAdresses; an empty entry is created first for the
            // same reasons.
            var result = new BusinessResult<TiersCarnetAdresses> { Value = new TiersCarnetAdresses() };
            // Any type other than the three handled below throws in the default branch.
            var typeEntreprise = EnumHelper.GetValueOfEnum<TypeDenomination>(reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise));
            switch (typeEntreprise)
            { // Switch pour vérifier que l'entreprise renvoyée est de type "Personne physique", "Entreprise" ou "Dénomination" 
                case TypeDenomination.Particulier: // Personne physique
                    var resultPP = CarnetAdressesRules.GenereTiersCarnetAdresses(reader.GetStringValue(ChampsRenommes.PersonnePhysique_Titre),
                        reader.GetStringValue(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage), reader.GetStringValue(ChampsRenommes.PersonnePhysique_Prenom), reader.GetStringValue(ChampsRenommes.PersonnePhysique_CodePostal),
                        reader.GetStringValue(ChampsRenommes.PersonnePhysique_Ville));
                    // Merged before the value check, so a failing rule result still reaches the
                    // caller while the empty entry is kept.
                    result.Merge(resultPP);
                    if (resultPP.IsSuccess && resultPP.Value != null)
                    {
                        result.Value = resultPP.Value;
                    }
                    break;
                case TypeDenomination.EntrepriseIndividuelle: // Entreprise
                    var resultEntreprise = CarnetAdressesRules.GenereTiersCarnetAdresses(reader.GetStringValue(ChampsRenommes.Entreprise_Titre),
                        reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Nom), reader.GetStringValue(ChampsRenommes.Entreprise_Prenom), reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal),
                        reader.GetStringValue(ChampsRenommes.Entreprise_Ville));
                    // Same handling as the natural-person branch; a failed or empty rule result
                    // leaves the initial entry in place.
                    result.Merge(resultEntreprise);
                    if (resultEntreprise.IsSuccess && resultEntreprise.Value != null)
                    {
                        result.Value = resultEntreprise.Value;
                    }
                    break;
                // Companies are filled straight from the row, with the denomination as the full
                // name and the company address aliases.
                case TypeDenomination.Societe: // Dénomination
                    result.Value.NomComplet = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
                    result.Value.CodePostal = reader.GetStringValue(ChampsRenommes.Entreprise_CodePostal);
                    result.Value.Ville = reader.GetStringValue(ChampsRenommes.Entreprise_Ville);
                    break;
                default:
                    throw new Exception("ClientDalSql : RemplirTiersCarnetAdressesPourClient");
            }
            result.Value.Email = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.Email);
            result.Value.TelFixe = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe);
            result.Value.TelPortable = reader.GetStringValue(DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable);
            // Here the Id comes from VueTiers.Id, so this reader fits queries built with
            // VueTiers.Id as the tiers field.
            result.Value.Id = reader.GetGuidValue(DbDescription.DbDescription.CFGIP.VueTiers.Id);
            return result;
        }
        /// <summary>
        /// Chaîne de caractères contenant les premières clauses de la requête pour récupérer un carnet d'adresses
        /// </summary>
        /// <param name="champTiersId"></param>
        /// <param name="champDomaineId"></param>
        /// <returns>Chaîne de caractères contenant les premières clauses de la requête</returns>
        public static string CreeClauseSelectFromWhereCarnetAdresses(DataAccessFieldDescription champTiersId, DataAccessFieldDescription champDomaineId)
        {
            // The FROM table is champTiersId.Table. Because VueTitre and VueAdresse are each
            // joined twice, their columns are aliased: VueAdresse.CodePostal appears both as
            // Entreprise_CodePostal (from Vue_Entreprise_Adresses) and as
            // PersonnePhysique_CodePostal (from Vue_PersonnePhysique_Adresses), letting one row
            // carry both branches.
            var query = SelectQueryHelper.CreateSelectQuery(champTiersId.Table, champTiersId.SqlName, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise.SqlName,
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueTitre.Code, VuesRenommes.Vue_Entretreprise_Titre, ChampsRenommes.Entreprise_Titre),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueTitre.Code, VuesRenommes.Vue_PersonnePhysique_Titre, ChampsRenommes.PersonnePhysique_Titre),
                    DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Denomination.SqlName, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Nom.SqlName,
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.Prenom, ChampsRenommes.Entreprise_Prenom),
                    SelectQueryHelper.DonneNomChampRenomme(DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.Prenom, ChampsRenommes.PersonnePhysique_Prenom),
                    DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.NomUsage.SqlName,
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_Entreprise_Adresses, ChampsRenommes.Entreprise_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_Entreprise_Adresses, ChampsRenommes.Entreprise_Ville),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_PersonnePhysique_Adresses, ChampsRenommes.PersonnePhysique_CodePostal),
                    SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_PersonnePhysique_Adresses, ChampsRenommes.PersonnePhysique_Ville),
                    DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.SqlName, DbDescription.DbDescription.CFGIP.VueCoordonnees.TelephonePortable.SqlName, DbDescription.DbDescription.CFGIP.VueCoordonnees.Email.SqlName);

            // When the query already starts from VueTiers, no extra join is needed. Otherwise
            // VueTiers is inner-joined on domain and tiers id. The test compares SqlName only, so
            // any field whose SQL name equals VueTiers.Id skips the join.
            if (champTiersId.SqlName != DbDescription.DbDescription.CFGIP.VueTiers.Id.SqlName)
            {
                // The two lists are given in matching order: champDomaineId goes with
                // VueTiers.DomaineId, and champTiersId with VueTiers.Id. The later joins all start
                // from VueTiers columns, so this join must come first.
                query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueTiers, new List<DataAccessFieldDescription> { champDomaineId, champTiersId },
                                            new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.Id });
            }

            // This is an inner join, so a tiers without a coordinates row is dropped from the
            // results. The email conditions below narrow the rows further.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.InnerJoin, DbDescription.DbDescription.CFGIP.VueCoordonnees, new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.CoordonneesId },
                                            new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.DbDescription.CFGIP.VueCoordonnees.Id });

            // A left join keeps tiers that are not natural persons; their person columns come back
            // null and are ignored by the readers for other types.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2, new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.Id },
                                            new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.TiersId });

            // Matching on domain, the latest description id and its date picks only the
            // description recorded as latest on VuePersonnePhysiqueV2. It has to follow the
            // VuePersonnePhysiqueV2 join because it uses that view's columns.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2,
                                        new List<DataAccessFieldDescription>
                                        {
                                            DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionPersonnePhysiqueId,
                                            DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueV2.DerniereDescriptionADate
                                        },
                                        new List<DataAccessFieldDescription>
                                        {
                                            DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.PersonnePhysiqueTiersId,
                                            DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.ADate
                                        });

            // This is also a left join, so natural persons keep their row with null company
            // columns.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseV2, new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.DbDescription.CFGIP.VueTiers.Id },
                                            new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.TiersId });

            // This selects the company description matching the latest id and date stored on
            // VueEntrepriseV2. The address and title joins below depend on it, so it must stay
            // before them.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription,
                                        new List<DataAccessFieldDescription>
                                        {
                                            DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId,
                                            DbDescription.DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate
                                        },
                                        new List<DataAccessFieldDescription>
                                        {
                                            DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId,
                                            DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.ADate
                                        });

            // The company address is reached through the description's CorrespondanceId under the
            // Vue_Entreprise_Adresses alias. The alias keeps it apart from the person address,
            // which is a second join on the same view.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_Entreprise_Adresses,
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.CorrespondanceId },
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.DbDescription.CFGIP.VueAdresse.Id });

            // The natural-person address uses AdressesId from the person description under its own
            // alias. Without the alias, the two VueAdresse joins would clash.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_PersonnePhysique_Adresses,
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.AdressesId },
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.DbDescription.CFGIP.VueAdresse.Id });

            // The company title is joined through TitreId under the Vue_Entretreprise_Titre alias,
            // which is the same alias used for Entreprise_Titre in the select list.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueTitre, VuesRenommes.Vue_Entretreprise_Titre,
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.DbDescription.CFGIP.VueEntrepriseDescription.TitreId },
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTitre.DomaineId, DbDescription.DbDescription.CFGIP.VueTitre.Id });

            // The person title is a second join on VueTitre under its own alias, feeding
            // PersonnePhysique_Titre.
            query = JoinQueryHelper.AddJoinToQuery(query, JoinType.LeftJoin, DbDescription.DbDescription.CFGIP.VueTitre, VuesRenommes.Vue_PersonnePhysique_Titre,
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.DomaineId, DbDescription.DbDescription.CFGIP.VuePersonnePhysiqueDescriptionV2.TitreId },
                                        new List<DataAccessFieldDescription> { DbDescription.DbDescription.CFGIP.VueTitre.DomaineId, DbDescription.DbDescription.CFGIP.VueTitre.Id });

            // The WHERE clause starts with a parameter condition on champDomaineId, so the caller
            // must supply the domain value as a parameter when running the query.
            var whereClause = WhereQueryHelper.CreateParamConditionWhereClause(champDomaineId);

            // Ajout de la condition pour ne récupérer que les Tiers qui ont un email
            whereClause = WhereQueryHelper.AddIsNotNullConditionToWhereClause(whereClause, DbDescription.DbDescription.CFGIP.VueCoordonnees.Email);
            // The empty-string literal is passed as the quoted SQL text ''. Together with the IS
            // NOT NULL test, this excludes both null and empty emails.
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.DbDescription.CFGIP.VueCoordonnees.Email, SQLComparisonOperator.NotEqualTo, "''");

            // The returned string ends with the WHERE clause and has no ordering, as the method
            // name's Select/From/Where suggests.
            query += whereClause;
            return query;
        }
    }
}
