using Lanlavik.Compta.ComptaGenerale.Emprunt.RemboursementParAnticipationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Module de saisie d'un remboursement par anticipation d'emprunt
	/// </summary>
	public class RemboursementParAnticipationEmpruntModule : UIItemModule<RemboursementParAnticipationSaisieVisuel, RemboursementParAnticipationSaisieVisuelView>
	{
	}
}
