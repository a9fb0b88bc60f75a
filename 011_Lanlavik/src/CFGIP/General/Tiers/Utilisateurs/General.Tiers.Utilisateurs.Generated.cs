using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
	/// <summary>
	/// Contenu de l'utilisateur pouvant être renseigné dans les méthodes de la BL utilisateur
	/// </summary>
	[Flags]
	public enum ContenuUtilisateur
	{
		/// <summary>
		/// Base
		/// </summary>
		Base = 0,

		/// <summary>
		/// Identification
		/// </summary>
		Identification = 1,

		/// <summary>
		/// Applications
		/// </summary>
		Applications = 2,

		/// <summary>
		/// Rôles globaux
		/// </summary>
		Roles = 4,

		/// <summary>
		/// Rôles entrerpise
		/// </summary>
		RolesEntreprise = 8,

		/// <summary>
		/// Roles établissements
		/// </summary>
		RolesEtablissement = 16,

		/// <summary>
		/// Tiers de l'utilisateur
		/// </summary>
		Tiers = 32,

		/// <summary>
		/// Tiers personne physique de l'utilisateur
		/// </summary>
		TierPhysique = 64,

		/// <summary>
		/// Tout le contenu
		/// </summary>
		Tout = Identification | Applications | Roles | RolesEntreprise | RolesEtablissement,
	}

	/// <summary>
	/// Type de mot de passe
	/// </summary>
	public enum TypeMotDePasse
	{
		/// <summary>
		/// Le mot de passe est crypté, il s'agit du mot de passe de la base de données
		/// </summary>
		Crypte = 1,

		/// <summary>
		/// Le mot de passe est encodé, il s'agit du mot de passe de l'utilisateur de GED
		/// </summary>
		Encode = 2,

		/// <summary>
		/// Le mot de passe reçu doit être décrypté avant l'enregistrement (valeur par défaut des modifications de mot de passe)
		/// </summary>
		DecryptageMobile,

		/// <summary>
		/// Le mot de passe est crypté, avec gestion de l'état actif (enregistrement des collaborateurs)
		/// </summary>
		CryptageAvecGestionActif,

		/// <summary>
		/// Le mot de passe est enregistré selon le mode ASOLOGUE (valeur par défaut de l'enregistrement des collaborateurs)
		/// </summary>
		ASOLOGUE,
	}


}
