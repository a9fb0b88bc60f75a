/*
 * Reads and writes the header of a parameter package zip and pulls per-version content out of the
 * nested archives it holds. On write, RenseignerInformationsEntete turns a ConteneurPackage into
 * seven labelled BusinessInfo values (XML, a Guid string and a boolean string) and adds them to
 * the archive as one serialized entry. On read, ObtenirInformationsEntete locates that entry,
 * checks that the six required labels are present and deserializes them back. For the content
 * itself, ObtenirLibelleVersion names the inner ".IEF" entry for a version,
 * ObtenirDonneeCompresseePourVersion opens that nested zip to reach its "DataTransfer.ifs" stream,
 * and ObtenirListeContenuVersion reads "VersionElement" rows from that stream. Packages whose
 * application version is below VersionFormatConteneurLibelleStocke are handed to
 * PackagerAncienneVersionRules instead.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public static class PackagerRules
    {
		/// <summary>
		/// Extensions of the package files; ObtenirDonneeCompresseePourVersion appends the
		/// parameter one to a version label to find the nested archive entry inside a package.
		/// </summary>
		public static readonly string ExtentionPackageParametrage = ".IEF";
		public static readonly string ExtentionPackagePatch       = ".PEF";
		public static readonly string ExtentionPackageVersionEnCours = ".VEC";
		public static readonly string TraitementExportVersionId = "793B6EFA-5AEE-4849-BC58-2ADED0BAEF70";
		public static readonly string TraitementImportVersionId = "793B6EFA-5AEE-4849-BC58-2ADED0BAEF71";

		/// <summary>
		/// Subfolder of the application temp directory that ObtenirRepertoireTempPourExtraction
		/// places extraction folders under.
		/// </summary>
		private const string RepertoireTempParametrage = "IEF";
		public static readonly string ExtentionRepertoireTempParametrage = "T";

		/// <summary>
		/// Name of the zip entry holding the header; the remaining constants are the BusinessInfo
		/// labels, written by RenseignerInformationsEnteteConteneurPackage and looked up by
		/// ObtenirInformationsEntete, so a label changed on one side alone makes existing packages
		/// unreadable.
		/// </summary>
		private const string ConteneurDescription = "ConteneurDescription";
		private const string ConteneurPackager = "ConteneurPackager";
		private const string ConteneurPerimetreCreateurId = "ConteneurPerimetreCreateurId";
		private const string ConteneurListePerimetre = "ConteneurListePerimetre";
		private const string ConteneurListeConteneurVersion = "ConteneurListeConteneurVersion";
		private const string ConteneurVersionShemaBase = "ConteneurVersionShemaBase";
		private const string ConteneurVersionApplication = "ConteneurVersionApplication";
		private const string ConteneurEstPatch = "ConteneurEstPatch";

		/// <summary>
		/// Application-version thresholds at which the package layout changed; the thresholds are
		/// compared with the version stored in a package's header.
		/// </summary>
		public static readonly Version VersionFormatConteneurSepareParVersion = new Version(13, 49, 0, 0);
		public static readonly Version VersionFormatConteneurVersionV2 = new Version(13, 99, 34, 0);
		public static readonly Version VersionFormatConteneurLibelleStocke = new Version(13, 99, 93, 0);

		public static void RenseignerInformationsEntete(ConteneurPackage conteneur, ZipFile archive)
		{
			// The whole header becomes a single entry named ConteneurDescription; if serialization
			// produces no bytes, no entry is added.
			CompleterFichierAvecInfosEntete(RenseignerInformationsEnteteConteneurPackage(conteneur), ConteneurDescription, archive);
		}

		/// <summary>
		/// Recuperation des entetes contenant les differentes informations du parametrage dans les fichiers .ief
		/// En cas d'erreur pas d'exception leve mais renvoi d'un businessResult contenant des erreurs
		/// </summary>
		/// <param name="nomFichier"> fichier parametrage </param>
		/// <returns></returns>
		public static BusinessResult<ConteneurPackage> ObtenirInformationsEntete(string nomFichier)
		{
			BusinessResult<ConteneurPackage> returned = new();

			// The archive is disposed at the end of the using block, so the returned result must
			// hold only deserialized values and no reference into the zip.
			using (ZipFile file = ZipFile.Read(StreamHelperBrameRio.FileToStream(nomFichier)))
			{
				returned.MergeAll(ObtenirInformationsEntete(file));
			}

			return returned;
		}

		/// <summary>
		/// Récupère le container de description.
		/// </summary>
		/// <param name="archive"></param>
		/// <returns></returns>
		public static ElementBaseDescription ObtenirInformationsEnteteConteneurDescription(ZipFile archive)
		{
			return ExtraireDonneesEntete(archive, ConteneurDescription);
		}

		/// <summary>
		/// Recuperation des entetes contenant les differentes informations du parametrage dans les fichiers .ief
		/// En cas d'erreur pas d'exception leve mais renvoi d'un businessResult contenant des erreurs
		/// </summary>
		/// <param name="archive"> fichier parametrage </param>
		/// <returns></returns>
		public static BusinessResult<ConteneurPackage> ObtenirInformationsEntete(ZipFile archive)
		{
			BusinessResult<ConteneurPackage> dataResult = new();

			// An archive without a usable header entry gives an empty description rather than
			// null, so the first check below reports the packager as missing.
			ElementBaseDescription conteneurDescription = ObtenirInformationsEnteteConteneurDescription(archive);

			// Each required label is looked up in turn, and the IsSuccess test after each lookup
			// makes the method return at the first missing one, reporting a single error.
			BusinessInfo packager = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurPackager));
			if (packager == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationPackageNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationPackageNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			BusinessInfo informationPerimetreCreateurId = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurPerimetreCreateurId));
			if (informationPerimetreCreateurId == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationPerimetreCreateurNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationPerimetreCreateurNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			BusinessInfo listeConteneur = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurListeConteneurVersion));
			if (listeConteneur == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationListeConteneurNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationListeConteneurNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			BusinessInfo listePerimetre = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurListePerimetre));
			if (listePerimetre == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationListePerimetreNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationListePerimetreNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			BusinessInfo versionShemaBase = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurVersionShemaBase));
			if (versionShemaBase == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationVersionSchemaBaseNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationVersionSchemaBaseNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			BusinessInfo versionApplication = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurVersionApplication));
			if (versionApplication == null)
			{
				dataResult.AddError(BusinessErrorKindsApplicationParametree.InformationVersionApplicationNonPresente, ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.VersionParametrage.InformationVersionApplicationNonPresente));
			}
			if (!dataResult.IsSuccess)
			{
				return dataResult;
			}

			// The patch flag is optional: when its label is absent EstPatch is false, and when
			// present its text is read with bool.Parse, matching the "True"/"False" written with
			// the invariant culture.
			BusinessInfo estPatch = conteneurDescription.BusinessInfos.FirstOrDefault(b => string.Equals(b.Label, ConteneurEstPatch));

			dataResult.Value = new ConteneurPackage
			{
				Package = SerialisationHelperBrameRio.DeserialiserEnXml(packager.Value, new Packager()),
				PerimetreCreateurId = new Guid(informationPerimetreCreateurId.Value),
				ListePerimetreAutorise = SerialisationHelperBrameRio.DeserialiserEnXml(listePerimetre.Value, new List<VuePerimetre>()),
				ListeConteneurVersion = SerialisationHelperBrameRio.DeserialiserEnXml(listeConteneur.Value, new List<ConteneurVersion>()),
				VersionShemaAttendue = SerialisationHelperBrameRio.DeserialiserEnXml(versionShemaBase.Value, new Version()),
				VersionApplication = SerialisationHelperBrameRio.DeserialiserEnXml(versionApplication.Value, new Version()),
				EstPatch = estPatch is not null && bool.Parse(estPatch.Value)
			};

			return dataResult;
		}

		public static string ObtenirVersionPourPackage(VersionParametrage version, EnteteVersionParametrage entete)
        {
			// The version string has its accents, then its white space, then any characters not
			// allowed in file names removed, so that it can serve as the entry name the package
			// stores for that version.
			return StringHelperBrameRio.WithoutUnautorizedFileChar(
					StringHelperBrameRio.WithoutWhiteSpace(
						StringHelperBrameRio.WithoutAccent(VersionParametrageRules.ObtenirVersionEnChaine(version, entete, false))));
		}

		public static ContainerRootDescription ExtraireDonneesEntete(ZipFile archive, string nomConteneur)
		{
			ContainerRootDescription conteneurDescription = new();
			// DotNetZip selection syntax picks entries by name; the description is read only when
			// the selection passes the single-element check and the extracted content is not
			// empty, otherwise the empty description built above is returned.
			IEnumerable<ZipEntry> entry = archive.SelectEntries("name = " + nomConteneur);
			if (entry != null && entry.HasOnlyOneElement())
			{
				MemoryStream result = new();
				ZipEntry entree = entry.First();
				entree.Extract(result);
				if (result.Length > 0)
				{
					// Extract leaves the stream positioned at its end, so it is rewound before
					// deserializing.
					result.Position = 0;

					conteneurDescription = ContainerRootDescriptionHelper.DeserializeDescription(result, ContainerRootHelper.CurrentVersion);
				}
			}
			return conteneurDescription;
		}

		public static BusinessResult<List<VersionElement>> ObtenirListeContenuVersion(ZipFile archive, Version versionApplication, VersionParametrage version, EnteteVersionParametrage enteteVersion)
		{
			BusinessResult<List<VersionElement>> returned = new();

			if (versionApplication >= VersionFormatConteneurLibelleStocke)
			{
				returned.Value = ObtenirListeContenuVersion(archive, version, enteteVersion);
			}
			else
			{
				returned.MergeAll(PackagerAncienneVersionRules.ObtenirListeContenuVersion(archive, versionApplication, version, enteteVersion));
			}

			return returned;
		}

		/// <summary>
		/// Récupère la liste des contenus pour une version
		/// </summary>
		/// <param name="archive"></param>
		/// <param name="version"></param>
		/// <param name="enteteVersion"></param>
		/// <returns></returns>
		private static List<VersionElement> ObtenirListeContenuVersion(ZipFile archive, VersionParametrage version, EnteteVersionParametrage enteteVersion)
        {
			List<VersionElement> listeContenu = new();

			MemoryStream dataCompressed = ObtenirDonneeCompresseePourVersion(archive, version, enteteVersion);
			BrameRioDataTransferContainerBase dataTransfert = new();
			// When LoadFrom returns false, for instance because the table is not found, an empty
			// list is returned instead of an error.
			if (dataTransfert.LoadFrom(dataCompressed, new[] { "VersionElement" }))
			{
				IDataReader dataReader = dataTransfert.GetTableAsIDataReader("VersionElement");
				while (dataReader.Read())
				{
					listeContenu.Add(CreateVersionElementFromDataRow(dataReader));
				}
			}

			return listeContenu;
		}

		/// <summary>
		/// Récupère un stream contenant l'ensemble des données de version sous forme compressée.
		/// </summary>
		/// <param name="archive"></param>
		/// <param name="version"></param>
		/// <param name="entete"></param>
		/// <returns></returns>
		public static MemoryStream ObtenirDonneeCompresseePourVersion(ZipFile archive, VersionParametrage version, EnteteVersionParametrage entete)
		{
			// The label must be built exactly as it was when the package was written, or the
			// indexer lookup below finds no entry.
			string libelle = ObtenirLibelleVersion(version, entete);

			MemoryStream dataCompressed = new();
			MemoryStream memStream = new();
			// The version's data is itself a zip stored as an entry of the package, so it is
			// copied to memory and rewound before ZipFile.Read can open it.
			archive[libelle + ExtentionPackageParametrage].Extract(memStream);
			memStream.Seek(0, SeekOrigin.Begin);

			using (ZipFile fichierParametrage = ZipFile.Read(memStream))
			{
				// The inner stream is rewound so callers can read it from the start; the caller
				// owns the returned stream.
				fichierParametrage["DataTransfer.ifs"].Extract(dataCompressed);
				dataCompressed.Seek(0, SeekOrigin.Begin);
			}
			return dataCompressed;
		}

		public static string ObtenirLibelleVersion(VersionParametrage version, EnteteVersionParametrage enteteVersion)
        {
			string libelle = null;
			// A version in progress is always stored under the enum name "EnCours"; other versions
			// use the sanitized label when a header is supplied and the formatted version
			// otherwise.
			if (version.Statut == EnumStatutVersion.EnCours)
			{
				libelle = EnumStatutVersion.EnCours.ToString();
			}
			else if (enteteVersion != null)
			{
				libelle = ObtenirVersionPourPackage(version, enteteVersion);
			}
			else
			{
				libelle = VersionParametrageRules.ObtenirVersionFormatee(version);
			}
			return libelle;
		}

		private static VersionElement CreateVersionElementFromDataRow(IDataReader dataReader)
		{
			// Direct casts unbox the column values, so each stored type must match exactly;
			// EtatValidation is read as a nullable int, narrowed to short and converted to a
			// nullable enum, so DBNull gives a null state.
			VersionElement x = new()
			{
				VersionId = (Guid)dataReader["VersionParametrageId"],
				TypeElement = (EnumTypeElement)dataReader["ElementAVersionnerTypeElement"],
				ElementAVersionnerId = (Guid)dataReader["ElementAVersionnerId"],
				ElementAVersionnerNumeroModification = (long)dataReader["ElementAVersionnerNumeroModification"],
				EstSuppression = (bool)dataReader["EstSuppression"],
				LoginUtilisateur = dataReader["LoginUtilisateur"] as string,
				DateModification = (DateTime)dataReader["DateModification"],
				EtatValidation = EnumerationHelperBrameRio.ObtenirEnumNullable<EnumEtatValidation>((short?)GetNullableValue<int>(dataReader, "EtatValidation"))
			};
			// The as cast turns a DBNull label into null instead of throwing.
			x.Libelle = dataReader["Libelle"] as string;
			return x;
		}

		private static T? GetNullableValue<T>(IDataReader dataReader, string nomChamp) where T : struct
		{
			// DBNull becomes null; any other value is unboxed to T, which requires the boxed value
			// to be exactly T.
			if (dataReader[nomChamp] == DBNull.Value)
			{
				return null;
			}
			return (T)dataReader[nomChamp];
		}

		/// <summary>
		/// Construction d'une ligne du rapport
		/// </summary>
		/// <param name="statut"></param>
		/// <param name="information"></param>
		/// <returns></returns>
		public static LigneDeRapport ObtenirLigneRapport(RapportLivraison rapport, EnumStatutLog statut, string information)
		{
			// The line takes the three report identifiers from the report and is stamped with
			// local time.
			return new()
			{
				TreatmentReportDomainId = rapport.TreatmentReportDomainId,
				TreatmentReportId = rapport.TreatmentReportId,
				TreatmentReportTreatmentType = rapport.TreatmentReportTreatmentType,
				DateEcriture = DateTime.Now,
				StatutLog = statut,
				Information = information
			};
		}

		/// <summary>
		/// Récupération du chemin du répertoire temporaire autorisant la gestion du paramétrage
		/// </summary>
		/// <returns></returns>
		public static string ObtenirRepertoireTempPourExtraction()
		{
			// Each call gives a new folder named with the first 8 hex digits of a new Guid under
			// the temp directory and "IEF"; the folder is only named here, not created.
			return Path.Combine(EchangesRules.ObtenirCheminRepertoireTempLanlavik(), RepertoireTempParametrage, Guid.NewGuid().ToString().Substring(0, 8));
		}

		private static void CompleterFichierAvecInfosEntete(ContainerRootDescription description, string nomFichierEntete, ZipFile archive)
		{
			MemoryStream entete = new();
			ContainerRootDescriptionHelper.SerializeDescription(description, ContainerRootHelper.CurrentVersion, entete);
			if (entete.Length > 0)
			{
				// The stream is rewound and left open, because the added entry reads its content
				// from it when the archive is saved.
				entete.Position = 0;
				archive.AddEntry(nomFichierEntete, entete);
			}
		}

		/// <summary>
		/// Each value gets a new Guid and one of the labels read back by ObtenirInformationsEntete;
		/// the Guid is written with ToString so the Guid constructor can parse it on read.
		/// </summary>
		private static ContainerRootDescription RenseignerInformationsEnteteConteneurPackage(ConteneurPackage conteneur)
		{
			ContainerRootDescription description = new();

			BusinessInfo info = new(Guid.NewGuid(), ConteneurPackager)
			{
				Value = SerialisationHelperBrameRio.SerialiserEnXml(conteneur.Package)
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurPerimetreCreateurId)
			{
				Value = conteneur.PerimetreCreateurId.ToString()
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurListePerimetre)
			{
				Value = SerialisationHelperBrameRio.SerialiserEnXml(conteneur.ListePerimetreAutorise)
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurListeConteneurVersion)
			{
				Value = SerialisationHelperBrameRio.SerialiserEnXml(conteneur.ListeConteneurVersion)
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurVersionShemaBase)
			{
				Value = SerialisationHelperBrameRio.SerialiserEnXml(conteneur.VersionShemaAttendue)
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurVersionApplication)
			{
				Value = SerialisationHelperBrameRio.SerialiserEnXml(conteneur.VersionApplication)
			};
			description.AddBusinessInfo(info);

			info = new(Guid.NewGuid(), ConteneurEstPatch)
			{
				Value = Convert.ToString(conteneur.EstPatch, CultureInfo.InvariantCulture)
			};
			description.AddBusinessInfo(info);

			return description;
		}
	}
}
