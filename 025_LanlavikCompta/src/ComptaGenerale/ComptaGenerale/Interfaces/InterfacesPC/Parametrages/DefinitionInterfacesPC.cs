using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Définition des paramètres d'export interfaces PC.
	/// </summary>
	public class DefinitionInterfacesPC
	{
		/// <summary>
		/// Identifiant du domaine.
		/// </summary>
		public int DomaineId
		{
			// Domain of the dossier and fiscal year that the export targets; the shown code sets
			// no default.
			get;
			set;
		}

		/// <summary>
		/// Code du dossier.
		/// </summary>
		public string CodeDossier
		{
			// The dossier is given both by code and by Guid; the shown code does not check that
			// they agree.
			get;
			set;
		}

		/// <summary>
		/// Identifiant du dossier.
		/// </summary>
		public Guid DossierId
		{
			get;
			set;
		}

		/// <summary>
		/// Identifiant de l'exercice.
		/// </summary>
		public Guid ExerciceId
		{
			get;
			set;
		}

		/// <summary>
		/// Indicateur d'export des comptes auxiliaires à la demande.
		/// </summary>
		public bool EstExportComptesAuxDemande { get; set; }

		/// <summary>
		/// Indicateur de dossier Etalon.
		/// </summary>
		public bool EstDossierEtalon
		{
			// Tells whether the dossier is the Etalon reference one.
			get;
			set;
		}

		/// <summary>
		/// Numéro de compte début.
		/// </summary>
		public string NumeroCompteDebut { get; set; }

		/// <summary>
		/// Numéro de compte fin.
		/// </summary>
		public string NumeroCompteFin { get; set; }

		/// <summary>
		/// Taille des numéros de compte.
		/// </summary>
		public short TailleNumeroCompte { get; set; }

		/// <summary>
		/// Taille de la racine tiers.
		/// </summary>
		public short TailleRadicalTiers { get; set; }
	}
}
