/*
 * Looks up companies on a remote search service, either by a 9- or 14-digit identifier or by name,
 * postal code and commune code, and turns each company returned into EntrepriseSirenCO entries,
 * one per kept establishment. The public entry point picks the identifier path or the paged text
 * search. Both read through an ApiReader built from the injected client factory, and both turn
 * network exceptions into business errors. A head office is mapped from its structured address
 * fields, with a normalized city name and an INSEE code resolved through the caller's city lookup
 * function. Any other establishment has its one-line address split by a regex. Results are
 * deduplicated by SIREN, filtered on the words of the name and on closed state, and capped at a
 * limit set by the caller.
 */
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise.DTO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using ApplicationResources = Lanlavik.ApplicationResources;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RechercheEntreprise
{
    /// <summary>
    /// Cette classe s'occupe de la recherche d'enntreprise par siret grace à l'API INSEE
    /// Elle rempli le tiersSiren à partir du retour JSON.
    /// </summary>
    public class ApiSirenReaderCO
    {
        /// <summary>
        /// Administrative state code that marks a closed company or establishment.
        /// DonnerEtatAdministratif compares it case-sensitively; the establishment filters ignore
        /// case.
        /// </summary>
        private const string _etatAdministratifFerme = "F";
        private readonly Lanlavik.CFGIP.Common.Http.IHttpClientFactory _factoryHttpClient;
        /// <summary>
        /// Base address given to every ApiReader created here; each request path below is relative
        /// to it.
        /// </summary>
        private readonly string url_API_Recherche_Entreprise = "https://recherche-entreprises.api.gouv.fr/";

        // https://www.data.gouv.fr/dataservices/api-recherche-dentreprises/doc/swagger
        // Paramètre de recherche 'q : query', 'recherche textuelle pour dénomination'
        // 1er paramètre de recherche 'code_commune' 'filtre sur les entreprises ayant cette commune comme établissement'
        // 2eme paramètre de recherche 'code_postal' 'filtre sur les entreprises ayant ce cose postal comme établissement'
        private readonly string search_Query_Parameter = "search?q=";

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="factoryHttpClient"></param>
        public ApiSirenReaderCO(Lanlavik.CFGIP.Common.Http.IHttpClientFactory factoryHttpClient) => _factoryHttpClient = factoryHttpClient;

        /// <summary>
        /// Looks up one identifier and maps only the first company of the response. When nothing is
        /// found, Value stays null and no error is added.
        /// </summary>
        private BusinessResult<List<EntrepriseSirenCO>> DonneEntrepriseDepuisSiren(
            string siren,
            bool estInclureEntrepriseFerme,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles)
        {
            var result = new BusinessResult<List<EntrepriseSirenCO>>();

            using (ApiReader wsReader = new ApiReader(url_API_Recherche_Entreprise, _factoryHttpClient.DonnerHttpClient()))
            {
                try
                {
                    COResultatRechercheFullTextApiGouvV1 resultat = wsReader.Read<COResultatRechercheFullTextApiGouvV1>(search_Query_Parameter + siren);
                    // A 14-digit SIRET is sent unchanged as the text query. The search is expected
                    // to answer with its company first, so entries after the first are ignored.
                    if (resultat != null && resultat.TotalResultats >= 1)
                    {
                        var transformer = TransformerEntrepriseApiGouvEnListeEntrepriseSiren(resultat.Entreprises[0], retourneVilles, estInclureEntrepriseFerme);
                        result.Merge(transformer);

                        // Value is copied only on success, so a failed mapping leaves Value null
                        // and the caller adds nothing.
                        if (result.IsSuccess)
                        {
                            result.Value = transformer.Value;
                        }
                    }
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is WebException || ex is AggregateException)
                {
                    result.AddError(BusinessErrorKinds.ApplicationBase, ex.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// Fonction qui retourne une liste des entreprises en fonction des parametres donnés par l'utilisateur.
        /// </summary>
        /// <param name="retourneVilles"></param>
        /// <param name="siret"></param>
        /// <param name="denomination"></param>
        /// <param name="codePostal"></param>
        /// <param name="commune"></param>
        /// <param name="estInclureEntrepriseFerme"></param>
        /// <param name="limiteResultatRecherche"></param>
        /// <returns></returns>
        public BusinessResult<List<EntrepriseSirenCO>> DonneListeEntreprisesRechercheFullTextOuSiren(
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            string siret,
            string denomination,
            string codePostal,
            string commune,
            bool estInclureEntrepriseFerme,
            int limiteResultatRecherche = 10)
        {
            int totalResultatEntreprise = 0;
            // Value starts as an empty list so that callers can always enumerate it, even when no
            // search runs.
            BusinessResult<List<EntrepriseSirenCO>> result = new BusinessResult<List<EntrepriseSirenCO>>
            {
                Value = new List<EntrepriseSirenCO>(),
            };

            // When no criterion is given, an empty list with no error is returned and no request
            // is sent.
            if (string.IsNullOrEmpty(siret)
                && string.IsNullOrEmpty(denomination)
                && string.IsNullOrEmpty(codePostal)
                && string.IsNullOrEmpty(commune))
            {
                return result;
            }

            long siretLong;
            if (!string.IsNullOrEmpty(siret))
            {
                // The identifier path is taken only for exactly 9 or 14 characters that parse as a
                // long. Any other non-empty siret is ignored, and the text criteria are searched
                // instead. If those are all empty too, ConstruireRequete yields an empty string,
                // which is passed to the reader as is.
                if ((siret.Length == 9 || siret.Length == 14)
                    && long.TryParse(siret, out siretLong))
                {
                    BusinessResult<List<EntrepriseSirenCO>> resultRechercheSiren = DonneEntrepriseDepuisSiren(siret, estInclureEntrepriseFerme, retourneVilles);
                    result.Merge(resultRechercheSiren);

                    // The identifier lookup leaves Value null on error or when the company is not
                    // found, so this guard keeps AddRange from receiving null.
                    if (resultRechercheSiren.Value != null)
                    {
                        result.Value.AddRange(resultRechercheSiren.Value);
                    }

                    return result;
                }
            }

            var listeEntreprise = DonneListeEntreprisesRechercheFullText(out totalResultatEntreprise, retourneVilles, denomination, codePostal, commune, estInclureEntrepriseFerme, limiteResultatRecherche);
            result.Merge(listeEntreprise);
            result.Value.AddRange(listeEntreprise.Value);

            return result;
        }

        private BusinessResult<List<EntrepriseSirenCO>> DonneListeEntreprisesRechercheFullText(
            out int totalResultatEntreprise,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            string denomination,
            string codePostal,
            string commune,
            bool estInclureEntrepriseFerme,
            int limiteResultatRecherche)
        {
            // Nulls are turned into empty strings because ConstruireRequete and the word filter in
            // AjouteEntreprises call string methods on these values.
            denomination = denomination ?? string.Empty;
            codePostal = codePostal ?? string.Empty;
            commune = commune ?? string.Empty;
            totalResultatEntreprise = 0;
            var resultat = new BusinessResult<List<EntrepriseSirenCO>> { Value = new List<EntrepriseSirenCO>() };

            using (ApiReader wsReader = new ApiReader(url_API_Recherche_Entreprise, _factoryHttpClient.DonnerHttpClient()))
            {
                try
                {
                    string requete = ConstruireRequete(denomination, codePostal, commune);
                    COResultatRechercheFullTextApiGouvV1 resultatRecherche = wsReader.Read<COResultatRechercheFullTextApiGouvV1>(requete);

                    if (resultatRecherche == null)
                    {
                        return resultat;
                    }

                    // The total count reported by the response is returned through the out
                    // parameter before any paging happens.
                    totalResultatEntreprise = resultatRecherche.TotalResultats;
                    resultat.Merge(AjouteEntreprises(resultatRecherche, resultat.Value, retourneVilles, estInclureEntrepriseFerme, denomination, limiteResultatRecherche));

                    // Paging starts at page 2 because page 1 is the response already read. It
                    // stops at the last page or once the limit is reached. A failed mapping does
                    // not end the loop; it only ends the current page inside AjouteEntreprises.
                    for (var i = 2; i <= resultatRecherche.TotalPages && resultat.Value.Count < limiteResultatRecherche; i++)
                    {
                        var requeteAppelRecursif = $"{requete}&page={i}";
                        COResultatRechercheFullTextApiGouvV1 resultatRecherchePagination = wsReader.Read<COResultatRechercheFullTextApiGouvV1>(requeteAppelRecursif);

                        // An empty page read is retried once after one second. If it is still
                        // null, AjouteEntreprises ignores it and the loop moves on to the next
                        // page.
                        if (resultatRecherchePagination == null)
                        {
                            Thread.Sleep(1000);
                            resultatRecherchePagination = wsReader.Read<COResultatRechercheFullTextApiGouvV1>(requeteAppelRecursif);
                        }

                        resultat.Merge(AjouteEntreprises(resultatRecherchePagination, resultat.Value, retourneVilles, estInclureEntrepriseFerme, denomination, limiteResultatRecherche));
                    }
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is WebException || ex is AggregateException)
                {
                    resultat.AddError(BusinessErrorKinds.ApplicationBase, ex.Message);
                }
            }

            return resultat;
        }

        /// <summary>
        /// The name is escaped, the codes are inserted as given, and blank criteria are left out of the query.
        /// </summary>
        internal static string ConstruireRequete(string denomination, string codePostal, string commune)
        {
            List<string> listeParametreRequete = new List<string>();

            if (!string.IsNullOrWhiteSpace(denomination))
            {
                listeParametreRequete.Add(string.Format(CultureInfo.InvariantCulture, "q={0}", Uri.EscapeDataString(denomination)));
            }

            if (!string.IsNullOrWhiteSpace(codePostal))
            {
                listeParametreRequete.Add(string.Format(CultureInfo.InvariantCulture, "code_postal={0}", codePostal));
            }

            if (!string.IsNullOrWhiteSpace(commune))
            {
                listeParametreRequete.Add(string.Format(CultureInfo.InvariantCulture, "code_commune={0}", commune));
            }

            if (listeParametreRequete.Count == 0)
            {
                // With no usable criterion, an empty string is returned rather than a request that
                // carries only the page size.
                return string.Empty;
            }

            return string.Concat("search?", string.Join("&", listeParametreRequete), "&per_page=25");
        }

        /// <summary>
        /// Appends the companies of one response page to the shared list and returns the merged
        /// result of their mappings.
        /// </summary>
        private static BusinessResult AjouteEntreprises(
            COResultatRechercheFullTextApiGouvV1 resultatRecherche,
            List<EntrepriseSirenCO> entreprises,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            bool estInclureEntrepriseFerme,
            string denomination,
            int limiteResultatRecherche)
        {
            BusinessResult result = new BusinessResult();

            // A null page, such as a retry that failed again, or a page with no companies adds
            // nothing and reports success.
            if (resultatRecherche == null || resultatRecherche.Entreprises.IsNullOrEmpty())
            {
                return result;
            }

            foreach (COEntrepriseApiGouvV1 entreprise in resultatRecherche.Entreprises)
            {
                // Companies already in the list are skipped by SIREN, so a company seen on an
                // earlier page is not added twice. Companies whose names do not contain every word
                // of the search are skipped as well.
                if (EstEntrepriseDejaExistante(entreprise, entreprises)
                    || !EstNomCompletOuRaisonSocialeCorrespondant(entreprise, denomination))
                {
                    continue;
                }

                result.Merge(AjouterEntreprise(entreprise, entreprises, retourneVilles, estInclureEntrepriseFerme));

                // The first mapping failure stops this page, so its error is not followed by
                // partial data from later companies.
                if (!result.IsSuccess)
                {
                    break;
                }

                // The limit is checked only after a whole company is added, and one company can
                // add several establishments. Example: with a limit of 10 and 9 entries, a company
                // with 3 kept establishments leaves 12 entries.
                if (entreprises.Count >= limiteResultatRecherche)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares by exact ordinal SIREN. Every entry of one company has the same SIREN, since it
        /// is taken from the first 9 characters of each establishment's SIRET.
        /// </summary>
        private static bool EstEntrepriseDejaExistante(COEntrepriseApiGouvV1 entreprise, List<EntrepriseSirenCO> liste) => liste.Exists(e => e.Siren.Equals(entreprise.Siren, StringComparison.Ordinal));

        /// <summary>
        /// Every word of the search must appear, ignoring case, in the same one of the two names.
        /// Example: "boulangerie dupont" matches "BOULANGERIE DUPONT SARL", but not when
        /// "boulangerie" appears only in NomComplet and "dupont" only in RaisonSociale.
        /// </summary>
        private static bool EstNomCompletOuRaisonSocialeCorrespondant(COEntrepriseApiGouvV1 entrepriseApiGouv, string denomination)
        {
            if (denomination.IsNullOrEmpty())
            {
                return true;
            }

            // Splitting on spaces and apostrophes means "l'atelier" requires both "l" and
            // "atelier". A double space yields an empty word, which IndexOf finds at position 0,
            // so it always matches.
            string[] mots = denomination.Split(new char[] { ' ', '\'' });
            // A name that is null or empty starts as not matching and can never match.
            bool nomCompletCorrespond = !string.IsNullOrEmpty(entrepriseApiGouv.NomComplet);
            bool raisonSocialeCorrespond = !string.IsNullOrEmpty(entrepriseApiGouv.RaisonSociale);

            foreach (var mot in mots)
            {
                if (nomCompletCorrespond && entrepriseApiGouv.NomComplet?.IndexOf(mot, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    nomCompletCorrespond = false;
                }

                if (raisonSocialeCorrespond && entrepriseApiGouv.RaisonSociale?.IndexOf(mot, StringComparison.OrdinalIgnoreCase) < 0)
                {
                    raisonSocialeCorrespond = false;
                }

                // The loop stops early once neither name can still match, since a flag never goes
                // back to true.
                if (!nomCompletCorrespond && !raisonSocialeCorrespond)
                {
                    break;
                }
            }

            return nomCompletCorrespond || raisonSocialeCorrespond;
        }

        private static BusinessResult AjouterEntreprise(
            COEntrepriseApiGouvV1 entreprise,
            List<EntrepriseSirenCO> liste,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            bool estInclureEntrepriseFerme)
        {
            // Entries are appended only on success with a non-null list. The result is still
            // returned so that the caller can merge its errors.
            BusinessResult<List<EntrepriseSirenCO>> resultat = TransformerEntrepriseApiGouvEnListeEntrepriseSiren(entreprise, retourneVilles, estInclureEntrepriseFerme);

            if (resultat.IsSuccess && resultat.Value != null)
            {
                liste.AddRange(resultat.Value);
            }

            return resultat;
        }

        /// <summary>
        /// Maps a company from its head office. CodePostal is set before ValoriserCommuneCodeInsee
        /// because that method uses it to resolve the city.
        /// </summary>
        private static BusinessResult<EntrepriseSirenCO> TransfomerCOEntrepriseApiGouvV1EnEntrepriseSirenSiege(
            COEntrepriseApiGouvV1 entrepriseApiGouv,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            string etatAdministratif)
        {
            BusinessResult<EntrepriseSirenCO> result = new BusinessResult<EntrepriseSirenCO>
            {
                Value = TransformerEntrepriseApiGouvEnEntrepriseSirenSimplifie(entrepriseApiGouv, entrepriseApiGouv.Siege.Siret, etatAdministratif),
            };

            result.Value.CodePostal = entrepriseApiGouv.Siege?.CodePostal;
            result.Value.DistributionSpeciale = entrepriseApiGouv.Siege?.DistributionSpeciale;
            result.Value.Cedex = entrepriseApiGouv.Siege?.Cedex;
            result.Value.LibelleCedex = entrepriseApiGouv.Siege?.LibelleCedex;

            result.Merge(ValoriserCommuneCodeInsee(result.Value, entrepriseApiGouv, retourneVilles));

            // The individual-entrepreneur fields and the address are filled only when the commune
            // lookup succeeded. A failed entry is then discarded by the callers.
            if (result.IsSuccess)
            {
                ValoriserInformationEntrepriseIndividuelle(result.Value, entrepriseApiGouv);
                ValoriserAdresse(result.Value, entrepriseApiGouv);
            }

            return result;
        }

        /// <summary>
        /// Maps a company from a secondary establishment, which carries only a one-line address, so
        /// the street and the city are recovered with a regex.
        /// </summary>
        private static EntrepriseSirenCO TransformerEtablissemenentEnEntrepriseApiGouv(
            COEntrepriseApiGouvV1 tiersSiren,
            COEtablissementApiGouvV1 etab)
        {
            EntrepriseSirenCO entreprise = TransformerEntrepriseApiGouvEnEntrepriseSirenSimplifie(tiersSiren, etab.Siret, etab.EtatAdministratif);

            ValoriserInformationEntrepriseIndividuelle(entreprise, tiersSiren);
            entreprise.CodePostal = etab.CodePostal;

            // The lazy first group takes the text before the first five-digit group that has a
            // space on each side. Matching is bounded to 100 ms. When nothing matches, Adresse and
            // Ville are left unset.
            Match match = Regex.Match(etab.Adresse, @"^(.*?)\s(\d{5})\s(.*?)$", RegexOptions.None, TimeSpan.FromMilliseconds(100));
            if (match.Success)
            {
                entreprise.Adresse = match.Groups[1].Value;

                var indexCedex = -1;
                if (!string.IsNullOrEmpty(match.Groups[3].Value))
                {
                    indexCedex = match.Groups[3].Value.IndexOf("CEDEX", StringComparison.OrdinalIgnoreCase);
                }

                // A CEDEX suffix is cut from the city. Example: "3 RUE X 69003 LYON CEDEX 03"
                // gives Adresse "3 RUE X" and Ville "LYON " with the space before CEDEX kept.
                if (indexCedex >= 0)
                {
                    entreprise.Ville = match.Groups[3].Value?.Substring(0, indexCedex);
                }
                else
                {
                    entreprise.Ville = match.Groups[3].Value;
                }
            }

            return entreprise;
        }

        /// <summary>
        /// From a 14-digit SIRET, Siren is its first 9 digits and Nic its last 5. CodeAPE2 drops
        /// dots, so "62.01Z" becomes "6201Z". The VAT number uses a two-digit key from the SIREN
        /// modulo 97. Example: SIREN 123456789 gives 123456789 % 97 = 39, then (12 + 3 × 39) % 97 =
        /// 32, so NrTva is "FR32123456789".
        /// </summary>
        private static EntrepriseSirenCO TransformerEntrepriseApiGouvEnEntrepriseSirenSimplifie(COEntrepriseApiGouvV1 tiersSiren, string siret, string etatAdmininstratif) =>
            new EntrepriseSirenCO
            {
                Siren = siret?.Substring(0, 9),
                Nic = siret?.Substring(siret.Length - 5),
                NomComplet = tiersSiren.NomComplet?.ToUpper(CultureInfo.CurrentCulture),
                EstEntrepreneurIndividuel = tiersSiren.Complements.EstEntrepreneurIndividuel,
                Libelle = tiersSiren.RaisonSociale,
                CodeAPE2 = tiersSiren.CodeApe?.Replace(".", string.Empty),
                NrTva = "FR" + ((12 + (3 * (long.Parse(siret?.Substring(0, 9), CultureInfo.CurrentCulture) % 97))) % 97).ToString("00", CultureInfo.CurrentCulture) + siret?.Substring(0, 9),
                FormeJuridique = tiersSiren.CategorieJuridique,
                EtatAdmininstratif = DonnerEtatAdministratif(etatAdmininstratif),
                StatutDiffusion = tiersSiren.StatuDiffusion,
            };

        /// <summary>
        /// Returns the closed label only for an exact "F". Any other value, including null, gives
        /// the active label.
        /// </summary>
        private static string DonnerEtatAdministratif(string etatAdmininstratif)
        {
            if (string.Equals(etatAdmininstratif, _etatAdministratifFerme, StringComparison.Ordinal))
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.EntrepriseFermee");
            }
            else
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture.SaisieSiretEntrepriseEFactureForm.EntrepriseActive");
            }
        }

        /// <summary>
        /// Builds one entry per kept establishment, or a single entry from the head office when the
        /// company lists no establishments.
        /// </summary>
        private static BusinessResult<List<EntrepriseSirenCO>> TransformerEntrepriseApiGouvEnListeEntrepriseSiren(
            COEntrepriseApiGouvV1 entrepriseApiGouv,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles,
            bool estInclureEntrepriseFerme)
        {
            BusinessResult<List<EntrepriseSirenCO>> result = new BusinessResult<List<EntrepriseSirenCO>> { Value = new List<EntrepriseSirenCO>() };

            if (entrepriseApiGouv.Etablissements.IsNullOrEmpty())
            {
                BusinessResult<EntrepriseSirenCO> resultTiers = TransfomerCOEntrepriseApiGouvV1EnEntrepriseSirenSiege(entrepriseApiGouv, retourneVilles, entrepriseApiGouv.Siege.EtatAdministratif);
                result.Merge(resultTiers);

                // The non-short-circuit | binds tighter than &&, so this reads as success and (not
                // closed or closed included). Both sides of | are always evaluated.
                if (result.IsSuccess && !string.Equals(entrepriseApiGouv.Siege.EtatAdministratif, _etatAdministratifFerme, StringComparison.OrdinalIgnoreCase) | estInclureEntrepriseFerme)
                {
                    result.Value.Add(resultTiers.Value);
                }

                return result;
            }

            // Closed establishments are dropped unless the caller asked for them; the state
            // comparison ignores case.
            foreach (var etablissement in entrepriseApiGouv.Etablissements.Where(x => !string.Equals(x.EtatAdministratif, _etatAdministratifFerme, StringComparison.OrdinalIgnoreCase) | estInclureEntrepriseFerme))
            {
                // The head-office establishment goes through the head-office mapping, with its
                // structured address and INSEE lookup, but keeps this establishment's own state.
                // If that mapping fails, it is skipped and the loop goes on.
                if (etablissement.EstSiege)
                {
                    BusinessResult<EntrepriseSirenCO> resultTiers = TransfomerCOEntrepriseApiGouvV1EnEntrepriseSirenSiege(entrepriseApiGouv, retourneVilles, etablissement.EtatAdministratif);
                    result.Merge(resultTiers);

                    if (result.IsSuccess)
                    {
                        result.Value.Add(resultTiers.Value);
                    }

                    continue;
                }

                // Other establishments are mapped without a city lookup, so they cannot add
                // errors.
                result.Value.Add(TransformerEtablissemenentEnEntrepriseApiGouv(entrepriseApiGouv, etablissement));
            }

            return result;
        }

        private static BusinessResult ValoriserCommuneCodeInsee(
            EntrepriseSirenCO entrepriseSiren,
            COEntrepriseApiGouvV1 tiersSiren,
            Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles)
        {
            BusinessResult result = new BusinessResult();
            // The leading space lets a name that begins with an article match the " LE ", " LA "
            // and " LES " replacements below. Example: "LE HAVRE" becomes " LE#HAVRE", and then
            // "LE HAVRE".
            var ville = " " + tiersSiren.Siege?.Commune;
            // A trailing "(LE)" is moved to the front. Example: "MANS (LE)" becomes "LE#MANS " and
            // ends as "LE MANS" after the trim and the '#' replacement.
            if (ville.EndsWith("(LE)", StringComparison.OrdinalIgnoreCase))
            {
                ville = "LE#" + ville.Replace("(LE)", "").Substring(1);
            }

            // The '#' marker keeps the space after an article while every other space becomes a
            // dash. A single-digit district is zero-padded, then its suffix is removed. Example:
            // "PARIS 5E ARRONDISSEMENT" becomes "PARIS-05", and "ST MARTIN LE VINOUX" becomes
            // "ST-MARTIN-LE VINOUX".
            ville = Regex.Replace(ville.Replace(" LE ", " LE#")
                .Replace(" LA ", " LA#")
                .Replace(" LES ", " LES#")
                .Trim()
                .Replace(' ', '-')
                .Replace('#', ' '), "(?<!\\d)\\d(?!\\d)E-ARRONDISSEMENT", m => "0" + m.Value, RegexOptions.None, TimeSpan.FromMilliseconds(100)).Replace("E-ARRONDISSEMENT", "");

            entrepriseSiren.Ville = ville;
            // The head office's commune code is the default. The first city returned by the lookup
            // replaces it.
            entrepriseSiren.CodeInsee = tiersSiren.Siege?.CodeCommune;

            BusinessResult<List<City>> resultCommune = ObtenirListeCommune(entrepriseSiren.CodePostal, entrepriseSiren.Ville, retourneVilles);
            result.Merge(resultCommune);

            if (result.IsSuccess && resultCommune.Value.IsNotNullOrEmpty())
            {
                entrepriseSiren.CodeInsee = resultCommune.Value[0].Code;
            }

            // The retry runs only when neither the head-office code nor the first lookup gave a
            // code. It uses the name with every space turned into a dash, such as "LE-HAVRE", and
            // that dashed name stays in Ville.
            if (string.IsNullOrEmpty(entrepriseSiren.CodeInsee))
            {
                entrepriseSiren.Ville = ville.Replace(' ', '-');
                BusinessResult<List<City>> resultCommuneTiret = ObtenirListeCommune(entrepriseSiren.CodePostal, entrepriseSiren.Ville, retourneVilles);
                result.Merge(resultCommuneTiret);
                if (result.IsSuccess && resultCommuneTiret.Value.IsNotNullOrEmpty())
                {
                    entrepriseSiren.CodeInsee = resultCommuneTiret.Value[0].Code;
                }
            }

            return result;
        }

        private static void ValoriserAdresse(EntrepriseSirenCO entrepriseSiren, COEntrepriseApiGouvV1 tiersSiren)
        {
            string typeVoie = string.Empty;
            if (!string.IsNullOrEmpty(tiersSiren.Siege?.TypeVoie))
            {
                // The street type is mapped through a resource key. When the lookup returns the
                // key itself, the raw code is kept instead.
                string keyTypeVoie = "CFGIP.General.Parametres.Tiers.CorrespondanceTypeVoie." + tiersSiren.Siege.TypeVoie;
                string valueTypeVoie = ApplicationResources.Instance.GetString(keyTypeVoie).ToUpper(CultureInfo.CurrentCulture);
                typeVoie = " " + (string.Equals(keyTypeVoie, valueTypeVoie, StringComparison.OrdinalIgnoreCase) ? tiersSiren.Siege?.TypeVoie : valueTypeVoie);
            }

            string indiceRepetition = string.Empty;
            if (!string.IsNullOrWhiteSpace(tiersSiren.Siege?.IndiceRepetition))
            {
                string keyIndiceRepetition = "CFGIP.General.Parametres.Tiers.CorrespondanceIndiceRepetition." + tiersSiren.Siege.IndiceRepetition;
                string valueIndiceRepetition = ApplicationResources.Instance.GetString(keyIndiceRepetition).ToUpper(CultureInfo.CurrentCulture);
                indiceRepetition = " " + (string.Equals(keyIndiceRepetition, valueIndiceRepetition, StringComparison.OrdinalIgnoreCase) ? tiersSiren.Siege.IndiceRepetition : valueIndiceRepetition);
            }

            // The format order is number, repetition index, street type, then street label.
            // Example: "12", " B", " RUE" and "DES LILAS" give "12 B RUE DES LILAS". Trim removes
            // the leading space when there is no number.
            entrepriseSiren.Adresse = string.Format(CultureInfo.CurrentCulture, "{2}{3}{0} {1}", typeVoie, tiersSiren.Siege?.LibelleVoie, tiersSiren.Siege?.NumeroVoie, indiceRepetition).Trim();
            entrepriseSiren.ComplementAdresse = tiersSiren.Siege?.ComplementAdresse;
        }

        private static void ValoriserInformationEntrepriseIndividuelle(EntrepriseSirenCO entrepriseSiren, COEntrepriseApiGouvV1 tiersSiren)
        {
            if (!entrepriseSiren.EstEntrepreneurIndividuel)
            {
                return;
            }

            // For an individual entrepreneur, this replaces the upper-cased name set earlier with
            // the first sign of the head office. It becomes null when the head office has none.
            entrepriseSiren.NomComplet = tiersSiren.Siege.Enseignes?.FirstOrDefault();

            if (!tiersSiren.Dirigeants.IsNullOrEmpty())
            {
                // The person's name and first names are taken from the first listed manager only,
                // upper-cased in the current culture.
                entrepriseSiren.Nom = tiersSiren.Dirigeants[0].Nom?.ToUpper(CultureInfo.CurrentCulture);
                entrepriseSiren.Prenom = tiersSiren.Dirigeants[0].Prenoms?.ToUpper(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Delegates city resolution to the function supplied by the caller. It passes the postal
        /// code and the normalized city name with default query parameters, so which cities come
        /// back depends entirely on that function.
        /// </summary>
        private static BusinessResult<List<City>> ObtenirListeCommune(string codePostal, string commune, Func<LocationFilter, QueryParamsBase, BusinessResult<List<City>>> retourneVilles)
        {
            LocationFilter postalFilter = new LocationFilter()
            {
                PostalCode = codePostal,
                City = commune,
            };

            QueryFilterParams queryParams = new QueryFilterParams();

            return retourneVilles(postalFilter, queryParams);
        }
    }
}
