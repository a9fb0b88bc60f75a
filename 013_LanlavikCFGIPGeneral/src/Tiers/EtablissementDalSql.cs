/*
 * Reads and writes établissement records in SQL Server for the current domain. Reads build one
 * SELECT over the établissement view, left-joined to its description, its répartition, two copies
 * of the address view and the coordonnées view. RemplirEtablissement maps each row to an
 * Etablissement, and the read methods then attach bank accounts fetched through
 * CompteBancaireService. Writes go through stored procedures: EnregistreEtablissement checks
 * whether the établissement exists, runs the add or modify path, and when estDate is true follows
 * with a dated répartition update. Each public or internal method opens its own
 * CFGIPDataAccessSession on the given connection, calls Complete only while its BusinessResult is
 * successful, and hands failures upward through Merge.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Transactions;
	using Lanlavik.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.Data.SqlClient;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.Common.DbDescription;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.Data;
	using Lanlavik.Data.SqlClient;
	using Lanlavik.Progiciel.ServiceModel;
	using Microsoft.SqlServer.Server;

	/// <summary>
	/// EtablissementDalSql
	/// Classe d'accès à la base des données
	/// </summary>
	public static class EtablissementDalSql
	{
		#region Méthodes privées

		/// <summary>
		/// RemplirEtablissement
		/// </summary>
		/// <param name="reader">Object qui lit le curseur du résultat</param>
		/// <returns>etablissement</returns>
		private static Etablissement RemplirEtablissement(DataAccessReaderResult reader)
		{
			// Maps the current reader row to a new Etablissement. Description, Coordonnees and
			// both Adresse objects are always created, even when the left joins matched nothing,
			// so callers get nested objects filled from null columns rather than null references.
			// Every column read here must be in the select list built by
			// ConstruireRequeteLectureEtablissement, and each renamed column must be read under
			// the same ChampsRenommes alias given to it there.
			Etablissement etablissement = new Etablissement();

			// EntrepriseTiersId comes from the left-joined répartition view, not from the
			// établissement view; the list read groups rows on this same column.
			etablissement.EntrepriseTiersId = reader.GetGuidValue(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId.Name);
			etablissement.Id = reader.GetGuidValue(DbDescription.CFGIP.VueEtablissement.Id);

			etablissement.Description = new EtablissementDescription();

			etablissement.Code = reader.GetStringValue(DbDescription.CFGIP.VueEtablissement.Code.Name);
			etablissement.DateCessation = reader.GetNullableValue<System.DateTime>(DbDescription.CFGIP.VueEtablissement.CessationDate.Name);
			etablissement.DateCreation = reader.GetNullableValue<System.DateTime>(DbDescription.CFGIP.VueEtablissement.CreationDate.Name);
			etablissement.Nic = reader.GetStringValue(DbDescription.CFGIP.VueEtablissement.Nic.Name);

			etablissement.Coordonnees = new Coordonnees();
			etablissement.Coordonnees.Email = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.Email.Name);
			// The coordonnées Id is read under its alias ChampsRenommes.CoordonneesId because the
			// select list also returns the établissement's own Id, and both are Id fields of their
			// views.
			etablissement.Coordonnees.Id = reader.GetGuidValue(ChampsRenommes.CoordonneesId);
			etablissement.Coordonnees.SiteWeb = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name);
			etablissement.Coordonnees.TelephoneFax = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name);
			etablissement.Coordonnees.TelephoneFixe = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name);
			etablissement.Coordonnees.TelephonePortable = reader.GetStringValue(DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name);

			// Principal and EstSiegeSocial are read as nullable booleans because they come from
			// the left-joined répartition view and can be absent.
			etablissement.Principal = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueRepartitionEtablissementV2.Principal.Name);
			etablissement.EstSiegeSocial = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueRepartitionEtablissementV2.EstSiegeSocial.Name);
			
			etablissement.Description.ADate = reader.GetNullableValue<System.DateTime>(DbDescription.CFGIP.VueEtablissementDescriptionV2.ADate.Name);
			etablissement.Description.AssujettiTaxeApprentissage = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTaxeApprentissag.Name);
			etablissement.Description.AssujettiTaxeFormation = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTaxeFormation.Name);
			etablissement.Description.AssujettiTva = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTva.Name);
			etablissement.Description.CodeCPF = reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.CodeCPFId.Name);
			etablissement.Description.CodeNafId = reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.CodeNafId.Name);
			etablissement.Description.Denomination = reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.Denomination.Name);
			etablissement.Description.IdentiqueEntreprise = reader.GetNullableValue<bool>(DbDescription.CFGIP.VueEtablissementDescriptionV2.IdentiqueEntreprise.Name);
			etablissement.Description.LibelleActivite = reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.LibelleActivite.Name);
			etablissement.Description.NomCommercial = reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.NomCommercial.Name);
			etablissement.Description.PourcentageAssujettiTva = reader.GetNullableValue<decimal>(DbDescription.CFGIP.VueEtablissementDescriptionV2.PourcentageAssujettiTva.Name);
			// The stored type code is read as a string and converted by EnumHelper to the nullable
			// enum. The write path converts it back with GetDataValue, so both directions must use
			// the same data value for each enum member.
			etablissement.Description.TypeAdresseCorrespondance = EnumHelper.GetValueOfEnum<TypeAdresseCorrespondance?>(reader.GetStringValue(DbDescription.CFGIP.VueEtablissementDescriptionV2.TypeAdresseCorrespondanceId));
			etablissement.Description.AssocieAdresseCorrespondanceTiersId = reader.GetNullableValue<Guid>(DbDescription.CFGIP.VueEtablissementDescriptionV2.AssocieAdresseCorrespondanceTiersId.Name);

			etablissement.Description.Adresse = new Adresse();

			// Both addresses come from the same address view joined twice, so each column is read
			// through its alias. Etablissement_Adresse_* columns belong to the join named
			// Vue_Adresse_SiegeSocial.
			etablissement.Description.Adresse.BoitePostale = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_BoitePostale);
			etablissement.Description.Adresse.Cedex = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Cedex);
			etablissement.Description.Adresse.CodeInseeCommune = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_CodeInseeCommune);
			etablissement.Description.Adresse.CodePostal = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_CodePostal);
			etablissement.Description.Adresse.CodePostalBureauDistrib = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_CodePostalBureauDistrib);
			etablissement.Description.Adresse.Commune = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Commune);
			etablissement.Description.Adresse.CommuneBureauDistrib = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_CommuneBureauDistrib);
			etablissement.Description.Adresse.Complement = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Complement);
			etablissement.Description.Adresse.Departement = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_DepartementId);
			etablissement.Description.Adresse.Id = reader.GetGuidValue(ChampsRenommes.Etablissement_Adresse_Id);
			etablissement.Description.Adresse.LibelleAdresse = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Adresse);
			etablissement.Description.Adresse.Pays = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_CountryId);
			etablissement.Description.Adresse.Province = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Province);

			// This Adresse is filled from the second join of the address view, the one on
			// CorrespondanceId. A missing correspondence address still yields an Adresse object
			// here.
			etablissement.Description.AdresseCorrespondance = new Adresse();

			etablissement.Description.AdresseCorrespondance.BoitePostale = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_BoitePostale);
			etablissement.Description.AdresseCorrespondance.Cedex = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Cedex);
			etablissement.Description.AdresseCorrespondance.CodeInseeCommune = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_CodeInseeCommune);
			etablissement.Description.AdresseCorrespondance.CodePostal = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_CodePostal);
			etablissement.Description.AdresseCorrespondance.CodePostalBureauDistrib = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_CodePostalBureauDistrib);
			etablissement.Description.AdresseCorrespondance.Commune = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Commune);
			etablissement.Description.AdresseCorrespondance.CommuneBureauDistrib = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_CommuneBureauDistrib);
			etablissement.Description.AdresseCorrespondance.Complement = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Complement);
			etablissement.Description.AdresseCorrespondance.Departement = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_DepartementId);
			etablissement.Description.AdresseCorrespondance.Id = reader.GetGuidValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Id);
			etablissement.Description.AdresseCorrespondance.LibelleAdresse = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Adresse);
			etablissement.Description.AdresseCorrespondance.Pays = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_CountryId);
			etablissement.Description.AdresseCorrespondance.Province = reader.GetStringValue(ChampsRenommes.Etablissement_Adresse_Correspondance_Province);

			return etablissement;
		}

		/// <summary>
		/// ConstruireRequeteLectureEtablissement
		/// </summary>
		/// <returns>La requête SQL</returns>
		private static string ConstruireRequeteLectureEtablissement(Guid? idEtablissement = null, Guid? idEntreprise = null, IEnumerable<Guid> listeEntrepriseId = null, string nomParamListeEntrepriseId = null)
		{
			// The optional arguments choose the filter. A company list needs a parameter name
			// because, when the list holds anything other than exactly one id, that name becomes
			// both the table-valued parameter and its alias in the SQL text. Only the name is
			// checked here; callers check the list itself.
			if (listeEntrepriseId != null && nomParamListeEntrepriseId.IsNullOrEmpty())
			{
				throw new ArgumentException("Argument obligatoire listeEntrepriseId et nomParamListeEntrepriseId");
			}

			// This select list is what RemplirEtablissement reads back, so keep the two in step.
			// Address columns go through DonneNomChampSurTableRenommee with the view alias and the
			// ChampsRenommes output name, so that the two joins of the same address view yield
			// distinct column names.
			String requete = SelectQueryHelper.CreateSelectClause(
							new List<String>()
							{
								 DbDescription.CFGIP.VueEtablissement.Id.SqlName
								,DbDescription.CFGIP.VueEtablissement.CreationDate.Name
								,DbDescription.CFGIP.VueCoordonnees.Id.SqlName + " AS " + ChampsRenommes.CoordonneesId
								,DbDescription.CFGIP.VueEtablissement.CessationDate.Name
								,DbDescription.CFGIP.VueEtablissement.Nic.Name
								,DbDescription.CFGIP.VueEtablissement.Code.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.ADate.SqlName
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.CodeNafId.Name

								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Id, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Id)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Id, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Id)

								,DbDescription.CFGIP.VueEtablissementDescriptionV2.CodeCPFId.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.Denomination.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.NomCommercial.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.LibelleActivite.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTaxeApprentissag.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTaxeFormation.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.AssujettiTva.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.PourcentageAssujettiTva.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.IdentiqueEntreprise.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.TypeAdresseCorrespondanceId.Name
								,DbDescription.CFGIP.VueEtablissementDescriptionV2.AssocieAdresseCorrespondanceTiersId.Name
								,DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId.Name
                                , DbDescription.CFGIP.VueRepartitionEtablissementV2.Principal.Name
                                , DbDescription.CFGIP.VueRepartitionEtablissementV2.EstSiegeSocial.Name

                                ,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CountryId, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_CountryId)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Adresse, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Adresse)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Complement, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Complement)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_CodePostal)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Commune)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodeInseeCommune, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_CodeInseeCommune)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.DepartementId, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_DepartementId)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Province, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Province)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.BoitePostale, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_BoitePostale)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_CodePostalBureauDistrib)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_CommuneBureauDistrib)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Cedex, VuesRenommes.Vue_Adresse_SiegeSocial, ChampsRenommes.Etablissement_Adresse_Cedex)

								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CountryId, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_CountryId)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Adresse, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Adresse)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Complement, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Complement)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostal, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_CodePostal)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Commune, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Commune)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodeInseeCommune, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_CodeInseeCommune)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.DepartementId, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_DepartementId)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Province, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Province)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.BoitePostale, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_BoitePostale)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CodePostalBureauDistrib, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_CodePostalBureauDistrib)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.CommuneBureauDistrib, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_CommuneBureauDistrib)
								,SelectQueryHelper.DonneNomChampSurTableRenommee(DbDescription.CFGIP.VueAdresse.Cedex, VuesRenommes.Vue_Adresse_Correspondance, ChampsRenommes.Etablissement_Adresse_Correspondance_Cedex)

								,DbDescription.CFGIP.VueCoordonnees.TelephoneFax.Name
								,DbDescription.CFGIP.VueCoordonnees.TelephoneFixe.Name
								,DbDescription.CFGIP.VueCoordonnees.TelephonePortable.Name
								,DbDescription.CFGIP.VueCoordonnees.Email.Name
								,DbDescription.CFGIP.VueCoordonnees.SiteWeb.Name
                             });

			// The FROM is the établissement view, and every other view hangs off it through left
			// joins. An établissement row is therefore returned even when its description,
			// répartition, addresses or coordonnées are missing.
			requete = SelectQueryHelper.AddFromClauseToSelectClause(requete, DbDescription.CFGIP.VueEtablissement);

			// Each join compares DomaineId as well as the id, so rows pair only within one domain.
			// The first list holds the joined view's fields and the second the fields they are
			// compared with, in the same order.
			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin, DbDescription.CFGIP.VueEtablissementDescriptionV2,
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissementDescriptionV2.DomaineId,
					DbDescription.CFGIP.VueEtablissementDescriptionV2.EtablissementId
				},
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissement.DomaineId,
					DbDescription.CFGIP.VueEtablissement.Id
				});

			// The répartition join can multiply rows: an établissement with several répartition
			// rows comes back once per row, and the list read groups those rows by
			// EntrepriseTiersId.
			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin, DbDescription.CFGIP.VueRepartitionEtablissementV2,
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId,
					DbDescription.CFGIP.VueRepartitionEtablissementV2.EtablissementId
				},
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissement.DomaineId,
					DbDescription.CFGIP.VueEtablissement.Id
				});

			// The address view is joined twice under distinct aliases. This first join, on the
			// description's AdresseId, is named Vue_Adresse_SiegeSocial and feeds the main
			// address.
			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin, DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_Adresse_SiegeSocial,
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueAdresse.DomaineId,
					DbDescription.CFGIP.VueAdresse.Id
				},
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissementDescriptionV2.DomaineId,
					DbDescription.CFGIP.VueEtablissementDescriptionV2.AdresseId
				});

			// This second join, on CorrespondanceId, is named Vue_Adresse_Correspondance. The
			// alias must match the one used for the Correspondance columns in the select list.
			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin, DbDescription.CFGIP.VueAdresse, VuesRenommes.Vue_Adresse_Correspondance,
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueAdresse.DomaineId,
					DbDescription.CFGIP.VueAdresse.Id
				},
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissementDescriptionV2.DomaineId,
					DbDescription.CFGIP.VueEtablissementDescriptionV2.CorrespondanceId
				});

			// Coordonnées are joined from the établissement itself through CoordonneesId, not from
			// the description.
			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin, DbDescription.CFGIP.VueCoordonnees,
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueCoordonnees.DomaineId,
					DbDescription.CFGIP.VueCoordonnees.Id
				},
				new List<DataAccessFieldDescription>()
				{
					DbDescription.CFGIP.VueEtablissement.DomaineId,
					DbDescription.CFGIP.VueEtablissement.CoordonneesId
				});

			// When the list holds more or fewer than one company id, the filter is an INNER JOIN
			// on the table-valued parameter, whose DomainId and Value columns must match the
			// répartition row. For example, with the name "LISTEENTREPRISEID" this appends " INNER
			// JOIN @LISTEENTREPRISEID LISTEENTREPRISEID ON [LISTEENTREPRISEID].[DomainId] ="
			// followed by the répartition DomaineId, then the same pairing for Value and
			// EntrepriseTiersId.
			if(listeEntrepriseId != null && listeEntrepriseId.Count() != 1)
			{
				requete += " INNER JOIN @" + nomParamListeEntrepriseId + " " + nomParamListeEntrepriseId;
				requete += " ON [" + nomParamListeEntrepriseId + "].[DomainId] =" + DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId.SqlName;
				requete += " AND [" + nomParamListeEntrepriseId + "].[Value] =" + DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId.SqlName;
				requete += " ";
			}

			// DomaineId is always a WHERE field. EntrepriseTiersId is added for a single company
			// (idEntreprise or a one-element list), and the établissement Id when idEtablissement
			// is given. So LireEtablissement(id) yields DomaineId and Id, a one-id list yields
			// DomaineId and EntrepriseTiersId, and a three-id list yields only DomaineId, with the
			// join doing the rest.
			List<DataAccessFieldDescription> listeChampAccess = new List<DataAccessFieldDescription>();
			listeChampAccess.Add(DbDescription.CFGIP.VueEtablissement.DomaineId);
			if (!idEntreprise.IsNullOrEmpty()) { listeChampAccess.Add(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId); }
			if (listeEntrepriseId != null && listeEntrepriseId.Count() == 1) { listeChampAccess.Add(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId); }
			if (!idEtablissement.IsNullOrEmpty()) { listeChampAccess.Add(DbDescription.CFGIP.VueEtablissement.Id); }

			// The conditions are parameterised on these descriptors, so before executing, the
			// caller must SetParam each one with the same descriptor.
			String conditions = WhereQueryHelper.CreateParamConditionWhereClause(listeChampAccess);

			requete += conditions;
			
			return requete;
		}

		/// <summary>
		/// Builds a SELECT of EtablissementId from the établissement/bank-account view, filtered on
		/// DomaineId and CompteBancaireId parameters.
		/// SetParamRequeteObtenirIdEtablissementCompteBancaire supplies those two values.
		/// </summary>
		private static string ConstruireRequeteObtenirIdEtablissementCompteBancaire()
		{
			CFGIPVueEtablissementCompteBancaire vueCompteBancaire = DbDescription.CFGIP.VueEtablissementCompteBancaire;

			string requete = SelectQueryHelper.CreateSelectQuery(vueCompteBancaire, vueCompteBancaire.EtablissementId);

			requete += WhereQueryHelper.CreateParamConditionWhereClause(vueCompteBancaire.DomaineId, vueCompteBancaire.CompteBancaireId);

			return requete;
		}
		
		/// <summary>
		/// RemplirParametresProcedureEtablissementAjouteInterne
		/// </summary>
		/// <param name="command">Commande à exécuter</param>
		/// <param name="etablissement">RemplirParametresProcedureModifie</param>
		/// <param name="estDate">Vrai si la date est renseignée</param>
		private static void RemplirParametresProcedureEtablissementAjouteInterne(DataAccessCommand command, Etablissement etablissement, bool estDate)
		{
			// Fills the parameters used by both the AjouteInterneV3 and the ModifieV4 procedures;
			// the descriptors always come from the V3 add procedure, so both procedures are called
			// with those parameter names. A null Description, Adresse, AdresseCorrespondance or
			// Coordonnees leaves its group of parameters unset, and the etablissement itself is
			// not modified.
			CFGIPProcStoEtablissementAjouteInterneV3 pArgs = DbDescription.CFGIP.ProcStoEtablissementAjouteInterneV3;

			// The description's date is sent only when estDate is true and a date is set. For
			// example, estDate true with ADate null, or estDate false with any ADate, both send
			// DateTime.Now.
			if (estDate && etablissement.Description != null && etablissement.Description.ADate.HasValue)
			{
				command.SetParam(pArgs.Date, etablissement.Description.ADate);
			}
			else
			{
				command.SetParam(pArgs.Date, DateTime.Now);
			}

			// The domain always comes from the ambient ServiceContext, not from the etablissement.
			command.SetParam(pArgs.DomaineId, ServiceContext.Current.DomainId);

			command.SetParam(pArgs.Id, etablissement.Id);
			command.SetParam(pArgs.CessationDate, etablissement.DateCessation);
			command.SetParam(pArgs.Code, etablissement.Code);
			command.SetParam(pArgs.CreationDate, etablissement.DateCreation);
			command.SetParam(pArgs.Nic, etablissement.Nic);
			command.SetParam(pArgs.EntrepriseTiersId, etablissement.EntrepriseTiersId);

			if (etablissement.Description != null)
			{
				command.SetParam(pArgs.AssujettiTaxeApprentissag, etablissement.Description.AssujettiTaxeApprentissage);
				command.SetParam(pArgs.AssujettiTaxeFormation, etablissement.Description.AssujettiTaxeFormation);
				command.SetParam(pArgs.AssujettiTva, etablissement.Description.AssujettiTva);
				command.SetParam(pArgs.CodeCPFId, etablissement.Description.CodeCPF);
				command.SetParam(pArgs.CodeNafId, etablissement.Description.CodeNafId);
				command.SetParam(pArgs.Denomination, etablissement.Description.Denomination);
				command.SetParam(pArgs.NomCommercial, etablissement.Description.NomCommercial);
				command.SetParam(pArgs.PourcentageAssujettiTva, etablissement.Description.PourcentageAssujettiTva);
				command.SetParam(pArgs.IdentiqueEntreprise, etablissement.Description.IdentiqueEntreprise);
				command.SetParam(pArgs.LibelleActivite, etablissement.Description.LibelleActivite);
				command.SetParam(pArgs.AssocieAdresseCorrespondanceTiersId, etablissement.Description.AssocieAdresseCorrespondanceTiersId);
				// A missing enum value is sent as a null string. Otherwise GetDataValue gives the
				// stored code, which the read path parses back with EnumHelper.
				string typeAdresseCorrespondanceIdBdd = null;
				if (etablissement.Description.TypeAdresseCorrespondance.HasValue)
				{
					typeAdresseCorrespondanceIdBdd = etablissement.Description.TypeAdresseCorrespondance.GetDataValue();
				}
				command.SetParam(pArgs.TypeAdresseCorrespondanceId, typeAdresseCorrespondanceIdBdd);

				if (etablissement.Description.Adresse != null)
				{
					command.SetParam(pArgs.Adresse, etablissement.Description.Adresse.LibelleAdresse);
					command.SetParam(pArgs.BoitePostale, etablissement.Description.Adresse.BoitePostale);
					command.SetParam(pArgs.Cedex, etablissement.Description.Adresse.Cedex);
					command.SetParam(pArgs.CodeInseeCommune, etablissement.Description.Adresse.CodeInseeCommune);
					command.SetParam(pArgs.CodePostal, etablissement.Description.Adresse.CodePostal);
					command.SetParam(pArgs.CodePostalBureauDistrib, etablissement.Description.Adresse.CodePostalBureauDistrib);
					command.SetParam(pArgs.Commune, etablissement.Description.Adresse.Commune);
					command.SetParam(pArgs.CommuneBureauDistrib, etablissement.Description.Adresse.CommuneBureauDistrib);
					command.SetParam(pArgs.Complement, etablissement.Description.Adresse.Complement);
					command.SetParam(pArgs.CountryId, etablissement.Description.Adresse.Pays);
					command.SetParam(pArgs.DepartementId, etablissement.Description.Adresse.Departement);
					command.SetParam(pArgs.Province, etablissement.Description.Adresse.Province);
				}
		
				if (etablissement.Description.AdresseCorrespondance != null)
				{
					command.SetParam(pArgs.AdresseCorrespondance, etablissement.Description.AdresseCorrespondance.LibelleAdresse);
					command.SetParam(pArgs.BoitePostaleCorrespondance, etablissement.Description.AdresseCorrespondance.BoitePostale);
					command.SetParam(pArgs.CedexCorrespondance, etablissement.Description.AdresseCorrespondance.Cedex);
					command.SetParam(pArgs.CodeInseeCommuneCorrespondance, etablissement.Description.AdresseCorrespondance.CodeInseeCommune);
					command.SetParam(pArgs.CodePostalCorrespondance, etablissement.Description.AdresseCorrespondance.CodePostal);
					command.SetParam(pArgs.CodePostalBureauDistribCorrespondance, etablissement.Description.AdresseCorrespondance.CodePostalBureauDistrib);
					command.SetParam(pArgs.CommuneCorrespondance, etablissement.Description.AdresseCorrespondance.Commune);
					command.SetParam(pArgs.CommuneBureauDistribCorrespondance, etablissement.Description.AdresseCorrespondance.CommuneBureauDistrib);
					command.SetParam(pArgs.ComplementCorrespondance, etablissement.Description.AdresseCorrespondance.Complement);
					command.SetParam(pArgs.CountryCorrespondanceId, etablissement.Description.AdresseCorrespondance.Pays);
					command.SetParam(pArgs.DepartementCorrespondanceId, etablissement.Description.AdresseCorrespondance.Departement);
					command.SetParam(pArgs.ProvinceCorrespondance, etablissement.Description.AdresseCorrespondance.Province);
				}
			}

			if (etablissement.Coordonnees != null)
			{
				command.SetParam(pArgs.CoordonneesId, etablissement.Coordonnees.Id);
				command.SetParam(pArgs.Email, etablissement.Coordonnees.Email);
				command.SetParam(pArgs.SiteWeb, etablissement.Coordonnees.SiteWeb);
				command.SetParam(pArgs.TelephoneFax, etablissement.Coordonnees.TelephoneFax);
				command.SetParam(pArgs.TelephoneFixe, etablissement.Coordonnees.TelephoneFixe);
				command.SetParam(pArgs.TelephonePortable, etablissement.Coordonnees.TelephonePortable);
			}

			// Bank accounts go as one structured parameter of SQL type CFGIP.GuidList, with a
			// single uniqueidentifier column "id" and one record per account; two accounts give
			// two records. With a null or empty list the parameter is not added at all, because
			// SqlClient rejects a structured parameter given an empty SqlDataRecord sequence.
			if(etablissement.ComptesBancaires != null && etablissement.ComptesBancaires.Count > 0)
			{
				// This parameter is built as a raw SqlParameter and added to command.Parameters
				// directly rather than through SetParam; its name comes from the ComptesBancaire
				// descriptor.
				SqlParameter listeParam = new SqlParameter(pArgs.ComptesBancaire.Name, SqlDbType.Structured);
				listeParam.Direction = ParameterDirection.Input;
				listeParam.TypeName = "CFGIP.GuidList";
				List<SqlDataRecord> listeGuids = new List<SqlDataRecord>();
				SqlMetaData[] metaDataArray = { new SqlMetaData("id", SqlDbType.UniqueIdentifier) };

				foreach (CompteBancaire compte in etablissement.ComptesBancaires)
				{
					SqlDataRecord record = new SqlDataRecord(metaDataArray);
					record.SetGuid(0, compte.Id);
					listeGuids.Add(record);
				}

				listeParam.Value = listeGuids;
				command.Parameters.Add(listeParam);
			}
		}

		/// <summary>
		/// RemplirParametresProcedureAjout
		/// </summary>
		/// <param name="command">Commande à exécuter</param>
		/// <param name="etablissement">RemplirParametresProcedureModifie</param>
		/// <param name="estDate">Vrai si la date est renseignée</param>
		private static void RemplirParametresProcedureAjout(DataAccessCommand command, Etablissement etablissement, bool estDate)
		{
			// Fills the répartition parameters used by ProcStoEtablissementAjouteV2 and by
			// CFGIP.RepartitionEtablissementModifierDate. Unlike the V3 filler, it changes the
			// etablissement: a null Description is replaced by a new one, and ADate may be
			// overwritten, so the caller can see the date that was sent.
			if (etablissement.Description == null)
			{
				etablissement.Description = new EtablissementDescription();
			}

			// If estDate is true and ADate is set, that date is kept. If estDate is true with
			// ADate null, or estDate is false, the current time is stored in ADate before it is
			// bound.
			if (!estDate || !etablissement.Description.ADate.HasValue)
			{
				etablissement.Description.ADate = DateTime.Now;
			}

			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.Date, etablissement.Description.ADate);
			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.DomaineId, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.EntrepriseTiersId, etablissement.EntrepriseTiersId);
			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.Id, etablissement.Id);
			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.IsPrincipal, etablissement.Principal);
			command.SetParam(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.EstSiegeSocial, etablissement.EstSiegeSocial);
		}

		/// <summary>
		/// RemplirParametresProcedureRepartitionEtablissementModifierNonDate
		/// </summary>
		/// <param name="command">Commande à exécuter</param>
		/// <param name="etablissement">etablissement</param>
		private static void RemplirParametresProcedureRepartitionEtablissementModifierNonDate(DataAccessCommand command, Etablissement etablissement)
		{
			// Binds the same répartition values as RemplirParametresProcedureAjout minus the date,
			// for the non-dated répartition update; the etablissement is left unchanged.
			command.SetParam(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.DomaineId, ServiceContext.Current.DomainId);
			command.SetParam(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.EntrepriseTiersId, etablissement.EntrepriseTiersId);
			command.SetParam(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.Id, etablissement.Id);
			command.SetParam(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.IsPrincipal, etablissement.Principal);
			command.SetParam(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.EstSiegeSocial, etablissement.EstSiegeSocial);
		}

		/// <summary>
		/// Binds the two WHERE parameters of ConstruireRequeteObtenirIdEtablissementCompteBancaire.
		/// The domain is the caller's value, not the ServiceContext one.
		/// </summary>
		private static void SetParamRequeteObtenirIdEtablissementCompteBancaire(DataAccessCommand command, int domaineId, Guid compteBancaireId)
		{
			CFGIPVueEtablissementCompteBancaire vueCompteBancaire = DbDescription.CFGIP.VueEtablissementCompteBancaire;

			command.SetParam(vueCompteBancaire.DomaineId, domaineId);
			command.SetParam(vueCompteBancaire.CompteBancaireId, compteBancaireId);
		}

		#endregion
			
		#region Méthodes publiques

		/// <summary>
		/// LireEtablissement
		/// </summary>
		/// <param name="connexion">Connexion à l'instance</param>
		/// <param name="id">Identifiant établissement</param>
		/// <returns>etablissement</returns>
		public static BusinessResult<Etablissement> LireEtablissement(ConnectBase connexion, Guid id)
		{
			// An id that IsNullOrEmpty flags raises an ArgumentException instead of producing a
			// failed result.
			if (id.IsNullOrEmpty())
			{
				throw new ArgumentException("EtablissementDalSql.LireEtablissement : Parametre incorrect");
			}

			BusinessResult<Etablissement> results = new BusinessResult<Etablissement>();

			// Only idEtablissement is given, so the query filters on DomaineId and the
			// établissement Id, matching the two SetParam calls below.
			String requete = ConstruireRequeteLectureEtablissement(id);

			// The criteria target this single établissement, so the code below takes the first
			// entry of the returned dictionary as its accounts.
			CompteBancaireService serviceCompteBancaires = new CompteBancaireService(); ;
			CriteresComptesBancaires criteresComptesBancaires = new CriteresComptesBancaires()
			{
				IdEtablissement = new HashSet<Guid>() { id }
			};

			// The session receives results, and each later step checks results.IsSuccess before
			// going on.
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(requete))
				{
					command.SetParam(DbDescription.CFGIP.VueEtablissement.Id, id);
					command.SetParam(DbDescription.CFGIP.VueEtablissement.DomaineId, ServiceContext.Current.DomainId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						// Only the first row is mapped, and any further rows from the répartition
						// join are ignored. With no row, Value stays null and no accounts are
						// read.
						if (reader.Read())
						{
							results.Value = RemplirEtablissement(reader);
						}
					}
				}

				// Accounts are read through session.Connection, and only when an établissement was
				// found.
				if (results.IsSuccess && results.Value != null)
				{
					Dictionary<Guid, List<CompteBancaire>> listeComptes = serviceCompteBancaires.LireComptesBancairesTiers(criteresComptesBancaires, session.Connection, results);

					if (results.IsSuccess && listeComptes.Any())
					{
						// ComptesBancaires is assigned only when at least one account comes back;
						// otherwise it keeps the value the Etablissement was built with.
						if(listeComptes.First().Value.Count > 0)
						{
							results.Value.ComptesBancaires = new List<CompteBancaire>();
							results.Value.ComptesBancaires.AddRange(listeComptes.First().Value);
						}
					}
				}

				// Complete is reached only on success; when results hold an error, the session is
				// disposed without it.
				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// LireListeEtablissement
		/// </summary>
		/// <param name="connexion">Connexion à l'instance</param>
		/// <param name="listeEntrepriseId">Identifiants des entreprises pour lesquelles les établissements doivent être recherchés</param>
		/// <returns>ListeEtablissement</returns>
		public static BusinessResult<Dictionary<Guid, List<Etablissement>>> LireListeEtablissementsPourListeEntreprises(ConnectBase connexion, IEnumerable<Guid> listeEntrepriseId)
		{
            // Null or empty input throws ArgumentException. The result is keyed by
            // EntrepriseTiersId, and a company with no établissement gets no key.
            if (listeEntrepriseId == null || !listeEntrepriseId.Any())
			{
				throw new ArgumentException("AssociationEntrepriseDalSql.LireListeEtablissement : Paramètre incorrect");
			}

			BusinessResult<Dictionary<Guid, List<Etablissement>>> results = new BusinessResult<Dictionary<Guid, List<Etablissement>>>();
			results.Value = new Dictionary<Guid, List<Etablissement>>();
			
			// This name is used three ways and must stay identical: as the table-valued parameter
			// name, as its alias in the INNER JOIN text, and as the name of the
			// DataAccessTableParameterDomainGuid below.
			string nomParamListeEntrepriseId = "LISTEENTREPRISEID";
			string requete = ConstruireRequeteLectureEtablissement(listeEntrepriseId: listeEntrepriseId, nomParamListeEntrepriseId: nomParamListeEntrepriseId);
			CompteBancaireService serviceCompteBancaires = new CompteBancaireService();
			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(requete))
				{
					// This branch mirrors ConstruireRequeteLectureEtablissement. One id is bound
					// as a plain EntrepriseTiersId parameter matching the WHERE clause. Several
					// ids go into a table of (domain, id) lines read by the INNER JOIN; for
					// example, ids E1 and E2 give two lines, each with the current DomainId.
					if (listeEntrepriseId.Count() == 1)
					{
						command.SetParam(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId, listeEntrepriseId.First());
					}
					else
					{
                        Progiciel.Data.SqlClient.DataAccessTableParameterDomainGuid parametre = new Progiciel.Data.SqlClient.DataAccessTableParameterDomainGuid(nomParamListeEntrepriseId);
						foreach(Guid entrepriseId in listeEntrepriseId)
						{
							parametre.AddLine(ServiceContext.Current.DomainId, entrepriseId);
						}
						command.SetParam(parametre);
					}

					command.SetParam(DbDescription.CFGIP.VueEtablissement.DomaineId, ServiceContext.Current.DomainId);
					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						// Rows are grouped by their EntrepriseTiersId: rows (E1, A), (E1, B) and
						// (E2, C) give {E1: [A, B], E2: [C]}. An établissement linked to several
						// listed companies appears under each, as separate objects.
						while (reader.Read())
						{
							Guid id = reader.GetGuidValue(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId.Name);

							if (!results.Value.ContainsKey(id))
							{
								results.Value.Add(id, new List<Etablissement>());
							}

							results.Value[id].Add(RemplirEtablissement(reader));
						}
					}
				}

				// Returning inside the using block disposes the session without Complete.
				if(!results.IsSuccess)
				{
					return results;
				}

				if(results.Value.Count > 0)
				{
					// The ids of all établissements read are collected and made distinct, since
					// one may be listed under several companies, so that accounts for the whole
					// set are fetched in one call.
					List<Guid> idEtablissement = new List<Guid>();
					foreach (List<Etablissement> listEntreprisesEtablissements in results.Value.Values)
					{
						idEtablissement.AddRange(listEntreprisesEtablissements.Select(e => e.Id));
					}
					
					CriteresComptesBancaires criteresComptesBancaires = new CriteresComptesBancaires()
					{
						IdEtablissement = idEtablissement.Distinct()
					};
					
					// The returned dictionary is looked up by établissement id below.
					Dictionary<Guid, List<CompteBancaire>> listeComptes = serviceCompteBancaires.LireComptesBancairesTiers(criteresComptesBancaires, connexion, results);


					if(!results.IsSuccess)
					{
						return results;
					}

					// Each établissement object gets its own new list, including one that sits
					// under several companies. An établissement with no entry, or with an empty
					// one, is left untouched.
					foreach(List<Etablissement> listeEtablissement in results.Value.Values)
					{
						foreach(Etablissement etablissement in listeEtablissement)
						{
							if(listeComptes.ContainsKey(etablissement.Id))
							{
								if(listeComptes[etablissement.Id].Count > 0)
								{
									etablissement.ComptesBancaires = new List<CompteBancaire>();
									etablissement.ComptesBancaires.AddRange(listeComptes[etablissement.Id]);
								}
							}
						}
					}
				}
				
				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

        /// <summary>
        /// LireListeEtablissement
        /// </summary>
        /// <param name="connexion">Connexion à l'instance</param>
        /// <param name="idEntreprise">Identifiant de l'entreprise pour laquelle les établissements doivent être recherchés</param>
        /// <returns>ListeEtablissement</returns>
        public static BusinessResult<Dictionary<Guid, List<Etablissement>>> LireListeEtablissement(ConnectBase connexion, Guid idEntreprise)
		{
			// Wraps the single company id in a set and delegates, so this always takes the one-id
			// path with a plain EntrepriseTiersId parameter and returns the same company-keyed
			// dictionary.
			if (idEntreprise.IsNullOrEmpty())
			{
				throw new ArgumentException("AssociationEntrepriseDalSql.LireListeEtablissement : Paramètre incorrect");
			}

			return LireListeEtablissementsPourListeEntreprises(connexion, new HashSet<Guid>() { idEntreprise });
		}
		
		/// <summary>
		/// EtablissementExiste
		/// </summary>
		/// <param name="connexion">Connexion à l'instance</param>
		/// <param name="idEtablissement">Identifiant établissement</param>
		/// <param name="entrepriseTiersId">Identifiant entreprise</param>
		/// <returns>Vrai si l'établissement existe</returns>
		private static BusinessResult<bool> EtablissementExiste(ConnectBase connexion, Guid idEtablissement, Guid entrepriseTiersId)
		{
			// Answers whether the établissement is linked to this company in the current domain.
			// The répartition view is left-joined, but the WHERE condition on its
			// EntrepriseTiersId drops rows without a matching répartition, so an établissement
			// linked only to another company reports false. Value starts false and changes only
			// when the reader runs.
			var results = new BusinessResult<bool>();
			results.Value = false;

			var champsAccesReparitionEtablissement = new List<DataAccessFieldDescription>();
			var champsAccesEtablissement = new List<DataAccessFieldDescription>();

			// The join pairs the répartition EtablissementId and DomaineId with the établissement
			// Id and DomaineId, in that order.
			champsAccesReparitionEtablissement.Add(DbDescription.CFGIP.VueRepartitionEtablissementV2.EtablissementId);
			champsAccesReparitionEtablissement.Add(DbDescription.CFGIP.VueRepartitionEtablissementV2.DomaineId);

			champsAccesEtablissement.Add(DbDescription.CFGIP.VueEtablissement.Id);
			champsAccesEtablissement.Add(DbDescription.CFGIP.VueEtablissement.DomaineId);

			String requete = SelectQueryHelper.CreateSelectQuery(DbDescription.CFGIP.VueEtablissement, DbDescription.CFGIP.VueEtablissement.Id);

			requete = JoinQueryHelper.AddJoinToQuery(requete, JoinType.LeftJoin
				, DbDescription.CFGIP.VueRepartitionEtablissementV2
				, champsAccesReparitionEtablissement.ToArray()
				, champsAccesEtablissement.ToArray());

			String conditions = WhereQueryHelper.CreateParamConditionWhereClause(new List<DataAccessFieldDescription>()
			{
				DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId,
				DbDescription.CFGIP.VueEtablissement.DomaineId,
				DbDescription.CFGIP.VueEtablissement.Id
			});

			requete += conditions;

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateSqlCommand(requete))
				{
					command.SetParam(DbDescription.CFGIP.VueEtablissement.Id, idEtablissement);
					command.SetParam(DbDescription.CFGIP.VueEtablissement.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.VueRepartitionEtablissementV2.EntrepriseTiersId, entrepriseTiersId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						// The result is true when at least one row matches; the row's content is
						// not read.
						results.Value = reader.Read();
					}
				}

				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// ObtenirIdEtablissementCompteBancaire
		/// </summary>
		/// <param name="domaineId">domaineId</param>
		/// <param name="compteBancaireId">compteBancaireId</param>
		/// <returns>output</returns>
		public static BusinessResult<Guid?> ObtenirIdEtablissementCompteBancaire(int domaineId, Guid compteBancaireId)
		{
			// Opens a session without a caller connection and filters on the caller's domaineId.
			// Value stays null when no établissement is linked to the account, and only the first
			// matching row is used.
			var results = new BusinessResult<Guid?>();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(results))
			{
				string requete = ConstruireRequeteObtenirIdEtablissementCompteBancaire();

				using (DataAccessCommand command = session.CreateSqlCommand(requete))
				{
					SetParamRequeteObtenirIdEtablissementCompteBancaire(command, domaineId, compteBancaireId);

					using (DataAccessReaderResult reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							results.Value = reader.GetGuidValue(DbDescription.CFGIP.VueEtablissementCompteBancaire.EtablissementId.Name);
						}
					}
				}
				
				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// EnregistreEtablissement
		/// </summary>
		/// <param name="connexion">connexion</param>
		/// <param name="etablissement">etablissement</param>
		/// <param name="estDate">estDate</param>
		/// <returns>output</returns>
		public static BusinessResult EnregistreEtablissement(ConnectBase connexion, Etablissement etablissement, bool estDate)
		{
			// Adds or updates an établissement depending on the existence check. A new
			// établissement with estDate true runs AjouteInterneV3 and then
			// CFGIP.RepartitionEtablissementModifierDate. An existing one with estDate false runs
			// ModifieV4 and, when EntrepriseTiersId is set, the non-dated répartition procedure.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				// The existence check, the write and the répartition step all run on
				// session.Connection; each nested call opens its own session there, and Merge
				// carries its errors into results.
				BusinessResult<bool> etablissementExiste = EtablissementExiste(session.Connection, etablissement.Id, etablissement.EntrepriseTiersId);
				results.Merge(etablissementExiste);
				if (results.IsSuccess)
				{
					if(etablissementExiste.Value)
					{
						results.Merge(ModifieEtablissemement(session.Connection, etablissement, estDate));
					}
					else
					{
						results.Merge(AjouteEtablissement(session.Connection, etablissement, estDate));
					}

					// With estDate true, the nested add or modify skips its répartition step, so
					// the dated répartition is done here. With estDate false this step is skipped,
					// because the nested call handles the répartition itself.
					if (results.IsSuccess && estDate)
					{
						results.Merge(ModifieEtablissemementRepartition(session.Connection, etablissement, estDate));
					}
				}

				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// AjouteEtablissement
		/// </summary>
		/// <param name="connexion">Connexion</param>
		/// <param name="etablissement">Etablissement</param>
		/// <param name="estDate">Vrai si la date doit être prise en compte</param>
		/// <returns>output</returns>
		internal static BusinessResult AjouteEtablissement(ConnectBase connexion, Etablissement etablissement, bool estDate)
		{
			// First runs the internal add procedure with the full field set. Then, only without a
			// date and with an EntrepriseTiersId, it runs the V2 add procedure for the répartition
			// row; with estDate true the répartition is left to the caller.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoEtablissementAjouteInterneV3.SqlName))
				{
					RemplirParametresProcedureEtablissementAjouteInterne(command, etablissement, estDate);
					command.ExecuteNonQuery();
				}

				// With estDate false and EntrepriseTiersId set, the second procedure runs; estDate
				// true, or an EntrepriseTiersId that IsNullOrEmpty flags, skips it. When it runs,
				// RemplirParametresProcedureAjout writes the current time into Description.ADate
				// on the etablissement.
				if (results.IsSuccess && !estDate && !etablissement.EntrepriseTiersId.IsNullOrEmpty())
				{
					using (DataAccessCommand command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoEtablissementAjouteV2.SqlName))
					{
						RemplirParametresProcedureAjout(command, etablissement, estDate);
						command.ExecuteNonQuery();
					}
				}

				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// ModifieEtablissement
		/// </summary>
		/// <param name="connexion">Connexion</param>
		/// <param name="etablissement">Etablissement</param>
		/// <param name="estDate">Vrai si la date doit être prise en compte</param>
		/// <returns>output</returns>
		internal static BusinessResult ModifieEtablissemement(ConnectBase connexion, Etablissement etablissement, bool estDate)
		{
			// Same shape as AjouteEtablissement: ModifieV4, with parameters filled by the V3 add
			// filler, then the non-dated répartition procedure under the same condition.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoEtablissementModifieV4.SqlName))
				{
					RemplirParametresProcedureEtablissementAjouteInterne(command, etablissement, estDate);
					command.ExecuteNonQuery();
				}

				if (results.IsSuccess && !estDate && !etablissement.EntrepriseTiersId.IsNullOrEmpty())
				{
					using (DataAccessCommand command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoRepartitionEtablissementModifierNonDate.SqlName))
					{
						RemplirParametresProcedureRepartitionEtablissementModifierNonDate(command, etablissement);
						command.ExecuteNonQuery();
					}
				}

				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// ModifieEtablissementRepartition
		/// Utilisation de la procédure CFGIP.RepartitionEtablissementModifierDate pour gérer la modification / création
		/// </summary>
		/// <param name="connexion">connexion à la base</param>
		/// <param name="etablissement">Etablissement</param>
		/// <param name="estDate">Est DateHeure aprésent</param>
		/// <returns>output</returns>
		public static BusinessResult ModifieEtablissemementRepartition(ConnectBase connexion, Etablissement etablissement, bool estDate)
		{
			// Runs CFGIP.RepartitionEtablissementModifierDate, named by a string rather than a
			// descriptor, with parameters named after ProcStoEtablissementAjouteV2. Because
			// RemplirParametresProcedureAjout is reused, a null Description is created and ADate
			// may be set to the current time on the etablissement.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using (DataAccessCommand command = session.CreateStoredProcCommand("CFGIP.RepartitionEtablissementModifierDate"))
				{
					RemplirParametresProcedureAjout(command, etablissement, estDate);
					command.ExecuteNonQuery();
				}

				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		/// <summary>
		/// SupprimeEtablissement
		/// </summary>
		/// <param name="connexion">connexion</param>
		/// <param name="etablissementId">etablissementId</param>
		/// <returns>output</returns>
		internal static BusinessResult SupprimeEtablissement(ConnectBase connexion, Guid etablissementId)
		{
			// Wraps the id in a one-element list and calls the list overload, so single and bulk
			// deletes run the same procedure.
			List<Guid> listeEtablissementId = new List<Guid>();
			listeEtablissementId.Add(etablissementId);

			return SupprimeEtablissement(connexion, listeEtablissementId);
		}

		/// <summary>
		/// SupprimeEtablissement
		/// </summary>
		/// <param name="connexion">connexion</param>
		/// <param name="listeEtablissementId">listeEtablissementId</param>
		/// <returns>output</returns>
		internal static BusinessResult SupprimeEtablissement(ConnectBase connexion, List<Guid> listeEtablissementId)
		{
			// Sends the domain and the whole id list to ProcStoEtablissementSupprime in one call;
			// DalHelper.AffecteParametre binds the list under the procedure's ListeEtablissementId
			// parameter name.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				using(DataAccessCommand command = session.CreateStoredProcCommand(DbDescription.CFGIP.ProcStoEtablissementSupprime.SqlName))
				{
					command.SetParam(DbDescription.CFGIP.ProcStoEtablissementSupprime.DomaineId, ServiceContext.Current.DomainId);
					DalHelper.AffecteParametre(listeEtablissementId, DbDescription.CFGIP.ProcStoEtablissementSupprime.ListeEtablissementId.Name, command);

					command.ExecuteNonQuery();
				}

				if(results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}

		#region Méthodes relatives à l'enregistrement des établissements

		/// <summary>
		/// EnregistreListeEtablissement
		/// </summary>
		/// <param name="connexion">connexion</param>
		/// <param name="etablissementsEnregistres">Etablissements existants à mettre à jour</param>
		/// <param name="idEtablissementsSupprimes">Etablissements existants à supprimer</param>
		/// <param name="estDate">Vrai si la date a été fournie</param>
		internal static BusinessResult EnregistreListeEtablissement(ConnectBase connexion, List<Etablissement> etablissementsEnregistres, List<Guid> idEtablissementsSupprimes, bool estDate)
		{
			// Saves each établissement in order and stops at the first failure. Deletions run only
			// when every save succeeded, and Complete is called only when both stages succeeded.
			// For example, with three établissements where the second fails, the third is not
			// saved and nothing is deleted.
			BusinessResult results = new BusinessResult();

			using (CFGIPDataAccessSession session = new CFGIPDataAccessSession(connexion, results))
			{
				foreach (Etablissement etablissement in etablissementsEnregistres)
				{
					results.Merge(EnregistreEtablissement(session.Connection, etablissement, estDate));
					if (!results.IsSuccess)
					{
						break;
					}
				}

				if (results.IsSuccess)
				{
					// Deletions run after all saves, on the same connection, through the list
					// overload of SupprimeEtablissement.
					results.Merge(SupprimeEtablissement(session.Connection, idEtablissementsSupprimes));
				}
				if (results.IsSuccess)
				{
					session.Complete();
				}
			}

			return results;
		}
		#endregion

		#endregion

	}
}
