/*
 * Builds and runs a filtered read of partner rows and turns each row into a PartenaireCFGIP, and
 * also tests whether a partner/client link exists. CreateDataSourceLireListePartenaire always
 * filters on the current domain. It adds optional joins and WHERE conditions from a
 * CriteresPartenaire, then returns an open reader sorted by partner id. RemplirPartenaire maps the
 * reader's current row. It must receive the same criteria that built the query, because a
 * non-empty IdClient decides which columns the row carries. ExisteLienPartenaireTiers runs a
 * separate count query in its own data-access session and completes that session only when the
 * business result reports success.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// classe d'accés à la BDD pour les partenaires
    /// </summary>
    internal static partial class PartenaireDalSql
    {
        /// <summary>
        /// Créer la source de données en appelant la procédure spécifiée.    
        /// </summary>
        /// <param name="cmd">La commande à utiliser pour accéder à la source de données.</param>
        /// <returns>Retourne la source de données.</returns>
        private static DataAccessReaderResult CreateDataSourceLireListePartenaire(DataAccessCommand cmd, CriteresPartenaire criteres)
        {
            // Each entry holds one condition without its enclosing parentheses. The step before
            // the ORDER BY wraps every entry in parentheses and joins them with AND, so any OR
            // inside an entry stays grouped.
            List<string> whereConditionsList = new List<string>();

            // Domaine
            whereConditionsList.Add(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePartenaire.DomaineId,
                                                                          Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal,
                                                                          DbDescription.CFGIP.VuePartenaire.DomaineId.ParameterName));
            // The domain condition is added before any criteria are read, so the list always holds
            // at least this entry. The current domain id from ServiceContext is bound to its
            // parameter.
            cmd.SetParam(DbDescription.CFGIP.VuePartenaire.DomaineId, ServiceContext.Current.DomainId);

            // With null criteria the query is filtered only on the domain and sorted by partner
            // id.
            if (criteres != null)
            {
                // Id du client, permet de récuperer les informations du client
                if (!Lanlavik.GuidHelper.IsNullOrEmpty(criteres.IdClient))
                {
                    // The joins are appended to the command text before the WHERE clause, which is
                    // only added at the end. This keeps the SQL in the order SELECT … JOIN … WHERE
                    // … ORDER BY.
                    string localCommandText = cmd.CommandText;
                    // Left-joins the partner/client link view on domain and partner id, matching
                    // PartenaireEntrepriseTiersId to the partner's EntrepriseTiersId. The next two
                    // joins use this view's columns, so it must come first.
                    localCommandText = JoinQueryHelper.AddJoinToQuery(localCommandText, Lanlavik.Data.SqlClient.JoinType.LeftOuterJoin, DbDescription.CFGIP.VuePartenaireTiers,
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId
                                                                                                },
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaire.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId
                                                                                                });
                    // Left-joins the CEC link view to the partner/client link on all three keys
                    // (domain, partner id, client id). This gives one CEC row per partner/client
                    // pair, where such a row exists.
                    localCommandText = JoinQueryHelper.AddJoinToQuery(localCommandText, Lanlavik.Data.SqlClient.JoinType.LeftOuterJoin, DbDescription.CFGIP.VuePartenaireTiersCEC,
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersCEC.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersCEC.PartenaireEntrepriseTiersId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersCEC.TiersId
                                                                                                },
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.TiersId
                                                                                                });
                    // Left-joins the OGA link view on the same three keys. RemplirPartenaire reads
                    // adhesion number and dates from it for OGA partners.
                    localCommandText = JoinQueryHelper.AddJoinToQuery(localCommandText, Lanlavik.Data.SqlClient.JoinType.LeftOuterJoin, DbDescription.CFGIP.VuePartenaireTiersOGA,
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersOGA.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersOGA.PartenaireEntrepriseTiersId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiersOGA.TiersId
                                                                                                },
                                                                                    new List<DataAccessFieldDescription>()
                                                                                                {
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.DomaineId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId,
                                                                                                    DbDescription.CFGIP.VuePartenaireTiers.TiersId
                                                                                                });
                    cmd.CommandText = localCommandText;
                    // Filters on the link view's client id. A partner with no link row has a null
                    // TiersId after the left join and fails the equality. Only partners linked to
                    // IdClient are returned.
                    whereConditionsList.Add(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePartenaireTiers.TiersId,
                                                                                Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal,
                                     DbDescription.CFGIP.VuePartenaireTiers.TiersId.ParameterName));
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiers.TiersId, criteres.IdClient);
                }
                // Critères sur le code
                if (!string.IsNullOrEmpty(criteres.Code))
                {
                    // Unlike CreateParamCondition, this helper receives the criterion value
                    // itself, and no SetParam call follows it here.
                    whereConditionsList.Add(WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VuePartenaire.Code, criteres.Code));
                }

                // Critères sur la ville code postal
                if (!string.IsNullOrEmpty(criteres.CPVille))
                {
                    // The postal-code/town text is matched against either the postal code or the
                    // commune. For example, "35" becomes "%35%" and matches a postal code such as
                    // 35000, or any commune whose name contains "35".
                    string whereClauseCPVille = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAdresse.CodePostal,
                                                                                      Lanlavik.Data.SqlClient.SQLComparisonOperator.Like,
                                                                                      DbDescription.CFGIP.VueAdresse.CodePostal.ParameterName);
                    string whereClauseCommune = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueAdresse.Commune,
                                                                                      Lanlavik.Data.SqlClient.SQLComparisonOperator.Like,
                                                                                      DbDescription.CFGIP.VueAdresse.Commune.ParameterName);
                    // The two LIKE conditions are ORed into a single entry. After the final
                    // wrapping this reads as "( CodePostal LIKE … OR Commune LIKE … )", so the OR
                    // does not weaken the other AND conditions.
                    whereClauseCPVille = WhereQueryHelper.AddConditionToWhereClause(whereClauseCPVille, whereClauseCommune, Operateur.OR);
                    whereConditionsList.Add(whereClauseCPVille);
                    cmd.SetParam(DbDescription.CFGIP.VueAdresse.CodePostal, "%" + criteres.CPVille + "%");
                    cmd.SetParam(DbDescription.CFGIP.VueAdresse.Commune, "%" + criteres.CPVille + "%");
                }

                // Critères sur la dénomination gérant la personne physique
                if (!string.IsNullOrEmpty(criteres.Denomination))
                {
                    // A name criterion matches either the company denomination or the personal
                    // last name. This lets the same input find legal entities and natural persons.
                    string whereClauseDenomination = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Denomination,
                                                                        Lanlavik.Data.SqlClient.SQLComparisonOperator.Like,
                                                                        DbDescription.CFGIP.VueEntrepriseDescription.Denomination.ParameterName);
                    string whereClauseNom = WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VueEntrepriseDescription.Nom,
                                                                        Lanlavik.Data.SqlClient.SQLComparisonOperator.Like,
                                                                        DbDescription.CFGIP.VueEntrepriseDescription.Nom.ParameterName);
                    whereClauseDenomination = WhereQueryHelper.AddConditionToWhereClause(whereClauseDenomination, whereClauseNom, Operateur.OR);
                    whereConditionsList.Add(whereClauseDenomination);
                    // Both parameters receive the same value wrapped in % on each side. The search
                    // is therefore a substring match on either column.
                    cmd.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.Denomination, "%" + criteres.Denomination + "%");
                    cmd.SetParam(DbDescription.CFGIP.VueEntrepriseDescription.Nom, "%" + criteres.Denomination + "%");
                }

                // Critères sur le telephone 
                if (!string.IsNullOrEmpty(criteres.Telephone))
                {
                    // The phone text is searched in the landline column and in the mobile column,
                    // combined with OR into one entry.
                    string whereClauseTelephonePerso = WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe, criteres.Telephone);
                    whereClauseTelephonePerso = WhereQueryHelper.AddConditionToWhereClause(whereClauseTelephonePerso, WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephonePortable, criteres.Telephone), Operateur.OR);
                    whereConditionsList.Add(whereClauseTelephonePerso);
                }

                // Critères sur l'email
                if (!string.IsNullOrEmpty(criteres.EMail))
                {
                    // The email criterion builds a LIKE condition and ORs it with a second LIKE
                    // condition into one entry, as the phone criterion does.
                    string whereClauseMailPerso = WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.Email, criteres.EMail);
                    whereClauseMailPerso = WhereQueryHelper.AddConditionToWhereClause(whereClauseMailPerso, WhereQueryHelper.CreateParamConditionForLike(DbDescription.CFGIP.VueCoordonnees.TelephonePortable, criteres.EMail), Operateur.OR);
                    whereConditionsList.Add(whereClauseMailPerso);
                }

                // Critères sur le type de partenaire
                if (criteres.TypePartenaire.HasValue)
                {
                    // Added only when a partner type is given. The nullable enum value is bound as
                    // the TypePartenaireId parameter.
                    whereConditionsList.Add(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePartenaire.TypePartenaireId,
                                                                                  Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal,
                                                                                  DbDescription.CFGIP.VuePartenaire.TypePartenaireId.ParameterName));
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.TypePartenaireId, criteres.TypePartenaire);
                }

                // When MontrerDansListes is false, only rows whose visibility column equals false
                // are kept. Rows with a null visibility value are excluded.
                if (criteres.MontrerDansListes.HasValue && !criteres.MontrerDansListes.Value)
                {
                    whereConditionsList.Add(WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes,
                                                                                  Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal,
                                                                                  DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes.ParameterName));
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes, criteres.MontrerDansListes.Value);
                }
                else if (criteres.MontrerDansListes.HasValue && criteres.MontrerDansListes.Value)
                {
                    // When MontrerDansListes is true, the entry becomes "( VisibleDansLesListes =
                    // @param OR VisibleDansLesListes IS NULL )", with the parameter bound to true.
                    // Null counts as visible here, which matches RemplirPartenaire mapping a null
                    // visibility to true.
                    string whereClauseMontrerDansListe = string.Format(CultureInfo.InvariantCulture, " ( ");
                    whereClauseMontrerDansListe += string.Format(CultureInfo.InvariantCulture,
                                                                 WhereQueryHelper.CreateParamCondition(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes,
                                                                                                       Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal,
                                                                                                       DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes.ParameterName));
                    whereClauseMontrerDansListe = string.Format(CultureInfo.InvariantCulture,
                                                                WhereQueryHelper.AddIsNullConditionToWhereClause(whereClauseMontrerDansListe, DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes, Operateur.OR));
                    whereClauseMontrerDansListe += string.Format(CultureInfo.InvariantCulture, " ) ");
                    whereConditionsList.Add(whereClauseMontrerDansListe);
                    // When MontrerDansListes is null, neither branch runs and visibility is not
                    // filtered at all.
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes, true);
                }
            }

            // Example: entries "A" and "B1 OR B2" give " WHERE (A ) AND ( B1 OR B2 )".
            if (whereConditionsList.Count > 0)
            {
                string localWhereClause = " WHERE (";
                localWhereClause += string.Join(" ) AND ( ", whereConditionsList);
                localWhereClause += " )";
                cmd.CommandText += localWhereClause;
            }
            // The ORDER BY is appended after the WHERE clause, so rows come back sorted by partner
            // id.
            cmd.CommandText += " ORDER BY " + DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId.SqlName;
            // Runs the composed query and hands the open reader to the caller. The caller then
            // reads rows with RemplirPartenaire.
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// Maps the reader's current row into a new partner. Pass the same criteria used to build
        /// the query: a non-empty IdClient means the client link views were joined, and the
        /// client-specific columns are read only in that case.
        /// </summary>
        private static PartenaireCFGIP RemplirPartenaire(DataAccessReaderResult reader, CriteresPartenaire criteres = null)
        {
            PartenaireCFGIP partenaire = new PartenaireCFGIP();
            // The partner's Id is the EntrepriseTiersId, the same column the query sorts on and
            // the link view joins on.
            partenaire.Id = reader.GetValue<Guid>(DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId);
            partenaire.Code = reader.GetStringValue(DbDescription.CFGIP.VuePartenaire.Code);
            // The type id is stored as a 16-bit integer. It is read as Int16 and widened to int
            // before conversion to the TypePartenaire enum. The resulting value drives the switch
            // on type-specific fields below.
            partenaire.TypePartenaire = Lanlavik.Data.EnumHelper.GetValueOfEnum<TypePartenaire>((int)reader.GetValue<Int16>(DbDescription.CFGIP.VuePartenaire.TypePartenaireId));
            partenaire.DAS2 = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaire.Das2);
            // A null visibility value maps to true. This matches the query, where asking for
            // visible partners also returns rows whose visibility is null.
            partenaire.MontrerDansListe = reader.GetNullableValue<bool>(DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes) ?? true;
            partenaire.RepertoireEDI = reader.GetStringValue(DbDescription.CFGIP.VuePartenaire.RepertoireEDI);
            partenaire.PerimetreId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VuePartenaire.PerimetreId);
            // The denomination type is converted from the stored string value to the
            // TypeDenomination enum.
            partenaire.TypeDenomination = Lanlavik.Data.EnumHelper.GetValueOfEnum<TypeDenomination>(reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise));
            partenaire.Denomination = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Denomination);
            partenaire.Titre = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueEntrepriseDescription.TitreId);
            partenaire.Nom = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Nom);
            partenaire.Prenom = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.Prenom);
            partenaire.NomCommercial = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial);
            partenaire.FormeJuridique = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseDescription.CategorieJuridiqueCodeInsee);
            partenaire.Siren = reader.GetStringValue(DbDescription.CFGIP.VueEntrepriseV2.Siren);
            // When the client joins are present, the profession is read through the ChampsRenommes
            // alias instead of the VuePartenaire column.
            if (criteres != null && !Lanlavik.GuidHelper.IsNullOrEmpty(criteres.IdClient))
            {
                partenaire.Profession = reader.GetStringValue(ChampsRenommes.Partenaire_Profession);
            }
            else
            {
                partenaire.Profession = reader.GetStringValue(DbDescription.CFGIP.VuePartenaire.Profession);
            }
            partenaire.Intervenant = reader.GetStringValue(DbDescription.CFGIP.VuePartenaire.Intervenant);
            // Read as a non-nullable DateTime, unlike the nullable dates read further down.
            partenaire.DateDescription = reader.GetValue<DateTime>(DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate);
            // Establishment, contact-details and address ids are all read through ChampsRenommes
            // aliases rather than direct view columns.
            partenaire.EtablissementId = reader.GetValue<Guid>(ChampsRenommes.EtablissementId);
            partenaire.NIC = reader.GetStringValue(DbDescription.CFGIP.VueEtablissement.Nic);

            // Both lists start empty. This method does not fill them.
            partenaire.TypeConventions = new List<PartenaireTypeConvention>();
            partenaire.Conventions = new List<Convention>();

            // The contact details come from the same row, so each partner gets its own Coordonnees
            // instance.
            partenaire.Coordonnees = new Coordonnees();
            partenaire.Coordonnees.Id = reader.GetValue<Guid>(ChampsRenommes.CoordonneesId);
            partenaire.Coordonnees.Email = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.Email);
            partenaire.Coordonnees.SiteWeb = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.SiteWeb);
            partenaire.Coordonnees.TelephoneFax = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephoneFax);
            partenaire.Coordonnees.TelephoneFixe = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe);
            partenaire.Coordonnees.TelephonePortable = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephonePortable);

            // The address is built from the same row, with its id read through an alias.
            partenaire.Adresse = new Adresse();
            partenaire.Adresse.Id = reader.GetValue<Guid>(ChampsRenommes.AdresseId);
            partenaire.Adresse.BoitePostale = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.BoitePostale);
            partenaire.Adresse.Cedex = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Cedex);
            partenaire.Adresse.CodeInseeCommune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodeInseeCommune);
            partenaire.Adresse.CodePostal = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostal);
            partenaire.Adresse.CodePostalBureauDistrib = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib);
            partenaire.Adresse.Commune = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Commune);
            partenaire.Adresse.CommuneBureauDistrib = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib);
            partenaire.Adresse.Complement = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Complement);
            partenaire.Adresse.Departement = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.DepartementId);
            partenaire.Adresse.LibelleAdresse = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Adresse);
            partenaire.Adresse.Pays = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.CountryId);
            partenaire.Adresse.Province = reader.GetStringValue(DbDescription.CFGIP.VueAdresse.Province);

            // Immatriculation is always created, so callers never get null here. The switch fills
            // only the fields for the partner's type. The types listed with an immediate break
            // leave it with default values, as does any type not listed, since there is no default
            // case.
            partenaire.Immatriculation = new ImmatriculationPartenaireCFGIP();
            switch (partenaire.TypePartenaire)
            {
                case TypePartenaire.OrganismeMsa:
                case TypePartenaire.OrganismeParasitaire:
                case TypePartenaire.OrganismeSyndical:
                case TypePartenaire.Experts:
                case TypePartenaire.ChambreAgricultureOffice:
                case TypePartenaire.CercheteurExperimentateur:
                case TypePartenaire.automatique:
                    break;
                case TypePartenaire.OGA:
                    // For an OGA partner, the accreditation number is read through its alias and
                    // the accreditation date may be null.
                    partenaire.Immatriculation.NumeroAgrement = reader.GetStringValue(ChampsRenommes.Partenaire_OGA_NumeroAgrement);
                    partenaire.Immatriculation.DateAgrement = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.PartenaireOGA.DateAgrement);
                    // Client membership data comes from the OGA link view and is read only when
                    // that view was joined. Otherwise InformationsClient is left unassigned.
                    if (criteres != null && !Lanlavik.GuidHelper.IsNullOrEmpty(criteres.IdClient))
                    {
                        partenaire.InformationsClient = new InformationsClient();
                        partenaire.InformationsClient.NumeroAdherent = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent);
                        partenaire.InformationsClient.DateDebutAdhesion = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion);
                        partenaire.InformationsClient.DateFinAdhesion = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion);
                    }
                    break;
                case TypePartenaire.EditeurLogiciel:
                    // A software publisher's accreditation number uses a different alias from the
                    // OGA one, although both fill the same NumeroAgrement property.
                    partenaire.Immatriculation.NumeroAgrement = reader.GetStringValue(ChampsRenommes.Partenaire_EDI_NumeroAgrement);
                    break;
                case TypePartenaire.Banque:
                    // For a bank, only the bank code is filled.
                    partenaire.Immatriculation.CodeBanque = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireBanque.CodeBanque);
                    break;
                case TypePartenaire.ExpertComptable:
                    // For an accountant, the attestation counter list starts empty. A null
                    // VisaFiscal is treated as false, while the three flags after the two
                    // convention fields are read as non-nullable booleans.
                    partenaire.Immatriculation.ListeCompteurAttestation = new List<CompteurAttestationVisaFiscal>();
                    partenaire.Immatriculation.VisaFiscal = reader.GetNullableValue<bool>(DbDescription.CFGIP.VuePartenaireCEC.VisaFiscal) ?? false;
                    partenaire.Immatriculation.NumeroConvention = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireCEC.NumeroConvention);
                    partenaire.Immatriculation.DateConvention = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireCEC.DateConvention);
                    partenaire.Immatriculation.IncrementationAutoNumeroRegistre = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaireCEC.IncrementationAutoNumeroRegistre);
                    partenaire.Immatriculation.ControleChronologieRegistre = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaireCEC.ControleChronologieRegistre);
                    partenaire.Immatriculation.IncrementationAutoNumerosAttestation = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaireCEC.IncrementationAutoNumerosAttestation);
                    // Client-specific accountant data is read from the CEC link view only when
                    // that view was joined. It includes the profession through its own alias.
                    if (criteres != null && !Lanlavik.GuidHelper.IsNullOrEmpty(criteres.IdClient))
                    {
                        partenaire.InformationsClient = new InformationsClient();
                        partenaire.InformationsClient.Profession = reader.GetStringValue(ChampsRenommes.Partenaire_Tiers_CEC_Profession);
                        partenaire.InformationsClient.Observations = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireTiersCEC.Observations);
                        partenaire.InformationsClient.LieuExercice = reader.GetStringValue(DbDescription.CFGIP.VuePartenaireTiersCEC.LieuExercice);
                    }
                    break;
            }
            return partenaire;
        }

        #region Methodes privées

        /// <summary>
        /// Vérifie si la relation partenaire/tiers existe en base
        /// </summary>
        /// <returns>Vrai s'il existe une relation </returns>
        private static bool ExisteLienPartenaireTiers(Lanlavik.Data.ConnectBase connexion, PartenaireTiers partenaireTiers, Lanlavik.Data.BusinessResult businessResult)
        {
            // Stays false unless the count query returns a value greater than zero.
            bool existeRelation = false;

            // Builds a SELECT COUNT on the link view's partner id. The WHERE clause has three
            // parameter conditions: domain, partner id and client id.
            string requete = SelectQueryHelper.CreeRequeteSelectCountSimple(DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId);
            string whereClause = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP.VuePartenaireTiers.DomaineId);
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId);
            whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, DbDescription.CFGIP.VuePartenaireTiers.TiersId);
            // The session wraps the command and reports into businessResult. Disposing it without
            // calling Complete leaves the session incomplete.
            using (CFGIPDataAccessSession dataAccessSession = new CFGIPDataAccessSession(connexion, businessResult))
            {
                using (DataAccessCommand cmd = dataAccessSession.CreateSqlCommand(requete + whereClause))
                {
                    // Domaine
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiers.DomaineId, ServiceContext.Current.DomainId);
                    // Code partenaire
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiers.PartenaireEntrepriseTiersId, partenaireTiers.PartenaireId);
                    // Code client
                    cmd.SetParam(DbDescription.CFGIP.VuePartenaireTiers.TiersId, partenaireTiers.TiersId);
                    // Runs the count query and reads its single value.
                    using (DataAccessScalarResult dataAccessScalarResult = cmd.ExecuteScalar())
                    {
                        // A null result or a count of zero both leave existeRelation false. Any
                        // positive count, for example 1, means the link exists.
                        if (dataAccessScalarResult.CommandResultAsInt.HasValue && dataAccessScalarResult.CommandResultAsInt.Value > 0)
                        {
                            existeRelation = true;
                        }
                    }
                }
                // Complete is called only when businessResult reports success. If an earlier step
                // recorded a failure, the session is disposed uncompleted, and the method still
                // returns its current value.
                if (businessResult.IsSuccess)
                {
                    dataAccessSession.Complete();
                }
            }
            return existeRelation;
        }

        #endregion
    }
}
