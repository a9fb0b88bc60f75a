using Lanlavik.Compta.ComptaGenerale.Emprunt.ReportEcheanceEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Module de saisie d'un report d'échéance d'emprunt
	/// </summary>
	public class ReportEcheanceEmpruntModule : UIItemModule<ReportEcheanceSaisieVisuel, ReportEcheanceSaisieVisuelView>
	{
	}
}
