using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
	/// <summary>
	/// Définition interface manager des droits spécifique Compta
	/// </summary>
	public interface IManagerDroitsComptaSpecifique
	{
		/// <summary>
		/// Unlike the general rights manager, this returns a result, so a failed rights update can
		/// be reported.
		/// </summary>
		BusinessResult MettreAJourDroits(IObjectProvider provider, SpecificitesDossierDroitsInterop specificitesInterop);

	}
}
