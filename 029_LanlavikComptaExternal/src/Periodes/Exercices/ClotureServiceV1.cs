/*
 * Reports whether a folder, looked up by its code, has a closing process and whether that process
 * is in error, as one of three EtatClotureV1 values. It copies the caller's external context into
 * the current service context and loads the folder by code. It then asks the internal closing
 * service for the process of that folder's id, merging each step into one accumulating result.
 * That result is finally converted into the simple result type returned to external callers.
 */
using Lanlavik.Data.Process;

using COAdm = Lanlavik.Compta.ComptaGenerale.Administrations;
using COPerExe = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using COData = Lanlavik.Data;
using COExternalCommon = Lanlavik.Compta.External.Common;
using COMWC = Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Periodes.Exercices
{
	/// <summary>
	/// Service de gestion de la clôture de l'exercice comptable version 1.
	/// Pour Lanlavik Compta Metier++.
	/// </summary>
	public class ClotureServiceV1 : COMWC.ServiceBase, IClotureServiceV1
	{
		public COData.SimpleBusinessResultV2<EtatClotureV1> ExisteClotureEnCours(Progiciel.ServiceModel.ExternalContextV1 context, string codeDossier)
		{

            // Accumulates the outcome of each step through Merge, so a failed folder lookup stops
            // the closing-process query from running.
            var resultTransformation = new COData.BusinessResult<EtatClotureV1>();

            // Copied before the loads below so that they run with the caller's context.
            Progiciel.ServiceModel.ServiceContext.Current.CopyFromExternalContext(context);

            var resultDossier = new COAdm.Dossiers.DossierService().ChargerDossierParCode(codeDossier);
            resultTransformation.Merge(resultDossier);

            // A successful lookup that finds no folder skips the query and leaves Value at its
            // default.
            if (resultTransformation.IsSuccess && resultDossier.Value != null)
            {
                COData.BusinessResult<COPerExe.ClotureEtatProcessus> resultEtatCloture =
                    new COPerExe.ClotureService().ExisteProcessusCloture(resultDossier.Value.Id);
                resultTransformation.Merge(resultEtatCloture);

                if (resultTransformation.IsSuccess)
                {
                    // A null process means no closing exists. A process in the Error state is
                    // reported as in error, and any other state counts as a closing in progress.
                    if (resultEtatCloture.Value == null)
                    {
                        resultTransformation.Value = EtatClotureV1.PasDeClotureEnCoursPourLeDossier;
                    }
                    else if (resultEtatCloture.Value.Etat == WorkStateProcessus.Error)
                    {
                        resultTransformation.Value = EtatClotureV1.ClotureEnErreur;
                    }
                    else
                    {
                        resultTransformation.Value = EtatClotureV1.ClotureEnCoursPourLeDossier;
                    }
                }
            }

			// Converts the internal BusinessResult into the SimpleBusinessResultV2 of the external
			// contract, passing COSimpleBusinessResultV2.Erreur along with it.
			return COData.BusinessResultHelper.CreateFrom(resultTransformation, COExternalCommon.COSimpleBusinessResultV2.Erreur);
		}
    }
}
