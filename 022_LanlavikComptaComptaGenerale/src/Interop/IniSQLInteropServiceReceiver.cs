/*
 * For the JouerRequeteSQL command, matched case-insensitively, the native arguments go to
 * IUtilitaireService.JouerRequeteCoInitSQL. The reply string is the result value followed, on
 * failure, by all violation messages.
 */
using Lanlavik.Compta.ComptaGenerale.Utilitaires;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using System;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Interop
{
    public class IniSQLInteropServiceReceiver : CONativeObjectBase
    {
        private const string commandJouerRequeteSQL = "JouerRequeteSQL";

        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (e.Command.Equals(commandJouerRequeteSQL, StringComparison.OrdinalIgnoreCase))
            {
                var businessResult = ServiceProviderHelper<IUtilitaireService>.Instance.JouerRequeteCoInitSQL(e.Arguments);
                StringBuilder sb = new StringBuilder();
                sb.Append(businessResult.Value);

                // The messages come after the value, so a failing call still returns whatever
                // value text it produced. Any other command leaves e.Result untouched.
                if (!businessResult.IsSuccess)
                {
                    sb.AppendLine(businessResult.GetAllViolationMessages());
                }

                e.Result = sb.ToString();
            }
        }
    }
}
