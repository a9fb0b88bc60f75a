using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	/// <summary>
	/// Client de récupération d'une information de licence.
	/// </summary>
	public class FournisseurLicenceInitialisationDossierClient : IFournisseurLicenceInitialisationDossier
	{
		#region Variables

		/// <summary>Licence active utilisée.</summary>
		private readonly InstalledLicence _licence = null;
		#endregion

		#region Constructeur

		/// <summary>
		/// Constructeur du fournisseur de licence.
		/// </summary>
		/// <param name="licence">Informations des licences installées.</param>
		public FournisseurLicenceInitialisationDossierClient(
			InstalledLicence licence)
		{
			// The licence is checked once here, so later reads of _licence.Volumes can rely on it
			// being set.
			Requires.NotNull(licence, "licence");
			_licence = licence;
		}
		#endregion

		#region IFournisseurLicenceInitialisationDossier Membres

		/// <summary>Effectue la récupération du nombre de volumes autorisées dans la licence.</summary>
		/// <param name="codeVolume">Code correspondant au volume de la licence.</param>
		/// <returns>Volume autorisé.</returns>
		public double FournirVolumetrieAutorisee(
			string codeVolume)
		{
			// The lookup of the code among the installed licence volumes is done by DroitsRules;
			// this method adds no handling of its own for an unknown code.
			return DroitsRules.LireVolumeParCode(codeVolume, _licence.Volumes);
		}

		/// <summary>Effectue la récupération du nombre de dossiers initialisés de la société.</summary>
		/// <returns>Nombre de dossiers.</returns>
		public BusinessResult<int> FournirNombreDossierInitialise()
		{
			// Uses the accounting IDossierService, resolved through the using directives, and its
			// count dedicated to volume checks.
			return ServiceProviderHelper<IDossierService>.Instance.LireNombreDossierPourVolumetrie();
		}
		#endregion
	}
}
