/*
 * Command delegate that takes a dossier code and an entry type and returns a BusinessResult.
 */
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.Menus
{
	public delegate BusinessResult ChoixEntreeDossierSelectionCmd(string codeDossier, TypeEntreeDossier typeEntreeDossier);
}
