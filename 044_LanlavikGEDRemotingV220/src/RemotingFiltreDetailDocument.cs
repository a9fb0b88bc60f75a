using System;

namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Type de filtre permettant d'obtenir de meilleure performence en jouant avec les détails obtenus.
	/// </summary>
	[Flags]
	public enum RemotingFiltreDetailDocument
	{
		/// <summary>
		/// Chargement sans le fichier uniquement (classement + propriétés).
		/// </summary>
		Aucun = 0,
		
		/// <summary>
		/// Chargement avec le classement (si besoin).
		/// </summary>
		AvecClassement = 1,

		/// <summary>
		/// Chargement avec le fichier (si besoin).
		/// </summary>
		AvecFichier = 2,

		/// <summary>
		/// Chargement avec le fichier (sans flux, si besoin).
		/// </summary>
		AvecFichierSansFlux = 4,

		/// <summary>
		/// Chargement avec les propriétés (si besoin).
		/// </summary>
		AvecProprietes = 8,

		/// <summary>
		/// Chargement complet (classement + fichier + propriété).
		/// </summary>
		Complet = AvecClassement + AvecFichier + AvecProprietes,

		/// <summary>
		/// Chargement complet mais sans flux (classement + fichier + propriété).
		/// </summary>
		CompletSansFlux = AvecClassement + AvecFichierSansFlux + AvecProprietes,
	}
}
