/*
 * Builds the analytic preferences node of the dossier preferences tree. The node is visible only
 * when the user holds the AnalytiqueEtiquette right. Choosing it gives the command that shows the
 * analytic preferences form.
 */
using System;
using System.Security;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
	public class AnalytiqueConstructArbre : PrefDossierConstructeurArbreBase
	{
		#region ProcéduresPubliques

		public override ICommand ObtenirCommande(Guid rubriqueId)
		{
			// rubriqueId is not used: every rubrique of this node returns the same command that
			// shows the analytic preferences form.
			return UIFormProxy<AnalytiquePrefFormProxy>.ShowCommand; 
		}

		#endregion ProcéduresPubliques

		#region Propriétés

		/// <summary>
		/// Visibilité interne du noeud à partir de ses conditions
		/// </summary>	
		protected override bool EstVisibleInterne
		{
			get
			{
				return ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueEtiquette);
			}
		}
		#endregion
	}
}
