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
	/// Entité : InformationClientJuridiques
	/// Information client repprésentant la description juridique du client.
	/// </summary>
	public class InformationClientJuridiques
	{
		#region propriétés

		/// <summary>
		/// date de cession de l'entreprise
		/// </summary>
		public DateTime? DateCession { get; set; }

		/// <summary>
		/// date de début d'activité de l'entreprise
		/// </summary>
		public DateTime? DateDebutActivite { get; set; }

		/// <summary>
		/// date de fin d'activité de l'entreprise
		/// </summary>
		public DateTime? DateFinActivite { get; set; }

		/// <summary>
		/// date de liquidation de la société
		/// </summary>
		public DateTime? DateLiquidation { get; set; }

		/// <summary>
		/// No summary on this member; it pairs with NatureProcedure below and stays null when no
		/// collective procedure is open.
		/// </summary>
		public DateTime? DateOuvertureProcedure { get; set; }

		/// <summary>
		/// Indique si les parts sociales sont démembrées
		/// </summary>
		public bool? EstPartsSocialesDemembrees { get; set; }

		/// <summary>
		/// Nature de la procédure collective
		/// </summary>
		public NatureProcedure? NatureProcedure { get; set; }

		/// <summary>
		/// Date de création de de l'entreprise
		/// </summary>
		public DateTime? DateCreation { get; set; }

		/// <summary>
		/// motif de création de l'entreprise
		/// </summary>
		public string MotifCreation { get; set; }

		/// <summary>
		/// durée de vie prévue de la société
		/// </summary>
		public int? DureeVieSociete { get; set; }

		/// <summary>
		/// Yearly figures, one entry per DateDebutExercice; may be null when no yearly data is
		/// migrated.
		/// </summary>
		public List<InformationClientJuridiquesPeriodique> ListeInformationClientJuridiquesPeriodique { get; set; }

		#endregion
	}
}
