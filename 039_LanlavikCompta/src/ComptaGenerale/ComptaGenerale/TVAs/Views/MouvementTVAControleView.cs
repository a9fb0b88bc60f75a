/*
 * Declares view-only values (Compte, Journal, LibelleCompte) that are not mapped entity fields,
 * plus the data providers used to fill them. Neither provider is stored in a field: each access
 * resolves a provider from the view's Module. The Initialized handler in the other partial of this
 * class reads these providers and writes the three values.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	public partial class MouvementTVAControleView : EntityViewBase<MouvementTVAControle>
	{
		#region Public properties

		public Compte Compte
		{
			get { return GetValue(CompteProperty); }
			set { SetValue(CompteProperty, value); }
		}

		public Journal Journal
		{
			get { return GetValue(JournalProperty); }
			set { SetValue(JournalProperty, value); }
		}

		public string LibelleCompte
		{
			get { return GetValue(LibelleCompteProperty); }
			set { SetValue(LibelleCompteProperty, value); }
		}

		#endregion

		#region Protected properties

		protected CompteDataProvider CompteDataProvider
		{
			get
			{ return this.Module.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}

		protected JournalDataProvider JournalDataProvider
		{
			get
			{ return this.Module.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
		}

		#endregion

		#region Fields

		/// <summary>
		/// These descriptors back the view-only values: GetValue and SetValue go through them, as
		/// the entity properties go through their EntityValueProperty fields.
		/// </summary>
		public static readonly ViewValueProperty<MouvementTVAControleView, Compte> CompteProperty =
			new ViewValueProperty<MouvementTVAControleView, Compte>("Compte");

		public static readonly ViewValueProperty<MouvementTVAControleView, Journal> JournalProperty =
			new ViewValueProperty<MouvementTVAControleView, Journal>("Journal");

		public static readonly ViewValueProperty<MouvementTVAControleView, string> LibelleCompteProperty =
			new ViewValueProperty<MouvementTVAControleView, string>("LibelleCompte");

		#endregion
}
}
