/*
 * Builds the SQL SELECT text that reads partners, combining the partner view with company,
 * description, establishment, address, third-party, contact and optional bank, CEC, EDI and OGA
 * views. A column list is assembled first, then each join call takes the query string built so far
 * and returns an extended one. Because of this chaining, the joins must stay in this order: every
 * join condition refers only to views added by an earlier step. When criteria carry a client id,
 * extra client-specific columns and aliases are added to the select list.
 */
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	internal static partial class PartenaireDalSql
	{
		/// <summary>
		/// Returns the complete SELECT statement as a string; criteres may be null, which selects
		/// the base columns only. The method adds no filter clause, so criteres only affects which
		/// columns are returned.
		/// </summary>
		private static string CreeRequeteSelect(CriteresPartenaire criteres = null)
		{
            // Columns selected under their plain SQL names. Coordonnees Id is also added later
            // under an alias, so it appears twice in the final list.
            List<DataAccessFieldDescription> champsPartenaires = new List<DataAccessFieldDescription>
            {
                DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId,
                DbDescription.CFGIP.VuePartenaire.Code,
                DbDescription.CFGIP.VuePartenaire.VisibleDansLesListes,
                DbDescription.CFGIP.VuePartenaire.TypePartenaireId,
                DbDescription.CFGIP.VuePartenaire.Intervenant,
                DbDescription.CFGIP.VuePartenaire.Profession,
                DbDescription.CFGIP.VuePartenaire.Das2,
                DbDescription.CFGIP.VuePartenaire.RepertoireEDI,
                DbDescription.CFGIP.VuePartenaire.PerimetreId,
                DbDescription.CFGIP.VueEntrepriseDescription.TypeEntreprise,
                DbDescription.CFGIP.VueEntrepriseDescription.Denomination,
                DbDescription.CFGIP.VueEntrepriseDescription.TitreId,
                DbDescription.CFGIP.VueEntrepriseDescription.Nom,
                DbDescription.CFGIP.VueEntrepriseDescription.Prenom,
                DbDescription.CFGIP.VueEntrepriseDescription.NomCommercial,
                DbDescription.CFGIP.VueEntrepriseDescription.CategorieJuridiqueCodeInsee,
                DbDescription.CFGIP.VueEntrepriseV2.Siren,
                DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate,
                DbDescription.CFGIP.VueEtablissement.Nic,
                DbDescription.CFGIP.VueCoordonnees.Id,
                DbDescription.CFGIP.VueCoordonnees.Email,
                DbDescription.CFGIP.VueCoordonnees.TelephoneFax, 
                DbDescription.CFGIP.VueCoordonnees.TelephoneFixe,
                DbDescription.CFGIP.VueCoordonnees.TelephonePortable,
                DbDescription.CFGIP.VueCoordonnees.SiteWeb,
                DbDescription.CFGIP.VueAdresse.CountryId,
                DbDescription.CFGIP.VueAdresse.Adresse,
                DbDescription.CFGIP.VueAdresse.Complement,
                DbDescription.CFGIP.VueAdresse.CodePostal,
                DbDescription.CFGIP.VueAdresse.Commune,
                DbDescription.CFGIP.VueAdresse.CodeInseeCommune,
                DbDescription.CFGIP.VueAdresse.DepartementId,
                DbDescription.CFGIP.VueAdresse.Province,
                DbDescription.CFGIP.VueAdresse.BoitePostale,
                DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib,
                DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib,
                DbDescription.CFGIP.VueAdresse.Cedex,
                DbDescription.CFGIP.VuePartenaireBanque.CodeBanque,
                DbDescription.CFGIP.VuePartenaireCEC.VisaFiscal,
                DbDescription.CFGIP.VuePartenaireCEC.IncrementationAutoNumeroRegistre,
                DbDescription.CFGIP.VuePartenaireCEC.ControleChronologieRegistre,
                DbDescription.CFGIP.VuePartenaireCEC.IncrementationAutoNumerosAttestation,
                DbDescription.CFGIP.VuePartenaireCEC.DateConvention,
                DbDescription.CFGIP.VuePartenaireCEC.NumeroConvention,
                DbDescription.CFGIP.VuePartenaireOGA.DateAgrement,
            };

            // Adds the client-specific OGA and CEC columns. The block is skipped when criteres is
            // null or when GuidHelper.IsNullOrEmpty returns true for IdClient. The same test
            // guards the aliased columns further down, so both blocks must keep an identical
            // condition.
            if (criteres != null && !GuidHelper.IsNullOrEmpty(criteres.IdClient))
            {
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersOGA.NumeroAdherent);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersOGA.DateDebutAdhesion);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersOGA.DateFinAdhesion);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersCEC.LieuExercice);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersCEC.Profession);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersCEC.Observations);
                champsPartenaires.Add(DbDescription.CFGIP.VuePartenaireTiersCEC.TypeAdhesion);
            }

			// From here on the list holds SQL text rather than field descriptions, so the aliased
			// entries below can be appended as ready-made strings.
			List<string> champs = champsPartenaires.Select(item => item.SqlName).ToList();

			// NumeroAgrement exists in both the EDI and OGA views. Id exists in the Coordonnees,
			// Adresse and Etablissement views. Each one is given its own alias from ChampsRenommes
			// so the result columns have distinct names.
			champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePartenaireEDI.NumeroAgrement, ChampsRenommes.Partenaire_EDI_NumeroAgrement));
			champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePartenaireOGA.NumeroAgrement, ChampsRenommes.Partenaire_OGA_NumeroAgrement));
			champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueCoordonnees.Id, ChampsRenommes.CoordonneesId));
			champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueAdresse.Id, ChampsRenommes.AdresseId));
			champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VueEtablissement.Id, ChampsRenommes.EtablissementId));

			if (criteres != null && !GuidHelper.IsNullOrEmpty(criteres.IdClient))
			{
                // Profession exists in both VuePartenaireTiersCEC and VuePartenaire, so each also
                // gets a distinct alias. Their plain-named copies stay in the list as well.
                champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePartenaireTiersCEC.Profession, ChampsRenommes.Partenaire_Tiers_CEC_Profession));
				champs.Add(SelectQueryHelper.DonneNomChampRenomme(DbDescription.CFGIP.VuePartenaire.Profession, ChampsRenommes.Partenaire_Profession));
			}

			// Starts the query from VuePartenaire. Every column gathered above is passed as the
			// select list.
			string partenaire = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VuePartenaire, champs.ToArray());
            // Every join matches on DomaineId plus a key, so rows from different domains never
            // combine. The two field lists are written in matching order: the first holds the
            // joined view's fields, the second the fields of views already in the query. Here
            // EntrepriseV2.DomaineId = Partenaire.DomaineId and EntrepriseV2.TiersId =
            // Partenaire.EntrepriseTiersId.
            string partenaireEntreprise = JoinQueryHelper.AddJoinToQuery(partenaire, JoinType.InnerJoin, DbDescription.CFGIP.VueEntrepriseV2,
                new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.TiersId },
                new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId });
            // The description row is matched on the id and the date that the company row marks as
            // its latest description. This keeps one description per company instead of its whole
            // history.
            string partenaireEntrepriseDescription = JoinQueryHelper.AddJoinToQuery(partenaireEntreprise, JoinType.InnerJoin, DbDescription.CFGIP.VueEntrepriseDescription,
                new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.CFGIP.VueEntrepriseDescription.EntrepriseTiersId, DbDescription.CFGIP.VueEntrepriseDescription.ADate },
                new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionEntrepriseId, DbDescription.CFGIP.VueEntrepriseV2.DerniereDescriptionADate });
			// Being an inner join, this drops a partner whose company has no distribution row. A
			// company with several distribution rows yields several result rows for the same
			// partner.
			string partenaireRepartitionsEtablissement = JoinQueryHelper.AddJoinToQuery(partenaireEntrepriseDescription, JoinType.InnerJoin, DbDescription.CFGIP.VueRepartitionEtablissementV2,
               new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId, DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId }, 
               new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.TiersId }
            );
            // Reaches the establishment through the distribution row's EtablissementId. This step
            // must follow the distribution join.
            string partenaireEtablissement = JoinQueryHelper.AddJoinToQuery(partenaireRepartitionsEtablissement, JoinType.InnerJoin, DbDescription.CFGIP.VueEtablissement,
                 new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEtablissement.DomaineId, DbDescription.CFGIP.VueEtablissement.Id }, 
                 new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId, DbDescription.CFGIP.VueRepartitionEtablissementV2.EtablissementId } 
            );
            // The address comes from the description's SiegeSocialId, not from the establishment.
            // A partner with no matching head-office address is excluded by the inner join.
            string partenaireAdresse = JoinQueryHelper.AddJoinToQuery(partenaireEtablissement, JoinType.InnerJoin, DbDescription.CFGIP.VueAdresse,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueAdresse.DomaineId, DbDescription.CFGIP.VueAdresse.Id },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseDescription.DomaineId, DbDescription.CFGIP.VueEntrepriseDescription.SiegeSocialId }
                );
			// Joins the third-party row for the company. It supplies CoordonneesId, which the next
			// join needs.
			string partenaireTiers = JoinQueryHelper.AddJoinToQuery(partenaireAdresse, JoinType.InnerJoin, DbDescription.CFGIP.VueTiers,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.Id },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueEntrepriseV2.DomaineId, DbDescription.CFGIP.VueEntrepriseV2.TiersId }
                );
			// Contact details are required as well. A partner whose third party has no matching
			// contact row is left out of the result.
			string partenaireCoordonnees = JoinQueryHelper.AddJoinToQuery(partenaireTiers, JoinType.InnerJoin, DbDescription.CFGIP.VueCoordonnees,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueCoordonnees.DomaineId, DbDescription.CFGIP.VueCoordonnees.Id },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VueTiers.DomaineId, DbDescription.CFGIP.VueTiers.CoordonneesId }
                );
			// The specialised partner views use left joins. A partner without a bank, CEC, EDI or
			// OGA record is still returned, with those columns null.
			string partenaireBanque = JoinQueryHelper.AddJoinToQuery(partenaireCoordonnees, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireBanque,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireBanque.DomaineId, DbDescription.CFGIP.VuePartenaireBanque.PartenaireEntrepriseTiersId },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId });
			// CEC settings, joined on the same partner key as the bank view.
			string partenaireCec = JoinQueryHelper.AddJoinToQuery(partenaireBanque, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireCEC,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireCEC.DomaineId, DbDescription.CFGIP.VuePartenaireCEC.PartenaireEntrepriseTiersId },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId });
			// The EDI view supplies the aliased EDI NumeroAgrement column.
			string partenaireEdi = JoinQueryHelper.AddJoinToQuery(partenaireCec, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireEDI,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireEDI.DomaineId, DbDescription.CFGIP.VuePartenaireEDI.PartenaireEntrepriseTiersId },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId });
            // The OGA join is the last step. Its result is the finished statement returned to the
            // caller.
            return JoinQueryHelper.AddJoinToQuery(partenaireEdi, JoinType.LeftJoin, DbDescription.CFGIP.VuePartenaireOGA,
					new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaireOGA.DomaineId, DbDescription.CFGIP.VuePartenaireOGA.PartenaireEntrepriseTiersId },
                    new List<DataAccessFieldDescription> { DbDescription.CFGIP.VuePartenaire.DomaineId, DbDescription.CFGIP.VuePartenaire.EntrepriseTiersId });
		}
	}
}
