/*
 * Handles the native "RealiserImportContrat" command by running a contract import and returning
 * its report. The SOAP arguments supply the file and the IsSuppressionAvantIntegration flag, which
 * go to a single ImportModuleContrat registered with an ImportManager. ImporterSAV produces the
 * report text and the error and element counts, and these are serialized back as an
 * ImportInteropResultat.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Interop;
using Lanlavik.Compta.ComptaGenerale.Contrat.Imports;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Classe exposée en interop du C++ vers C#
    /// </summary>
    public class ImportContratInteropServiceReceiver : Lanlavik.Compta.Common.Interop.CONativeObjectBase
    {
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            e.Result = string.Empty;

            BusinessResult br = new BusinessResult();
            
            if (string.Equals(e.Command, "RealiserImportContrat"))
            {
                ImportInteropArguments arguments = new ImportInteropArguments();
                SoapFormater.DeserializeString(e.Arguments, out arguments);
                // The manager is disposed only after the result has been serialized, so the report
                // and the counts are complete before cleanup.
                using(ImportManager importManager = new ImportManager())
                {
                    importManager.Modules.Add(new ImportModuleContrat(arguments.Fichier, arguments.IsSuppressionAvantIntegration));

                    int nbErreurs;
                    int nbelements;
                    // ImporterSAV adds its violations to br and returns the error count and the
                    // integrated-element count through out parameters.
                    string rapport = importManager.ImporterSAV(br, out nbErreurs, out nbelements);

                    ImportInteropResultat resultat = new ImportInteropResultat()
                    {
                        Rapport = rapport,
                        NombreErreurs = nbErreurs,
                        NombreElementsIntegration = nbelements
                    };

                    e.Result = SoapFormater.Serialize(resultat);
                }
            }

            // The BusinessResult is set for every command, including commands that this receiver
            // does not handle.
            e.BusinessResult = br;
        }
    }
}
