using System;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	/// <summary>
	/// Représente le dictionnaire des informations sur les participations.
	/// Entity : ParticipationDictionnaire
	/// </summary>
	public class ParticipationDictionnaire : EntrepriseDictionnaire
	{
		#region propriétés
		/// <summary>
		/// Participation.
		/// </summary>
		public DPParticipation Participation { get; set; }

		/// <summary>
		/// Identifiant de l'entité.
		/// </summary>
		public override Guid Id 
		{
			// Taken from the participation, so the base class's stored Id is bypassed; throws if
			// Participation is null.
			get { return ( Participation.Id); }
		}

		/// <summary>
		///  Identifiant de la période.
		/// </summary>
		public override Guid PeriodeId 
		{
			// First yearly row only; throws when ParticipationExos is null or empty.
			get { return (Participation.ParticipationExos[0].PeriodeId); }
		}
		#endregion
	}
}
