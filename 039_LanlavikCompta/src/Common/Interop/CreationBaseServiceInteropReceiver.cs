namespace Lanlavik.Compta.Common.Interop
{
    using Lanlavik.Data;
    using Lanlavik.Data.Internal;
    using System;
    using Lanlavik.CFGIP.Common.Rules;
    using Lanlavik.Compta.Common.Interop;
    using Lanlavik.ComponentModel;

    /// <summary>
    /// Description résumée pour CreationBase.
    /// </summary>
    public class CreationBaseServiceInteropReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Méthode de réception des invocations de méthode provenant du code Delphi.
        /// </summary>
        /// <param name="sender">La source des events.</param>
        /// <param name="e">Arguments avec les invocations reçues.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Equals(e.Command, "InstallationBaseZZ", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br = null;
                Lanlavik.Compta.Common.CreationBase createBase = new Lanlavik.Compta.Common.CreationBase();
                // The mapping file is read from the same argument string that is passed as the
                // install argument.
                string fichierCorrespondantSauvegardeur = CommonRules.LireFichierCorrespondanceRepertoire(e.Arguments);
                createBase.InstallationBaseZZ(e.Arguments, fichierCorrespondantSauvegardeur, out br);

                // Only the first violation's message is returned to Delphi; on success e.Result
                // stays unset.
                if (!br.IsSuccess)
                {
                    e.Result = br.Violations[0].Message;
                }
            }
        }
    }
}
