using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Liste des applications.
	/// </summary>
	[Flags]
	public enum Application
	{
		/// <summary>
		/// Aucune application.
		/// </summary>
		Aucune = 0,

		/// <summary>
		/// Représente TortaLia.
		/// </summary>
		[EnumValueDescription("TortaLia", "CO")]
		Tortalia = 1,

		/// <summary>
		/// Représente CalreLix.
		/// </summary>
		[EnumValueDescription("CalreLix", "GI")]
		CalreLix = 2,

		/// <summary>
		/// Représente BellatroFact.
		/// </summary>
		[EnumValueDescription("BellatroFact", "GC")]
		Isafact = 4,

		/// <summary>
		/// Représente BellatroPaye.
		/// </summary>
		[EnumValueDescription("BellatroPaye", "PA")]
		Isapaye = 8,

		/// <summary>
		/// Représente les paramètres communs.
		/// </summary>
		[EnumValueDescription("Commun", "CFGIP")]
		CFGIP = 16,

		/// <summary>
		/// Représente EIC.
		/// </summary>
		[EnumValueDescription("EIC", "EIC")]
		EIC = 32,

		/// <summary>
		/// Représente la Révision comptable.
		/// </summary>
		[EnumValueDescription("RevisionComptable", "RC")]
		RevisionComptable = 64,

		/// <summary>
		/// Représente les Fonctionnalités agricoles.
		/// </summary>
		[EnumValueDescription("FonctionnalitesAgricoles", "FA")]
		FonctionnalitesAgricoles = 128,

		/// <summary>
		/// Représente CyneBex Comptabilite.
		/// </summary>
		[EnumValueDescription("Cynebex Compta", "IC")]
		CynebexComptabilite = 256,

		/// <summary>
		/// Représente CyneBex GED.
		/// </summary>
		[EnumValueDescription("GED", "IG")]
		CynebexGED = 512,

		/// <summary>
		/// Représente TortaLia Collaboratif.
		/// </summary>
		[EnumValueDescription("TortaLia", "CCO")]
		TortaLiaCollaboratif = 1024,

		/// <summary>
		/// Représente BellatroPaye Collaboratif.
		/// </summary>
		[EnumValueDescription("BellatroPaye", "CPA")]
		BellatroPayeCollaboratif = 2048,
    }
}
