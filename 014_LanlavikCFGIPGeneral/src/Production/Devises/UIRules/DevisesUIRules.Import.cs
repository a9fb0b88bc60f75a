/*
 * Reads exchange rates from the .ecb and .txc files of one directory and saves them all at once
 * through a streaming service. XML files supply bank rates and fixed-column text files supply
 * fiscal rates. Both passes share one dictionary keyed by DevisesRules.ObtenirKeyDicoPourImport,
 * so rates with the same key end up as a single entry that carries both values. The static fields
 * hold the base currency, the date range and the files to delete. IntegrerFichiersDevises resets
 * them at the start of each run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Devises.UIRules
{
	/// <summary>
	/// Classe attachée à la vue de cet objet.
	/// </summary>
	public static class DevisesUIRules
	{
		/// <summary>
		/// Every rate parsed in this run uses this as its DeviseDepart.
		/// </summary>
		private static string _deviseBase;

		/// <summary>
		/// Earliest rate date seen in this run, sent to the service as DateDebut.
		/// </summary>
		private static DateTime _dateDebut;

		private static DateTime _dateFin;

		private static bool _premierPassage;

		/// <summary>
		/// Files that were read without a caught exception; they are deleted only after the save
		/// succeeds.
		/// </summary>
		private static List<string> _fichierSupprimer;

		/// <summary>
		/// Integrer les fichiers des taux de chances contenus dans le repertoire donné.
		/// </summary>
		/// <param name="cheminFichiers">Chemin ou sont stocker les fichiers des taux de change</param>
		/// <param name="deviseIdBase">Devise de base</param>
		/// <returns>Resultat metier</returns>
		public static BusinessResult IntegrerFichiersDevises(DirectoryInfo cheminFichiers, string deviseIdBase)
		{
			// Resetting this means the first rate of this run seeds both date bounds, rather than
			// dates left over from an earlier run.
			_premierPassage = true;
			_deviseBase = deviseIdBase;
			List<string> fichiersXml = new List<string>();
			List<string> fichiersTxt = new List<string>();
			_fichierSupprimer = new List<string>();
			List<TauxBancaireFiscal> listTauxConversion = new List<TauxBancaireFiscal>();
			BusinessResult businessResult = new BusinessResult();
			ListeFichierARecuperer(cheminFichiers, fichiersXml, fichiersTxt);
			// The XML pass runs first and adds entries that hold TauxBancaire. A text line with
			// the same key then sets TauxFiscal on that existing object instead of adding a
			// duplicate.
			Dictionary<string, TauxBancaireFiscal> dicoTaux = new Dictionary<string, TauxBancaireFiscal>();
			businessResult.Merge(ImportTauxConversionXml(fichiersXml, listTauxConversion, dicoTaux));
			businessResult.Merge(ImportTauxConversionTxt(fichiersTxt, listTauxConversion, dicoTaux));
			// If no rate was parsed, the service is not called and no file is deleted. The result
			// then holds only the parse violations.
			if (!listTauxConversion.IsNullOrEmpty())
			{
				ImportTauxBancaireFiscalStreamParameters streamParameters = new ImportTauxBancaireFiscalStreamParameters
				{
					DomaineId = DomaineRules.ObtenirDomaineCommun(),
					DateDebut = _dateDebut,
					DateFin = _dateFin,
					DeviseBase = _deviseBase,
					InStream = new MemoryStream()
				};
				try
				{
					new DataContractSerializer(typeof(List<TauxBancaireFiscal>)).WriteObject(streamParameters.InStream, listTauxConversion);
					// The serializer leaves the stream at its end, so it must be rewound before
					// the service reads it.
					streamParameters.InStream.Position = 0L;
					IDevisesStreamingService service = ServiceProviderHelper<IDevisesStreamingService>.Instance;
					{
						businessResult.Merge(service.EnregistrerTauxConversion(streamParameters).Br);
					}
				}
				finally
				{
					if (streamParameters.InStream != null)
					{
						((IDisposable)streamParameters.InStream).Dispose();
					}
				}

				// This check covers the merged result, parse violations included, and not only the
				// service outcome.
				if (businessResult.IsSuccess)
				{
					foreach (string path in _fichierSupprimer)
					{
						File.Delete(path);
					}
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Récupérer les fichiers du répertoire donné.
		/// </summary>
		/// <param name="cheminFichiers">Répertoire donné</param>
		/// <param name="listFichiersXml">Fichiers XML récupéré</param>
		/// <param name="listFichiersTxt">Fichiers TXT récupéré</param>
		private static void ListeFichierARecuperer(DirectoryInfo cheminFichiers, List<string> listFichiersXml, List<string> listFichiersTxt)
		{
			// A missing directory leaves both lists empty, without adding a violation.
			if (Directory.Exists(cheminFichiers.FullName))
			{
				FileInfo[] files = cheminFichiers.GetFiles();
				foreach (FileInfo fi in files)
				{
					// The comparison ignores case, so ".ECB" also matches. Files with any other
					// extension are ignored.
					if (string.Equals(fi.Extension, ".ecb", StringComparison.OrdinalIgnoreCase))
					{
						listFichiersXml.Add(fi.FullName);
					}

					if (string.Equals(fi.Extension, ".txc", StringComparison.OrdinalIgnoreCase))
					{
						listFichiersTxt.Add(fi.FullName);
					}
				}
			}
		}

		/// <summary>
		/// Import des taux de conversions monétaires contenus dans un fichier XML.
		/// </summary>
		/// <param name="fichiersXml">Fichiers XML</param>
		/// <param name="listTauxConversion">Liste des taux de conversions</param>
		/// <param name="dicoTaux">Dictionnaire qui va contenir les taux de conversions</param>
		/// <returns>Resultat XML</returns>
		private static BusinessResult ImportTauxConversionXml(List<string> fichiersXml, List<TauxBancaireFiscal> listTauxConversion, Dictionary<string, TauxBancaireFiscal> dicoTaux)
		{
			BusinessResult result = new BusinessResult();
			foreach (string fichierXml in fichiersXml)
			{
				XmlDocument xmlDoc = new XmlDocument();
				try
				{
					using (XmlTextReader reader = new XmlTextReader(fichierXml))
					{
						// With a null resolver, external resources such as DTDs are not fetched
						// while the document loads.
						reader.XmlResolver = null;
						xmlDoc.Load(reader);
					}

					// Rates are taken from the third child of the root element. Each of its
					// children has a "time" attribute, and their own children carry "currency" and
					// "rate" attributes.
					XmlNodeList nodeList = xmlDoc.DocumentElement.ChildNodes[2].ChildNodes;
					foreach (XmlNode node in nodeList)
					{
						// The date is parsed with the current culture. The rate below uses the
						// invariant culture, so "1.0823" always reads with a decimal point.
						DateTime dateMaj = DateTime.Parse(node.Attributes["time"].Value, CultureInfo.CurrentCulture);
						foreach (XmlNode node2 in node.ChildNodes)
						{
							TauxBancaireFiscal tauxBancaireFiscal = new TauxBancaireFiscal
							{
								DeviseDepart = _deviseBase,
								Date = dateMaj,
								DeviseArrivee = node2.Attributes["currency"].Value,
								TauxBancaire = decimal.Parse(node2.Attributes["rate"].Value, CultureInfo.InvariantCulture)
							};
							string keyDico = DevisesRules.ObtenirKeyDicoPourImport(tauxBancaireFiscal);
							// A repeated key overwrites TauxBancaire on the first object, so the
							// last file read wins and the list keeps one entry.
							if (dicoTaux.TryGetValue(keyDico, out var value))
							{
								value.TauxBancaire = tauxBancaireFiscal.TauxBancaire;
							}
							else
							{
								listTauxConversion.Add(tauxBancaireFiscal);
								dicoTaux.Add(keyDico, tauxBancaireFiscal);
							}

							DefinirIntervalDateTauxConversion(tauxBancaireFiscal);
						}
					}

					// Reached only when the whole file parsed. Rates added before an XmlException
					// remain in the list, but that file is kept on disk.
					_fichierSupprimer.Add(fichierXml);
				}
				catch (XmlException ex)
				{
					// The error is recorded as a violation and the loop moves on to the next file.
					result.Violations.Add(0, BusinessViolationLevel.Error, ex.Message);
				}
			}

			return result;
		}

		/// <summary>
		/// Définir l'intervalle de dates des taux de conversions monétaires à intégrer.
		/// </summary>
		/// <param name="tauxConversion">Taux de conversion monétaire</param>
		private static void DefinirIntervalDateTauxConversion(TauxBancaireFiscal tauxConversion)
		{
			// Example: dates 5, 2 and 9 in turn. The first sets both bounds to 5, then 2 lowers
			// the start and 9 raises the end, giving 2 to 9.
			if (_premierPassage)
			{
				_dateDebut = (_dateFin = tauxConversion.Date);
				_premierPassage = false;
			}

			// After seeding, a date can't be both below the start and above the end, so else-if is
			// enough.
			if (DateTime.Compare(tauxConversion.Date, _dateDebut) < 0)
			{
				_dateDebut = tauxConversion.Date;
			}
			else if (DateTime.Compare(tauxConversion.Date, _dateFin) > 0)
			{
				_dateFin = tauxConversion.Date;
			}
		}

		/// <summary>
		/// Import des taux de conversions monétaires contenus dans un fichier TXT.
		/// </summary>
		/// <param name="listFichiersTxt">Fichiers TXT</param>
		/// <param name="listTauxConversion">Liste des taux de conversions</param>
		/// <param name="dicoTaux">Dictionnaire qui va contenir les taux de conversions</param>
		/// <returns>Resultat metier</returns>
		private static BusinessResult ImportTauxConversionTxt(List<string> listFichiersTxt, List<TauxBancaireFiscal> listTauxConversion, Dictionary<string, TauxBancaireFiscal> dicoTaux)
		{
			BusinessResult result = new BusinessResult();
			foreach (string fichierTxt in listFichiersTxt)
			{
				try
				{
					using (StreamReader sr = new StreamReader(fichierTxt))
					{
						string line;
						while ((line = sr.ReadLine()) != null)
						{
							// Blank lines are skipped before any fixed-column slicing.
							if (line.IsNullOrEmpty())
							{
								continue;
							}

							// Fixed columns: characters 0-2 hold the currency, 4-13 the date, and
							// 15-27 the rate. A line shorter than 28 characters throws
							// ArgumentOutOfRangeException, which this method does not catch.
							TauxBancaireFiscal tauxConversion = new TauxBancaireFiscal
							{
								DeviseArrivee = line.Substring(0, 3),
								DeviseDepart = _deviseBase,
								Date = DateTime.Parse(line.Substring(4, 10), CultureInfo.CurrentCulture)
							};
							// The 13 digits get a point after the third. Example: "0001234567890"
							// becomes "000.1234567890", which is 0.123456789.
							decimal tauxConversionBrute = (decimal.Parse(line.Substring(15, 13).Insert(3, "."), CultureInfo.InvariantCulture));
							// A zero rate is skipped because it is inverted below and would cause
							// a division by zero.
							if (tauxConversionBrute == decimal.Zero)
							{
								continue;
							}

							// The stored fiscal rate is the inverse. Example: 1 / 0.123456789
							// gives about 8.1.
							tauxConversion.TauxFiscal = decimal.One / tauxConversionBrute;
							string keyDico = DevisesRules.ObtenirKeyDicoPourImport(tauxConversion);
							// A matching key, for example from an XML rate, receives only
							// TauxFiscal. Its TauxBancaire and date stay as they were.
							if (dicoTaux.TryGetValue(keyDico, out var value))
							{
								value.TauxFiscal = tauxConversion.TauxFiscal;
							}
							else
							{
								listTauxConversion.Add(tauxConversion);
								dicoTaux.Add(keyDico, tauxConversion);
							}

							DefinirIntervalDateTauxConversion(tauxConversion);
						}
					}

					// Reached only when every line parsed. A FormatException keeps the file, but
					// its earlier lines stay in the list.
					_fichierSupprimer.Add(fichierTxt);
				}
				catch (FormatException ex)
				{
					// A bad date or rate adds one violation, and the remaining text files are
					// still read.
					result.Violations.Add(0, BusinessViolationLevel.Error, ex.Message);
				}
			}

			return result;
		}
	}
}
