using System;
using System.IO;

using Lanlavik.CFGIP.General.Parametres.Ged;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers.GED
{
	/// <summary>
	/// Helper sur le paramétrage GED.
	/// </summary>
	public static class ParametrageGedHelper
	{
		/// <summary>
		/// Lire le paramétrage GED.
		/// </summary>
		/// <returns>Résultat de la lecture, paramètres en <see cref="BusinessResult{T}.Value"/>.</returns>
		public static BusinessResult<ParametrageGed> LireParametrageGed()
		{
			BusinessResult<ParametrageGed> returnValue = new BusinessResult<ParametrageGed>();
			BusinessResult retourService;

			// The service reports its status through the out result and not through an exception,
			// so that status is merged before the value is used.
			ParametrageGed parametres = ServiceProviderHelper<IParametresGedService>.Instance.LireParametrageGed(out retourService);
			returnValue.Merge(retourService);

			// The parameters are only touched on success, because on failure the returned object
			// may be null.
			if(retourService.IsSuccess)
			{
				// A relative executable path from the settings is resolved once here, so callers
				// always get an absolute path.
				parametres.CheminExecutable = VerifierCheminAbsolu(parametres.CheminExecutable);
				returnValue.Value = parametres;
			}

			return returnValue;
		}

		/// <summary>
		/// Vérifier que le chemin de l'exécutable du serveur GED est un chemin absolu.
		/// Dans le cas contraire, construire le chemin absolu à partir du répertoire de base de l'application.
		/// </summary>
		/// <param name="cheminExecutable">Chemin.</param>
		/// <returns>Chemin absolu.</returns>
		public static string VerifierCheminAbsolu(string cheminExecutable)
		{
			string returnValue = cheminExecutable;
			// A null or empty path is returned unchanged, and a rooted path is kept as it is.
			if(!cheminExecutable.IsNullOrEmpty() && !Path.IsPathRooted(cheminExecutable))
			{
				// For example, with base directory C:\App\ and "ged\srv.exe", the result is
				// C:\App\ged\srv.exe. GetFullPath also folds any ".." segments.
				returnValue = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cheminExecutable));
			}
			return returnValue;
		}
	}
}
