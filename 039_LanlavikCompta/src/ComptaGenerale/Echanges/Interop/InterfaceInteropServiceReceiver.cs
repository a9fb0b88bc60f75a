/*
 * Handles a command sent from native code. When the command matches "TravauxExporterFichierFEC"
 * (any case), it deserializes the SOAP argument into export parameters, runs a FEC export and puts
 * the BusinessResult on the event args. The export loads the exercice containing the start date
 * and requires it to be closed. It then gets an export manager and an export directory, and calls
 * the UI rule that writes the file. Each step merges into one result, and later steps run only
 * while that result is still successful.
 */
using System;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Interop
{
	/// <summary>
	/// Processus COM déclaré par le C++
	/// </summary>
	public class InterfaceInteropServiceReceiver : Lanlavik.Compta.Common.Interop.CONativeObjectBase
	{
		Lanlavik.ComponentModel.ObjectContext _objetContexte = null;

		private Lanlavik.ComponentModel.ObjectContext ObjetContexte
		{
			get
			{
				// The context is created on first use and kept for the receiver's lifetime, so
				// every provider lookup goes through the same context.
				if (_objetContexte == null)
				{
					_objetContexte = new Lanlavik.ComponentModel.ObjectContext(null);
				}
				return _objetContexte;
			}
		}

		private ExerciceDataProvider ExerciceDataProvider
		{
			get
			{
				return ObjetContexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
			}
		}

		private const string commandTravauxExporterFichierFEC = "TravauxExporterFichierFEC";

		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			// Any other command leaves e.BusinessResult untouched.
			if (e.Command.Equals(commandTravauxExporterFichierFEC, StringComparison.OrdinalIgnoreCase))
			{
				BusinessResult resultat = this.TravauxExporterFichierFEC(e.Arguments);
				e.BusinessResult = resultat;
			}
		}

		private BusinessResult TravauxExporterFichierFEC(string argument)
		{
			BusinessResult resultat = new BusinessResult();
			ExportFichierFECParamInterop exportFichierFECParamInterop;
			SoapFormater.DeserializeString<ExportFichierFECParamInterop>(argument, out exportFichierFECParamInterop);

			var filtreExercice = new FiltreExercice { DossierId = exportFichierFECParamInterop.DossierId };
			var exercice = this.ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, exportFichierFECParamInterop.DtDebut);
			resultat.Merge(exercice);
			if (resultat.IsSuccess)
			{
				// A successful load can still return no exercice. That case becomes an
				// ExerciceNonTrouve error instead of failing later on exercice.Value.
				if (exercice.Value != null)
				{
					if (!ExerciceRules.EstExerciceClos(exercice.Value))
					{
						resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
							ApplicationResources.Instance.GetString(ExportFichierFECMessage.ERREURSEXPORTFECRESX + ".ExerciceNonClos"));
					}
				}
				else
				{
					resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte,
						ApplicationResources.Instance.GetString(ExportFichierFECMessage.ERREURSEXPORTFECRESX + ".ExerciceNonTrouve"));
				}

				// Checked again because the two checks above may have added errors. Passing this
				// check also guarantees exercice.Value is non-null below.
				if (resultat.IsSuccess)
				{
					var managerExport = new FabriqueManagerExportFECAutomatique().DonnerManagerExport
						(exportFichierFECParamInterop.DossierId,
						exercice.Value.Id,
						UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
					resultat.Merge(managerExport);
					// A successful result with a null manager skips the export, and the result
					// stays successful.
					if (resultat.IsSuccess && managerExport.Value != null)
					{
						var repertoireExport = ExportFichierFECRules.LireRepertoireExportFEC(managerExport.Value);
						resultat.Merge(repertoireExport);
						if (resultat.IsSuccess)
						{

							// The export's answers are fixed here: a missing opening balance with
							// transfer and invalid opening entries are accepted, while unvalidated
							// entries are refused.
							var ExportFichierFECQuestion = FichierEcrituresComptables.UIRules.ExportFichierFECUIRules.ExporterFichierFEC(new ExportFichierFECParam
							{
								DossierId = exportFichierFECParamInterop.DossierId,
								ExerciceId = exercice.Value.Id,
								DtDebut = exportFichierFECParamInterop.DtDebut,
								DtFin = exportFichierFECParamInterop.DtFin,
								ReponseAbsenceANDeTransfertSolde = true,
								ReponsePresenceANNonValide = true,
								ReponsePresenceEcritureNonValidee = false,
								RepertoireExport = repertoireExport.Value,
							}, false, managerExport.Value);
							resultat.Merge(ExportFichierFECQuestion);
						}
					}
				}
			}

			return resultat;
		}
	}
}
