/*
 * Item module for the contract-schedule recalculation entry, which also holds the
 * RecalculEcheancierContratParams set through Parametres.
 */
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.RecalculEcheancierContrat;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	public class RecalculEcheancierContratModule : UIItemModule<RecalculEcheancierContratSaisieVisuel, RecalculEcheancierContratSaisieVisuelView>
	{
		#region Parametres
		/// <summary>
		/// Stays null until a caller assigns Parametres.
		/// </summary>
		private RecalculEcheancierContratParams _parametres;
		internal RecalculEcheancierContratParams Parametres
		{
			get { return _parametres; }
			set { _parametres = value; }
		}
		#endregion

		/// <summary>
		/// Options are forwarded unchanged to the base module.
		/// </summary>
		public RecalculEcheancierContratModule(params UIModuleOption[] moduleOptions)
			: base(moduleOptions)
		{
		}

	}
}
