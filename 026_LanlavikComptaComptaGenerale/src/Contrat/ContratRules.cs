using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.MoteurComptable;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.MoteurComptable.Immobilisation;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public static class ContratRules
	{
		#region Lists of categories
		/// <summary>
		/// The categories that the newer rows pair with a minimum first-registration date. A new
		/// list is built on each call, so a table row cannot change another row's list.
		/// </summary>
		private static List<EnumCategorieVehicule> ListeCategoriesM1M2N1N2()
		{
			return new List<EnumCategorieVehicule>()
				{
					EnumCategorieVehicule.VehiculesM1,
					EnumCategorieVehicule.VehiculesM2,
					EnumCategorieVehicule.VehiculesN1,
					EnumCategorieVehicule.VehiculesN2,
				};
		}
		/// <summary>
		/// The complement of the list above within ListeToutesCategories. Rows using the two lists
		/// together cover every category once.
		/// </summary>
		private static List<EnumCategorieVehicule> ListeCategoriesSansM1M2N1N2()
		{
			return new List<EnumCategorieVehicule>()
				{
					EnumCategorieVehicule.AutresVehicules,
					EnumCategorieVehicule.Camion,
					EnumCategorieVehicule.TransportEnCommun,
					EnumCategorieVehicule.TransportDeMarchandises,
					EnumCategorieVehicule.TransportDuPublic,
					EnumCategorieVehicule.VehiculesParticuliers,
					EnumCategorieVehicule.VehiculesRemorques,
					EnumCategorieVehicule.VehiculesUtilitaires,
				};
		}
		/// <summary>
		/// Used by rows that do not depend on category.
		/// </summary>
		private static List<EnumCategorieVehicule> ListeToutesCategories()
		{
			return new List<EnumCategorieVehicule>()
				{
					EnumCategorieVehicule.AutresVehicules,
					EnumCategorieVehicule.Camion,
					EnumCategorieVehicule.TransportEnCommun,
					EnumCategorieVehicule.TransportDeMarchandises,
					EnumCategorieVehicule.TransportDuPublic,
					EnumCategorieVehicule.VehiculesM1,
					EnumCategorieVehicule.VehiculesM2,
					EnumCategorieVehicule.VehiculesN1,
					EnumCategorieVehicule.VehiculesN2,
					EnumCategorieVehicule.VehiculesParticuliers,
					EnumCategorieVehicule.VehiculesRemorques,
					EnumCategorieVehicule.VehiculesUtilitaires,
				};
		}
		#endregion


		#region Longueurs maxi
		public static readonly int LibelleLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int GroupeLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int OrganismeLoueurLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int EtablissementLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;

		#endregion

		#region Bornes valeurs maxi/mini
		public static readonly decimal MontantOrigineValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly decimal MontantTVAValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly int NombrePeriodesValeurMini = 1;
		public static readonly int NombrePeriodesValeurMaxi = 999;
		/// <summary>
		/// The input length that fits the maximum of 999.
		/// </summary>
		public static readonly int NombrePeriodesLongueurMaxi = 3; // '999'
		public static readonly int NumeroContratLongueurMaxi = 15;
		public static readonly decimal MontantRachatValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly decimal MontantAmortissementValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly int NombreAnneesAmortissementValeurMaxi = 100;
		public static readonly int NombreAnneesAmortissementValeurMini = 1;
		public static readonly int NombreMoisAmortissementValeurMini = 0;
		/// <summary>
		/// The month count is the remainder after the year count, so it runs from 0 to 11.
		/// </summary>
		public static readonly int NombreMoisAmortissementValeurMaxi = 11; // défini par rapport à 'NbreAnAmm' et non à l'écran
		public static readonly decimal TauxAmortissementValeurMini = 0.0M;
		public static readonly int TauxAmortissementValeurMaxi = 100;
		public static readonly decimal MontantAmortissementAnterieurValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly int NiveauCO2ValeurMini = 0;
		public static readonly int NiveauCO2ValeurMaxi = 9999;
		public static readonly int PuissanceFiscaleValeurMaxi = 99999;
		public static readonly decimal MontantPlafondAmortissementValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly decimal MontantAmortissementExcendentaireAnterieurValeurMaxi = ComptaRules.MontantValeurMaxi;
		public static readonly int ImmatriculationLongueurMaxi = 12;
		public static readonly decimal MontantValeurLocativeValeurMaxi = ComptaRules.MontantValeurMaxi;

		public static readonly int CoefficientSIGValeurMini = 0;
		public static readonly int CoefficientSIGValeurMaxi = 100;

		public static readonly int NumeroOrdreValeurMini = 0;
		public static readonly int NumeroOrdreValeurMaxi = 9999;
		/// <summary>
		/// The input length that fits the maximum of 9999.
		/// </summary>
		public static readonly int NumeroOrdreLongueurMaxi = 4; // '9999'
		public static readonly int NumeroIntervalleCompteImmobilisation = 3;
		public static readonly int TypeCarrosserieLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int MarqueLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int GenreLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;
		public static readonly int DesignationCommercialeLongueurMaxi = ComptaRules.LibelleCourtLongueurMaximale;		

		#endregion



		#region Règles de gestion

		#region Généralités
		/// <summary>
		/// Ajouter une violation de gestion RedLabel si 
		/// le numéro de compte de contrat est hors du radical spécifié
		/// </summary>
		/// <param name="compteContrat">Le compte de contrat à contrôler</param>
		/// <param name="radical">Le radical contrats à contrôler</param>
		public static BusinessResult VerifierCompteContrat(string compteContrat, string radical)
		{
			// Both arguments must be non-empty. An empty radical would match every account, so it
			// is rejected before the test.
			if (string.IsNullOrEmpty(compteContrat)) { throw new ArgumentNullException("compteContrat"); }
			if (string.IsNullOrEmpty(radical)) { throw new ArgumentNullException("radical"); }

			var result = new BusinessResult();

			// IndexOf == 0 means the account starts with the radical, ignoring case. For example,
			// "6122ABC" with radical "612" passes, and "4612" fails because the radical is not at
			// the start.
			if (compteContrat.IndexOf(radical, StringComparison.OrdinalIgnoreCase) != 0)
			{
				string nomFichierRes = GetKeyResource("CompteContratHorsRadical");
				result.Violations.Add(BusinessErrorKindsCompta.Contrats.CompteContratHorsRadical, BusinessViolationLevel.Error, nomFichierRes, compteContrat, radical);
			}
			return result;
		}

		/// <summary>
		/// Ajouter une violation de gestion RedLabel si 
		/// le compte contrat est non renseigné
		/// </summary>
		/// <param name="compteContrat">Compte contrat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierCompteContrat(CompteContrat compteContrat, ref BusinessResult br)
		{
			if (compteContrat == null) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CompteContratNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.CompteContratNonRenseigne); }
		}

		/// <summary>
		/// Remarque : On ne prend pas en compte les droits de l'utilisateur (l'utilisateur est un administrateur)
		/// </summary>
		/// <param name="compteContrat">Compte contrat</param>
		/// <param name="estCreation">Est creation ?</param>
		/// <param name="ancienRadical">Ancien radical</param>
		/// <param name="nouveauRadical">Nouveau radical</param>
		/// <param name="estClosExerciceCreation">Est Clos a la date de creation ?</param>
		/// <param name="existeVisaEntite">Existe Visa entite ?</param>
		/// <param name="existeVisaModule">Existe Visa module ?</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierCompteContrat(CompteContrat compteContrat, bool estCreation, Guid? ancienRadical, Guid? nouveauRadical, bool estClosExerciceCreation, bool existeVisaEntite, bool existeVisaModule, ref BusinessResult br)
		{
			//Vérifie si le compte de contrat est renseigne
			VerifierCompteContrat(compteContrat, ref br);

			//Vérifie si le radical a change
			if (br == null || br.IsSuccess)
			{
				// A radical may change freely on creation or while nothing is closed or signed
				// off. Once the creation year is closed or an entity or module sign-off exists,
				// any change of radical is refused. GuidHelper.IsEqual compares the two nullable
				// ids, so going from a value to null also counts as a change.
				if (compteContrat != null && !estCreation && (estClosExerciceCreation || existeVisaEntite || existeVisaModule) && !GuidHelper.IsEqual(ancienRadical, nouveauRadical))
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ChangementRadicalCompteContratSurClotureVisaNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.ChangementRadicalCompteContratSurClotureVisaNonRenseigne);
				}
			}
		}

		/// <summary>
		/// Ajouter une violation si 
		/// le type de contrat est hors bornes
		/// </summary>
		/// <param name="typeContrat">type du contrat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierTypeContrat(EnumTypeContrat? typeContrat, ref BusinessResult br)
		{
			if (!typeContrat.HasValue) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TypeContratNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeContratNonRenseigne); }
		}
		/// <summary>
		/// Ajouter une violation si 
		/// le type de bien est hors bornes
		/// </summary>
		/// <param name="typeBien">Type de bien</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierTypeBien(EnumTypeBienContrat? typeBien, ref BusinessResult br)
		{
			if (!typeBien.HasValue) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TypeBienNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeBienNonRenseigne); }
		}
		/// <summary>
		/// Sont considérés bornes :
		///		- La date de réalisation n'a pas été renseignée
		///		- La date de réalisation est supérieure à la date de première facture, à la date de première échéance, ou à la date du dernier exercice du dossier 
		/// </summary>
		/// <param name="dateRealisation">La date de réalisation</param>
		/// <param name="datePremiereFacture">La date de la première facture</param>
		/// <param name="datePremiereEcheance">La date de la première échéance</param>
		/// <param name="dateFinDernierExerciceDossier">La date de fin du dernier exercice du dossier</param>
		/// <param name="simulation">Contrat est une simulation</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateRealisation(DateTime? dateRealisation, DateTime? datePremiereFacture, DateTime? datePremiereEcheance, DateTime dateFinDernierExerciceDossier, bool simulation, ref BusinessResult br)
		{
			// Without a realisation date, the comparisons below are skipped because they would
			// have nothing to compare.
			if (!dateRealisation.HasValue) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationNonRenseignee); return; }

			// The date checks below do not return early, so one call can add several violations.
			if (datePremiereFacture.HasValue && dateRealisation.Value.IsGreaterThan(datePremiereFacture.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationSuperieureDatePremiereFacture, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationSuperieureDatePremiereFacture); }
			if (datePremiereEcheance.HasValue && dateRealisation.Value.IsGreaterThan(datePremiereEcheance.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationSuperieureDatePremiereEcheance, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationSuperieureDatePremiereEcheance); }
			// Simulations may be realised after the file's last year end. Real contracts may not.
			if (!simulation && dateRealisation.Value.IsGreaterThan(dateFinDernierExerciceDossier)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationSuperieureDateDernierExerciceDossier, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationSuperieureDateDernierExerciceDossier); }
		}
		/// <summary>
		/// Sont considérés bornes :
		///		- La date de réalisation n'a pas été renseignée
		///		- La date de réalisation est supérieure à la date de première facture, à la date de première échéance, ou à la date du dernier exercice du dossier 
		/// </summary>
		/// <param name="dateRealisation">La date de réalisation</param>
		/// <param name="dateFinDernierExerciceDossier">La date de fin du dernier exercice du dossier</param>
		/// <param name="simulation">Contrat est une simulation</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateRealisationChanging(DateTime? dateRealisation, DateTime dateFinDernierExerciceDossier,
											DateTime? dateDernierVisaModule,bool simulation, ref BusinessResult br)
		{
			if (dateRealisation == null)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationNonRenseignee,
							BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationNonRenseignee);
				return;
			}
			// Same simulation exemption as in VerifierDateRealisation.
			if (!simulation && dateRealisation.Value.IsGreaterThan(dateFinDernierExerciceDossier))
			{
				BusinessResultHelperCompta.AddViolation(ref br,
								BusinessErrorKindsCompta.Contrats.DateRealisationSuperieureDateDernierExerciceDossier,
													BusinessViolationLevel.Error, 
													ContratsErrorsCodes.DateRealisationSuperieureDateDernierExerciceDossier);
			}
            // A realisation on or before the last module sign-off date is refused, so a new
            // realisation cannot fall into a signed-off period.
            if (dateRealisation.Value.IsLessThanOrEqualTo(dateDernierVisaModule))
            {
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationInferieureDateFinDernierExerciceVisaModule,
                                                        BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationInferieureDateFinDernierExerciceVisaModule);
            }
		}

		/// <summary>
		/// Ajouter une violation de gestion pour le libellé hors borne
		/// </summary>
		/// <param name="libelle">Libelle</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierLibelle(string libelle, ref BusinessResult br)
		{
			if (!string.IsNullOrEmpty(libelle))
			{
				if (libelle.Length > LibelleLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.LibelleLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.LibelleLongueurMaxi);
				}
			}
		}
		/// <summary>
		/// Ajouter une violation de gestion pour le domaine hors borne
		/// </summary>
		/// <param name="numeroContrat">Numero contrat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierNumeroContrat(string numeroContrat, ref BusinessResult br)
		{
			if (!string.IsNullOrEmpty(numeroContrat))
			{
				if (numeroContrat.Length > NumeroContratLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NumeroContratLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.NumeroContratLongueurMaxi);
				}
			}
		}

		/// <summary>
		/// Ajouter une violation de gestion pour le domaine hors borne
		/// </summary>
		/// <param name="groupe">Groupe contrat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierGroupe(string groupe, ref BusinessResult br)
		{
			if (!string.IsNullOrEmpty(groupe))
			{
				if (groupe.Length > GroupeLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.GroupeLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.GroupeLongueurMaxi);
				}
			}
		}
		/// <summary>
		/// Ajouter une violation de gestion pour l'établissement hors borne
		/// </summary>
		/// <param name="etablissement">Eetablissement</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierEtablissement(string etablissement, ref BusinessResult br)
		{
			if (!string.IsNullOrEmpty(etablissement))
			{
				if (etablissement.Length > EtablissementLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.EtablissementLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.EtablissementLongueurMaxi);
				}
			}
		}
		/// <summary>
		/// Ajouter une violation de gestion pour l'organisme loueur hors borne
		/// </summary>
		/// <param name="organismeLoueur">Organisme Loueur</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierOrganismeLoueur(string organismeLoueur, ref BusinessResult br)
		{
			if (!string.IsNullOrEmpty(organismeLoueur))
			{
				if (organismeLoueur.Length > OrganismeLoueurLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.OrganismeLoueurLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.OrganismeLoueurLongueurMaxi);
				}
			}
		}
		/// <summary>
		///  Numéro d'ordre dégressif du contrat, sert au classement des contrats.
		/// </summary>
		public static void VerifierNumeroOrdre(int? numeroOrdre, ref BusinessResult br)
		{
			if (numeroOrdre != null)
			{
				// Zero is rejected as well as negatives, so valid order numbers run from 1 to 9999
				// even though the minimum constant is 0.
				if (numeroOrdre <= NumeroOrdreValeurMini)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NumeroOrdreHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NumeroOrdreNegatif);
				}
				else if (numeroOrdre > NumeroOrdreValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NumeroOrdreHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NumeroOrdreHorsBornes);
				}
			}
		}
        /// <summary>
        /// Vérifie le montant origine et met a jour les violations si necessaire
        /// </summary>
        /// <param name="montantOrigine">Montant origine</param>
        /// <param name="br">BusinessResult</param>
        public static void VerifierMontantOrigine(decimal? montantOrigine, ref BusinessResult br)
		{
            if (montantOrigine != null)
            {
                if (montantOrigine < 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantOrigineHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantOriginePositif);
                }
                else if (montantOrigine > MontantOrigineValeurMaxi)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantOrigineHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantOrigineInferieurValeurMaxi);
                }
            }
		}
        /// <summary>
        /// Vérifie le TVA et met a jour les violations si necessaire
        /// </summary>
        /// <param name="montantTVA">la TVA</param>
        /// <param name="br">BusinessResult</param>
        public static void VerifierMontantTVA(decimal? montantTVA, ref BusinessResult br)
		{
			// A null amount passes both tests, because lifted comparisons with null are false. The
			// VAT is optional.
			if (montantTVA < 0)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantTVAHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantTVANegatif);
			}
			else if (montantTVA > MontantTVAValeurMaxi)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantTVAHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantTVASuperieurValeurMaxi);
			}
		}
		/// <summary>
		/// Ajouter une violation si 
		/// le periode est hors bornes
		/// </summary>
		/// <param name="periodicite">Periode</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierPeriodicite(EnumPeriodiciteContrat? periodicite, ref BusinessResult br)
		{
			if (!periodicite.HasValue) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PeriodiciteNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.PeriodiciteNonRenseigne); }


		}

		/// <summary>
		/// Ajouter une violation si 
		/// le nombre de periode est manquant ou hors bornes
		/// </summary>
		/// <param name="nombrePeriodes">Nobre de periode</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierNombrePeriodes(int? nombrePeriodes, ref BusinessResult br)
		{
			if (!nombrePeriodes.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombrePeriodesNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.NombrePeriodesRenseigne);
				return;
			}
			// The bounds are inclusive: 1 and 999 are valid. The limit of 999 also matches the
			// three-digit input length.
			if (nombrePeriodes < NombrePeriodesValeurMini || nombrePeriodes > NombrePeriodesValeurMaxi)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombrePeriodesHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NombrePeriodesBornes);
			}




		}
		/// <summary>
		/// Ajoute une violation si :
		/// le nombre de modalités n'est pas valide
		/// </summary>
		/// <param name="nombreModalites">Nombre de modalitées</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierModalites(int nombreModalites, ref BusinessResult br)
		{			
			// At least one payment terms entry is required. Zero or a negative count is refused.
			if (nombreModalites <= 0) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombreModaliteInvalide, BusinessViolationLevel.Error, ContratsErrorsCodes.ModalitesNombreInsuffisant); }
		}
		/// <summary>
		/// Ajouter une violation si 
		/// la date de risque (date premiere facture)est manquante ou elle est hors bornes
		/// </summary>
		/// <param name="datePremiereFacture">Date premiere facture(Date risque)</param>
		/// <param name="dateRealisation">Date de realisation</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDatePremiereFacture(DateTime? datePremiereFacture, DateTime? dateRealisation, ref BusinessResult br)
		{
			if (!datePremiereFacture.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DatePremiereFactureNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DatePremierFactureRenseigne);
				return;
			}
		}
		/// <summary>
		/// Ajouter une violation si 
		/// la date de debut de la premiere peride de loyer est manquant ou elle est hors bornes
		/// </summary>
		/// <param name="dateDebutPremierePeriodeLoyer">Date debut de la premiere peride de loyer</param>
		/// <param name="dateRealisation">Date de realisation</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateDebutPremierePeriodeLoyer(DateTime? dateDebutPremierePeriodeLoyer, DateTime? dateRealisation, ref BusinessResult br)
		{
			if (!dateDebutPremierePeriodeLoyer.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateDebutPremierePeriodeLoyerNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.DateDebutPremierePeriodeLoyerRenseigne);
				return;
			}
			// The first rent period may start on the realisation date but not before it. The check
			// is skipped when there is no realisation date.
			if (dateRealisation.HasValue && DateHelper.IsLessThan(dateDebutPremierePeriodeLoyer, dateRealisation))
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateDebutPremierePeriodeLoyerInferieureDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateDebutPremierePeriodeLoyerInferieureDateRealisation);
			}
		}
		/// <summary>
		/// Sont considérés bornes :
		///		- Si la levée d'option est renseignée et si la date de réalisation et /ou 
		///			la date de résiliation est renseignée
		///		- La date de levée d'option est inférieur à la date de réalisation 
		///		- La date de levée d'option est inférieure à la date de la dernière échéance comptabilisée
		///		- La date de levée d'option est inférieure à la date du dernier exercice visé à l'entité
		///		- La date de levée d'option est inférieure à la date de la dernière exercice visé pour le module contrat
		///		- La date de levée d'option est inférieure à la date de fin du dernier exercice clos (client)
		/// </summary>
		/// <param name="dateRachat">La date de levée d'option</param>
		/// <param name="dateRealisation">La date de réalisation du contrat</param>
		/// <param name="dateResiliation">La date de résiliation contrat</param>
		/// <param name="dateDernierEcheanceComptabilisee">La date de la dernière échéance comptabilisée</param>
		/// <param name="dateDernierVisaEntite">La date du dernier visa à l'entité</param>
		/// <param name="dateDernierVisaModule">La date du dernier visa module</param>
		/// <param name="dateFinDernierExerciceClos">La date de fin du dernier exercice clos</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateRachat(DateTime? dateRachat, DateTime? dateRealisation, DateTime? dateResiliation, DateTime? dateDernierEcheanceComptabilisee, DateTime? dateDernierVisaEntite, DateTime? dateDernierVisaModule, DateTime? dateFinDernierExerciceClos, ref BusinessResult br)
		{
			if (dateRachat.HasValue)
			{
				// An option exercise and a termination are mutually exclusive. This is reported,
				// and the checks below still run.
				if (dateResiliation.HasValue)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationEtDateLeveeOptionRenseignees, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationEtDateLeveeOptionRenseignees);
				}
				// A missing realisation date is reported as an option date before realisation. An
				// option date cannot be accepted without one.
				if (!dateRealisation.HasValue || dateRachat.IsLessThan(dateRealisation.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRachatInferieureDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRachatSuperieurDateRealisation); }
				// The option date may not fall before the last posted instalment, sign-off or
				// closed year. A date equal to any of these is accepted.
				if (dateDernierEcheanceComptabilisee.HasValue && dateRachat.Value.IsLessThan(dateDernierEcheanceComptabilisee.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRachatSuperieurDateDerniereEcheanceComptabilisee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRachatSuperieurDateDerniereEcheanceComptabilisee); }
				if (dateDernierVisaEntite.HasValue && dateRachat.Value.IsLessThan(dateDernierVisaEntite.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRachatInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRachatInferieureDateDernierVisa); }
				if (dateDernierVisaModule.HasValue && dateRachat.Value.IsLessThan(dateDernierVisaModule.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRachatInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRachatInferieureDateDernierVisa); }
				if (dateFinDernierExerciceClos.HasValue && dateRachat.Value.IsLessThan(dateFinDernierExerciceClos.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRachatInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRachatInferieureDateDernierExerciceClos); }
			}
		}
		/// <summary>
		/// Ajouter une violation si 
		/// la date d'acquisition est inférieur à la date d'origine est hors bornes
		/// </summary>
		/// <param name="dateAcquisition">Date d'acquisition</param>
		/// <param name="dateRealisation">Date de realisation</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateAcquisition(DateTime? dateAcquisition, DateTime? dateRealisation, ref BusinessResult br)
		{
			if (dateAcquisition.HasValue)
			{
				// Acquisition may be on the realisation date but not before it. A missing
				// realisation date is reported as a violation.
				if (!dateRealisation.HasValue || dateAcquisition.IsLessThan(dateRealisation.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateAcquisitionInferieureDateOrigine, BusinessViolationLevel.Error, ContratsErrorsCodes.DateAcquisitionSuperieureEgaleDateOrigine); }
			}
		}
		/// <summary>
		/// Ajouter une violation si 
		/// la date de début d'amortissement est inférieur à la date d'origine ou à la date d'acquisition
		/// </summary>
		/// <param name="dateDebutAmortissement">Date debut amortissement</param>
		/// <param name="dateRealisation">Date de realisation</param>
		/// <param name="dateAcquisition">Date d'acquisition</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateDebutAmortissement(DateTime? dateDebutAmortissement, DateTime? dateRealisation, DateTime? dateAcquisition, ref BusinessResult br)
		{
			if (dateDebutAmortissement.HasValue)
			{
				// The two tests are independent, so a start date earlier than both dates gives two
				// violations.
				if (!dateRealisation.HasValue || dateDebutAmortissement.IsLessThan(dateRealisation.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateDebutAmortissementInferieurDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateDebutAmortissementSuperieureEgaleDateOrigine); }
				if (!dateAcquisition.HasValue || dateDebutAmortissement.IsLessThan(dateAcquisition.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateDebutAmortissementInferieurDateAcquisition, BusinessViolationLevel.Error, ContratsErrorsCodes.DateDebutAmortissementSuperieureEgaleDateAcquisition); }
			}
		}

		/// <summary>
		/// Vérifie le montant d'amortissement manquant ou inférieur au montant mini de la zone concernée
		/// </summary>
		/// <param name="montantAmortissement">Le montant amortissement</param>
		/// <param name="estAmortissable">estAmortissable</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMontantAmortissement(decimal? montantAmortissement, bool estAmortissable, ref BusinessResult br)
		{
			if (!montantAmortissement.HasValue && estAmortissable)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantAmortissementRenseigne);
				return;
			}
			// A null amount on a non-depreciable contract reaches this point. It adds no
			// violation, for the same lifted-comparison reason.
			if (montantAmortissement < 0)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurAAmortirPositif);
			}
			else if (montantAmortissement > MontantAmortissementValeurMaxi)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurAAmortirBornes);
			}
		}
		/// <summary>
		/// Vérifie si le nombre d'années d'amortissement est valide et met a jour les violations si necessaire
		/// </summary>
		/// <param name="nombreAnneesAmortissement">Le nombre d'années</param>
		/// <param name="estAmortissable">estAmortissable</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierNombreAnneesAmortissement(int? nombreAnneesAmortissement, bool estAmortissable, ref BusinessResult br)
		{
			if (nombreAnneesAmortissement == null && estAmortissable)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombreAnneesAmortissementNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.NombreAnneesAmortissementRenseigne);
				return;
			}
			if (nombreAnneesAmortissement != null)
			{
				if (nombreAnneesAmortissement < NombreAnneesAmortissementValeurMini || nombreAnneesAmortissement > NombreAnneesAmortissementValeurMaxi)
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombreAnneesAmortissementHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NombreAnneesAmortissementBornes);
			}
		}
		/// <summary>
		/// Vérifie si le nombre de mois d'amortissement est valide et met a jour les violations si necessaire
		/// </summary>
		/// <param name="nombreMoisAmortissement">Le nombre de mois</param>
		/// <param name="estAmortissable">estAmortissable</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierNombreMoisAmortissement(int? nombreMoisAmortissement, bool estAmortissable, ref BusinessResult br)
		{
			if (nombreMoisAmortissement == null && estAmortissable)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombreMoisAmortissementNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.NombreMoisAmortissementRenseigne);
				return;
			}
			if (nombreMoisAmortissement != null)
			{
				if (nombreMoisAmortissement < NombreMoisAmortissementValeurMini || nombreMoisAmortissement > NombreMoisAmortissementValeurMaxi)
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NombreMoisAmortissementHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NombreMoisAmortissementBornes);
			}
		}
		/// <summary>
		/// Vérifie si le taux d'amortissement est valide et met a jour les violations si necessaire
		/// </summary>
		/// <param name="tauxAmortissement">Le taux</param>
		/// <param name="estAmortissable">estAmortissable</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierTauxAmortissement(decimal? tauxAmortissement, bool estAmortissable, ref BusinessResult br)
		{
			if (tauxAmortissement == null && estAmortissable)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TauxAmortissementNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.TauxAmortissementRenseigne);
				return;
			}
			// A null rate on a non-depreciable contract passes both bounds. The upper bound is the
			// integer 100 cast to decimal, so 100 itself is allowed.
			if (tauxAmortissement < TauxAmortissementValeurMini || tauxAmortissement > (decimal)TauxAmortissementValeurMaxi)
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TauxAmortissementHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.TauxAmortissementBornes);
		}
		/// <summary>
		/// Vérifie le montant d'amortissement antérieur et met a jour les violations si necessaire
		/// </summary>
		/// <param name="montantAmortissementAnterieur">Le montant</param>
		/// <param name="amortissementAnterieur">amortissement Anterieur</param>
		/// <param name="montantAmortissement">Le montant amortissement</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMontantAmortissementAnterieur(decimal? montantAmortissementAnterieur, bool amortissementAnterieur, decimal? montantAmortissement, ref BusinessResult br)
		{
			// The earlier amount is required only when earlier depreciation is ticked. A value
			// that is present is still bounded even when the box is not ticked.
			if (montantAmortissementAnterieur == null && amortissementAnterieur)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementAnterieurNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantAmortissementAnterieurRenseigne);
				return;
			}
			// Only the first failing bound is reported, because each branch returns.
			if (montantAmortissementAnterieur < 0)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementAnterieurHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantAmortissementAnterieurPositif);
				return;
			}
			else if (montantAmortissementAnterieur > MontantAmortissementValeurMaxi)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementAnterieurHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantAmortissementAnterieurBornes);
				return;
			}
			
			// The earlier depreciation may equal the amount to depreciate but not exceed it. The
			// check is skipped when that amount is missing.
			if (montantAmortissement != null && montantAmortissementAnterieur > montantAmortissement)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MontantAmortissementAnterieurSuperieurMontantAmortissement, BusinessViolationLevel.Error, ContratsErrorsCodes.MontantAmortissementAnterieurInferieurEgalMontantAmortissement);
				return;
			}
		}
		/// <summary>
		/// Vérifie le DatePremiereMiseCirculation et met a jour les violations si necessaire
		/// </summary>
		/// <param name="datePremiereMiseCirculation">Le DatePremiereMiseCirculation</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="plafonnementDeductabiliteLoyers">plafonnementDeductabiliteLoyers</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="dateDebutAmortissement">dateDebutAmortissement</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDatePremiereMiseCirculation(DateTime? datePremiereMiseCirculation, EnumTypeBienContrat? typeBien, bool plafonnementDeductabiliteLoyers, bool assujettiTVTS, DateTime? dateDebutAmortissement, ref BusinessResult br)
		{
			if (datePremiereMiseCirculation == null)
			{
				// For a passenger car, the first registration date becomes mandatory as soon as
				// rent capping or the vehicle tax applies. It is optional for other goods.
				if (typeBien == EnumTypeBienContrat.VP && (plafonnementDeductabiliteLoyers || assujettiTVTS))
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DatePremiereMiseCirculationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DatePremiereMiseCirculationNonRenseignee);
					return;
				}
			}
			else if (dateDebutAmortissement.HasValue && datePremiereMiseCirculation.IsGreaterThan(dateDebutAmortissement))
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DatePremiereMiseCirculationSuperieureDateDebutAmortissement, BusinessViolationLevel.Error, ContratsErrorsCodes.DatePremiereMiseCirculationInferieureEgaleDateDebutAmortissement);
			}
		}
		/// <summary>
		/// Vérifie le DateImmatriculation et met a jour les violations si necessaire
		/// </summary>
		/// <param name="dateImmatriculation">Le DateImmatriculation</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateImmatriculation(DateTime? dateImmatriculation, EnumTypeBienContrat? typeBien, bool assujettiTVTS, ref BusinessResult br)
		{
			if (dateImmatriculation == null)
			{
				if (typeBien == EnumTypeBienContrat.VP && assujettiTVTS)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateImmatriculationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateImmatriculationNonRenseignee);
				}
			}
		}
		/// <summary>
		/// Vérifie si l'immatriculation est valide
		/// </summary>
		/// <param name="immatriculation">immatriculation</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierImmatriculation(string immatriculation, EnumTypeBienContrat? typeBien, bool assujettiTVTS, ref BusinessResult br)
		{
			if (String.IsNullOrEmpty(immatriculation))
			{
				if (typeBien == EnumTypeBienContrat.VP && assujettiTVTS)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ImmatriculationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.ImmatriculationNonRenseignee);
					return;
				}
			}
			else
			{
				if (immatriculation.Length < 0 || immatriculation.Length > ImmatriculationLongueurMaxi)
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ImmatriculationLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.ImmatriculationTropLongue);
			}
		}

		/// <summary>
		/// Vérifie le NiveauCO2 et met a jour les violations si necessaire
		/// </summary>
		/// <param name="niveauCO2">Le NiveauCO2</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="plafonnementDeductabiliteLoyers">plafonnementDeductabiliteLoyers</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierNiveauCO2(int? niveauCO2, EnumTypeBienContrat? typeBien, bool plafonnementDeductabiliteLoyers, bool assujettiTVTS, ref BusinessResult br)
		{
			// For a passenger car, CO2 is mandatory under rent capping or the vehicle tax. A value
			// that is present is always bounded to 0–9999.
			if (niveauCO2 == null)
			{
				if (typeBien == EnumTypeBienContrat.VP && (plafonnementDeductabiliteLoyers || assujettiTVTS))
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NiveauCO2NonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.NiveauCO2NonRenseigne);
					return;
				}
			}
			else
			{
				if (niveauCO2 < 0)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NiveauCO2EmisHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NiveauCO2EmisPositif);
					return;
				}
				else if (niveauCO2 > NiveauCO2ValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NiveauCO2EmisHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.NiveauCO2EmisBornes);
					return;
				}
			}
		}
		/// <summary>
		/// Vérifie le PlafondAmortissement et met a jour les violations si necessaire
		/// </summary>
		/// <param name="plafondAmortissement">Le PlafondAmortissement</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="plafonnementDeductabiliteLoyers">plafonnementDeductabiliteLoyers</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierPlafondAmortissementRetenu(decimal? plafondAmortissement, EnumTypeBienContrat? typeBien, bool plafonnementDeductabiliteLoyers, bool assujettiTVTS, ref BusinessResult br)
		{
			if (plafondAmortissement != null)
			{
				if (plafondAmortissement < 0)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PlafondAmortissementRetenuHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.PlafondAmortissementRetenuPositif);
					return;
				}
			}
			if (plafondAmortissement != null)
			{
				if (plafondAmortissement > MontantPlafondAmortissementValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PlafondAmortissementRetenuHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.PlafondAmortissementRetenuBornes);
					return;
				}
			}

		}
		/// <summary>
		/// Vérifie le PuissanceFiscale et met a jour les violations si necessaire
		/// </summary>
		/// <param name="puissanceFiscale">Le PuissanceFiscale</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="plafonnementDeductibiliteLoyers">plafonnementDeductibiliteLoyers</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierPuissanceFiscale(int? puissanceFiscale, EnumTypeBienContrat? typeBien, bool assujettiTVTS, bool plafonnementDeductibiliteLoyers, ref BusinessResult br)
		{
			// Fiscal horsepower follows the same rule as CO2: required for a passenger car under
			// the vehicle tax or rent capping, and bounded whenever present.
			if (puissanceFiscale == null)
			{
				if (typeBien == EnumTypeBienContrat.VP && (assujettiTVTS || plafonnementDeductibiliteLoyers))
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PuissanceFiscaleNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.PuissanceFiscaleNonRenseignee);
					return;
				}
			}
			else
			{
				if (puissanceFiscale < 0)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PuissanceFiscaleHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.PuissanceFiscalePositif);
					return;
				}
				else if (puissanceFiscale > PuissanceFiscaleValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.PuissanceFiscaleHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.PuissanceFiscaleBornes);
					return;
				}
			}
		}
		/// <summary>
		/// Vérifie le CoefficientSIG et met a jour les violations si necessaire
		/// </summary>
		/// <param name="coefficientSIG">Le CoefficientSIG</param>
		/// <param name="saisieCoefficient">saisieCoefficient</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierCoefficientSIG(decimal? coefficientSIG, bool saisieCoefficient, ref BusinessResult br)
		{
			if (coefficientSIG == null)
			{
				// A missing coefficient is accepted unless it is being entered. A present value
				// must lie within 0–100 inclusive.
				if (saisieCoefficient)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CoefficientSIGNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.CoefficientSIGNonRenseigne);
					return;
				}
			}
			else if (coefficientSIG < CoefficientSIGValeurMini || coefficientSIG > CoefficientSIGValeurMaxi)
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.CoefficientSIGHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.CoefficientSIGHorsBornes);
		}

		/// <summary>
		/// Vérifie le montant de rachat
		/// </summary>
		/// <param name="montantRachat">montantRachat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMontantRachat(decimal? montantRachat, ref BusinessResult br)
		{
			if (montantRachat != null)
			{
				if (montantRachat < 0)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ValeurRachatNegatif, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurRachatPositif);
					return;
				}
				else if (montantRachat > MontantRachatValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ValeurRachatHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurRachatValeurMaxi);
					return;
				}
			}
		}

		/// <summary>
		/// Vérifie le montant de rachat pour la levée d'option soit coherant avec l'evenement (Levée d'option).
		/// </summary>
		/// <param name="montantRachat">montantRachat</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMontantRachatPourLeveeOption(decimal? montantRachat, ref BusinessResult br)
		{
			// La règle élaborée en 2021 pour le SIP "Contrat & Véhicule Véhicule > Levée d'option" permettant
			//  de corriger les valeurs autrement qu'en annulant la levée d'option a demandé de modifier le montant accepté par le moteur.
			//  Or cette méthode a aussi été utilisée, involontairement, dans "ContratService.ModifierContrat".
			//  Pour autant, on ne veut pas modifier cette règle sous peine d'impacter la modification des levées d'options :
			//  C'est pourquoi cette RM a vu sa logique modifier afin d'en proposer une plus spécifique pour la levée d'option.
			VerifierMontantRachat(montantRachat, ref br);
		}

		/// <summary>
		/// Sont considérés bornes :
		///		- Si la levée d'option est renseigné et si la date de réalisation et /ou 
		///			la date de résiliation est renseignée
		///		- La date de résiliation est inférieure à la date de réalisation 
		///		- La date de résiliation est inférieur à la date de la dernière échéance comptabilisée
		///		- La date de résiliation est inférieure à la date du dernier exercice visé à l'entité
		///		- La date de résiliation est inférieure à la date de la dernière exercice visé pour le module contrat
		///		- La date de résiliation est inférieure à la date de fin du dernier exercice clos (client)
		/// </summary>
		/// <param name="dateResiliation">La date de résiliation</param>
		/// <param name="dateRealisation">La date de réalisation du contrat</param>
		/// <param name="dateRachat">La date de levée d'option</param>
		/// <param name="dateDernierEcheanceComptabilisee">La date de la dernière échéance comptabilisée</param>
		/// <param name="dateDernierVisaEntite">La date du dernier visa à l'entité</param>
		/// <param name="dateDernierVisaModule">La date du dernier visa module</param>
		/// <param name="dateFinDernierExerciceClos">La date de fin du dernier exercice clos</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateResiliation(DateTime? dateResiliation, DateTime? dateRealisation, DateTime? dateRachat, DateTime? dateDernierEcheanceComptabilisee, DateTime? dateDernierVisaEntite, DateTime? dateDernierVisaModule, DateTime? dateFinDernierExerciceClos, ref BusinessResult br)
		{
			if (dateResiliation.HasValue)
			{
				// The option exercise and termination exclusion is checked from both sides. A
				// contract with both dates gets the same error from each check.
				if (dateRachat != null)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationEtDateLeveeOptionRenseignees, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationEtDateLeveeOptionRenseignees);
				}
				// As for the option date, a missing realisation date is reported as an early
				// termination.
				if (!dateRealisation.HasValue || dateResiliation.IsLessThan(dateRealisation.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationSuperieurDateRealisation, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationSuperieurDateRealisation); }
				if (dateDernierEcheanceComptabilisee.HasValue && dateResiliation.Value.IsLessThan(dateDernierEcheanceComptabilisee.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationSuperieurDateDerniereEcheanceComptabilisee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationSuperieurDateDerniereEcheanceComptabilisee); }
				if (dateDernierVisaEntite.HasValue && dateResiliation.Value.IsLessThan(dateDernierVisaEntite.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationInferieureDateDernierVisa); }
				if (dateDernierVisaModule.HasValue && dateResiliation.Value.IsLessThan(dateDernierVisaModule.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationInferieureDateDernierVisa); }
				if (dateFinDernierExerciceClos.HasValue && dateResiliation.Value.IsLessThan(dateFinDernierExerciceClos.Value)) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationInferieureDateDernierExerciceVise, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationInferieureDateDernierExerciceClos); }
			}
		}


		/// <summary>
		/// Vérifier que la date de résiliation n'est pas supérieure à la date de nouvelle échéance comptabilisé.
		/// Et vérifier si la date de résialiation n'est pas renseigné.
		/// </summary>
		/// <param name="dateResiliation">La date de résiliation</param>
		/// <param name="dateRealisation">La date de réalisation du contrat</param>
		/// <param name="dateDernierEcheanceComptabilisee">La date de la dernière échéance comptabilisée</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateResiliationDepuisConsultation(DateTime? dateResiliation, DateTime? dateRealisation, DateTime? dateDernierEcheanceComptabilisee, ref BusinessResult br)
		{
			if (!dateResiliation.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateResiliationNulle, BusinessViolationLevel.Error, ContratsErrorsCodes.DateResiliationNulle);
				return;
			}

			// Only the realisation date and the last posted instalment are checked from
			// consultation. Option date, sign-offs and closed years are passed as null, so they
			// are skipped.
			VerifierDateResiliation(dateResiliation, dateRealisation, null, dateDernierEcheanceComptabilisee, null, null, null, ref br);
		}

		/// <summary>
		/// Vérifier que la date de leveé n'est pas supérieure à la date de nouvelle facture comptabilisé.
		/// Et vérifier si la date de leveé n'est pas renseigné.
		/// </summary>
		/// <param name="dateRachat">La date de leveé d'option</param>
		/// <param name="dateRealisation">La date de réalisation du contrat</param>
		/// <param name="DerniereDateFactureComptabilisee">La date de la dernière facture comptabilisée</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDateRachatDepuisConsultation(DateTime? dateRachat, DateTime? dateRealisation, DateTime? DerniereDateFactureComptabilisee, BusinessResult br)
		{
			// br must be non-null here, unlike the ref variants that take br by reference.
			if (br == null) { throw new ArgumentNullException("br"); }

			if (!dateRachat.HasValue)
			{
				BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateLeveeOptionNulle, BusinessViolationLevel.Error, ContratsErrorsCodes.DateLeveeOptionNulle);
				return;
			}
			// The last invoice date is passed in the slot for the last posted instalment. The
			// option date is checked against it, together with the realisation date only.
			VerifierDateRachat(dateRachat, dateRealisation, null, DerniereDateFactureComptabilisee, null, null, null, ref br);
		}

		/// <summary>
		/// Vérifie le valeurLocative et met a jour les violations si necessaire
		/// </summary>
		/// <param name="valeurLocative">La valeurLocative</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMontantValeurLocative(decimal? valeurLocative, ref BusinessResult br)
		{
			if (valeurLocative != null)
			{
				if (valeurLocative < 0)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ValeurLocativeHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurLocativePositif);
					return;
				}
				else if (valeurLocative > MontantValeurLocativeValeurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ValeurLocativeHorsBornes, BusinessViolationLevel.Error, ContratsErrorsCodes.ValeurLocativeBornes);
					return;
				}
			}
		}
		/// <summary>
		/// Vérifie si le TypeCarrosserie est valide
		/// </summary>
		/// <param name="typeCarrosserie">TypeCarrosserie</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierTypeCarrosserie(string typeCarrosserie, EnumTypeBienContrat? typeBien, bool assujettiTVTS, ref BusinessResult br)
		{
			if (String.IsNullOrEmpty(typeCarrosserie))
			{
				if (typeBien == EnumTypeBienContrat.VP && assujettiTVTS)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TypeCarrosserieNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeCarrosserieNonRenseigne);
					return;
				}
			}
			else
			{
				if (typeCarrosserie.Length < 0 || typeCarrosserie.Length > TypeCarrosserieLongueurMaxi)
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.TypeCarrosserieLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeCarrosserieLongueurMaxi);
			}
		}
		/// <summary>
		/// Vérifie si le genre est valide
		/// </summary>
		/// <param name="genre">genre</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierGenre(string genre, EnumTypeBienContrat? typeBien, bool assujettiTVTS, ref BusinessResult br)
		{
			if (String.IsNullOrEmpty(genre))
			{
				if (typeBien == EnumTypeBienContrat.VP && assujettiTVTS)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.GenreNonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.GenreNonRenseigne);
					return;
				}
			}
			else
			{
				if (genre.Length < 0 || genre.Length > GenreLongueurMaxi)
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.GenreLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.GenreLongueurMaxi);
			}
		}
		/// <summary>
		/// Vérifie le SourceEnergie et met a jour les violations si necessaire
		/// </summary>
		/// <param name="sourceEnergie">Le SourceEnergie</param>
		/// <param name="typeBien">le typeBien</param>
		/// <param name="assujettiTVTS">assujettiTVTS</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierSourceEnergie(EnumSourceEnergieVehicule? sourceEnergie, EnumTypeBienContrat? typeBien, bool assujettiTVTS, ref BusinessResult br)
		{
			if (sourceEnergie == null)
			{
				if (typeBien == EnumTypeBienContrat.VP && assujettiTVTS)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.SourceEnergieNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.SourceEnergieNonRenseignee);
				}
			}
		}
		/// <summary>
		/// Vérifie dans le cas où la marque est renseignée qu'elle est valide
		/// </summary>
		/// <param name="marque">marque</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierMarque(string marque, ref BusinessResult br)
		{
			if (!String.IsNullOrEmpty(marque))
			{
				if (marque.Length < 0 || marque.Length > MarqueLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.MarqueLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.MarqueLongueurMaxi);
				}
			}
		}
		/// <summary>
		/// Vérifie dans le cas où la denominationCommerciale est renseignée qu'elle est valide
		/// </summary>
		/// <param name="denominationCommerciale">denominationCommerciale</param>
		/// <param name="br">BusinessResult</param>
		public static void VerifierDenominationCommerciale(string denominationCommerciale, ref BusinessResult br)
		{
			if (!String.IsNullOrEmpty(denominationCommerciale))
			{
				if (denominationCommerciale.Length < 0 || denominationCommerciale.Length > DesignationCommercialeLongueurMaxi)
				{
					BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DenominationCommercialeLongueurMaxi, BusinessViolationLevel.Error, ContratsErrorsCodes.DenominationCommercialeLongueurMaxi);
				}
			}
		}

		#endregion

		#region Règles connexes liées à la vue
		/// <summary>
		/// Vérifie si les conditions nécessaires pour modifier un contrat sont remplis
		/// - Pas d'exercice de création clot
		/// - Pas de visa entité
		/// - Pas de visa module
		/// - Pas d'exercice de moulinettes clot (si provenance uniquement)
		/// </summary>
		/// <param name="estContratEnCreation">Est en création (pas de provenance)</param>
		/// <param name="estSimulation">Est en simulation</param>
		/// <param name="provenance">Provenance du contrat</param>
		/// <param name="exerciceCreationClos">Si l'exercice de création du contrat est clos</param>
		/// <param name="exerciceMoulinetteClos">Si l'exercice de moulinette est clos</param>
		/// <param name="visaEntite">Si le contrat est visé entité</param>
		/// <param name="visaModule">Si le contrat est visé module</param>
		/// <param name="br">Résultat métier</param>
		/// <returns>Vrai si le test a réussi sans erreur redlabel</returns>
		public static bool VerifierContratModifiable(
			bool estContratEnCreation, bool estSimulation, EnumProvenanceContrat provenance,
			bool exerciceCreationClos, bool exerciceMoulinetteClos,
			bool visaEntite, bool visaModule,
			ref BusinessResult br)
		{
			// A contract being created, or a simulation, is always editable and adds no violation.
			if (estContratEnCreation) { return true; }
			if (estSimulation) { return true; }

			// The return value tracks whether every check so far passed. It starts false, but both
			// branches below set it.
			bool temp = false;
			// Contracts of Moulinettes origin are judged on the Moulinettes year only. All other
			// contracts are judged on their creation year only.
			if (provenance == EnumProvenanceContrat.MoulinetteDonnees)
			{
				temp = !exerciceMoulinetteClos;
				if (exerciceMoulinetteClos) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModificationContratExerciceMoulinetteClos, BusinessViolationLevel.Error, ContratsErrorsCodes.ModificationContratExerciceMoulinetteClos); }
			}
			else
			{
				temp = !exerciceCreationClos;
				if (exerciceCreationClos) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModificationContratExerciceCreationClos, BusinessViolationLevel.Error, ContratsErrorsCodes.ModificationContratExerciceCreationClos); }
			}

			// Sign-offs are checked only when the year test passed. So a closed year reports its
			// own violation and hides any sign-off violations.
			if (temp)
			{
				// Both sign-off flags are reported separately when both are set. The result is
				// true only when there is neither.
				temp = !visaEntite && !visaModule;
				if (visaEntite) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModificationContratViseEntite, BusinessViolationLevel.Error, ContratsErrorsCodes.ModificationContratViseEntite); }
				if (visaModule) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.ModificationContratViseModule, BusinessViolationLevel.Error, ContratsErrorsCodes.ModificationContratViseModule); }
			}

			return temp;
		}

		/// <summary>
		/// Vérifie si les conditions nécessaires pour supprimer un contrat sont remplis
		/// - Pas d'exercice de création clot
		/// - Pas de visa entité
		/// - Pas de visa module
		/// - Pas d'exercice de moulinettes clot (si provenance uniquement)
		/// </summary>
		/// <param name="estContratEnCreation">Contrat enregistré</param>
		/// <param name="estSimulation">Contrat simulation</param>
		/// <param name="provenance">Provenance du contrat</param>
		/// <param name="exerciceCreationClos">Si l'exercice de création du contrat est clos</param>
		/// <param name="exerciceMoulinetteClos">Si l'exercice de moulinette est clos</param>
		/// <param name="visaEntite">Si le contrat est visé entité</param>
		/// <param name="visaModule">Si le contrat est visé module</param>
		/// <param name="br">Résultat métier</param>
		/// <returns>Vrai si le test a résussi sans erreur redlabel</returns>
		public static bool VerifierContratSupprimable(
			bool estContratEnCreation, bool estSimulation, EnumProvenanceContrat provenance,
			bool exerciceCreationClos, bool exerciceMoulinetteClos,
			bool visaEntite, bool visaModule,
			ref BusinessResult br)
		{
			// Same order and rules as VerifierContratModifiable, but with the deletion error
			// kinds.
			if (estContratEnCreation) { return true; }
			if (estSimulation) { return true; }

			bool temp = false;
			if (provenance == EnumProvenanceContrat.MoulinetteDonnees)
			{
				temp = !exerciceMoulinetteClos;
				if (exerciceMoulinetteClos) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.SuppressionContratExerciceMoulinetteClos, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionContratExerciceMoulinetteClos); }
			}
			else
			{
				temp = !exerciceCreationClos;
				if (exerciceCreationClos) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.SuppressionContratExerciceCreationClos, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionContratExerciceCreationClos); }
			}

			// As for modification, a closed year hides the sign-off violations.
			if (temp)
			{
				temp = !visaEntite && !visaModule;
				if (visaEntite) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.SuppressionContratViseEntite, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionContratViseEntite); }
				if (visaModule) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.SuppressionContratViseModule, BusinessViolationLevel.Error, ContratsErrorsCodes.SuppressionContratViseModule); }
			}

			return temp;
		}

		/// <summary>
		/// Vérifie si le contrat es lieé à un véhicule ou un contrat
		/// - Soit par remplacment de véhicule (contrat ou contrat)
		/// - Soit par remplacement de contrat (contrat)
		/// </summary>
		/// <returns>Vrai si le contrat référence un véhicule ou contrat</returns>
		public static bool VerifierContratLieParVehiculeAutreContrat(Guid? vehiculeRemplaceId, Guid? vehiculeRemplacementId)
		{
			//return true si pas null  -> existe
			return vehiculeRemplaceId != null || vehiculeRemplacementId != null;
		}
		#endregion

		#region Possible/PasPossible
		/// <summary>
		/// Possible si :
		///		- TVA géré pour le dossier
		/// </summary>
		/// <param name="dossierGereTVA">Si le dossier gère la TVA</param>
		/// <param name="TVARecuperable">Si la TVA est récupérable (contrat)</param>
		/// <param name="typeBien">Le type de bien du contrat</param>
		/// <returns>Valeur du droit TVA</returns>
		public static RightType CalculerTVA(bool dossierGereTVA, bool TVARecuperable, EnumTypeBienContrat typeBien)
		{
			// When the file handles VAT, a passenger car (VP) is always read-only, even when its
			// VAT is marked recoverable. Other goods are editable only when recoverable.
			if (dossierGereTVA)
			{
				if (typeBien == EnumTypeBienContrat.VP) { return RightType.ReadOnly; }
				if (TVARecuperable) { return RightType.Update; }
				return RightType.ReadOnly;
			}
			// A file that does not handle VAT hides the field, whatever the goods are.
			return RightType.None;
		}

		/// <summary>
		/// Possible si :
		///		- TVA géré pour le dossier
		/// </summary>
		/// <param name="dossierGereTVA">Le dossier gère la TVA</param>
		/// <returns>Valeur du droit TVA</returns>
		public static RightType SaisirTVA(bool dossierGereTVA)
		{
			if (dossierGereTVA) { return RightType.Update; }
			return RightType.None;
		}

		/// <summary>
		/// Possible si :
		///		- TVA géré pour le dossier
		/// </summary>
		/// <param name="dossierGereTVA">Le dossier gère la TVA</param>
		/// <returns>Valeur du droit TVA non récupérable</returns>
		public static RightType SaisirTVANonRecuperable(bool dossierGereTVA)
		{
			if (dossierGereTVA) { return RightType.Update; }
			return RightType.None;
		}

		/// <summary>
		/// Possible si :
		///		- Gestion immo pour le dossier
		/// </summary>
		/// <param name="gererImmo">Le dossier gère les immobilisations</param>
		/// <returns>Valeur du droit immo</returns>
		public static bool PossibleSaisirZonesAmortissement(bool gererImmo)
		{
			return gererImmo;
		}

		/// <summary>
		/// Possible si :
		///		- Gestion immo pour le dossier
		/// </summary>
		/// <param name="gererImmo">Le dossier gère les immobilisations</param>
		/// <param name="numeroCompteImmobilisation">le numero de compte d'immobilisation</param>
		/// <returns>Valeur du droit immo</returns>
		public static bool PossibleSaisirZonesCalculAmortissement(bool gererImmo, string numeroCompteImmobilisation)
		{
			// Depreciation calculation fields require both immo handling and a filled asset
			// account.
			if (!InstancierPartieImmoContrat(gererImmo, numeroCompteImmobilisation)) { return false; }
			return true;
		}

		/// <summary>
		/// Possible si :
		///		- Gestion immo pour le dossier
		/// </summary>
		/// <param name="gererImmo">Le dossier gère les immobilisations</param>
		/// <param name="numeroCompteImmobilisation">le numero de compte d'immobilisation</param>
		/// /// <param name="estAmortissable">si ce n'est pas un caractère normatif</param>
		/// <returns>Valeur du droit immo</returns>
		public static bool PossibleSaisirZonesCriteresCalculAmortissement(bool gererImmo, string numeroCompteImmobilisation, bool estAmortissable)
		{
			if (!PossibleSaisirZonesCalculAmortissement(gererImmo, numeroCompteImmobilisation)) { return false; }
			if (!estAmortissable) { return false; }
			return true;
		}
		/// <summary>
		/// Possible si :
		///		- Gestion immo pour le dossier
		/// </summary>
		/// <param name="gererImmo">Le dossier gère les immobilisations</param>
		/// <returns>Valeur du droit immo</returns>
		public static bool PossibleSaisirCompteImmobilisation(bool gererImmo)
		{
			return PossibleSaisirZonesAmortissement(gererImmo);
		}

		/// <summary>
		/// Possible si :
		///		- Le bien du contrat est une voiture particulière (VP)
		/// </summary>
		/// <param name="typeBien">Type de bien (VP, ...)</param>
		/// <returns>Valeur du droit plafonnement déductabilité des loyers</returns>
		public static bool PossibleSaisirPlafonnementDeductabiliteLoyers(EnumTypeBienContrat? typeBien)
		{
			// A null goods type never allows the field.
			return (typeBien.HasValue && typeBien.Value == EnumTypeBienContrat.VP);
		}
		
		/// <summary>
		/// Possible si :
		///		- Le bien du contrat est une voiture particulière (VP)
		/// </summary>
		/// <param name="typeBien">Type de bien (VP, ...)</param>
		/// <returns>Valeur du droit assujetti TVTS</returns>
		public static bool PossibleSaisirAssujettiTVTS(EnumTypeBienContrat? typeBien)
		{
			return (typeBien.HasValue && typeBien.Value == EnumTypeBienContrat.VP);
		}

		/// <summary>
		/// Possible si :
		///		- Le bien du contrat est une voiture particulière (VP) ou un véhicule utilitaire (VU)
		/// </summary>
		/// <param name="typeBien">Type de bien (VP, ...)</param>
		/// <returns>Valeur du droit assujetti TVTS</returns>
		public static bool PossibleSaisirZoneTVTS(EnumTypeBienContrat? typeBien)
		{
			// The vehicle-tax area is open to both passenger cars and utility vehicles. The tax
			// flag itself is for passenger cars only.
			return (typeBien.HasValue && (typeBien.Value == EnumTypeBienContrat.VP || typeBien.Value == EnumTypeBienContrat.VU));
		}

		/// <summary>
		/// Vérifie si le type de bien est un véhicule (VP ou VU)
		/// </summary>
		/// <param name="typeBien">Type de bien du contrat</param>
		/// <returns>Faux</returns>
		/// <remarks>
		/// Trace une erreur RedLabel dans le résultat métier si ce n'est pas le cas
		/// </remarks>
		public static bool VerifierContratVehicule(EnumTypeBienContrat typeBien, BusinessResult br)
		{
			// br must be non-null, because violations are added to it directly.
			if (typeBien != EnumTypeBienContrat.VP && typeBien != EnumTypeBienContrat.VU) { br.Violations.Add(BusinessErrorKindsCompta.Contrats.TypeBienContratVehiculeIncorrect, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeBienContratVehiculeIncorrect); }
			return false;
		}

		/// <summary>
		/// Vérifie si le type de bien n'est pas un véhicule (VP ou VU)
		/// </summary>
		/// <param name="typeBien">Type de bien du contrat</param>
		/// <returns>Faux</returns>
		/// <remarks>
		/// Trace une erreur RedLabel dans le résultat métier si ce n'est pas le cas
		/// </remarks>
		public static bool VerifierContratNonVehicule(EnumTypeBienContrat typeBien, BusinessResult br)
		{
			if (typeBien == EnumTypeBienContrat.VP || typeBien == EnumTypeBienContrat.VU) { br.Violations.Add(BusinessErrorKindsCompta.Contrats.TypeBienContratNonVehiculeIncorrect, BusinessViolationLevel.Error, ContratsErrorsCodes.TypeBienContratNonVehiculeIncorrect); }
			return false;
		}

		/// <summary>
		/// Possible si :
		///		- Le bien du contrat n'est pas une voiture particulière (VP) ou un véhicule utilitaire (VU)
		/// </summary>
		/// <param name="typeBien">Type de bien (VP, ...)</param>
		/// <returns>Vrai</returns>
		public static bool PossibleSaisirTaxeFonciere(EnumTypeBienContrat typeBien)
		{
			// Property tax applies only to goods that are not vehicles.
			return typeBien != EnumTypeBienContrat.VP && typeBien != EnumTypeBienContrat.VU;
		}

		/// <summary>
		/// Possible si :
		///		- Gestion immo pour le dossier
		///		- Numéro de compte d'immobilisation saisi
		///		- Dans le cas où la date d'amortissement n'est pas nulle, vérifie que la date est entre le premier exercice ouvert et l'exercice ouvert suivant.
		/// </summary>
		/// <param name="gererImmo">Le dossier gère les immobilisations</param>
		/// <param name="numeroCompteImmobilisation">Le numéro de compte d'immobilisation</param>
		/// <param name="dateDebutAmortissement">La date de début d'amortissement du contrat</param>
		/// <param name="dateDebutPremierExerciceOuvert">La date de début du premier exercice ouvert du dossier</param>
		/// <param name="estAmortissable">Le contrat est amortissable</param>
		/// <returns>Vrai si possible de saisir booléen amortissement antérieur</returns>
		public static bool PossibleSaisirAnterieur(bool gererImmo, string numeroCompteImmobilisation, DateTime? dateDebutAmortissement, DateTime? dateDebutPremierExerciceOuvert, bool estAmortissable)
		{
			// All the immo conditions must hold first: the file handles immo, an asset account is
			// set, and the contract is depreciable.
			if (!PossibleSaisirZonesCriteresCalculAmortissement(gererImmo, numeroCompteImmobilisation, estAmortissable)) { return false; }
			if (dateDebutAmortissement == null) { return false; }
			if (dateDebutPremierExerciceOuvert == null) { return false; }
			// Earlier depreciation can be entered only when depreciation starts strictly before
			// the first open year. A start on that year's first day does not qualify.
			return DateHelper.IsLessThan(dateDebutAmortissement.Value, dateDebutPremierExerciceOuvert.Value);
		}

		/// <summary>
		/// Possible si :
		///		- Le module contrat gère les visas
		/// </summary>
		/// <param name="moduleGereVisas">Si le module contrat gère les visas</param>
		/// <param name="existeDernierVisaEntite">Si il existe une date de consultation pour cette entité</param>
		/// <param name="simulation">Si le contrat est de simulation</param>
		/// <param name="dateFinExerciceVisa">La date de fin de l'exercice visé pour cette entité</param>
		/// <param name="dateFinExerciceConsultation">La date de fin de l'exercice en consultation locale (exercice consultation du contrat)</param>
		/// <returns>Si on peut poser un visa</returns>
		public static bool VerifierPossiblePoseVisaEntite(bool moduleGereVisas, bool existeDernierVisaEntite, bool simulation, DateTime? dateFinExerciceVisa, DateTime? dateFinExerciceConsultation)
		{
			BusinessResult result;
			// Any violation from the simulation check refuses the sign-off before the dates are
			// looked at.
			VisaRules.VerifierPoseVisaEntite(simulation, out result);
			if (result.HasViolations()) { return false; }

            // A sign-off can be placed only when the module handles sign-offs. In addition, either
            // there has never been an entity sign-off, or the last signed-off year ends strictly
            // before the year being viewed.
            return moduleGereVisas && (!existeDernierVisaEntite || DateHelper.IsLessThan(dateFinExerciceVisa, dateFinExerciceConsultation));
		}

		/// <summary>
		/// Vérifier si le rachat est possible suivant le visa module et le visa entité
		/// Si le visa est de type pose, il n'est pas possible de faire le rachat, un superviseur doit d'abord retirer le visa
		/// </summary>
		/// <param name="enumTypeVisaModule">Le type de visa Module</param>
		/// <param name="enumTypeVisaEntite">Le type de visa Entité</param>
		/// <returns>Résultat métier</returns>
		public static BusinessResult VerifierRachatPossible(EnumTypeVisa enumTypeVisaModule, EnumTypeVisa enumTypeVisaEntite)
		{
			// Each sign-off type is tested on its own, so both placed gives two violations.
			BusinessResult result = new BusinessResult();
			if (enumTypeVisaModule == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.RachatImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.RachatImpossibleVisaModulePose); }
			if (enumTypeVisaEntite == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.RachatImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.RachatImpossibleVisaEntitePose); }
			return result;
		}
		/// <summary>
		/// Vérifier s'il est possible de faire une annulation de levé d'option en fonction des visas (modules et entités) posés.
		/// </summary>
		/// <param name="enumTypeVisaModule">Le type de visa Module</param>
		/// <param name="enumTypeVisaEntite">Le type de visa Entité</param>
		/// <returns>Résultat métier</returns>
		public static BusinessResult VerifierAnnulationRachatPossible(EnumTypeVisa enumTypeVisaModule, EnumTypeVisa enumTypeVisaEntite)
		{
			BusinessResult result = new BusinessResult();
			if (enumTypeVisaModule == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.AnnulationRachatImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.AnnulationRachatImpossibleVisaModulePose); }
			if (enumTypeVisaEntite == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.AnnulationRachatImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.AnnulationRachatImpossibleVisaEntitePose); }

			return result;
		}

		/// <summary>
		/// Vérifie si la résiliation est possible suivant le visa module et le visa entité
		/// Si le visa est de type pose, il n'est pas possible de faire le rachat, un superviseur doit d'abord retirer le visa
		/// </summary>
		/// <param name="enumTypeVisaModule">Le type de visa Module</param>
		/// <param name="enumTypeVisaEntite">Le type de visa Entité</param>
		/// <returns>Résultat métier</returns>
		public static BusinessResult VerifierResiliationPossible(EnumTypeVisa enumTypeVisaModule, EnumTypeVisa enumTypeVisaEntite)
		{
			BusinessResult result = new BusinessResult();
			if (enumTypeVisaModule == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.ResiliationImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.ResiliationImpossibleVisaModulePose); }
			if (enumTypeVisaEntite == EnumTypeVisa.Pose) { result.Violations.Add(BusinessErrorKindsCompta.Contrats.ResiliationImpossible, BusinessViolationLevel.Error, ContratsErrorsCodes.ResiliationImpossibleVisaEntitePose); }

			return result;
		}
		/// <summary>
		/// Remarque : Pas de traitement du droit, l'utilisateur courant a un droit exclusif
		/// Possible si :
		///   Contrat non simulation
		///   Pas de résiliation
		///   Pas de visa entité
		///   Pas de visa module
		///   Pas d'exercice client clos
		/// </summary>
		/// <param name="dateRachat">La date de rachat du contrat</param>
		/// <param name="dateResiliation">La date de résiliation du contrat</param>
		/// <param name="simulation">Contrat de simulation</param>
		/// <param name="dateDernierVisaEntite">Date du dernier visa entité</param>
		/// <param name="dateDernierVisaModule">Date du dernier visa module contrat</param>
		/// <param name="dateFinDernierExerciceClos">Date de fin du dernier exercice clos client</param>
		/// <returns>Si l'on peut poser une levée d'option</returns>
		public static bool PossibleModifierLeveeOption(DateTime? dateRachat, DateTime? dateResiliation, bool? simulation, DateTime? dateDernierVisaEntite, DateTime? dateDernierVisaModule, DateTime? dateFinDernierExerciceClos)
		{
			// Contrat résilié
			if (dateResiliation != null) { return false; }

			// Contrat simulation
			if (simulation != null && simulation.Value) { return false; }

			// Visa/clos
			DateTime? dateMax = DateTimeHelper.MaximumDate(dateDernierVisaEntite, dateDernierVisaModule, dateFinDernierExerciceClos);
			// An option date equal to the latest sign-off or closing date is still allowed,
			// because the test is strictly less than.
			if (dateMax != null && dateRachat.IsLessThan(dateMax)) { return false; }

			// OK !
			return true;
		}

		/// <summary>
		/// Remarque : Pas de traitement du droit, l'utilisateur courant a un droit exclusif
		/// Possible si :
		///   Contrat non simulation
		///   Pas de rachat
		///   Pas de visa entité
		///   Pas de visa module
		///   Pas d'exercice client clos
		/// </summary>
		/// <param name="dateResiliation">La date de résiliation du contrat</param>
		/// <param name="dateRachat">La date de rachat du contrat</param>
		/// <param name="simulation">Contrat de simulation</param>
		/// <param name="dateDernierVisaEntite">Date du dernier visa entité</param>
		/// <param name="dateDernierVisaModule">Date du dernier visa module contrat</param>
		/// <param name="dateFinDernierExerciceClos">Date de fin du dernier exercice clos client</param>
		/// <returns>Si l'on peut poser une résiliation</returns>
		public static bool PossibleModifierResiliation(DateTime? dateResiliation, DateTime? dateRachat, bool? simulation, DateTime? dateDernierVisaEntite, DateTime? dateDernierVisaModule, DateTime? dateFinDernierExerciceClos)
		{
			// Contrat levé d'option
			if (dateRachat != null) { return false; }

			// Contrat simulation
			if (simulation != null && simulation.Value) { return false; }

			// Visa/clos
			DateTime? dateMax = DateTimeHelper.MaximumDate(dateDernierVisaEntite, dateDernierVisaModule, dateFinDernierExerciceClos);
			// A termination on the barrier date itself is allowed.
			if (dateMax != null && dateResiliation.IsLessThan(dateMax)) { return false; }

			// OK !
			return true;
		}

		#endregion

		#region Calculs récupérations
		/// <summary>
		/// Calcul le montant TTC 
		/// -> TTC = HT + TVA
		/// </summary>
		/// <param name="montantHT">Le montant HT</param>
		/// <param name="montantTVA">Le montant de la TVA</param>
		/// <returns>Le montant TTC</returns>
		public static decimal? CalculerMontantTTC(decimal? montantHT, decimal? montantTVA)
		{
			return DecimalHelper.Add(montantHT, montantTVA);
		}

		/// <summary>
		/// Calcul le montant de la TVA
		/// -> TVA = HT * TauxTVA
		/// </summary>
		/// <param name="dossierGereTVA">Si le dossier gère la TVA</param>
		/// <param name="tvaNonRecuperable">Si la TVA n'est pas récupérable</param>
		/// <param name="montantHT">Montant HT</param>
		/// <param name="tauxTVA">Le montant du taux de TVA</param>
		/// <returns>Le montant de la TVA</returns>
		public static decimal? CalculerMontantTVA(bool dossierGereTVA, bool tvaNonRecuperable, decimal? montantHT, decimal? tauxTVA)
		{
			// Returns null, not 0, when the file does not handle VAT or the VAT is not
			// recoverable. A null here then makes the total in CalculerMontantTTC depend on how
			// DecimalHelper.Add treats null.
			if (dossierGereTVA && !tvaNonRecuperable) { return ComptaRules.AppliquerTauxMontant(tauxTVA, montantHT); }
			return null;
		}


		#endregion

		#region Plafond d'amortissement et amortissement excedentaire

		/// <summary>
		/// Cette méthode n'est pas dans le stock mais cela permet de conserver le tableau dans le code des règles de gestion
		/// Calculer le plafond d'amortissement d'un véhicule particulier suivant les critères : 
		/// </summary>
		/// <param name="datePremiereMiseCirculation">La date de première mise en circulation</param>
		/// <param name="dateRealisation">La date de réalisation</param>
		/// <param name="niveauEmissionCO2">Le nivau d'émission de CO2</param>
		/// <param name="categorieVehicule">La catégorie du véhicule</param>
		/// <param name="br">BusinessResult valeur retournée</param>
		public static decimal? CalculerPlafondAmortissementRetenuVP(DateTime? datePremiereMiseCirculation, DateTime? dateRealisation, decimal? niveauEmissionCO2, EnumCategorieVehicule categorieVehicule, ref BusinessResult br)
		{
			// Liste des conditions nécessaire au calcul du plafond d'amortissement
			var refDateMinimum = new DateTime(1899, 12, 30);
			// The 1899-12-30 reference date is treated like null, as an unset date. A missing
			// realisation date is reported here and then stops the lookup through the success test
			// below.
			if (dateRealisation == null || DateHelper.IsEqualTo(dateRealisation, refDateMinimum))
			{ BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DateRealisationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DateRealisationNonRenseignee); }

			// The first registration date is required only for realisations before the cut-over
			// year. From then on, every table row accepts any registration date, or only a lower
			// bound.
			if (DateHelper.IsLessThan(dateRealisation, new DateTime(2017, 1, 1)))
			{
				if (datePremiereMiseCirculation == null || DateHelper.IsEqualTo(datePremiereMiseCirculation, refDateMinimum))
				{ BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.DatePremiereMiseCirculationNonRenseignee, BusinessViolationLevel.Error, ContratsErrorsCodes.DatePremiereMiseCirculationNonRenseignee); }
			}

			if (niveauEmissionCO2 == null) { BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Contrats.NiveauCO2NonRenseigne, BusinessViolationLevel.Error, ContratsErrorsCodes.NiveauCO2NonRenseigne); }

			// Returns null as soon as br is not a success. This includes violations the caller
			// placed in br before this call, not only the missing-data checks just made.
			if (br != null && !br.IsSuccess) { return null; }

			// Ligne du tableau correspondant aux arguments d'entrées
			var ligne = TableauDeterminationPlafondAmortissement.FirstOrDefault(l => LigneTableCorrespondCriteres(l, datePremiereMiseCirculation.GetValueOrDefault(), dateRealisation.Value, niveauEmissionCO2.Value, categorieVehicule));

			// A row whose cap is null yields null, the same as when no row matches. The caller
			// cannot tell the two apart.
			if (ligne != null) { return ligne.PlafondAmortissement; }

			return null;
		}

		/// <summary>
		/// One row of the cap table. A vehicle matches when its first registration date,
		/// acquisition date, CO2 level and category all fall inside the row's inclusive ranges.
		/// </summary>
		private class LigneTableauDeterminationPlafondAmortissement
		{
			public DateTime DatePremiseMiseCirculationDebut { get; set; }
			public DateTime DatePremiseMiseCirculationFin { get; set; }
			public DateTime DateAcquisitionDebut { get; set; }
			public DateTime DateAcquisitionFin { get; set; }
			public decimal EmissionCO2Mini { get; set; }
			public decimal EmissionCO2Maxi { get; set; }
			public List<EnumCategorieVehicule> ListeCategorieVehicule { get; set; }
			/// <summary>
			/// Null means no cap applies for the row. The caller gets null back.
			/// </summary>
			public decimal? PlafondAmortissement { get; set; }
		}

		/// <summary>
		/// The cap table, grouped by acquisition period. Within each period, the CO2 bands are
		/// contiguous in whole units up to decimal.MaxValue, so any whole emission value finds a
		/// row.
		/// </summary>
		private static readonly List<LigneTableauDeterminationPlafondAmortissement> TableauDeterminationPlafondAmortissement = new List<LigneTableauDeterminationPlafondAmortissement>() {

		#region Avant 2017

			new LigneTableauDeterminationPlafondAmortissement() {
				// Open lower bound on registration: this row catches every vehicle registered
				// before the next row's start.
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = new DateTime(1993, 10, 31),
				DateAcquisitionDebut = DateTime.MinValue,
				DateAcquisitionFin = new DateTime(2016, 12, 31),
				EmissionCO2Mini = decimal.MinValue,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = null
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(1993, 11, 1),
				DatePremiseMiseCirculationFin = new DateTime(1996, 10, 31),
				DateAcquisitionDebut = DateTime.MinValue,
				DateAcquisitionFin = new DateTime(2016, 12, 31),
				EmissionCO2Mini = decimal.MinValue,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 15244.9M
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(1996, 11, 1),
				DatePremiseMiseCirculationFin = new DateTime(2004, 06, 01),
				DateAcquisitionDebut = DateTime.MinValue,
				DateAcquisitionFin = new DateTime(2016, 12, 31),
				EmissionCO2Mini = decimal.MinValue,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2004, 06, 02),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = DateTime.MinValue,
				DateAcquisitionFin = new DateTime(2005, 12, 31),
				EmissionCO2Mini = decimal.MinValue,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2004, 06, 02),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2006, 1, 1),
				DateAcquisitionFin = new DateTime(2016, 12, 31),
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 200,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2004, 06, 02),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2006, 1, 1),
				DateAcquisitionFin = new DateTime(2016, 12, 31),
				EmissionCO2Mini = 201,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 9900
			},

		#endregion
			
		#region 2017

			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2017, 1, 1),
				DateAcquisitionFin = new DateTime(2019, 12, 31),
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2017, 1, 1),
				DateAcquisitionFin = new DateTime(2019, 12, 31),
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 59,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2017, 1, 1),
				DateAcquisitionFin = new DateTime(2017, 12, 31),
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 155,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2017, 1, 1),
				DateAcquisitionFin = new DateTime(2017, 12, 31),
				EmissionCO2Mini = 156,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 9900
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2018, 1, 1),
				DateAcquisitionFin = new DateTime(2018, 12, 31),
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 150,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2018, 1, 1),
				DateAcquisitionFin = new DateTime(2018, 12, 31),
				EmissionCO2Mini = 151,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 9900
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2019, 1, 1),
				DateAcquisitionFin = new DateTime(2019, 12, 31),
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 140,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2019, 1, 1),
				DateAcquisitionFin = new DateTime(2019, 12, 31),
				EmissionCO2Mini = 141,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 9900
			},

		#endregion

		#region 2020

			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 1, 1),
				DateAcquisitionFin = new DateTime(2020, 02, 29),
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 1, 1),
				DateAcquisitionFin = new DateTime(2020, 02, 29),
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 59,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 1, 1),
				DateAcquisitionFin = new DateTime(2020, 02, 29),
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 135,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 1, 1),
				DateAcquisitionFin = new DateTime(2020, 02, 29),
				EmissionCO2Mini = 136,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeToutesCategories(),
				PlafondAmortissement = 9900
			},

			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 49,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 50,
				EmissionCO2Maxi = 165,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 166,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 9900
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 59,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 135,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2020, 3, 1),
				DateAcquisitionFin = new DateTime(2020, 12, 31),
				EmissionCO2Mini = 136,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 9900
			},
			#endregion

			#region 2021

			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 49,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 50,
				EmissionCO2Maxi = 160,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = new DateTime(2009,5, 1),
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 161,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeCategoriesM1M2N1N2(),
				PlafondAmortissement = 9900
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 0,
				EmissionCO2Maxi = 19,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 30000
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 20,
				EmissionCO2Maxi = 59,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 20300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 60,
				EmissionCO2Maxi = 130,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 18300
			},
			new LigneTableauDeterminationPlafondAmortissement() {
				DatePremiseMiseCirculationDebut = DateTime.MinValue,
				DatePremiseMiseCirculationFin = DateTime.MaxValue,
				DateAcquisitionDebut = new DateTime(2021, 1, 1),
				DateAcquisitionFin = DateTime.MaxValue,
				EmissionCO2Mini = 131,
				EmissionCO2Maxi = decimal.MaxValue,
				ListeCategorieVehicule = ListeCategoriesSansM1M2N1N2(),
				PlafondAmortissement = 9900
			}


			#endregion
			
		};

		/// <summary>
		/// Every bound is inclusive. Because the CO2 bounds are whole numbers (for example 0–19
		/// then 20–59), a fractional emission lying between two rows, such as 19.5, matches no row
		/// and yields null.
		/// </summary>
		private static bool LigneTableCorrespondCriteres(LigneTableauDeterminationPlafondAmortissement ligne, DateTime datePremiereMiseCirculation, DateTime dateAcquisition, decimal EmissionCO2, EnumCategorieVehicule categorieVehicule)
		{
			// Row bounds use DateTime.MinValue and MaxValue to mean open-ended, so those rows
			// match any date on that side.
			return DateHelper.IsGreaterThanOrEqualTo(datePremiereMiseCirculation, ligne.DatePremiseMiseCirculationDebut) &&
					  DateHelper.IsLessThanOrEqualTo(datePremiereMiseCirculation, ligne.DatePremiseMiseCirculationFin) &&
					  DateHelper.IsGreaterThanOrEqualTo(dateAcquisition, ligne.DateAcquisitionDebut) &&
					  DateHelper.IsLessThanOrEqualTo(dateAcquisition, ligne.DateAcquisitionFin) &&
					  EmissionCO2 >= ligne.EmissionCO2Mini &&
					  EmissionCO2 <= ligne.EmissionCO2Maxi &&
					  ligne.ListeCategorieVehicule.Contains(categorieVehicule);
		}
		#endregion

		#region Calculs liés à l'échéancier

		/// <summary>
		/// Calcul le nombre de mois en année et le nombre de mois dans l'année par rapport au nombre de période 
		/// et la périodicité du contrat. Cela sert à connaître la durée du contrat d'un point de vue comptable.
		/// </summary>
		/// <param name="nombrePeriodes">Numéro de la période (CIF)</param>
		/// <param name="periodicite">Périodicité du contrat (Mensuel, Trimestriel, Semestriel, Annuel)</param>
		/// <param name="nombreAnnees">(BusinessVariable) Le nombre de mois en année correspondant</param>
		/// <param name="nombreMois">(BusinessVariable) Le nombre de mois dans l'année correspondant</param>
		/// <exception cref="ArgumentException">Le nombre de période est inférieur à zéro.</exception>
		public static void ObtenirNombreMoisAnneesFinancement(int nombrePeriodes, EnumPeriodiciteContrat periodicite, out int nombreAnnees, out int nombreMois)
		{
			// Zero periods are accepted and give 0 years and 0 months. Only a negative count
			// throws.
			if (nombrePeriodes < 0) { throw new ArgumentException("nombrePeriodes < 0", "nombrePeriodes"); }

			// Months are derived from the periodicity, so for example 10 quarterly periods give 30
			// months. Those months are then split into whole years and leftover months.
			int nombreTotalMois = periodicite.ObtenirNombreMois(nombrePeriodes);
			DateTimeHelper.GetYearMonthOfMonthNumber(nombreTotalMois, out nombreAnnees, out nombreMois);
		}
		#endregion

		#region Calcul liés à l'amortissement

		/// <summary>
		/// Calcul l'amortissement antérieur
		/// </summary>
		/// <param name="dateFinExercice">La date de fin d'exercice</param>
		/// <param name="dateDebutAmortissement">La date de début d'amortissement</param>
		/// <param name="dateSortieBien">La date de sortie du bien</param>
		/// <param name="nombreAnneesAmortissement">Le nombre d'années d'amortissement</param>
		/// <param name="nombreMoisAmortissement">Le nombre de mois d'amortissement</param>
		/// <param name="montantAmortissement">Le montant de l'amortissement</param>
		/// <param name="estNonAmortissable">Le montant est-il non amortissable</param>
		/// <param name="nbDecimalesMontant">le nombre de dédimale du montant</param>
		/// <param name="br">Résultat métier</param>
		/// <returns>Le montant d'amortissement économique.</returns>
		public static decimal? CalculerAmortissementAnterieur(DateTime dateFinExercice, DateTime dateDebutAmortissement, DateTime? dateSortieBien, int nombreAnneesAmortissement, int nombreMoisAmortissement, decimal montantAmortissement, bool estNonAmortissable, int nbDecimalesMontant, ref BusinessResult br)
		{
			// The calculation period runs from the depreciation start to the given year end.
			var periode = new PeriodeImmoComptable() { DateDebutPeriode = dateDebutAmortissement, DateFinPeriode = dateFinExercice };
			var criteres = new CriteresCalculImmoComptable();
			criteres.CriteresSimples = new CriteresSimplesImmoComptable()
			{
				DateAmort = dateDebutAmortissement,
				DateSortieBien = dateSortieBien,
				NombreAnneeAmort = nombreAnneesAmortissement,
				NombreMoisAmort = nombreMoisAmortissement,
				ModeAmort = estNonAmortissable ? EnumModeAmortImmo.NonAmortissable : EnumModeAmortImmo.ParCorrespondance,
				MontantAmort = montantAmortissement,
			};

			BusinessResult resultBr;
			// The amount is rounded to the file's number of decimals before it is returned.
			var result = MoteurCalculPlanAmort.CalculerMontantAmortEcomomiqueHorsPlan(periode, criteres, 0, out resultBr).ArrondirMontant(nbDecimalesMontant);

			if (resultBr.HasViolations()) { BusinessResultHelperCompta.MergeViolations(ref br, resultBr); return null; }
			else { return result; }
		}

		/// <summary>
		/// Calcul des charges nettes de la période (depuis l'exercice ouvert).
		/// </summary>
		/// <param name="chargesCADebut">Montant de la charge à percevoir en début d'exercice</param>
		/// <param name="chargesAPDebut">Montant des charges à payer en début d'exercice</param>
		/// <param name="loyersPeriode">Montant des loyers de la période</param>
		/// <param name="montantCCA">Montant des charges à percevoir en fin d'exercice</param>
		/// <param name="montantCAP">Montant des charges à payer en fin d'exercice</param>
		/// <returns>Charge nette</returns>
		public static decimal CalculerChargesNettes(decimal? chargesCADebut, decimal? chargesAPDebut, decimal? loyersPeriode, decimal? montantCCA, decimal? montantCAP)
		{
			// Opening prepaid minus opening accrued, plus rents, minus closing prepaid, plus
			// closing accrued. Nulls count as 0. For example, 100 - 50 + 1200 - 200 + 80 = 1130.
			return chargesCADebut.GetValueOrDefault() -
				  chargesAPDebut.GetValueOrDefault() +
				  loyersPeriode.GetValueOrDefault() -
				  montantCCA.GetValueOrDefault() +
				  montantCAP.GetValueOrDefault();
		}
		#endregion
		
		#region Raiprochements Contrats/Comptabilité comptable

		/// <summary>
		/// Calcul de l'écart comptabilité/contrat.
		/// Si l'écart est différent de 0 alors on est en représentant de la comptabilité.
		/// </summary>
		/// <param name="montantCompta">Montant comptabilisé en compta fixe</param>
		/// <param name="montantContrat">Montant représentant le contrat</param>
		/// <returns>Ecart entre la comptabilité et les contrats</returns>
		public static decimal CalculerEcartComptaContrat(decimal montantCompta, decimal montantContrat)
		{
			// Positive when the books show more than the contracts, negative when they show less.
			return montantCompta - montantContrat;
		}

		#endregion


		#region Numero dégressif
		/// <summary>
		/// Récupérer le prochain pour d'ordre
		/// </summary>
		/// <param name="dernierNumeroOrdre">Le dernier numéro d'ordre</param>
		/// <returns>Le prochain numéro d'ordre</returns>
		public static int ObtenirProchainNumeroOrdre(int? dernierNumeroOrdre)
		{
			// Numbering restarts at 1 when there is no previous number or it is negative.
			// Otherwise it is the previous number plus 1, for example 41 gives 42. This method
			// does not apply the 9999 upper bound that VerifierNumeroOrdre enforces.
			if (dernierNumeroOrdre == null || dernierNumeroOrdre < 0) { return 1; }

			return dernierNumeroOrdre.Value + 1;
		}
		#endregion

		#region Règles de gestion amortissement excédentaire
		/// <summary>
		/// Calcul du montan de le prt loyer non deductible à reintégrer
		/// </summary>
		/// <param name="contrat">le contrat</param>
		/// <param name="montantPlafond">le montant du plafond de cloture</param>
		/// <param name="dateDebutExercice">date debut exercice</param>
		/// <param name="dateFinExercice">date fin exercice</param>
		/// <param name="dateFinAmort">date fin d'amortissement du contrat</param>
		/// <param name="nombreDecimales">nombre de decimale</param>
		/// <returns>montant</returns>
		public static decimal CalculerMontantLoyerNonDeductibleAReintegrer(Contrat contrat, decimal montantPlafond, DateTime dateDebutExercice, DateTime dateFinExercice, DateTime dateFinAmort, int nombreDecimales)
		{
			// Missing amounts are taken as 0 so the formula below runs on plain decimals.
			decimal montantOrigine = contrat.Description.MontantOrigine ?? 0.0M;
			decimal montantTVA = contrat.Description.MontantTVA ?? 0.0M;
			decimal plafondAmortissementRetenu = contrat.VehiculeParticulier.VehiculeParticulierComptable.MontantPlafondAmort ?? 0.0M;
			DateTime dateRealisation = contrat.Description.DateRealisation;
			// DateRealisation is read as a non-nullable date here, unlike the nullable realisation
			// dates taken by the checks above.
			decimal montantAReintegrer;
			decimal montantHTAReintegrer;
			int nombreJours = 0;

			// Returns 0 when the gross cost is below the contract's own stored cap or below the
			// montantPlafond argument, so nothing is added back. A missing stored cap counts as 0.
			if (montantOrigine + montantTVA - plafondAmortissementRetenu < 0 || montantOrigine + montantTVA - montantPlafond < 0) { return 0.0M; }

			decimal utilisationDurabbleContrat = CalculerDureePourCalculPartAmortExced(contrat);
			// The part of the cost above the cap, as a share of the gross cost, applied to the
			// yearly share of the pre-tax cost. For example, with cost 20000, VAT 4000, cap 18000
			// and a yearly share of 0.2 (5 years): (24000 - 18000) / 24000 = 0.25, then 0.25 * 0.2
			// * 20000 = 1000. The cap used here is the montantPlafond argument, not the contract's
			// own cap that the early exit above reads.
			decimal montantPartAmortissementExcedentaire = ((montantOrigine + montantTVA - montantPlafond) / (montantOrigine + montantTVA)) * (utilisationDurabbleContrat * montantOrigine);
			// Adds back VAT in the same ratio as the contract's VAT to its pre-tax cost. With the
			// numbers above: 1000 + 1000 * (4000 / 20000) = 1200.
			montantHTAReintegrer = montantPartAmortissementExcedentaire + montantPartAmortissementExcedentaire * (montantTVA / montantOrigine);

			// On calcul le nombre de jour rapporté à une année de 360 jours
			if (dateRealisation.IsGreaterThanOrEqualTo(dateDebutExercice) && dateRealisation.IsLessThanOrEqualTo(dateFinExercice))
			{
				// Day count uses the 360-day convention, so a full year is 360 and each month
				// counts alike, unlike calendar days.
				nombreJours = dateRealisation.NombreDeJoursEntreDeuxDatesEnBase360(dateFinExercice);
			}
			else if (dateFinAmort.IsLessThan(dateDebutExercice))
			{
				nombreJours = 0;
			}
			else if (dateFinAmort.IsLessThanOrEqualTo(dateFinExercice))
			{
				nombreJours = dateDebutExercice.NombreDeJoursEntreDeuxDatesEnBase360(dateFinAmort);
			}
			else
			{
				// The depreciation runs past this year and did not start in it, so the whole year
				// is charged.
				nombreJours = 360;
			}

			// Prorates the yearly amount by days on a 360-day year. For example, 1200 * (180 /
			// 360) = 600. The 360M literal keeps the division in decimal, so it is not integer
			// division.
			montantAReintegrer = montantHTAReintegrer * (nombreJours / 360M);

			return montantAReintegrer.ArrondirMontant(nombreDecimales);
		}

		/// <summary>
		/// Calculer la durée en pourcentage
		/// </summary>
		/// <param name="contrat">contrat</param>
		/// <returns>duree en pourcentage</returns>
		public static decimal CalculerDureePourCalculPartAmortExced(Contrat contrat)
		{
			int? nombreAnneesAmortissement, nombreMoisAmortissement;

			ImmoContrat immo = contrat.ImmoContrat;

			// Depreciation criteria on the contract's immo part take precedence. The schedule's
			// period count is used only when there is no immo part or it has no criteria.
			if (immo != null && immo.CriteresAmortissement != null)
			{
				// Missing years or months count as 0.
				nombreAnneesAmortissement = immo.CriteresAmortissement.NombreAnneeAmort ?? 0;
				nombreMoisAmortissement = immo.CriteresAmortissement.NombreMoisAmort ?? 0;
			}
			else
			{
				// This branch reads the schedule criteria without a null check, so a contract that
				// has no immo criteria must carry CriteresCalculEcheancier with its
				// CriteresSimples.
				int nbPeriodeContrat = contrat.CriteresCalculEcheancier.CriteresSimples.NbPeriode;
				// Converts the period count to months. Monthly periods and any periodicity not
				// listed fall through unchanged, so they are taken as months already.
				switch (contrat.CriteresCalculEcheancier.CriteresSimples.PeriodiciteContrat)
				{
					// Annual periods are 12 months, half-years 6 and quarters 3.
					case (EnumPeriodiciteContrat.Annuel): nbPeriodeContrat = nbPeriodeContrat * 12; break;
					case (EnumPeriodiciteContrat.Semestriel): nbPeriodeContrat = nbPeriodeContrat * 6; break;
					case (EnumPeriodiciteContrat.Trimestriel): nbPeriodeContrat = nbPeriodeContrat * 3; break;
				}

				// Splits the total months into whole years and the leftover months. For example,
				// 10 quarterly periods give 30 months, which is 2 years and 6 months.
				nombreAnneesAmortissement = nbPeriodeContrat / 12;
				nombreMoisAmortissement = nbPeriodeContrat - (nombreAnneesAmortissement.Value * 12);
			}

			// The linear rate comes back as a percentage. Dividing by 100 gives the fraction that
			// the excess-depreciation formula multiplies by. For example, 20 becomes 0.2.
			decimal temp = ((decimal)CaracteristiquesImmoExterneRules.CalculerTauxAmortLineaire(nombreAnneesAmortissement.Value, nombreMoisAmortissement.Value)) / 100M;

			return temp;
		}
		#endregion

		#region Règles de gestion liées au rachat/résiliation
		/// <summary>
		/// Calcul de la date de cession
		/// </summary>
		/// <param name="dateRachat">Date de rachat</param>
		/// <param name="dateResiliation">Date de résiliation</param>
		/// <returns>La date de cession</returns>
		public static DateTime? CalculerDateCession(DateTime? dateRachat, DateTime? dateResiliation)
		{
			// The disposal date is the later of the option and termination dates. The checks above
			// keep a contract from carrying both.
			return DateTimeHelper.MaximumDate(dateRachat, dateResiliation);
		}
		#endregion

		#region Informations liées au contrat immo

		/// <summary>
		/// S'il gère l'immo et que le compte d'immobilisation est renseigné
		/// </summary>
		/// <param name="gererImmo">Si le dossier gère l'immo</param>
		/// <param name="compteImmobilisation">Le numéro de compte d'immobilisation est renseigné</param>
		/// <returns>S'il faut instancier la partie immo du contrat</returns>
		public static bool InstancierPartieImmoContrat(bool gererImmo, string compteImmobilisation)
		{
			// An empty account counts as unset, the same as null.
			return gererImmo && !string.IsNullOrEmpty(compteImmobilisation);
		}

		#endregion

		#region Règles liées à la consultation des contrats
		/// <summary>
		/// Trace de rachat ou résiliation est inférieure ou égale à la date de reference (ou cas)
		/// </summary>
		/// <param name="contrat">Le contrat</param>
		/// <param name="dateReference">La date de référence</param>
		/// <returns>Vrai si la levée d'option est inférieure à la date de référence</returns>
		public static bool EstContratTermineDansExercice(Contrat contrat, DateTime dateReference)
		{
			// A contract ends within the year when its option date or its termination date is on
			// or before the reference date.
			if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat != null && DateHelper.IsLessThanOrEqualTo(contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat.Value, dateReference)) { return true; }
			if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation != null && DateHelper.IsLessThanOrEqualTo(contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation.Value, dateReference)) { return true; }
			return false;
		}
		/// <summary>
		/// le contrat est des une année maximum par rapport à la date de référence (cas Résiliable)
		/// </summary>
		public static bool EstContratAUnAnMaximum(Contrat contrat, DateTime dateReference, CalculContrat calculContrat)
		{
			// The window runs from the day after the reference date to one year later, both ends
			// included as passed to IsBetween.
			DateTime dateMinimum = dateReference.AddDays(1);
			DateTime dateMaximum = dateReference.AddYears(1);

			return EstContratEntreDeuxDate(contrat, dateReference, calculContrat, dateMinimum, dateMaximum);
		}
		/// <summary>
		/// le contrat est des une année plus un jour et qu'il se termine dans 5 ans par rapport à la date de référence (cas Résiliable)
		/// </summary>
		public static bool EstContratEntreUnAnEtCinqAns(Contrat contrat, DateTime dateReference, CalculContrat calculContrat)
		{
			// This window starts the day after the one-year mark, so it follows the one-year
			// window without overlap.
			DateTime dateMinimum = dateReference.AddYears(1).AddDays(1);
			DateTime dateMaximum = dateReference.AddYears(5);

			return EstContratEntreDeuxDate(contrat, dateReference, calculContrat, dateMinimum, dateMaximum);
		}
		/// <summary>
		/// Le contrat est entre deux dates (Personnalisé)
		/// </summary>
		public static bool EstContratEntreDeuxDate(Contrat contrat, DateTime dateReference, CalculContrat calculContrat, DateTime dateMin, DateTime dateMax)
		{
			// Pas de résiliation sinon pas possible
			if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation != null) { return false; }

			// Date de levée d'option renseignée
			DateTime dateLeveeOption = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat ?? DateTime.MinValue;

			//Si date de levée > dernière date de caclul de l'échéancier (peut être en base ou pas)
			if (DateHelper.IsGreaterThan(dateLeveeOption, calculContrat.DerEchPeriodeDateFacture) ||
				 DateHelper.IsGreaterThan(dateLeveeOption, calculContrat.DerEchPeriodeDateFinPeriode))
			{
				// The date must be strictly after the reference date and inside [dateMin,
				// dateMax].
				return DateHelper.IsGreaterThan(dateLeveeOption, dateReference) && DateHelper.IsBetween(dateLeveeOption, dateMin, dateMax);
			}

			// Si date de fin du contrat >= date de facture max
			if (DateHelper.IsGreaterThanOrEqualTo(calculContrat.DateFinContrat, calculContrat.DateFactureMaximum))
			{
				DateTime dateFin = calculContrat.DateFinContrat ?? DateTime.MinValue;
				return DateHelper.IsGreaterThan(dateFin, dateReference) && DateHelper.IsBetween(dateFin, dateMin, dateMax);
			}
			else//Sinon date de facture max
			{
				DateTime dateFactureMaximum = calculContrat.DateFactureMaximum ?? DateTime.MinValue;
				return DateHelper.IsGreaterThan(dateFactureMaximum, dateReference) && DateHelper.IsBetween(dateFactureMaximum, dateMin, dateMax);
			}
		}
		/// <summary>
		/// les date sont situées à dans plus de 5 ans par rapport à la date de référence (cas Résiliable)
		/// </summary>
		/// <param name="dateReference">La date de référence</param>
		/// <param name="contrat">Le contrat</param>
		/// <param name="calculContrat">Le calcul du contrat</param>
		/// <returns>Si le contrat est dans plus de cinq an par rapport à la date de référence</returns>
		public static bool EstContratAPlusDeCinqAns(Contrat contrat, DateTime dateReference, CalculContrat calculContrat)
		{
			// Terminated contracts are excluded, as in EstContratEntreDeuxDate.
			if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateResiliation != null) { return false; }

			//Si levée d'option
			if (contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat != null)
			{
				//Si date de levée > dernière date de caclul de l'échéancier (peut être en base ou pas)
				if (DateHelper.IsGreaterThan(contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat, calculContrat.DerEchPeriodeDateFacture) ||
					 DateHelper.IsGreaterThan(contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat, calculContrat.DerEchPeriodeDateFinPeriode))
				{
					DateTime dateLeveeOption = contrat.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat ?? DateTime.MinValue;
					// The option date counts only when it is after the reference date and at least
					// 5 years away.
					return DateHelper.IsGreaterThan(dateLeveeOption, dateReference) && dateLeveeOption.NumberOfYearsBetween(dateReference) >= 5;
				}
			}

			// Si date de fin du contrat >= date de facture max
			if (DateHelper.IsGreaterThanOrEqualTo(calculContrat.DateFinContrat, calculContrat.DateFactureMaximum))
			{
				DateTime dateFin = calculContrat.DateFinContrat ?? DateTime.MinValue;
				return DateHelper.IsGreaterThan(dateFin, dateReference) && dateFin.NumberOfYearsBetween(dateReference) >= 5;
			}
			else//Sinon date de facture max
			{
				DateTime dateFactureMaximum = calculContrat.DateFactureMaximum ?? DateTime.MinValue;
				return DateHelper.IsGreaterThan(dateFactureMaximum, dateReference) && dateFactureMaximum.NumberOfYearsBetween(dateReference) >= 5;
			}
		}

		/// <summary>
		/// Check si le contrat est ouvert.
		/// Le statut ouvert est injecté depuis l'api
		/// </summary>
		/// <param name="exerciceCreationOuvert">Si l'exercice de création du contrat est ouvert</param>
		/// <returns>Est le contrat ouvert ?</returns>
		public static bool EstOuvertExercice(bool exerciceCreationOuvert)
		{
			return true;
		}

		/// <summary>
		/// VErifie si dateRealisation est inferieur a date de visa entite
		/// </summary>
		/// <returns>true ou false</returns>
		public static bool EstViseEntite(DateTime? dateRealisation, DateTime? dateFinExerciceVisaContrat)
		{
			// A contract with no realisation date is never counted as signed off.
			if (!dateRealisation.HasValue) { return false; }
			// The comparison is exact, and realisation on the signed-off year end counts as signed
			// off.
			if (DateHelper.IsLessThanOrEqualTo(dateRealisation, dateFinExerciceVisaContrat, DateComparisonType.DateAndTime)) { return true; }
			return false;
		}
		#endregion

		#region Validations object
		internal static string GetKeyResource(string nomRessourceCourt)
		{
			// Builds the full resource key. For example, "CompteContratHorsRadical" becomes
			// "ComptaGenerale.Contrat.ContratsErrors.CompteContratHorsRadical".
			return "ComptaGenerale.Contrat.ContratsErrors." + nomRessourceCourt;
		}
		#endregion

		#region Traitement des Jokers Contrats
		/// <summary>
		/// Si la date ne correspond pas que à une date de contrat on retourne faux
		/// </summary>
		/// <param name="contratBdd">Contrat recupéré en base de donnée</param>
		/// <param name="contratVisuel">Contrat recupéré en visuel provenant du poste client</param>
		/// <returns>Retourne si les dates sontidentiques vrai si pas identiques faux</returns>
		public static bool VerifierCoherenceDateModification(Contrat contratBdd, Contrat contratVisuel)
		{
			// A contract missing from the database counts as coherent here. Otherwise, all four
			// modification timestamps must match exactly. Any write made since the client loaded
			// the contract changes one of them and makes the check fail.
			return contratBdd == null ||
							(DateHelper.IsEqualTo(contratVisuel.DateModifCriteresEcheancier, contratBdd.DateModifCriteresEcheancier, DateComparisonType.DateAndTime) &&
							DateHelper.IsEqualTo(contratVisuel.DateModifDescription, contratBdd.DateModifDescription, DateComparisonType.DateAndTime) &&
							DateHelper.IsEqualTo(contratVisuel.DateModifEcheancier, contratBdd.DateModifEcheancier, DateComparisonType.DateAndTime) &&
							DateHelper.IsEqualTo(contratVisuel.DateModifImmobilisation, contratBdd.DateModifImmobilisation, DateComparisonType.DateAndTime));
		}

		/// <summary>
		///  Vérifie pour le service de verification de la TR2203198443 que le contrat n'a pas été modifié depuis son dernier chargement
		/// </summary>
		/// <param name="contratBdd">Contrat recupéré en base de donnée</param>
		/// <param name="contratVisuel">Contrat recupéré en visuel provenant du poste client</param>
		/// <param name="br">Result de la contraineInModify</param>
		public static void VerifierDateModificationEtSuppressionContratPourModificationContrat(Contrat contratBdd,
															Contrat contratVisuel, BusinessResult br)
		{
			// The violation is attached to the client-side contract through EntitiesRef, so br
			// must be non-null.
			if (!VerifierCoherenceDateModification(contratBdd, contratVisuel))
			{
				br.EntitiesRef[contratVisuel].Violations
					.Add(BusinessErrorKindsCompta.Contrats.ContratModifieDepuisDernierChargement, BusinessViolationLevel.Error, ContratsErrorsCodes.ContratModifieDepuisDernierChargementPourModification);
			}
		}

		/// <summary>
		/// Vérifie pour le service de verification de la TR2203198443 pour la pose/retrait de visa.
		/// </summary>
		/// <param name="contratBdd">Contrat recupéré en base de donnée</param>
		/// <param name="contratVisuel">Contrat recupéré en visuel provenant du poste client</param>
		/// <param name="br">Result de la contraineInModify</param>
		public static bool VerifierDateModificationEtSuppressionContratPourVisa(Contrat contratBdd, Contrat contratVisuel, BusinessResult br)
		{
			// A deleted contract returns false with its own violation, unlike
			// VerifierCoherenceDateModification, which accepts a missing contract.
			bool valid = false;
			// Si le contrat n'a pas été supprimé
			if (contratBdd != null)
			{
				valid = VerifierCoherenceDateModification(contratBdd, contratVisuel);
				if (!valid)
				{
					br.EntitiesRef[contratVisuel].Violations
						.Add(BusinessErrorKindsCompta.Contrats.ContratModifieDepuisDernierChargement, BusinessViolationLevel.Error, ContratsErrorsCodes.ContratModifieDepuisDernierChargementPourVisa);
				}
			}
			else
			{
				br.EntitiesRef[contratVisuel].Violations
						.Add(BusinessErrorKindsCompta.Contrats.ContratSupprimeDepuisDernierChargement, BusinessViolationLevel.Error, ContratsErrorsCodes.ContratSupprimeDepuisDernierChargement);
			}

			return valid;
		}

		/// <summary>
		/// Traiter le joker {LibContrat}
		/// </summary>
		/// <param name="contrat">Le contrat (peut être nul)</param>
		/// <param name="chaineAInterpreter">Texte à parcourir</param>
		/// <returns>Chaine resultant du traitement</returns>
		public static string TraiterJoker(Contrat contrat, string chaineAInterpreter)
		{
			// A null text is treated as empty, so the result is never null.
			string chaine = chaineAInterpreter ?? "";
			string libelle;

			// A null contract replaces every placeholder with an empty string.
			libelle = contrat == null ? string.Empty : contrat.Description.Libelle;
			libelle = libelle ?? string.Empty;
			// The replacements run in a fixed order on the output of the previous one. A label
			// that itself contains a later placeholder, such as {NrContrat}, gets that placeholder
			// replaced as well. The replacement text also goes through Regex substitution, so a
			// '$' sequence in a label is read as a substitution.
			string chaine1 = Regex.Replace(chaine, JokersContrat.JokerLibContrat, libelle, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			libelle = contrat == null ? string.Empty : contrat.Description.Numero;
			libelle = libelle ?? string.Empty;
			string chaine2 = Regex.Replace(chaine1, JokersContrat.JokerNrContrat, libelle, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			string numeroOrdre = string.Empty;
			if (contrat != null)
			{
				if (contrat.Description.NumeroOrdre.HasValue)
				{
					// The order number is formatted in the current culture. A missing number gives
					// an empty string.
					numeroOrdre = contrat.Description.NumeroOrdre.Value.ToString(CultureInfo.CurrentCulture);
				}
			}

			string chaine3 = Regex.Replace(chaine2, JokersContrat.JokerNrOrdreContrat, numeroOrdre, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			// The '/' in this format is the culture's date separator, so the output varies with
			// CurrentCulture.
			string dateRealisation = contrat == null ? string.Empty : contrat.Description.DateRealisation.ToString("dd/MM/yy", CultureInfo.CurrentCulture);
			string chaine4 = Regex.Replace(chaine3, JokersContrat.JokerDtRealisationContrat, dateRealisation, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);
			return chaine4;
		}

		/// <summary>
		/// Traiter le joker {LibContrat}, {NrContrat}, {NrOrdreContrat}, {CptContrat} et {DtRealisationContrat}
		/// </summary>
		/// <param name="contrat">Le contrat (peut être nul)</param>
		/// <param name="chaineAInterpreter">Texte à parcourir</param>
		/// <param name="compteContrat">Le compte du contrat</param>
		/// <returns>Chaine resultant du traitement</returns>
		public static string TraiterJoker(Contrat contrat, string chaineAInterpreter, CompteContrat compteContrat)
		{
			// The account placeholder is replaced after the base placeholders, so text inserted
			// for them can also be rewritten here. A null account gives an empty string.
			string chaine = Regex.Replace(TraiterJoker(contrat, chaineAInterpreter), JokersContrat.JokerCptContrat, compteContrat == null ? string.Empty : compteContrat.CaracteristiqueCompteContrat.Compte, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			return chaine;
		}

		/// <summary>
		/// Remplacer le joker {MtContrat} si la valeur est true
		/// </summary>
		/// <param name="contrat">Le contrat (peut être nul)</param>
		/// <param name="chaineAInterpreter">Texte à parcourir</param>
		/// <param name="nbDecimalesArrondiMontant">nb de décimales montant monitoraire</param>
		/// <returns>Chaine resultant du traitement</returns>
		public static string TraiterJoker(Contrat contrat, string chaineAInterpreter, int nbDecimalesArrondiMontant)
		{
			// The amount is formatted with the file's rounding decimals. A null contract gives an
			// empty string.
			string chaine = Regex.Replace(TraiterJoker(contrat, chaineAInterpreter), JokersContrat.JokerMtContrat, contrat == null ? string.Empty : contrat.Description.MontantOrigine.ToStringMontantFormate(nbDecimalesArrondiMontant), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);
			return chaine;
		}

		/// <summary>
		/// Traiter les jokers {LibContrat}, {NrContrat}, {NrOrdreContrat}, {CptContrat}, {MtContrat}, {CptContrat} et {DtRealisationContrat}
		/// </summary>
		/// <param name="contrat">Le contrat (peut être nul)</param>
		/// <param name="chaineAInterpreter">Texte à parcourir</param>
		/// <param name="compteContrat">le compte du contrat</param>
		/// <param name="nbDecimalesArrondiMontant">nb de décimales montant monitoraire</param>
		/// <returns>Chaine resultant du traitement</returns>
		public static string TraiterJoker(Contrat contrat, string chaineAInterpreter, CompteContrat compteContrat, int nbDecimalesArrondiMontant)
		{
			// The amount is replaced before the account, so an account text is never searched for
			// the amount placeholder.
			string chaine = Regex.Replace(TraiterJoker(contrat, chaineAInterpreter), JokersContrat.JokerMtContrat, contrat == null ? string.Empty : contrat.Description.MontantOrigine.ToStringMontantFormate(nbDecimalesArrondiMontant), RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);
			chaine = Regex.Replace(chaine, JokersContrat.JokerCptContrat, compteContrat == null ? string.Empty : compteContrat.CaracteristiqueCompteContrat.Compte, RegexOptions.IgnoreCase, Constants.RegexDefaultMatchTimeout);

			return chaine;
		}

		#endregion

		#region Lien vers étalon

        /// <summary>
        /// Donne l'étalon d'emprunt contrat associé au dossier.
        /// </summary>
        /// <param name="listeLienDossierEtalon">la liste des lien-dossier-étalon</param>
        /// <returns>l'étalon emprunt contrat</returns>
        public static Guid ObtenirEtalonEmpruntContratId(List<LienDossierEtalon> listeLienDossierEtalon)
        {
            // Only links that DonnerListeLienDossierEtalonValide keeps for the loan-contract role
            // count. The first one is used.
            var etalon = DossierEtalonRules.DonnerListeLienDossierEtalonValide(listeLienDossierEtalon, RoleEtalon.EmpruntsContrats).FirstOrDefault();
            // Without such a link, Guid.Empty is returned rather than null.
            if (etalon == null) { return default(Guid); }

            // A link with no standard id also yields Guid.Empty.
            return etalon.DossierEtalonId.GetValueOrDefault();
        }

        /// <summary>
        /// Donne le domaine d'emprunt contrat associé au dossier.
        /// </summary>
        /// <param name="listeLienDossierEtalon">la liste des lien-dossier-étalon</param>
        /// <returns>l'étalon emprunt contrat</returns>
        public static int? ObtenirDomaineEtalonEmpruntContratId(List<LienDossierEtalon> listeLienDossierEtalon)
        {
            var etalon = DossierEtalonRules.DonnerListeLienDossierEtalonValide(listeLienDossierEtalon, RoleEtalon.EmpruntsContrats).FirstOrDefault();
            // Returns null when no valid link exists.
            if (etalon == null) { return default(int?); }

            return etalon.DomaineEtalonId;
        }
        #endregion

		#endregion
	}
}
