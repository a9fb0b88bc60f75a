namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;

	using Lanlavik.CFGIP.General;
	using Lanlavik.CFGIP.General.Parametres.Tiers;
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Data;
	using Math = Lanlavik.Math;

	#region Classe FicheEntrepriseRules

	/// <summary>
	/// Classe statique ayant pour vocation d'offrir des méthodes utilitaires
	/// pour la gestion des entreprises.
	/// </summary>
	public static class FicheEntrepriseRules
	{
		#region Constantes

		/// <summary>
		/// Catégorie de revenus BA
		/// </summary>
		public static readonly string CategorieRevenusBA = "BA";

		/// <summary>
		/// Catégorie de revenus BIC
		/// </summary>
		public static readonly string CategorieRevenusBIC = "BIC";

		/// <summary>
		/// Catégorie de revenus BNC
		/// </summary>
		public static readonly string CategorieRevenusBNC = "BNC";

		#endregion Constantes

		#region Méthodes publiques

		/// <summary>
		/// Convertit un compte bancaire en Coordonnée bancaire
		/// </summary>
		/// <param name="compteBancaire">compte bancaire</param>
		/// <returns>coordonnee bancaire</returns>
		public static CoordonneeBancaire ConvertitCompteBancaireVersCoordonneeBancaire(CompteBancaire compteBancaire)
		{
			// Field-for-field copy; ListeAutorisations is assigned by reference, so both objects
			// share the same list instance.
			return new CoordonneeBancaire()
			{
				CleRib = compteBancaire.CleRib,
				CodeBanque = compteBancaire.CodeBanque,
				DateCloture = compteBancaire.DateCloture,
				CodeBic = compteBancaire.CodeBic,
				CodeGuichet = compteBancaire.CodeGuichet,
				Domiciliation = compteBancaire.Domiciliation,
				Iban = compteBancaire.Iban,
				Id = compteBancaire.Id,
				Libelle = compteBancaire.Libelle,
				ListeAutorisations = compteBancaire.ListeAutorisations,
				NormeSEPA = compteBancaire.NormeSEPA,
				NumeroCompte = compteBancaire.NumeroCompte,
				NumeroContrat = compteBancaire.NumeroContrat,
				Pays = compteBancaire.Pays,
				Titulaire = compteBancaire.Titulaire,
				DateDesactivation = compteBancaire.DateDesactivation,
				EstDefaut = compteBancaire.EstDefaut
			};
		}

		/// <summary>
		/// Permet de vérifier la cohérence de la date de création avec les autres dates de l'onglet
		/// </summary>
		/// <param name="dateCreation">date de création</param>
		/// <param name="dateFinActivite">date de fin d'activité</param>
		/// <param name="dateCessionEntreprise">date de cession d'entreprise</param>
		/// <param name="dateLiquidation">date de liquidation</param>
		/// <returns>BusinessResult contenant les violations</returns>
		public static BusinessResult VerifierDateCreation(DateTime? dateCreation, DateTime? dateFinActivite, DateTime? dateCessionEntreprise, DateTime? dateLiquidation)
		{
            // The three checks are independent, so one call can return up to three violations; a
            // null date is left to DateHelper.IsGreaterThan.
            BusinessResult result = new BusinessResult();

            if (DateHelper.IsGreaterThan(dateCreation, dateFinActivite))
            {
                result.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateFinActiviteAnterieureDateCreation");
            }
            if (DateHelper.IsGreaterThan(dateCreation, dateCessionEntreprise))
            {
                result.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateCessionAnterieureDateCreation");
            }
            if (DateHelper.IsGreaterThan(dateCreation, dateLiquidation))
            {
                result.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateLiquidationAnterieureDateCreation");
            }
			return result;
		}

		/// <summary>
		/// Retourne la validation du N° de sécurité sociale
		/// </summary>
		/// <param name="numeroSS">Numero de Sécurité sociale</param>
		/// <returns>BusinessResult resultat</returns>
		public static BusinessResult VerifierNumeroSS(string numeroSS)
		{
			BusinessResult result = new BusinessResult();
			// Only length is checked: 13 characters without the key, or 15 with it. Content,
			// including the A/B letters used for Corsica, is not validated here.
			if (numeroSS.Length != 13 && numeroSS.Length != 15)
			{
				result.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.NumeroSSNonValide");
			}
			return result;
		}

		/// <summary>
		/// Permet de vérifier que la date de fin d'activité est en accord avec les dates saisies dans l'onglet
		/// </summary>
		/// <param name="dateFinActivite">date de fin d'activité</param>
		/// <param name="dateDebutActivite">date de début d'activité</param>
		/// <param name="dateCreationSociete">date de creation de la société</param>
		/// <returns>BusinessResult contenant la violation</returns>
		public static BusinessResult VerifierDateFinActivite(DateTime? dateFinActivite, DateTime? dateDebutActivite, DateTime? dateCreationSociete)
		{
			BusinessResult result = new BusinessResult();

			// Both checks may fire together, giving two violations for the same end date.
			if (DateHelper.IsGreaterThan(dateDebutActivite, dateFinActivite))
			{
				result.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateFinActiviteAnterieureDateDebut");
			}

			if (DateHelper.IsGreaterThan(dateCreationSociete, dateFinActivite))
			{
				result.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateFinActiviteAnterieureDateCreation");
			}

			return result;
		}

		/// <summary>
		/// Permet de vérifier que la date de liquidation judiciaire est cohérent avec la date rentrée dans l'onglet identification
		/// </summary>
		/// <param name="dateLiquidation">date de liquidation</param>
		/// <param name="dateCreationSociete">date creation de la société</param>
		/// <returns>BusinessResult contenant l'erreur</returns>
		public static BusinessResult VerifierDateLiquidation(DateTime? dateLiquidation, DateTime? dateCreationSociete)
		{
			BusinessResult result = new BusinessResult();

			if (DateHelper.IsGreaterThan(dateCreationSociete, dateLiquidation))
			{
				result.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateLiquidationAnterieureDateCreation");
			}

			return result;
		}

		/// <summary>
		/// Permet de vérifier que la date de cession de l'entreprise est en accord avec les dates saisies dans l'onglet
		/// </summary>
		/// <param name="dateCession">date de cession de l'enterprise</param>
		/// <param name="dateCreationSociete">date creation de la société</param>
		/// <returns>BusinessResult contenant l'erreur</returns>
		public static BusinessResult VerifierDateCession(DateTime? dateCession, DateTime? dateCreationSociete)
		{
			BusinessResult result = new BusinessResult();

			if (DateHelper.IsGreaterThan(dateCreationSociete, dateCession))
			{
				result.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateCessionAnterieureDateCreation");
			}

			return result;
		}

		/// <summary>
		/// Renvoi la date de fin de validité de la société sous le format : [(JJ/MM/AAAA)]
		/// </summary>
		/// <param name="dateCreationSociete">Date de création de la société</param>
		/// <param name="dureeVie">Durée de vie de la société en année</param>
		/// <returns>Titre de l'onglet</returns>
		public static string DonneDateFinVieClientSociete(DateTime? dateCreationSociete, int? dureeVie)
		{
			string dateVie = string.Empty;
			DateTime? dateFinVieClient = null;

			// on calcule la date Butoir de fin de vie du client si on a tous les éléments requis
			if (dateCreationSociete.HasValue && dureeVie.HasValue && dureeVie > 0)
			{
				// Example: created 15/03/2000 with 99 years gives 15/03/2099, then one day less
				// gives 14/03/2099. For a 29 February start, AddYears falls back to 28 February
				// before the day is removed.
				dateFinVieClient = dateCreationSociete.Value.AddYears(dureeVie.Value);

				// on décrémente d'un jour la date d'anniversaire pour avoir la date effective de fin de vie
				dateFinVieClient = dateFinVieClient.Value.AddDays(-1);
			}

			if (dateFinVieClient != null)
			{
				// The short date pattern of the current culture is used, so the text inside the
				// brackets depends on the user's locale.
				dateVie = string.Format(CultureInfo.CurrentCulture, "({0:d})", dateFinVieClient);
			}

			return dateVie;
		}

		/// <summary>
		/// Permet de vérifier que la date de fin d'activité est en accord avec les dates saisies dans l'onglet
		/// </summary>
		/// <param name="dateDebutActivite">date de début d'activité</param>
		/// <param name="dateFinActivite">date de fin d'activité</param>
		/// <returns>BusinessResult contenant la violation</returns>
		public static BusinessResult VerifierDateDebutActivite(DateTime? dateDebutActivite, DateTime? dateFinActivite)
		{
			BusinessResult result = new BusinessResult();

			if (DateHelper.IsGreaterThan(dateDebutActivite, dateFinActivite))
			{
				result.Violations.Add(COBusinessErrorKinds.ValeurDebutSuperieureValeurFin, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.ErreurDateFinActiviteAnterieureDateDebut");
			}

			return result;
		}

		/// <summary>
		/// Calcule de la clef de controle de sécurité sociale
		/// </summary>
		/// <param name="numeroSS">Numero de sécurité sociale</param>
		/// <returns>Clé de sécurité sociale</returns>
		public static string CalculerCleSS(string numeroSS)
		{
			// A 15-character number already has its two-digit key; it is dropped so the key is
			// recomputed from the first 13 characters.
			if (numeroSS.Length == 15)
			{
				numeroSS = numeroSS.Substring(0, 13);
			}

			// The seventh character is checked for the letters A and B. Each is replaced by a
			// fixed digit pair so the whole string can be parsed as a number.
			string sCaractere = numeroSS.Substring(6, 1);

			if (string.Compare(sCaractere, "A", StringComparison.OrdinalIgnoreCase) == 0)
			{
				// Example: "1850720123456" has no letter and is parsed as is. The letter branch
				// rebuilds the string as 5 + 2 + 6 = 13 characters, dropping index 5 as well as
				// index 6.
				numeroSS = numeroSS.Substring(0, 5) + "19" + numeroSS.Substring(7, 6);
			}
			if (string.Compare(sCaractere, "B", StringComparison.OrdinalIgnoreCase) == 0)
			{
				numeroSS = numeroSS.Substring(0, 5) + "18" + numeroSS.Substring(7, 6);
			}

			// Key = 97 - (number mod 97), which lies in 1..97. Any other non-digit character makes
			// Convert.ToInt64 throw FormatException, and fewer than 7 characters makes Substring
			// throw.
			string sCle = Convert.ToString(97 - (Convert.ToInt64(numeroSS, CultureInfo.CurrentCulture) % 97), CultureInfo.CurrentCulture);

			// Pads to two digits, so a remainder of 90 gives key 7, returned as "07".
			if (sCle.Length == 1)
			{
				sCle = "0" + sCle;
			}
			return sCle;
		}

		/// <summary>
		/// Generation du nom complet pour propriétaire ou associé
		/// </summary>
		/// <param name="titre">titre de l'associé</param>
		/// <param name="nom">nom de l'associé</param>
		/// <param name="prenom">prenom de l'associé</param>
		/// <returns>Nom complet</returns>
		public static string GenereNomComplet(string titre, string nom, string prenom = null)
		{
			// Empty or null parts are skipped so no double spaces appear. Example: ("M.", null,
			// "Jean") gives "M. Jean", and all parts empty gives "".
			string nomComplet = string.Empty;

			if (!string.IsNullOrEmpty(titre))
			{
				nomComplet = titre;
			}

			if (!string.IsNullOrEmpty(nom))
			{
				nomComplet = string.IsNullOrEmpty(nomComplet) ? nom : nomComplet + " " + nom;
			}

			if (!string.IsNullOrEmpty(prenom))
			{
				nomComplet = string.IsNullOrEmpty(nomComplet) ? prenom : nomComplet + " " + prenom;
			}

			return nomComplet.Trim();
		}

		/// <summary>
		/// Vérification si la supprssion de l'associé est autorisée
		/// </summary>
		/// <param name="idAdresseCorrespondance">idAdresseCorrespondance</param>
		/// <param name="idAdresseAssocie">idAdresseAssocie</param>
		/// <returns>Si on peut supprimer l'associé</returns>
		public static bool VerifierSupprAssocieAutorisee(Guid idAdresseCorrespondance, Guid idAdresseAssocie)
		{
			// An associate whose address is the correspondence address cannot be removed.
			return !GuidHelper.IsEqual(idAdresseCorrespondance, idAdresseAssocie);
		}

		/// <summary>
		/// Vérifier la cohérence entre le statut juridique et les catégories de revenus
		/// </summary>
		/// <param name="estSoumisIS">Coche soumis à l'IS</param>
		/// <param name="categorieRevenus">Catégorie de revenus</param>
		/// <returns>Est ce que le couple CategorieRevenus SoumisPrelIS est cohérent</returns>
		public static bool VerifierCoherenceSoumisIS(bool estSoumisIS, string categorieRevenus)
		{
			// Only the pair "subject to IS" with the BA category is rejected. The comparison is
			// ordinal and case-sensitive, so "ba" passes.
			return !estSoumisIS || !string.Equals(categorieRevenus, CategorieRevenusBA);
		}

		/// <summary>
		/// Afficher la case à cocher pour l'activation de l'intégration fiscale
		/// </summary>
		/// <param name="typeDenomination">Le type de la dénomination de l'entreprise (Holding...)</param>
		/// <param name="categorieRevenus">La catégorie de revenus</param>
		/// <returns>Vrai si la case à cocher doit être visible</returns>
		public static bool EstVisiblePourActivationIntegrationFiscale(TypeDenomination? typeDenomination, string categorieRevenus)
		{
			bool isVisible = false;
			// Visible only for a company taxed under BIC; a null type never matches.
			if (typeDenomination == TypeDenomination.Societe && string.Equals(categorieRevenus, CategorieRevenusBIC))
			{
				isVisible = true;
			}
			return isVisible;
		}

		/// <summary>
		/// Retourne le pourcentage arrondi à 2 chiffres le numérateur sur le dénominateur
		/// </summary>
		/// <param name="numerateur">Nombre</param>
		/// <param name="denominateur">Nombre</param>
		/// <returns>Pourcentage arrondi ou null si l'un des arguments d'entrée est null ou si le dénominateur et zéro</returns>
		public static decimal? CalculerPourcentage(decimal? numerateur, decimal? denominateur)
		{
			if (numerateur.HasValue && denominateur.HasValue && denominateur.Value != decimal.Zero)
			{
				// The ratio is rounded to 4 decimals before multiplying by 100, giving 2 decimals
				// of percent. Example: 1/3 gives 0.3333, then 33.33.
				return Math.Round(Math.RoundKind.RoundOff, numerateur.Value / denominateur.Value, 4) * 100;
			}

			return null;
		}

		/// <summary>
		/// Retourne le pourcentage arrondi à 2 chiffres le numérateur sur le dénominateur
		/// </summary>
		/// <param name="numerateur">Nombre</param>
		/// <param name="denominateur">Nombre</param>
		/// <param name="estCalculNecessaire">Calculer le pourcentage.</param>
		/// <returns>Pourcentage arrondi ou null si l'un des arguments d'entrée est null ou si le dénominateur et zéro</returns>
		public static decimal? CalculerPourcentagePropriete(decimal? numerateur, decimal? denominateur, bool estCalculNecessaire)
		{
			// When estCalculNecessaire is false, null is returned even with valid inputs, the same
			// as for a zero denominator.
			if (estCalculNecessaire && numerateur.HasValue && denominateur.HasValue && denominateur.Value != decimal.Zero)
			{
				return Math.Round(Math.RoundKind.RoundOff, numerateur.Value / denominateur.Value, 4) * 100;
			}

			return null;
		}

		/// <summary>
		/// Permet de vérifier que les dates d'entrées et de sorties sont en accord
		/// </summary>
		/// <param name="dateEntree">date de d'entrée</param>
		/// <param name="dateSortie">date de sortie</param>
		/// <returns>si aucune des dates n'est renseignée ou si la date de sortie est postérieure à la date d'entrée alors valide renvoi true sinon false</returns>
		public static bool EstCoherentDateEntreeSortie(DateTime? dateEntree, DateTime? dateSortie)
		{
			// A missing exit counts as the latest date and a missing entry as the earliest.
			// Whether equal dates are coherent depends on DateHelper.IsGreaterThan.
			return DateHelper.IsGreaterThan(dateSortie ?? DateTime.MaxValue, dateEntree ?? DateTime.MinValue);
		}

		/// <summary>
		/// Permet de vérifier que la la somme de deux paramètres est supérieur à 100
		/// </summary>
		/// <param name="parametre1">Parametre1 à additionner.</param>
		/// <param name="parametre2">Parametre2 à additionner.</param>
		/// <returns>true si addition de param1 et param2 supérieure à 100</returns>
		public static bool EstSommeSuperieureA100(decimal parametre1, decimal parametre2)
		{
			// Strictly greater: 60 + 40 = 100 returns false.
			return (parametre1 + parametre2) > 100;
		}

		/// <summary>
		/// Vérifie la présence d'un unique établissement siège social.
		/// </summary>
		/// <param name="nbEtablissementsSiegesSociaux">Nombre d'établissement(s) siège(s) social(aux)</param>
		/// <param name="estBloquant">Le message retourné doit-il être bloquant ?</param>
		/// <returns>Un business result.</returns>
		public static BusinessResult VerifierNombreEtablissementSiegeSocial(int nbEtablissementsSiegesSociaux,bool estBloquant)
		{
			BusinessResult result = new BusinessResult();
			// Exactly one head office gives an empty result. Zero and several give distinct
			// messages, and estBloquant chooses between error and warning. Negative counts pass.
			if (nbEtablissementsSiegesSociaux == 0)
			{
				if (estBloquant)
				{
					result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurEtablissementSiegeSocialManquant");
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AvertissementEtablissementSiegeSocialManquant");
				}
			}
			else if (nbEtablissementsSiegesSociaux > 1)
			{
				if (estBloquant)
				{
					result.AddError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurEtablissementSiegeSocialMultiple");
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AvertissementEtablissementSiegeSocialMultiple");
				}
			}
			return result;
		}

		/// <summary>
		/// Vérifie la présence d'un unique établissement principal.
		/// </summary>
		/// <param name="nbEtablissementsPrincipaux">Nombre d'établissement(s) principaux</param>
		/// <param name="estBloquant">Le message retourné doit-il être bloquant ?</param>
		/// <returns>Un business result.</returns>
		public static BusinessResult VerifierNombreEtablissementPrincipal(int nbEtablissementsPrincipaux, bool estBloquant)
		{
			BusinessResult result = new BusinessResult();
			if (nbEtablissementsPrincipaux == 0)
			{
				if (estBloquant)
				{
					result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurEtablissementPrincipalManquant");
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AvertissementEtablissementPrincipalManquant");
				}
			}
			else if (nbEtablissementsPrincipaux > 1)
			{
				if (estBloquant)
				{
					result.AddError(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurEtablissementPrincipalMultiple");
				}
				else
				{
					result.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.AvertissementEtablissementPrincipalMultiple");
				}
			}
			return result;
		}

		/// <summary>
		/// Convertir le format du département général (V10) au format du Département CFGIP (V11)
		/// Detail - le Département général v10 était sous format texte, alors que le Département CFGIP est sous un format Id (String alphanumérique).
		/// CFGIP -> (Id == 99, Nom == 99 - Autres Départements)
		/// G-010 -> Nom == 99 - Autres Départements
		/// </summary>
		/// <param name="etablissement">Etablissement</param>
		/// <param name="departements">Contient les départements CFGIP.</param>
		/// <returns>Etablissement au format V11</returns>
		public static Etablissement AssureFormatDepartementEtablissement(Etablissement etablissement, List<Departement> departements)
		{
			string deptValue = etablissement.Description.Adresse.Departement;
			int intValue;

			// A value that parses as an integer, or that matches a known Id, is taken as already in
			// the V11 Id format and left untouched; an integer is kept even if it is no known Id.
			if (!Int32.TryParse(deptValue, out intValue) && departements.FirstOrNull((n) => { return string.Equals(n.Id, deptValue); }) is null)
			{
				// format général V10 - mise à jour sur le Format CFGIP V11
				var dept = departements.FirstOrDefault((n) => { return n.Nom.Equals(deptValue); });

				if(dept is null)
					etablissement.Description.Adresse.Departement = "99";
                else
                    etablissement.Description.Adresse.Departement = dept.Id;
			}

			return etablissement;
		}
		#endregion Méthodes publiques
	}

	#endregion Classe FicheEntrepriseRules
}
