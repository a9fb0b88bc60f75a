using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Représente le dictionnaire des informations sur la personne morale.
	/// Entity : EntrepriseDictionnaire
	/// </summary>
	public class EntrepriseDictionnaire : IPeriodique, IIdentifiable
	{
		#region propriétés
		/// <summary>
		/// Tiers.
		/// </summary>
		public Entreprise Entreprise { get; set; }

		/// <summary>
		/// Identifiant de l'entité.
		/// </summary>
		public virtual Guid Id 
		{
			// Virtual so ParticipationDictionnaire can derive the identifier from its
			// participation instead of storing it.
			get; set;
		}

		/// <summary>
		///  Identifiant de la période.
		/// </summary>
		public virtual Guid PeriodeId 
		{ 
			// Virtual for the same reason as Id; here it is a plain stored value.
			get; set; 
		}
		#endregion
	}
}
