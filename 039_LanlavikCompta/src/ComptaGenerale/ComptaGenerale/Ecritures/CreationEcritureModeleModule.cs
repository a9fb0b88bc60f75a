using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Module de création d'EcritureModeleUI
	/// </summary>
	public class CreationEcritureModeleModule : UIItemModule<EcritureModeleDescription, EcritureModeleDescriptionView>
    {
    }
}
