using Lanlavik.Data.Messaging;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
    /// <summary>
    /// Classe très pratique permettant de centraliser les règles métier pour le parametrage des mails
    /// </summary>
    public static class ParametrageMailRules
    {
        /// <summary>
        /// Renvoi si le paramétrage d'un compte mail est valide. coté Mws, on ne vérifie que le nom du messaging client
        /// </summary>
        /// <param name="parametre">le parametre mail à tester</param>
        /// <returns></returns>
        public static bool EstParametrageMessagerieValide(MessagingParameter parametre)
        {
            bool estValide;
            // A null parameter or a blank account name is invalid for every account type.
            if (parametre == null || String.IsNullOrWhiteSpace(parametre.AccountName))
            {
                estValide = false;
            }
            else if (parametre.AccountType == AccountType.SMTP)
            {
                // SMTP accounts also need both a sender address and a server address.
                estValide = !String.IsNullOrWhiteSpace(parametre.AccountAddress)
                    && !String.IsNullOrWhiteSpace(parametre.SmtpServerAddress);
            }
            else if (parametre.AccountType == AccountType.Cloud)
            {
                // Mws accounts only need the messaging client name; address fields are not
                // checked.
                estValide = !String.IsNullOrWhiteSpace(parametre.MessagingClient);
            }
            else
            {
                // Unknown account types are never valid.
                estValide = false;
            }

            return estValide;
        }
    }
}
