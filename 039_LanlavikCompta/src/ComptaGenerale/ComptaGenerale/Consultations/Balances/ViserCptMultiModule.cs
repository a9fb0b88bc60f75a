/*
 * Backs the multi-account visa dialog with one new VisaCptMulti item whose action defaults to
 * AjouterVisaCpt. When the manager saves, the chosen action is copied into TypeActionARealiser,
 * which the form reads once the dialog closes with OK.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ViserCptMulti;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
	public class ViserCptMultiModule : UIItemModule<VisaCptMulti, VisaCptMultiView>
	{
		public static readonly ViewBase<ItemOfEntity<VisaCptMulti>>.ViewValueProperty<ViserCptMultiModule, DialogResult> DialogResultModaleProperty;

		static ViserCptMultiModule()
		{
			// Registers the view property named DialogResultModale that backs the property of the
			// same name below.
			DialogResultModaleProperty = new ViewValueProperty<ViserCptMultiModule, DialogResult>("DialogResultModale");
		}

		public ViserCptMultiModule()
		{
			// Subscribing in the constructor attaches the handler before any save can run.
			Manager.SaveExecuted += Manager_SaveExecuted;
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			// Adds a new item so that CurrentItem exists before its default action is assigned on
			// the next line.
			Manager.Add();
			CurrentItem.TypeActionVisaCptMulti = TypeActionVisaCptMulti.AjouterVisaCpt;

		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			TypeActionARealiser = CurrentItem.TypeActionVisaCptMulti;
			// Reports the save as successful without persisting anything; the chosen value lives
			// only in TypeActionARealiser.
			e.Success = true;
		}

		public TypeActionVisaCptMulti TypeActionARealiser
		{
			get; set;
		}

		public DialogResult DialogResultModale
		{
			get
			{
				return GetValue(DialogResultModaleProperty);
			}
			set
			{
				SetValue(DialogResultModaleProperty, value);
			}
		}
	}
}
