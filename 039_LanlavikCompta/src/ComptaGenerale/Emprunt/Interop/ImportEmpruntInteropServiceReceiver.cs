/*
 * Handles calls from the native side. Only the ordinal, case-sensitive command
 * "RealiserImportEmprunt" does work. Its SOAP arguments give a file and a delete-before-import
 * flag to a single ImportModuleEmprunt run by an ImportManager. The report text and the two
 * counters are returned as a serialized ImportInteropResultat. Any other command gets an empty
 * result string and an empty BusinessResult. The module uses a lazily created ObjectContext that
 * is kept for the life of the receiver.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Interop;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    public class ImportEmpruntInteropServiceReceiver : CONativeObjectBase
    {
        #region Proprietes

        private ObjectContext _contexte;

        /// <summary>
        /// The context is created on the first import and reused by later imports from the same
        /// receiver.
        /// </summary>
        private ObjectContext ContexteInstance
        {
            get
            {
                if (this._contexte == null)
                {
                    this._contexte = new ObjectContext(null);
                }
                return this._contexte;
            }
        }

        #endregion Proprietes

        #region Gestion du récepteur (de Delphi)

        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // The result defaults to an empty string, so an unrecognised command still gets a
            // defined reply.
            e.Result = String.Empty;
            BusinessResult br = new BusinessResult();

            if (String.Equals(e.Command, "RealiserImportEmprunt", StringComparison.Ordinal))
            {
                ImportInteropArguments classArgs = new ImportInteropArguments();

                SoapFormater.DeserializeString(e.Arguments, out classArgs);
                using (ImportManager manager = new ImportManager())
                {
                    // The module gets the file, the deletion flag and the shared context. It is
                    // the only module in the manager.
                    manager.Modules.Add(new ImportModuleEmprunt(classArgs.Fichier, classArgs.IsSuppressionAvantIntegration, this.ContexteInstance));

                    int nbreErreurs = 0;
                    int nbreElementsIntegres = 0;
                    // ImporterSAV records problems in br and fills the error and integrated
                    // counts. The string it returns becomes the report. The using block disposes
                    // the manager even if this call throws.
                    string s = manager.ImporterSAV(br, out nbreErreurs, out nbreElementsIntegres);

                    ImportInteropResultat result = new ImportInteropResultat() { Rapport = s, NombreErreurs = nbreErreurs, NombreElementsIntegration = nbreElementsIntegres };
                    e.Result = SoapFormater.Serialize(result);
                }
            }
            // br is attached for every command, so an unrecognised one returns an empty
            // BusinessResult.
            e.BusinessResult = br;
        }

        #endregion Gestion du récepteur (de Delphi)
    }
}
