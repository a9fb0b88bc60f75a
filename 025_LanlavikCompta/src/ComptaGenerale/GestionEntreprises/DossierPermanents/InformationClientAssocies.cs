using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Entité : InformationClientAssocies
	/// </summary>
	public class InformationClientAssocies
	{
		#region propriétés

		/// <summary>
		/// Guid du tiers de base
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Date de démarrage de l'activité professionelle
		/// </summary>
		public DateTime? DateDebutActiviteProfessionnelle { get; set; }
		/// <summary>
		/// Date de décès
		/// </summary>
		public DateTime? DateDeces { get; set; }
		/// <summary>
		/// Le conjoint participe-t-il à l'exploitation
		/// </summary>
		public bool? ParticipeAExploitation { get; set; }
		/// <summary>
		/// Régimes matrimoniaux
		/// </summary>
		public RegimeMatrimonial? RegimeMatrimonial { get; set; }
		/// <summary>
		/// Situation de Famille du tiers
		/// </summary>
		public SituationFamiliale? SituationFamille { get; set; }
		/// <summary>
		/// Le statut du conjoint
		/// </summary>
		public StatutConjoint? StatutConjoint { get; set; }
		/// <summary>
		/// Enumération : Filtre sur le tiers ou l affiliation
		/// </summary>
        public TypeAffiliation? TypeAffiliation { get; set; }

		/// <summary>
		/// One entry per fiscal year, keyed by DateDebutExercice; nothing here prevents two entries
		/// for the same start date.
		/// </summary>
		public List<InformationClientAssociesPeriodique> ListeInformationClientAssociesPeriodique { get; set; }

		#endregion
	}
}
