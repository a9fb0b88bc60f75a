/*
 * Parameterless command delegate returning a BusinessResult; any method with this shape fits.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.Menus
{
	public delegate BusinessResult ChoixEntreeDossierContexteHorsDossierCmd();
}
