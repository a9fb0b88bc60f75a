using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Functional definition required by ContexteEchangeBasique for TDefinition. Every member is a
	/// settable DataMember without a default. After deserialization, reference members such as
	/// FichiersPackage and ParametrageDroits may be null, and ErreurBloquante is false unless it
	/// was sent.
	/// </summary>
	[DataContract]
	public class DefinitionEchangeBasique
	{
		#region - Public attributes -

		/// <summary>
		/// Identifiant unique du service entrant en tentant de faire une opération sur le dossier
		/// </summary>
		[DataMember]
		public string IdentifiantEchange { get; set; }

		/// <summary>
		/// Titre du rapport
		/// </summary>
		[DataMember]
		public string TitreRapport { get; set; }

		/// <summary>
		/// Type de rapport (Mire, Rapport de Visa 2035, Rapport de contrôle ...)
		/// </summary>
		[DataMember]
		public EnumTreatmentType TypeRapport { get; set; }

		/// <summary>
		/// Utilisateur effectuant l'opération
		/// </summary>
		[DataMember]
		public string CodeUtilisateur { get; set; }

		/// <summary>
		/// Liste des packages concernés par l'export
		/// </summary>
		[DataMember]
		public List<string> FichiersPackage { get; set; }

		/// <summary>
		/// Défini si une erreur en export/Import est bloquante
		/// </summary>
		[DataMember]
		public bool ErreurBloquante { get; set; }

		/// <summary>
		/// Donne l'ensemble des périmètres concernés par le export
		/// </summary>
		[DataMember]
		public ParametrageDroitsEchangeBasique ParametrageDroits { get; set; }

		/// <summary>
		/// Chemein du fichier concerné dans le rapport
		/// </summary>
		[DataMember]
		public string CheminFichierEchange { get; set; }

		/// <summary>
		/// Défini si on masque le chemin de l'export à l'utilisateur dans le rapport
		/// </summary>
		[DataMember]
		public bool MasquerCheminFichierDansRapport { get; set; }

		#endregion
	}
}
