using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.External.Migrations.FAH;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Common
{
	/// <summary>
	/// Aide à la migration FAH : éligibilité d'un dossier, selon les règles <see cref="MigrationFAHRules"/>.
	/// </summary>
	public static class MigrationFAHHelperV1
	{
		#region Fonctions Publiques

		/// <summary>
		/// Indique si le dossier dont le code est passé en paramètre peut être migré en FAH
		/// </summary>
		/// <param name="codeDossier">Le code du dossier</param>
		/// <returns>Vrai si le dossier est migrable</returns>
		public static SimpleBusinessResultV2<bool> EstDossierMigrable(string codeDossier)
		{
			var retour = new SimpleBusinessResultV2<bool>();

			// Un dossier inexistant est une erreur : le résultat porte alors la violation et Value reste à faux.
			BusinessResult<Dossier> resultDossier = new DossierService().ChargerDossierParCode(codeDossier, NiveauContenuDossier.Minimal, true);
			retour.Merge(resultDossier, COSimpleBusinessResultV2.Erreur);

			if (resultDossier.IsSuccess && resultDossier.Value != null)
			{
				retour.Value = MigrationFAHRules.EstDossierMigrable(resultDossier.Value, ClientContext.Current.InstalledLicence.Modules.Select(module => module.Code));
			}

			return retour;
		}

		#endregion Fonctions Publiques
	}
}
