using Lanlavik.CFGIP.General.Tiers;
using System;
using System.Net;
using System.Net.Http;
using System.Resources;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Lanlavik.CFGIP.General.Rules.Tiers
{
	/// <summary>
	/// Classe permettant de tester certain comportement spécifique à l'entité Entreprise
	/// </summary>
	public static class EntrepriseRules
	{
		/// <summary>
		/// Retourne si le Régime Fiscal est soumis à la TVA
		/// </summary>
		/// <param name="regimeFiscalId">Identifiant du régime fiscal</param>
		/// <returns>booléen à True si l'identifiant du régime fiscal est compris entre 1 et 8 ; False sinon</returns>
		public static bool ValidationRegimeFiscal(Int16 regimeFiscalId) { return (regimeFiscalId > 0 && regimeFiscalId < 9); }

		/// <summary>
		/// Permet de vérifier si les valeurs des propriétés de l'actuelle description et la descrption en base sont les mêmes
		/// </summary>
		/// <param name="descriptionEnBase">La description en base à comparer</param>
		/// <param name="descriptionEnCours">La description actuelle à comparer</param>
		/// <returns>True si la description actuelle et la description en base sont les mêmes</returns>
		public static bool CompareEntrepriseDescription(EntrepriseDescription descriptionEnBase, EntrepriseDescription descriptionEnCours)
		{

			// A null on either side counts as a difference, so two null descriptions also compare
			// as unequal.
			if (null == descriptionEnBase || null == descriptionEnCours)
			{
				return false;
			}


			// This branch is reached only when both are non-null, so it never returns true here.
			if (null == descriptionEnBase
				&& null == descriptionEnCours)
			{
				return true;
			}
			// Any single field that differs returns false; when all match, evaluation moves on to
			// the sub-parts below.
			if (!(null != descriptionEnBase
				&& null != descriptionEnCours
				&& AdressesRules.CompareAdresse(descriptionEnBase.AdresseCorrespondance, descriptionEnCours.AdresseCorrespondance)
				&& AdressesRules.CompareAdresse(descriptionEnBase.AdresseSiegeSocial, descriptionEnCours.AdresseSiegeSocial)
				&& descriptionEnBase.CategorieJuridique == descriptionEnCours.CategorieJuridique
				&& descriptionEnBase.CategorieRevenu == descriptionEnCours.CategorieRevenu
				&& descriptionEnBase.CodeApe2 == descriptionEnCours.CodeApe2
				&& descriptionEnBase.Commentaire == descriptionEnCours.Commentaire
				&& descriptionEnBase.Denomination == descriptionEnCours.Denomination
				&& descriptionEnBase.EntrepriseId == descriptionEnCours.EntrepriseId
				&& descriptionEnBase.LibelleActivite == descriptionEnCours.LibelleActivite
				&& descriptionEnBase.MontantCapital == descriptionEnCours.MontantCapital
				&& descriptionEnBase.NbPartsSociales == descriptionEnCours.NbPartsSociales
				&& descriptionEnBase.NomCommercial == descriptionEnCours.NomCommercial
				&& descriptionEnBase.RegimeFiscal == descriptionEnCours.RegimeFiscal
				&& descriptionEnBase.Titre == descriptionEnCours.Titre
				&& descriptionEnBase.CodeCPF == descriptionEnCours.CodeCPF
				&& descriptionEnBase.Nom == descriptionEnCours.Nom
				&& descriptionEnBase.Prenom == descriptionEnCours.Prenom))
			{
				return false;
			}
			// MentionsLegales is compared by content, so it matches when both are null or hold the
			// same mentions in the same order.
			if (!(descriptionEnBase.MentionsLegales == descriptionEnCours.MentionsLegales
				|| (null != descriptionEnBase.MentionsLegales && null != descriptionEnCours.MentionsLegales
				&& System.Linq.Enumerable.SequenceEqual(descriptionEnBase.MentionsLegales, descriptionEnCours.MentionsLegales))))
			{
				return false;
			}
			// The accounting information must match as well as the fiscal, social and VAT parts.
			if (!CompareEntrepriseDescriptionInfosComptables(descriptionEnBase.InformationsComptables, descriptionEnCours.InformationsComptables))
			{
				return false;
			}
			// The fiscal, social and VAT parts must all match, and a null part on either side
			// yields false.
			return CompareEntrepriseDescriptionInfosFiscales(descriptionEnBase.InformationsFiscales, descriptionEnCours.InformationsFiscales)
				&& CompareEntrepriseDescriptionInfosSociales(descriptionEnBase.InformationsSociales, descriptionEnCours.InformationsSociales)
				&& CompareEntrepriseDescriptionInfosTVA(descriptionEnBase.InformationsTva, descriptionEnCours.InformationsTva);
		}

		/// <summary>
		/// Permet de vérifier si les valeurs des propriétés de l'actuelle partie ##Comptable de la description et la description en base de la partie ##Comptable sont les mêmes
		/// </summary>
		/// <param name="descriptionEnBase">La description en base de la partie ##Comptable à comparer</param>
		/// <param name="descriptionEnCours">La description actuelle de la partie ##Comptable à comparer</param>
		/// <returns>True si la description actuelle de la partie ##Comptable et la description en base de la partie ##Comptable sont les mêmes</returns>
		private static bool CompareEntrepriseDescriptionInfosComptables(EntrepriseDescriptionInfosComptables descriptionEnBase, EntrepriseDescriptionInfosComptables descriptionEnCours)
		{
			// A null part on either side counts as a difference.
			if (null == descriptionEnBase
				|| null == descriptionEnCours)
			{
				return false;
			}
			
			// Every field, including MotDePasse, must match exactly for the accounting parts to be
			// equal.
			if (descriptionEnBase.CategorieServiceId == descriptionEnCours.CategorieServiceId
				&& descriptionEnBase.CodeActiviteId == descriptionEnCours.CodeActiviteId
				&& descriptionEnBase.ComptabiliteTenueId == descriptionEnCours.ComptabiliteTenueId
				&& descriptionEnBase.EstBlocageAccesDossier == descriptionEnCours.EstBlocageAccesDossier
				&& descriptionEnBase.EstDossierDeTest == descriptionEnCours.EstDossierDeTest
				&& descriptionEnBase.EstDossierEnRepriseBalance == descriptionEnCours.EstDossierEnRepriseBalance
				&& descriptionEnBase.EstTenuSurTortalia == descriptionEnCours.EstTenuSurTortalia
				&& descriptionEnBase.EstTenuSurBobbee == descriptionEnCours.EstTenuSurBobbee
				&& descriptionEnBase.EstTransferablePosteServeur == descriptionEnCours.EstTransferablePosteServeur
				&& descriptionEnBase.LibelleDossierTortalia == descriptionEnCours.LibelleDossierTortalia
				&& descriptionEnBase.ModeTenueComptabiliteId == descriptionEnCours.ModeTenueComptabiliteId
				&& descriptionEnBase.MotDePasse == descriptionEnCours.MotDePasse
				&& descriptionEnBase.TypeComptaClientId == descriptionEnCours.TypeComptaClientId
				&& descriptionEnBase.TypeFacturationClientId == descriptionEnCours.TypeFacturationClientId
				&& descriptionEnBase.TypeFacturationElectroniqueClientId == descriptionEnCours.TypeFacturationElectroniqueClientId
				&& descriptionEnBase.TypeDossierId == descriptionEnCours.TypeDossierId
				&& descriptionEnBase.QualificationRelevesBancairesCynebex == descriptionEnCours.QualificationRelevesBancairesCynebex
				&& descriptionEnBase.RelevesCaisse == descriptionEnCours.RelevesCaisse
				&& descriptionEnBase.RelevesBancairesClientAutonome == descriptionEnCours.RelevesBancairesClientAutonome)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Permet de vérifier si les valeurs des propriétés de l'actuelle partie ##Fiscale de la description et la description en base de la partie ##Fiscale sont les mêmes
		/// </summary>
		/// <param name="descriptionEnBase">La description en base de la partie ##Fiscale à comparer</param>
		/// <param name="descriptionEnCours">La description actuelle de la partie ##Fiscale à comparer</param>
		/// <returns>True si la description actuelle de la partie ##Fiscale et la description en base de la partie ##Fiscale sont les mêmes</returns>
		private static bool CompareEntrepriseDescriptionInfosFiscales(EntrepriseDescriptionInfosFiscales descriptionEnBase, EntrepriseDescriptionInfosFiscales descriptionEnCours)
		{
			if (null == descriptionEnBase
				|| null == descriptionEnCours)
			{
				return false;
			}
			
			// The nested IntegrationFiscale is compared by IntegrationFiscaleRules and is checked
			// last, only after all the scalar fields match.
			if (descriptionEnBase.Cle == descriptionEnCours.Cle
				&& descriptionEnBase.CodeCDI == descriptionEnCours.CodeCDI
				&& descriptionEnBase.CodeServiceImpots == descriptionEnCours.CodeServiceImpots
				&& descriptionEnBase.DatePassageReel == descriptionEnCours.DatePassageReel
				&& descriptionEnBase.EstEntrepriseRelevantDGE == descriptionEnCours.EstEntrepriseRelevantDGE
				&& descriptionEnBase.EstSoumisIS == descriptionEnCours.EstSoumisIS
				&& descriptionEnBase.NumeroDeDossier == descriptionEnCours.NumeroDeDossier
				&& descriptionEnBase.OptionRegimeFiscalId == descriptionEnCours.OptionRegimeFiscalId
				&& descriptionEnBase.RegimeFiscalTVACode == descriptionEnCours.RegimeFiscalTVACode
				&& IntegrationFiscaleRules.CompareIntegrationFIscale(descriptionEnBase.IntegrationFiscale, descriptionEnCours.IntegrationFiscale))
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Permet de vérifier si les valeurs des propriétés de l'actuelle partie ##Sociale de la description et la description en base de la partie ##Sociale sont les mêmes
		/// </summary>
		/// <param name="descriptionEnBase">La description en base de la partie ##Sociale à comparer</param>
		/// <param name="descriptionEnCours">La description actuelle de la partie ##Sociale à comparer</param>
		/// <returns>True si la description actuelle de la partie ##Sociale et la description en base de la partie ##Sociale sont les mêmes</returns>
		private static bool CompareEntrepriseDescriptionInfosSociales(EntrepriseDescriptionInfosSociales descriptionEnBase, EntrepriseDescriptionInfosSociales descriptionEnCours)
		{
			if (null == descriptionEnBase
				|| null == descriptionEnCours)
			{
				return false;
			}
			
			// Only EstTenuSurIsapaye is compared, so any other social field is ignored.
			if (descriptionEnBase.EstTenuSurIsapaye == descriptionEnCours.EstTenuSurIsapaye)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Permet de vérifier si les valeurs des propriétés de l'actuelle partie ##TVA de la description et la description en base de la partie ##TVA sont les mêmes
		/// </summary>
		/// <param name="descriptionEnBase">La description en base de la partie ##TVA à comparer</param>
		/// <param name="descriptionEnCours">La description actuelle de la partie ##TVA à comparer</param>
		/// <returns>True si la description actuelle de la partie ##TVA et la description en base de la partie ##TVA sont les mêmes</returns>
		private static bool CompareEntrepriseDescriptionInfosTVA(EntrepriseDescriptionInfosTVA descriptionEnBase, EntrepriseDescriptionInfosTVA descriptionEnCours)
		{
			if (null == descriptionEnBase
				|| null == descriptionEnCours)
			{
				return false;
			}
			
			// The VAT dates are compared with ==, so a difference of even one tick counts as a
			// change.
			if (descriptionEnBase.AssujetissementDateDebut == descriptionEnCours.AssujetissementDateDebut
				&& descriptionEnBase.AssujetissementDateFin == descriptionEnCours.AssujetissementDateFin
				&& descriptionEnBase.EstApplicationProrataDeductionTVA == descriptionEnCours.EstApplicationProrataDeductionTVA
				&& descriptionEnBase.ExigibiliteDateDebut == descriptionEnCours.ExigibiliteDateDebut
				&& descriptionEnBase.ExigibiliteDateFin == descriptionEnCours.ExigibiliteDateFin
				&& descriptionEnBase.ExigibiliteTVAId == descriptionEnCours.ExigibiliteTVAId
				&& descriptionEnBase.InformationAssujetissementId == descriptionEnCours.InformationAssujetissementId
				&& descriptionEnBase.JourLimiteDepot == descriptionEnCours.JourLimiteDepot
				&& descriptionEnBase.OptionAssujetissementId == descriptionEnCours.OptionAssujetissementId
				&& descriptionEnBase.OptionExigibiliteId == descriptionEnCours.OptionExigibiliteId
				&& descriptionEnBase.OptionPeriodiciteId == descriptionEnCours.OptionPeriodiciteId
				&& descriptionEnBase.OptionRegimeDeclarationTVA == descriptionEnCours.OptionRegimeDeclarationTVA
				&& descriptionEnBase.PeriodiciteDateDebut == descriptionEnCours.PeriodiciteDateDebut
				&& descriptionEnBase.PeriodiciteDateFin == descriptionEnCours.PeriodiciteDateFin
				&& descriptionEnBase.PeriodiciteTVAId == descriptionEnCours.PeriodiciteTVAId
				&& descriptionEnBase.RealisationDeclarationTVAId == descriptionEnCours.RealisationDeclarationTVAId
				&& descriptionEnBase.RegimeDeclarationTVADateDebut == descriptionEnCours.RegimeDeclarationTVADateDebut
				&& descriptionEnBase.RegimeDeclarationTVADateFin == descriptionEnCours.RegimeDeclarationTVADateFin
				&& descriptionEnBase.RegimeDeclarationTVAId == descriptionEnCours.RegimeDeclarationTVAId
				&& descriptionEnBase.TypeDeclarationTVAId == descriptionEnCours.TypeDeclarationTVAId)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Permet de déduire le SIREN à partir d'un SIRET
		/// </summary>
		/// <param name="siret">Le SIRET</param>
		/// <returns>     
		/// - Le SIREN déduit si le SIRET est valide
		/// - String.Empty si le SIRET n'est pas valide</returns>
		public static string DeduireSirenDeSiret(string siret)
		{
			string siren = string.Empty;
			// The length is checked after removing spaces, but the digits themselves are not
			// validated. A null siret throws here.
			if (siret.Replace(" ", "").Length == 14)
			{
				// i counts non-space characters and j walks the raw string, so any spaces among
				// the first nine digits are kept in the result. Example: "123 456 789 00012" gives
				// "123 456 789" once trimmed.
				for (int i = 0, j = 0; j < siret.Length && i < 9; j++)
				{
					if (siret[j] != ' ')
					{
						i++;
					}					
					siren += siret[j];
				}
			}

			// Trim removes a trailing space that was copied before the ninth digit was reached.
			return siren.Trim();
		}

		/// <summary>
		/// Permet de déduire le NIC à partir d'un SIRET
		/// </summary>
		/// <param name="siret">Le SIRET</param>
		/// <returns>     
		/// - Le NIC déduit si le SIRET est valide
		/// - String.Empty si le SIRET n'est pas valide</returns>
		public static string DeduireNicDeSiret(string siret)
		{
			string nic = string.Empty;
			// A null siret throws here. Any length other than 14 digits returns an empty string.
			if (siret.Replace(" ", "").Length == 14)
			{
				// This walks backward from the end and keeps the last five non-space characters
				// together with any spaces between them. Example: "123 456 789 00012" gives
				// "00012".
				for (int i = 0, j = siret.Length - 1; j >= 0 && i < 5; j--)
				{
					if (siret[j] != ' ')
					{
						i++;
					}
					nic = siret[j] + nic;
				}
			}

			return nic.Trim();
		}

		/// <summary>
		/// Permet de savoir si un SIRET est valide 
		/// </summary>
		/// <param name="siret">Le SIRET</param>
		/// <returns>     
		/// - true si le SIRET est valide
		/// - false si le SIRET n'est pas valide</returns>
		public static bool EstSiretValide(string siret)
		{
			bool isValide = false;
			string siretSaisie = siret.Replace(" ", "");

			// The SIREN (the first nine digits) must pass Luhn on its own, and the full fourteen
			// digits must also pass.
			if (siretSaisie.Length == 14 && EstSirenValide(siretSaisie.Substring(0, 9)))
			{
				isValide = EstCleValideSelonAlgorithmeDeLuhn(siretSaisie);
			}

			return isValide;
		}

		/// <summary>
		/// Permet de savoir si un SIREN est valide
		/// </summary>
		/// <param name="siren">Le SIREN</param>
		/// <returns>     
		/// - true si le SIREN est valide
		/// - false si le SIREN n'est pas valide</returns>
		public static bool EstSirenValide(string siren)
		{
			bool isValide = false;
			string sirenSaisie = siren.Replace(" ", "");
			if (sirenSaisie.Length == 9)
			{
				isValide = EstCleValideSelonAlgorithmeDeLuhn(sirenSaisie);
			}

			return isValide;
		}

		/// <summary>
		/// Vérifier la validité d'une chaîne, selon l'algorithme Luhn 
		/// </summary>
		/// <param name="chaine">La chaîne à vérifier</param>
		/// <returns>     
		/// - true si la chaîne est valide selon l'algorithme Luhn
		/// - false si la chaîne n'est pas valide selon l'algorithme Luhn</returns>
		private static bool EstCleValideSelonAlgorithmeDeLuhn(string chaine)
		{
			bool isCleValide = false;
			string chaineAVerifier = chaine.Replace(" ", "");

			// The pattern also matches an empty string, which then totals 0 and is reported as
			// valid. The 100 ms timeout bounds the regex cost.
			if (System.Text.RegularExpressions.Regex.IsMatch(chaineAVerifier, "^[0-9]*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(100)))
			{
				int total = 0;
				// The digit to double depends on the parity of the length, so doubling always
				// starts at the second digit from the right. Example: for 9 digits the parity is
				// 1, so indices 7, 5, 3 and 1 are doubled.
				int parity = chaineAVerifier.Length % 2;

				for (int i = chaineAVerifier.Length - 1; i >= 0; i--)
				{
					// ReSharper disable once PossibleNullReferenceException
					int chiffreActuel = System.Convert.ToInt32(char.GetNumericValue(chaineAVerifier[i]));

					// Cette sous-expression, x & 1, permet de savoir si i est impair ou non.
					// Un nombre dont la valeur est paire aura une valeur binaire du bit le moins significatif égale à 0, et un nombre de valeur impaire en aura une à 1.
					// Le AND logique renvoie alors 1 ou 0, suivant que le nombre initial est impair ou pair.
					// C'est, une nouvelle fois, une optimisation puisque ce calcul se fait directement au niveau du processeur,
					// et est donc très rapide par rapport aux modulo.
					if ((i & 1) == parity)
					{
						chiffreActuel *= 2;
					}
					if (chiffreActuel > 9)
					{
						// Subtracting 9 equals summing the two digits of a doubled value. Example:
						// 7*2=14, and 14-9=5, which is 1+4.
						chiffreActuel -= 9;
					}
					total += chiffreActuel;
				}

				isCleValide = total % 10 == 0;
			}

			return isCleValide;
		}

		/// <summary>
		/// Permet d'obtenir le SIRET à partir des SIREN / NIC
		/// </summary>
		/// <param name="siren">Le SIREN</param>
		/// <param name="nic">Le NIC</param>
		/// <returns>Le SIRET</returns>
		public static string DonnerSiret(string siren, string nic)
		{
			string siret = string.Empty;
			// A missing siren gives an empty result even when a nic is supplied. The parts are
			// joined with no check of length or format.
			if (!string.IsNullOrWhiteSpace(siren))
			{
				siret = siren;

				if (!string.IsNullOrWhiteSpace(nic))
				{
					siret += nic;
				}
			}

			return siret;
		}

		/// <summary>
		/// Vérifier la validité du code pays + le numéro de TVA intracommunautaire par le service VIES
		/// </summary>
		/// <param name="numeroTvaIntracommunautaire">Le numéro de TVA intracommunautaire</param>
		/// <param name="httpClient">Instance du httpClient à utiliser en empéchant la création d'un nouveau si différent de null</param>
		/// <returns>True si le numéro de TVA intracommunautaire est valide</returns>
		public static Lanlavik.Data.BusinessResult<bool> VerifierNumeroTVA(string numeroTvaIntracommunautaire, HttpClient httpClient = null)
		{
			var resultatTraitementService = new Lanlavik.Data.BusinessResult<bool>();			

			//Vérification du numéro de tva et nation par l'API VIES
			if (!string.IsNullOrEmpty(numeroTvaIntracommunautaire))
			{
				var resultatVerificationStatutTva = new Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Tiers.checkVatResponse>();

				//Le numéro tva comprend obligatoirement le code pays, donc sa longueur doit être >= longueur codePays
				var longueurCodePays = 2;
				// Checked once spaces are removed, as they are below.
				if (numeroTvaIntracommunautaire.Replace(" ", "").Length >= longueurCodePays)
				{

					//1) On affecte le code pays en prenant X caractères dans la chaine, 
					//2) On affecte le numeros TVA avec le reste de la chaine		
					//Création du corps de la requête en json					
					var codePays = numeroTvaIntracommunautaire.Replace(" ", "").Substring(0, longueurCodePays);
					// Spaces are removed before splitting, so the country code is always the first
					// two non-space characters.
					var numeroTva = numeroTvaIntracommunautaire.Replace(" ", "").Substring(longueurCodePays);

					var bodyObject = new checkVatRequest
					{
						countryCode = codePays,
						vatNumber = numeroTva
					};
					// This records whether the client was created here, so the finally block
					// disposes only an instance this method owns and never the caller's.
					bool httpClientCreeIci = false;
					try
					{
						if (httpClient != null)
						{
							httpClientCreeIci = false;
						}
						else
						{
							httpClientCreeIci = true;
							httpClient = new HttpClient();
						}
						var httpClientBaseAddress = "https://ec.europa.eu/taxation_customs/vies/rest-api/";
						// Sérialisation du corps de la requête en JSON
						var _bodyJson = new StringContent(JsonSerializer.Serialize(bodyObject), Encoding.UTF8, "application/json");

						// .Result blocks the calling thread until the response arrives. Network
						// failures throw out of this method after the finally block has run.
						var result = httpClient.PostAsync(httpClientBaseAddress
							  + "check-vat-number", _bodyJson).Result;

						if (result.IsSuccessStatusCode)
						{
							//Désérialisation de la réponse
							var jsonToObject = JsonSerializer.Deserialize<checkVatResponse>(result.Content.ReadAsStringAsync().Result,
								new JsonSerializerOptions
								{
									PropertyNameCaseInsensitive = true
								});

							//Affectation de la valeur lue dans le web service					
							resultatVerificationStatutTva.Value = jsonToObject;
						}
						else
						{
							//Affecter les erreurs de type métier en fonction du Status Code
							switch (result.StatusCode)
							{
								//Le serveur n'interprete pas la requête
								case HttpStatusCode.BadRequest:
									// A 400 response is treated as a user input problem and
									// becomes a warning. Any other failure becomes an error.
									resultatVerificationStatutTva.AddWarning(Common.BusinessErrorKindsCFGIP.NumeroDeTvaNonValide,
										ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ImmatriculationEntrepriseControl.NumeroDeTvaNonValide"));
									break;
								default:
									resultatVerificationStatutTva.AddError(Common.BusinessErrorKindsCFGIP.ErreurVerificationNumeroTva,
										ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.ErreursEntreprise.ErreurVerificationNumeroTva"));
									break;
							}
						}

					}
					finally
					{
						if (httpClient != null && httpClientCreeIci)
						{
							httpClient.Dispose();
						}

						//On ajoute les erreurs du traitement de la première requête
						resultatTraitementService.Merge(resultatVerificationStatutTva);

						// Value stays false whenever the call failed or the response deserialized
						// to null.
						if (resultatVerificationStatutTva.Value != null)
						{
							resultatTraitementService.Value = resultatVerificationStatutTva.Value.valid;
						}
					}

				}
			}

			// An empty number, or one shorter than two characters, returns the default result with
			// no warnings and no errors.
			return resultatTraitementService;

		}
	}
}
