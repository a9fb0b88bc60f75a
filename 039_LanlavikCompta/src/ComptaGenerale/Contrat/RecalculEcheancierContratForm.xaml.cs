using System.ComponentModel;
using System.Globalization;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Logique d'interaction pour RecalculEcheancierContratForm.xaml
	/// </summary>
	public partial class RecalculEcheancierContratForm
	{
		/// <summary>
		/// Initialise le Module
		/// </summary>
		private void InitializeModule()
		{
			Module = new RecalculEcheancierContratModule(UIModuleBaseOptions.NotNotifyEditing);
		}

		public RecalculEcheancierContratModule Module
		{
			get { return (RecalculEcheancierContratModule) InternalModule; }
			set { InternalModule = value; }
		}

		public RecalculEcheancierContratForm()
		{
			InitializeComponent();
			InitializeModule();
			Closing += RecalculEcheancierContratForm_Closing;
		}

		/// <summary>
		/// Closing is cancelled only on OK with invalid input; Cancel always closes.
		/// </summary>
		void RecalculEcheancierContratForm_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = false;
			if (DialogResult == DialogResult.OK)
			{
				if (!Module.Validate(CultureInfo.CurrentCulture))
				{
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// Affiche la form permettant de recalculer les contrat avec la date entré par l'utilisateur
		/// </summary>
		/// <param name="parametresEntree">Parametre Entrée</param>
		/// <returns>Retourne un resultat de succés</returns>
		public DialogResult ShowModal(RecalculEcheancierContratParams parametresEntree)
		{
			// crée un objet de saisie
			var recalculEcheancierContratSaisieVisuel = new RecalculEcheancierContratSaisieVisuel();
			recalculEcheancierContratSaisieVisuel.Date = parametresEntree.DateCalcul;
			// The parameters are set before the entity so the module has them when the input is
			// bound.
			Module.Parametres = parametresEntree;
			Module.CurrentEntity = recalculEcheancierContratSaisieVisuel;
			var result = ShowDialog(DialogHostButton.OKCancel);
			parametresEntree.DateCalcul = recalculEcheancierContratSaisieVisuel.Date;
			return result;
		}
	}
}
