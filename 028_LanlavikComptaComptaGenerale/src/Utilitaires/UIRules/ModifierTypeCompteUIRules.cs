using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.UIRules
{
	/// <summary>
	/// Validation and filtering rules for changing account types.
	/// </summary>
	public static class ModifierTypeCompteUIRules
	{
		#region Public methods

		/// <summary>
		/// Vérifie que les modifications peuvent être executées
		/// </summary>
		/// <param name="typeCompteAModifier">
		/// type de compte à modifier
		/// </param>
		/// <param name="nouveauTypeCompte">
		/// nouveau type de compte
		/// </param>
		/// <param name="listeCompteSelectionPourModification">
		/// liste de compte à modifier
		/// </param>
		/// <param name="compteCentralisateur">
		/// le compte centralisateur (si S -> Auxiliaire)
		/// null si aucun compte choisi ou si nouveauTypeCompte différent de S
		/// </param>
		/// <param name="tailleRadicalTiers">
		/// la taille du radical
		/// </param>
		/// <param name="listeCptCentralisateurId">
		/// Liste d'id du compte centralisateur
		/// </param>
		/// <returns>
		/// Erreur si le nouveauTypeCompte est S et qu'aucun compte centralisateur a été trouvé
		/// </returns>
		public static BusinessResult VerifierExecution(TypeCompte typeCompteAModifier, TypeCompte? nouveauTypeCompte, List<Compte> listeCompteSelectionPourModification, Compte compteCentralisateur, int tailleRadicalTiers, List<Guid> listeCptCentralisateurId)
		{
			// Checks run in order and stop at the first error. The order matters: the later steps
			// read nouveauTypeCompte.Value, which is safe only after the type has been checked as
			// present.
			BusinessResult businessResult = VerifierCompteAModifier(listeCompteSelectionPourModification);
			if (businessResult.IsSuccess)
			{
				businessResult = VerifierNouveauTypeDeCompte(nouveauTypeCompte);
				if (businessResult.IsSuccess)
				{
					businessResult = VerifierModificationVersAuxiliaire(nouveauTypeCompte.Value, compteCentralisateur);
					if (businessResult.IsSuccess)
					{
						// The root length is checked only after a central account is known to
						// exist for an auxiliary target.
						businessResult = CompteRules.ControlerRadical(nouveauTypeCompte.Value, listeCompteSelectionPourModification, compteCentralisateur, tailleRadicalTiers);
						if (businessResult.IsSuccess)
							businessResult = VerifierCompteCentralisateurSansDependance(typeCompteAModifier, listeCompteSelectionPourModification, listeCptCentralisateurId);
					}
				}
			}
			return businessResult;
		}

		/// <summary>
		/// Fonction de prédicat pour filtrage des comptes à afficher
		/// </summary>
		/// <param name="typeCompteCourant">
		/// type de compte sélectionné dans le combo
		/// </param>
		/// <param name="compte">
		/// compte à tester
		/// </param>
		/// <param name="tailleNumeroCompte">
		/// la taille du numéro de comptes
		/// </param>
		/// <returns>
		/// retourne vrai pour que le compte soit affiché
		/// retourne faux pour que le compte ne soit pas affiché
		/// </returns>
		public static bool FiltrerCompte(TypeCompte typeCompteCourant, Compte compte, int tailleNumeroCompte)
		{
			// An account is shown only if its type matches the selected one. Auxiliary accounts
			// must also be numeric and exactly tailleNumeroCompte long, for example 8 characters
			// when the size is 8.
			bool criteresRespectes = false;
			if (compte.CompteInfosBase.TypeCompte == typeCompteCourant)
			{
				if (typeCompteCourant == TypeCompte.Auxiliaire)
				{
					//vérification du libellé du compte si auxiliaire
					if (CompteRules.EstCompteNumerique(compte.CompteInfosBase.Compte) && compte.CompteInfosBase.Compte.Length == tailleNumeroCompte)
					{
						criteresRespectes = true;
					}
				}
				else
				{
					criteresRespectes = true;
				}
			}
			return criteresRespectes;
		}

		/// <summary>
		/// Vérifie pour chaque compte si le compte respecte les critères nécessaires pour l'affichage dans la gestion des bornes
		/// </summary>
		/// <param name="listeComptesAuxiliaire">
		/// liste de compte à vérifier avant affichage
		/// </param>
		/// <param name="tailleNumeroCompte">
		/// la taille du numéro de compte
		/// </param>
		/// <returns>
		/// retourne true si tous les comptes à affiché respectent les critères
		/// retourne false si un compte ne respecte aucun critère
		/// </returns>
		public static BusinessResult<bool> VerifierComptePourAffichage(List<Compte> listeComptesAuxiliaire, int tailleNumeroCompte)
		{
			// An empty list returns the default Value without an error; the check reads the account
			// number from the base data.
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			foreach (Compte compte in listeComptesAuxiliaire)
			{
				if (CompteRules.EstCompteNumerique(compte.CompteInfosBase.Compte) && compte.CompteInfosBase.Compte.Length == tailleNumeroCompte)
				{
					resultat.Value = true;
				}
				else
				{
					// Stops at the first account number that fails, so Value is true only if every account
					// passed.
					resultat.Value = false;
					return resultat;
				}
			}
			return resultat;
		}

		/// <summary>
		/// Vérifie qu'il y a au moins un compte à modifier
		/// </summary>
		/// <param name="listeComptes">
		/// Liste de comptes à modifier
		/// </param>
		/// <returns>
		/// Un message d'erreur si la liste est vide sinon rien
		/// </returns>
		public static BusinessResult VerifierCompteAModifier(List<Compte> listeComptes)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			// A null list is treated the same as an empty one.
			if (listeComptes is null || listeComptes.Count == 0)
			{
				resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.ModifierTypeCompteForm.SelectionCompteObligatoire");
			}
			return resultat;
		}

		/// <summary>
		/// Vérifie que le nouveau type de compte a été choisi
		/// </summary>
		/// <param name="nouveauTypeCompte">
		/// Nouveau type de compte
		/// </param>
		/// <returns>
		/// Retourne une erreur si aucun nouveau type compte n'a été choisi
		/// sinon rien
		/// </returns>
		public static BusinessResult VerifierNouveauTypeDeCompte(TypeCompte? nouveauTypeCompte)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			if (!nouveauTypeCompte.HasValue)
			{
				resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.ModifierTypeCompteForm.SelectionNouveauTypeCompteObligatoire");
			}
			return resultat;
		}

		/// <summary>
		/// Cas d'une modification de compte spécial vers un compte auxiliaire
		/// </summary>
		/// <param name="nouveauTypeCompte">le nouveauType de Compte</param>
		/// <param name="compteCentralisateur">le compte centralisateur</param>
		/// <returns>Une erreur si le nouveau compte est auxiliaire et si le compte centralisateur est nul</returns>
		public static BusinessResult VerifierModificationVersAuxiliaire(TypeCompte nouveauTypeCompte, Compte compteCentralisateur)
		{
			BusinessResult<bool> resultat = new BusinessResult<bool>();

			// A central account is required only when the new type is Auxiliary.
			if (nouveauTypeCompte == TypeCompte.Auxiliaire && compteCentralisateur is null)
			{
				resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.ModifierTypeCompteForm.SelectionCompteCentralisateurObligatoire");
			}
			return resultat;
		}

		/// <summary>
		/// Cas d'une modification de compte centralisateur vers autre chose
		/// </summary>
		/// <param name="typeCompteOrigineAModifier">le typeCompte d'origine à modifier</param>
		/// <param name="listeCompteSelectionPourModification">la liste des comptes à modifier</param>
		/// <returns>
		/// Une erreur si le compte à modifier est centralisateur et si son compte auxiliaire n'est pas nul
		/// sinon rien
		/// </returns>
		private static BusinessResult VerifierCompteCentralisateurSansDependance(TypeCompte typeCompteOrigineAModifier, List<Compte> listeCompteSelectionPourModification, List<Guid> listeCptCentralisateurId)
		{
			// Accounts of any other original type pass with no check.
			BusinessResult resultat = new BusinessResult<bool>();

			if (typeCompteOrigineAModifier == TypeCompte.Centralisateur)
			{
				resultat = CompteRules.ControlerCompteCentralisateurSansDependance(listeCompteSelectionPourModification, listeCptCentralisateurId);
			}
			return resultat;
		}
		#endregion
	}
}
