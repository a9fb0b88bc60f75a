/*
 * Parameterless menu command delegate that reports its outcome through a BusinessResult.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Menus
{
	public delegate BusinessResult ChangementMotDePasseDossierSelectionCmd();
}
