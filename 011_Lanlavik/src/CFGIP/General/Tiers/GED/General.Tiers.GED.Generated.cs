using System;
using System.CodeDom.Compiler;
using System.Data.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
	/// <summary>
	/// Crypte is 0 here but 1 in TypeMotDePasse, so never cast between the two enums.
	/// </summary>
	public enum TypeMotDePasseGED
	{

		/// <summary>
		/// crypte
		/// </summary>
		Crypte = 0,

		/// <summary>
		/// clair
		/// </summary>
		Clair = 1,

		/// <summary>
		/// encode
		/// </summary>
		Encode = 2,
	}

	/// <summary>
	/// Complete equals 3, which is AccesBaseDonnees | Utilisateur.
	/// </summary>
	[Flags]
	public enum VerificationAccesGED
	{

		/// <summary>
		/// AccesGEDDistante
		/// </summary>
		AccesGedDistante = 0,

		/// <summary>
		/// AccesBaseDonnees
		/// </summary>
		AccesBaseDonnees = 1,

		/// <summary>
		/// Utilisateur
		/// </summary>
		Utilisateur = 2,

		/// <summary>
		/// (AccesGEDDistante | AccesBaseDonnees | Utilisateur)
		/// </summary>
		Complete = 3,
	}


}
