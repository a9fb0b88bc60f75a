using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows;
using System.Globalization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Permet la récupération des données définitions, à page indépendamment du contrat appelé (à compter de la version V2_20)
    /// </summary>
    public static class DonneeDefinitionDataProvider
    {
        #region Méthodes de fonctionnement

		/// <summary>
        /// Permet de charger l'ensemble des données définitions correspondant au filtre, indépendamment du contrat de service appelé  (à compter de la version V2_20)
        /// </summary>
        /// <param name="filtre"></param>
        public static BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinition(FiltreDonneeDefinition filtre)
        {
			// Same loading without a cancel callback.
			return ObtenirListeDonneeDefinition(filtre, null);
        }

        /// <summary>
        /// Permet de charger l'ensemble des données définitions correspondant au filtre, indépendamment du contrat de service appelé  (à compter de la version V2_20)
        /// </summary>
        /// <param name="filtre"></param>
		/// <param name="actionAnnulation"></param>
        public static BusinessResult<List<DonneeDefinition>> ObtenirListeDonneeDefinition(FiltreDonneeDefinition filtre, Action actionAnnulation)
        {
			BusinessResult<List<DonneeDefinition>> businessResult = new BusinessResult<List<DonneeDefinition>>();

			// Turns the global wait status on for the whole load; the outer finally always turns
			// it off, including on early returns.
			Wait.EnableWaitStatus();
			try
			{

				businessResult.Value = new List<DonneeDefinition>();

				//Chargement du nombre d'éléments
				int nombreElement = 0;
				// The first wait dialog only covers the count request, with a progress bar of one
				// step.
				Wait waitNombre = new Wait();
				waitNombre.Start(WaitDialogMode.Jauge, WaitOptions.None, 1, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementEnCours"), ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleCalculNbElements"));
				try
				{
					BusinessResult<int> businessResultNombreEnregistrements =
						ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirNombreDonneeDefinition(filtre, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

					businessResult.Merge(businessResultNombreEnregistrements);
					// When the count call fails, the method returns with an empty list and the
					// merged errors.
					if (!businessResult.IsSuccess)
						return businessResult;
					nombreElement = businessResultNombreEnregistrements.Value;
				}
				finally
				{
					// The count dialog is closed before the confirmation box can appear.
					waitNombre.Stop();
				}

				//Question à l'utilisateur sur le temps de chargement et annulation possible de l'opération
				if (nombreElement == 0 || (nombreElement >= GeneralesRules.NombreLimitePourQuestion && DialogBox.Confirm(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.InformationTempsChargementLong", nombreElement)) == System.Windows.MessageBoxResult.Cancel))
				{
					// Returns an empty successful list when there is nothing to load, or when the
					// user cancels past the NombreLimitePourQuestion threshold.
					return businessResult;
				}

				//Chargement des éléments
				Wait wait = new Wait();
				// The cancellable progress bar is sized on the announced count, and each page
				// advances it by its own size.
				wait.Start(WaitOptions.Cancelable, nombreElement, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementEnCours"), string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.LibelleChargementPartiel"), nombreElement));
				try
				{
					BusinessResult<List<DonneeDefinition>> businessResultDonnees = null;
					// Keyset paging: each request asks for the items after the last Id received,
					// and null means the first page.
					Guid? donneeDefinitionIdDernier = null;

					// Stops once as many items as announced have arrived. If the server returns
					// more, the overshoot is kept.
					while (businessResult.Value.Count < nombreElement)
					{
						//Obtention des éléments par paquet
						businessResultDonnees =
							ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeDefinitionParPage(filtre, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, donneeDefinitionIdDernier, GeneralesRules.NombreElementParPaquet, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

						// Errors from each page are merged. An empty page ends the loop, so a
						// count that shrinks while loading cannot make it loop forever.
						businessResult.Merge(businessResultDonnees);
						if (!businessResult.IsSuccess || businessResultDonnees.Value.Count == 0)
							return businessResult;


						//Gestion de l'annulation du chargement si l'option l'autorise
						if (wait.CheckCancel())
						{
							// On cancel, the optional callback runs and the pages read so far are
							// still returned.
							if (actionAnnulation != null)
								actionAnnulation();

							return businessResult;
						}

						//Ajour des valeurs au résultat
						if (businessResultDonnees.Value != null)
						{
							// The last item of the page becomes the cursor for the next request,
							// so this depends on the server returning pages in a stable order.
							DonneeDefinition donneeDefinitionDernier = businessResultDonnees.Value.LastOrDefault();
							if (donneeDefinitionDernier != null)
							{
								donneeDefinitionIdDernier = donneeDefinitionDernier.Id;
							}

							businessResult.Value.AddRange(businessResultDonnees.Value);

							wait.Progress(businessResultDonnees.Value.Count);
						}
					}
				}
				finally
				{
					// The load dialog is always closed, whether the loop ends normally, on error,
					// on an empty page, or on cancel.
					wait.Stop();
				}

				return businessResult;
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
        }

        #endregion
    }
}
