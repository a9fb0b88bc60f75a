/*
 * Looks up French companies through the public company search API and maps each kept result to an
 * EntrepriseSiren wrapped in a BusinessResult. A numeric nine- or fourteen-character criterion
 * goes to a single exact SIREN lookup. Any other criterion goes to a paged full-text search that
 * keeps only results whose name, street, town, APE code or postal code contains the criterion.
 * Each kept result passes through ConvertitEntite, which derives the NIC and VAT number, resolves
 * the INSEE code through the local address provider, then fills the name and address. HTTP, web
 * and aggregate exceptions become errors on the result, and any other exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers.JSon;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.Data.PostalAddress;
using ApplicationResources = Lanlavik.ApplicationResources;

namespace Lanlavik.CFGIP.General.Tiers
{
	public static class ApiSirenReader
	{
		/// <summary>
		/// Queries the search endpoint with the SIREN and takes the first result whose Siren is
		/// exactly equal, since a full-text search may also return other companies. With no match,
		/// no message is added and Value is left unset.
		/// </summary>
		public static BusinessResult<EntrepriseSiren> DonneEntrepriseDepuisSiren(string siren)
		{
			BusinessResult<EntrepriseSiren> businessResult = new BusinessResult<EntrepriseSiren>();
			using (ApiReader apiReader = new ApiReader("https://recherche-entreprises.api.gouv.fr/"))
			{
				try
				{
					ResultatRechercheFullTextApiGouvV1? resultatRechercheFullText = apiReader.Read<ResultatRechercheFullTextApiGouvV1>("search?q=" + siren);

					if(resultatRechercheFullText is not null && resultatRechercheFullText.TotalResultats >= 1)
					{
						foreach(EtablissementApiGouvV1 etablissement in resultatRechercheFullText.Results)
						{
							if(etablissement.Siren == siren)
							{
								// Messages from the conversion are merged before its value is
								// copied, and the loop stops at the first match.
								BusinessResult<EntrepriseSiren> entrepriseSiren = ConvertitEntite(etablissement);
								businessResult.Merge(entrepriseSiren);
								businessResult.Value = entrepriseSiren.Value;
								break;
							}
						}
					}
				}
				catch(Exception ex)
				{
					// Only transport-level failures are turned into an error; anything else is
					// rethrown by the bare throw, which keeps its original stack trace.
					if(ex is System.Net.Http.HttpRequestException or System.Net.WebException or AggregateException)
					{
						businessResult.AddError(BusinessErrorKinds.ApplicationBase, "Une erreur s'est produite lors de la lecture depuis le service https://entreprise.data.gouv.fr : {0}", ex.Message);
					}
					else
					{
						throw;
					}
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Returns an empty list for a null or empty criterion. A criterion of exactly 9 or 14
		/// characters that parses as a long is treated as a SIREN or SIRET, and for a SIRET the
		/// first nine digits are the SIREN (40483304800022 gives 404833048). Any other text,
		/// including nine non-numeric characters, falls through to the full-text search capped at
		/// limiteResultatRecherche.
		/// </summary>
		public static BusinessResult<List<EntrepriseSiren>> DonneListeEntreprisesRechercheFullTextOuSiren(string critere, int limiteResultatRecherche = 10)
		{
			BusinessResult<List<EntrepriseSiren>> businessResult = new BusinessResult<List<EntrepriseSiren>>();
			businessResult.Value = new List<EntrepriseSiren>();

			if(!string.IsNullOrEmpty(critere))
			{
				if(critere.Length == 9 || critere.Length == 14)
				{
					if(long.TryParse(critere, out _))
					{
						BusinessResult<EntrepriseSiren> entrepriseDepuisSirenOuSiret = critere.Length == 14
							? DonneEntrepriseDepuisSiren(critere.Substring(0, 9))
							: DonneEntrepriseDepuisSiren(critere);
						businessResult.Merge(entrepriseDepuisSirenOuSiret);
						// This path returns a one-element list holding the lookup's Value, and
						// limiteResultatRecherche is not applied.
						businessResult.Value.Add(entrepriseDepuisSirenOuSiret.Value);
						return businessResult;
					}
				}

				BusinessResult<List<EntrepriseSiren>> entreprisesFullText = DonneListeEntreprisesRechercheFullText(critere, limiteResultatRecherche);
				businessResult.Merge(entreprisesFullText);
				businessResult.Value.AddRange(entreprisesFullText.Value);
			}

			return businessResult;
		}

		/// <summary>
		/// Reads page 1, then pages 2 through TotalPages while the list is below the limit.
		/// AjouteEntreprises appends to businessResult.Value in place, which is why the loop
		/// condition reads its Count. Example: with limit 10, 5 pages and 4 kept results per page,
		/// pages 1 to 3 are read; the third page stops at 10 inside AjouteEntreprises, and the loop
		/// ends before page 4.
		/// </summary>
		public static BusinessResult<List<EntrepriseSiren>> DonneListeEntreprisesRechercheFullText(string critere, int limiteResultatRecherche = 10)
		{
			BusinessResult<List<EntrepriseSiren>> businessResult = new BusinessResult<List<EntrepriseSiren>>();
			businessResult.Value = new List<EntrepriseSiren>();
			using (ApiReader apiReader = new ApiReader("https://recherche-entreprises.api.gouv.fr/"))
			{
				try
				{
					// The criterion is escaped with Uri.EscapeDataString so that spaces and
					// symbols survive in the query string.
					ResultatRechercheFullTextApiGouvV1? resultatRechercheFullText = apiReader.Read<ResultatRechercheFullTextApiGouvV1>("search?q=" + Uri.EscapeDataString(critere));

					if(resultatRechercheFullText is not null)
					{
						businessResult.Merge(AjouteEntreprises(resultatRechercheFullText, businessResult.Value, critere, limiteResultatRecherche));
						for(int i = 2; businessResult.Value.Count < limiteResultatRecherche && i <= resultatRechercheFullText.TotalPages; i++)
						{
							resultatRechercheFullText = apiReader.Read<ResultatRechercheFullTextApiGouvV1>("search?q=" + Uri.EscapeDataString(critere) + "&page=" + i.ToString(CultureInfo.CurrentCulture));
							if(resultatRechercheFullText is null)
							{
								// Si l'API répond null il est probable qu'on a un exception dans la lecture car il y a un max d'appels sur une seconde
								Thread.Sleep(1000);
								resultatRechercheFullText = apiReader.Read<ResultatRechercheFullTextApiGouvV1>("search?q=" + Uri.EscapeDataString(critere) + "&page=" + i.ToString(CultureInfo.CurrentCulture));
							}

							// After the single retry, a page still null only adds a warning and
							// ends paging, so the entries gathered from earlier pages are still
							// returned.
							if(resultatRechercheFullText is null)
							{
								// En cas d'erreur API on donne juste un warning pour indiquer que la recherche n'a pas abouti.
								businessResult.AddWarning(BusinessErrorKinds.ApplicationBase, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieRecupInfosSirenForm.ErreurAPISirene"));
								break;
							}

							businessResult.Merge(AjouteEntreprises(resultatRechercheFullText, businessResult.Value, critere, limiteResultatRecherche));
						}
					}
				}
				catch(Exception ex)
				{
					// The message here comes from a localized resource, with ex.Message passed as
					// its argument.
					if(ex is System.Net.Http.HttpRequestException or System.Net.WebException or AggregateException)
					{
						businessResult.AddError(BusinessErrorKinds.ApplicationBase, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieRecupInfosSirenForm.ErreurSurvenueAPI", ex.Message));
					}
					else
					{
						throw;
					}
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Appends to the caller's list in place and returns only the merged conversion messages. A
		/// result is skipped when the list has already reached the limit, when its Siren is already
		/// present, or when none of the company name, street label, town, APE code or head-office
		/// postal code contains the criterion. The comparison upper-cases both sides in the current
		/// culture, so "lyon" matches a Commune of "LYON".
		/// </summary>
		private static BusinessResult AjouteEntreprises(ResultatRechercheFullTextApiGouvV1 resultatRecherche, List<EntrepriseSiren> value, string critere, int limiteResultatRecherche)
		{
			BusinessResult businessResult = new BusinessResult();

			if(resultatRecherche is null || resultatRecherche.Results.IsNullOrEmpty())
			{
				return businessResult;
			}

			foreach(EtablissementApiGouvV1 tiersSiren in resultatRecherche.Results)
			{
				if(value.Count >= limiteResultatRecherche)
					break;
				// Deduplicates by Siren against everything already in value, including entries
				// taken from earlier pages.
				if(!(from element in value
					 where element.Siren.Equals(tiersSiren.Siren)
					 select element).Any())
				{
					// Each nested test moves to the next field only when the current field is
					// empty or lacks the criterion, so reaching continue means that no field
					// matched.
					if(string.IsNullOrEmpty(tiersSiren.RaisonSociale) || !tiersSiren.RaisonSociale!.ToUpper(CultureInfo.CurrentCulture).Contains(critere.ToUpper(CultureInfo.CurrentCulture)))
					{
						if(string.IsNullOrEmpty(tiersSiren.Siege?.LibelleVoie) || !tiersSiren.Siege!.LibelleVoie!.ToUpper(CultureInfo.CurrentCulture).Contains(critere.ToUpper(CultureInfo.CurrentCulture)))
						{
							if(string.IsNullOrEmpty(tiersSiren.Siege?.Commune) || !tiersSiren.Siege!.Commune!.ToUpper(CultureInfo.CurrentCulture).Contains(critere.ToUpper(CultureInfo.CurrentCulture)))
							{
								if(string.IsNullOrEmpty(tiersSiren.CodeApe) || !tiersSiren.CodeApe.ToUpper(CultureInfo.CurrentCulture).Contains(critere.ToUpper(CultureInfo.CurrentCulture)))
								{
									if(string.IsNullOrEmpty(tiersSiren.Siege?.CodePostal) || !tiersSiren.Siege!.CodePostal!.ToUpper(CultureInfo.CurrentCulture).Contains(critere.ToUpper(CultureInfo.CurrentCulture)))
									{
										continue;
									}
								}
							}
						}
					}

					BusinessResult<EntrepriseSiren> entreprise = ConvertitEntite(tiersSiren);
					businessResult.Merge(entreprise);
					// A failed conversion keeps its errors on the result, but the company is not
					// added to the list.
					if(entreprise.IsSuccess && entreprise.Value != null)
					{
						value.Add(entreprise.Value);
					}
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Substring takes the last 5 digits of the head-office SIRET as the NIC. The VAT key is
		/// (12 + 3 × (SIREN mod 97)) mod 97, two digits: for SIREN 404833048, 404833048 mod 97 =
		/// 56, then (12 + 168) mod 97 = 83, giving FR83404833048. long.Parse throws on a non-numeric Siren.
		/// </summary>
		private static BusinessResult<EntrepriseSiren> ConvertitEntite(EtablissementApiGouvV1 tiersSiren)
		{
			// Fields are copied directly from the API result except Nic, NrTva and CodeAPE2, which
			// has its dots removed (62.01Z gives 6201Z). EstEntrepreneurIndividuel is false when
			// Complements is null, and Nic is empty when the head office has no SIRET.
			BusinessResult<EntrepriseSiren> businessResult = new BusinessResult<EntrepriseSiren>
			{
				Value = new EntrepriseSiren
				{
					Siren = tiersSiren.Siren,
					Nic = !string.IsNullOrEmpty(tiersSiren.Siege?.Siret) ? tiersSiren.Siege!.Siret!.Substring(tiersSiren.Siege.Siret.Length - 5) : string.Empty,
					CodePostal = tiersSiren.Siege?.CodePostal,
					NomComplet = tiersSiren.NomComplet,
					DistributionSpeciale = tiersSiren.Siege?.DistributionSpeciale,
					Cedex = tiersSiren.Siege?.Cedex,
					LibelleCedex = tiersSiren.Siege?.LibelleCedex,
					DateCreation = tiersSiren.DateCreation,
					EstEntrepreneurIndividuel = tiersSiren.Complements is not null && tiersSiren.Complements.EstEntrepreneurIndividuel,
					Libelle = tiersSiren.RaisonSociale,
					CodeAPE2 = string.IsNullOrEmpty(tiersSiren.CodeApe) ? string.Empty : tiersSiren.CodeApe.Replace(".", string.Empty),
					NrTva = "FR" + ((12 + (3 * (long.Parse(tiersSiren.Siren) % 97))) % 97).ToString("D2") + tiersSiren.Siren,
					FormeJuridique = tiersSiren.CategorieJuridique
				}
			};

			// INSEE resolution runs first. If it reports an error, the name and address are left
			// unfilled, but the value with its identifiers is still returned.
			businessResult.Merge(ValoriserCommuneCodeInsee(businessResult.Value, tiersSiren));

			if(businessResult.IsSuccess)
			{
				ValoriserNomEtPrenom(businessResult.Value, tiersSiren);
				ValoriserAdresse(businessResult.Value, tiersSiren);
			}

			return businessResult;
		}

		/// <summary>
		/// Rewrites the API town name into the form the address provider is queried with, then
		/// looks up the INSEE code by postal code and town. The leading space lets a first-word
		/// article match " LE ", " LA " or " LES ". The '#' temporarily protects the space after an
		/// article, so that only the other spaces become hyphens. Example: "SAINT ETIENNE LE
		/// MOLARD" gives "SAINT-ETIENNE-LE MOLARD", while "LE MANS" stays "LE MANS".
		/// </summary>
		private static BusinessResult ValoriserCommuneCodeInsee(EntrepriseSiren entrepriseSiren, EtablissementApiGouvV1 tiersSiren)
		{
			BusinessResult businessResult = new BusinessResult();
			string commune = " " + tiersSiren.Siege?.Commune;
			// A trailing article is moved to the front: " MANS (LE)" loses "(LE)", Substring(1)
			// drops the added space, and the result ends as "LE MANS" after trimming and the '#'
			// swap.
			if(commune.EndsWith("(LE)", StringComparison.OrdinalIgnoreCase))
			{
				commune = commune.Replace("(LE)", "");
				commune = "LE#" + commune.Substring(1);
			}

			commune = commune.Replace(" LE ", " LE#");
			commune = commune.Replace(" LA ", " LA#");
			commune = commune.Replace(" LES ", " LES#");
			commune = commune.Trim();
			commune = commune.Replace(' ', '-');
			commune = commune.Replace('#', ' ');

			// Dans le cas des villes dont le numéro d'arrondissement est inférieur à 10, la ville contient un zero devant (exemple Paris 8 donné par le SIREN contre Paris 08 attendu).
			commune = Regex.Replace(commune, @"(?<!\d)\d(?!\d)E-ARRONDISSEMENT", "0$&", RegexOptions.None, TimeSpan.FromMilliseconds(100));
			// Once padded, "PARIS-8E-ARRONDISSEMENT" has become "PARIS-08E-ARRONDISSEMENT", and
			// removing the suffix leaves "PARIS-08".
			commune = commune.Replace("E-ARRONDISSEMENT", "");
			entrepriseSiren.Ville = commune;
			// The API's commune code is the fallback, and a match from the provider overrides it.
			entrepriseSiren.CodeInsee = tiersSiren.Siege?.CodeCommune;

			BusinessResult<List<City>> city = ObtenirListeCommune(entrepriseSiren.CodePostal, entrepriseSiren.Ville!);
			businessResult.Merge(city);
			if(businessResult.IsSuccess && city.Value.IsNotNullOrEmpty())
			{
				entrepriseSiren.CodeInsee = city.Value.First().Code;
			}

			// A second attempt is made only when neither the API nor the provider supplied a code.
			// It also hyphenates the spaces left after articles ("LE MANS" becomes "LE-MANS"). Its
			// match is used only if no error has been merged so far.
			if(string.IsNullOrEmpty(entrepriseSiren.CodeInsee))
			{
				commune = commune.Replace(' ', '-');
				entrepriseSiren.Ville = commune;
				city = ObtenirListeCommune(entrepriseSiren.CodePostal, entrepriseSiren.Ville);
				businessResult.Merge(city);
				if(businessResult.IsSuccess && city.Value.IsNotNullOrEmpty())
				{
					entrepriseSiren.CodeInsee = city.Value.First().Code;
				}
			}

			return businessResult;
		}

		/// <summary>
		/// Street type and repetition index are looked up through resource keys built from the API
		/// codes. When the returned text equals the key, ignoring case, the raw API code is kept.
		/// The address is composed as number, index, type, then label. With no translations, number
		/// 12, index B, type RUE and label DE LA PAIX give "12 B RUE DE LA PAIX". Trim removes the
		/// leading space when there is no number.
		/// </summary>
		private static void ValoriserAdresse(EntrepriseSiren entrepriseSiren, EtablissementApiGouvV1 tiersSiren)
		{
			string typeVoie = string.Empty;
			if(!string.IsNullOrEmpty(tiersSiren.Siege?.TypeVoie))
			{
				string apiTypeVoie = "CFGIP.General.Parametres.Tiers.CorrespondanceTypeVoie." + tiersSiren.Siege!.TypeVoie;
				string typeVoieTraduite = ApplicationResources.Instance.GetString(apiTypeVoie).ToUpper(CultureInfo.CurrentCulture);
				typeVoie = " " + (string.Equals(apiTypeVoie, typeVoieTraduite, StringComparison.OrdinalIgnoreCase) ? tiersSiren.Siege?.TypeVoie : typeVoieTraduite);
			}

			string indiceRepetition = string.Empty;
			if(!string.IsNullOrWhiteSpace(tiersSiren.Siege?.IndiceRepetition))
			{
				string indice = "CFGIP.General.Parametres.Tiers.CorrespondanceIndiceRepetition." + tiersSiren.Siege!.IndiceRepetition;
				string indiceTraduit = ApplicationResources.Instance.GetString(indice).ToUpper(CultureInfo.CurrentCulture);
				indiceRepetition = " " + (string.Equals(indice, indiceTraduit, StringComparison.OrdinalIgnoreCase) ? tiersSiren.Siege!.IndiceRepetition : indiceTraduit);
			}

			entrepriseSiren.Adresse = string.Format(CultureInfo.CurrentCulture, "{2}{3}{0} {1}", typeVoie, tiersSiren.Siege?.LibelleVoie, tiersSiren.Siege?.NumeroVoie, indiceRepetition)
				.Trim();
			entrepriseSiren.ComplementAdresse = tiersSiren.Siege?.ComplementAdresse;
		}

		/// <summary>
		/// Only for an individual entrepreneur with at least one leader, the surname and first
		/// names are taken from the first entry of Dirigeants.
		/// </summary>
		private static void ValoriserNomEtPrenom(EntrepriseSiren entrepriseSiren, EtablissementApiGouvV1 tiersSiren)
		{
			if(tiersSiren.Complements.EstEntrepreneurIndividuel && tiersSiren.Dirigeants.Any())
			{
				entrepriseSiren.Nom = tiersSiren.Dirigeants.First().Nom;
				entrepriseSiren.Prenom = tiersSiren.Dirigeants.First().Prenoms;
			}
		}

		/// <summary>
		/// Obtains the address data provider from the shared static object context on each call,
		/// then filters cities by postal code and town name.
		/// </summary>
		private static BusinessResult<List<City>> ObtenirListeCommune(string codePostal, string commune)
		{
			CFGIPAdresseDataProvider provider = _objectContext.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription);

			return provider.GetCities(new LocationFilter { PostalCode = codePostal, City = commune }, new QueryFilterParams());
		}

		/// <summary>
		/// Created once, when the class is initialized, and shared by every call to
		/// ObjectListeCommune.
		/// </summary>
		private static IObjectProvider _objectContext = new ObjectContext(new object());
	}
}
