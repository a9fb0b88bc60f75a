using System;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common.Interop
{
    /// <summary>
    /// Interompe le contexte applicatif du client avec VB.
    /// </summary>
    public class ApplicationContextInterop : NativeObjectBase
    {
        /// <summary>
        /// Gérer l'appel des méthodes.
        /// </summary>
        /// <param name="sender">L'objet qui envoi le commentaire.</param>
        /// <param name="e">Les pramètres de la méthode appelée.</param>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            // Only the "MiseAJourContexteConnexion" command is handled, matched without regard to
            // case; any other command leaves e.Result untouched.
            if (String.Equals(e.Command, "MiseAJourContexteConnexion", StringComparison.OrdinalIgnoreCase))
            {
                // The arguments arrive as a SOAP-serialized InfosContexteConnexionInterop, so the
                // native side must serialize that same type.
                InfosContexteConnexionInterop infos = SerializeHelper.DeserializeSoap<InfosContexteConnexionInterop>(e.Arguments);
                ClientContext.Current.DataBaseName = infos.DataBaseName;
                ClientContext.Current.DomainId = infos.IdDomaine;

                // The pool is cleared only on request, after the database name and domain have
                // already been replaced, so it is emptied against the new context.
                if (infos.EffacerPoolConnexion)
                {
                    BusinessResult result;
                    ServiceProviderHelper<ISauvegardeService>.Instance.EffacerPoolDeConnexion(out result);
                    if (!result.IsSuccess)
                    {
                        // Only the first violation's message is sent back to the native caller; a
                        // failed result is assumed to carry at least one violation.
                        e.Result = result.Violations[0].Message;
                    }
                }
            }
        }
    }
}
