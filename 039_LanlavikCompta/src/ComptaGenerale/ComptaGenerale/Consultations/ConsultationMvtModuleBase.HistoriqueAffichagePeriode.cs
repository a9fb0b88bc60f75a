using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.Transverses;

using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
	/// <summary>
	/// Classe de base pour la gestion des modules de mouvements de comptabilité générale (Consultation d'écritures, entrée en balance, rapprochement etc.)
	/// </summary>
	/// <typeparam name="TEntity">Entité principale du Module</typeparam>
	/// <typeparam name="TEntityView">Entité UIView du module</typeparam>
	/// <typeparam name="TFilterEntity">Type d'entité de filtre associée au module</typeparam>
	/// <typeparam name="TFilterEntityView">Type d'entité UIView de filtre associée au module</typeparam>
	public abstract partial class ConsultationMvtModuleBase<TEntity, TEntityView, TFilterEntity, TFilterEntityView> : CFGIPItemAvecFiltreModule<TEntity, TEntityView, TFilterEntity, TFilterEntityView>, IVueModule, INotificationModule
		where TEntity : class
		where TEntityView : ViewBase<TEntity>
		where TFilterEntity : FiltreConsultationMvt
		where TFilterEntityView : ViewBase<TFilterEntity>
	{

		#region Navigation Période

		/// <summary>
		/// Contient les informations concernant la navigation entre les périodes
		/// </summary>
		private class HistoriqueAffichagePeriode
		{
			/// <summary>
			/// Nb de période précédente
			/// </summary>
			public int NbPeriodePrecedente { get; set; }

			/// <summary>
			/// Nb de période suivante 
			/// </summary>
			public int NbPeriodeSuivante { get; set; }
		} 

		#endregion
    }
}
