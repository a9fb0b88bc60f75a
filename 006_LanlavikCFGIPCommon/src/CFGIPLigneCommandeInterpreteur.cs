using Lanlavik.Data;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Class utilisé pour l'interprétation des paramètres en ligne de commande pour les applications CFGIP.
	/// </summary>
	public class CFGIPLigneCommandeInterpreteur
	{
		/// <summary>
		/// Procède à l'interprétation des paramètres en ligne de commande.
		/// </summary>
		/// <returns>Le résultat de l'opération. IsSuccess est false en cas d'erreurs.</returns>
		public BusinessResult InterpreterLigneCommande()
		{
			BusinessResult br = new BusinessResult();
			// Interpréter les paramètres communs A1 à partir du Framework.

			string titreDossier = CommandLineHelper.GetValueFlag("p");
			// Flag "p" names a folder title. The domain id and dataset label are set only when the
			// lookup succeeds and returns a value, while its errors are still merged.
			if (!titreDossier.IsNullOrEmpty())
			{
				BusinessResult<InfosDomaine> resultatTitreDossier = ServiceProviderHelper<IDomaineService>.Instance.DonnerInformationsDomaine(titreDossier);

				br.Merge(resultatTitreDossier);
				if (resultatTitreDossier.IsSuccess && resultatTitreDossier.Value != null)
				{
					CFGIPLigneCommandeInterpreteur.AffecteDomaineIdEtDatasetLabel(resultatTitreDossier.Value.DomaineId, resultatTitreDossier.Value.DataSetLabel);
				}
			}

			// Interpréter le paramètre login pour que la fenêtre d'authentification soit complétée avec le login reçu en ligne de commande
			CommandLineParameters.Default.Authentication.Login = CommandLineHelper.GetValueFlag("c", CommandLineParameters.Default.Authentication.Login);

			// Interpréter le paramètre password pour que la fenêtre d'authentification soit complétée avec le password reçu en ligne de commande
			CommandLineParameters.Default.Authentication.Password = CommandLineHelper.GetValueFlag("w", CommandLineParameters.Default.Authentication.Password);

			// The derived interpretation runs last, so it can override the values set above.
			br.Merge(Interpreter());

			return br;
		}

		/// <summary>
		/// This writes shared static login parameters and overwrites any earlier domain id or
		/// label.
		/// </summary>
		public static void AffecteDomaineIdEtDatasetLabel(int domainId, string datasetLabel)
		{
			CommandLineParameters.Default.Authentication.DomainId = domainId;
			CommandLineParameters.Default.Authentication.DatasetLabel = datasetLabel;
		}

		/// <summary>
		/// Interprète les paramètres en ligne de commande
		/// </summary>
		/// <returns>Le résultat de l'opération. IsSuccess est false en cas d'erreurs.</returns>
		protected virtual BusinessResult Interpreter()
		{
			return new BusinessResult();
		}
	}
}
