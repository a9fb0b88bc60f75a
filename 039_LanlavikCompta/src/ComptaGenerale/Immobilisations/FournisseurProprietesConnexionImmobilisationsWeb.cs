using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations
{
	/// <summary>
	/// fournit les informations de connexion à MSAL et à l'api
	/// </summary>
	public class FournisseurProprietesConnexionImmobilisationsWeb
	{
		/// <summary>
		/// Both identifiers stay null until the matching Initialiser method succeeds; the period is
		/// only set after the file lookup and the API call have both succeeded.
		/// </summary>
		Guid? _accountingPeriodId;
		Guid? _accountingFileId;
		/// <summary>
		/// Stays null when the MSAL connection could not be created, even if the file id was found;
		/// the period lookup is then skipped without an error.
		/// </summary>
		IApiConnectManager _apiConnectManager;

		/// <summary>
		/// obtient les informations de connexion à l'api
		/// </summary>
		public IApiConnectManager ApiConnectManager
		{
			get
			{
				return _apiConnectManager;
			}
		}
		/// <summary>
		/// obtient l'identifiant système Tortalia du dossier
		/// </summary>
		public Guid? AccountingFileId
		{
			get
			{
				return _accountingFileId;
			}
		}
		/// <summary>
		/// obtient l'identifiant système Iwel de l'exercice courant du dossier
		/// </summary>
		public Guid? AccountingPeriodId
		{
			get
			{
				return _accountingPeriodId;
			}
		}
		/// <summary>
		/// Initialise l'identifiant de l'exercice Iwel
		/// </summary>
		/// <param name="exercice">Exercice</param>
		/// <returns>Le résultat de la validation</returns>
		public BusinessResult InitialiserAccountingPeriodId(Periodes.Exercices.Exercice exercice)
		{
			BusinessResult br = new BusinessResult();
			// The file id and API manager must be resolved first because the period lookup needs
			// the connection manager; any failure here stops the period step.
			BusinessResult brInit = InitialiserAccountingFileId();
			br.Merge(brInit);

			if (br.IsSuccess && _apiConnectManager != null)
			{
				BusinessResult<Guid?> brAccountingPeriod = new BusinessResult<Guid?>();
				// Runs the async web call on the thread pool and blocks until it ends, so this
				// method stays synchronous and the caller's thread waits for the service.
				Task.Run(async () =>
				{
					brAccountingPeriod.MergeAll(await new ConnecteurReferentielWeb(_apiConnectManager, Progiciel.ServiceModel.ClientContext.Current.InstalledLicence).ObtenirAccountingPeriodId(exercice.DtDeb, exercice.DtFin));
				}).GetAwaiter().GetResult();

				br.Merge(brAccountingPeriod);

				// A successful call that returns no period is still turned into an error, so the
				// caller never gets success with a null period id.
				if (!brAccountingPeriod.Value.HasValue)
					br.AddError(COBusinessErrorKinds.ErreurInattendue, "MigrationsVersWeb.MigrationImmobilisationsVersWeb.MessageErreurResultApi", "AccoutingPeriodId null");

				// on renseigne la propriété que si tout est OK
				if (br.IsSuccess)
					_accountingPeriodId = brAccountingPeriod.Value;
			}

			return br;
		}
		/// <summary>
		/// Initialise l'identifiant de ressource du dossier Tortalia
		/// </summary>
		/// <returns>Le résultat de la validation</returns>
		public BusinessResult InitialiserAccountingFileId()
		{
			BusinessResult br = new BusinessResult();
			BusinessResult<Guid?> brResourceId = ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
			br.Merge(brResourceId);

			// On failure the previous file id and connection manager are kept unchanged.
			if (!br.IsSuccess)
				return br;

			_accountingFileId = brResourceId.Value;

			BusinessResult<IApiConnectManager> brConnexionApiManager = ConnexionMsalHelper.CreerConnexionMsal(Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
			br.Merge(brConnexionApiManager);

			// A failed or null connection still leaves the file id set; the errors travel back
			// through br.
			if (brConnexionApiManager.IsSuccessAndNotNull)
				_apiConnectManager = brConnexionApiManager.Value;
			return br;
		}
	}
}
