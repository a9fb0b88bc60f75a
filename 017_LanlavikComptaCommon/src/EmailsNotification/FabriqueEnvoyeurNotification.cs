/*
 * Builds the mail notification sender from the notification parameters read through the parameters
 * service, and returns it wrapped in a BusinessResult. The parameters are read first, and only a
 * successful read with a non-null value leads to a choice of sender by the configured sending
 * method: an SMTP sender, the second supported sender, or an error for any other value. When the
 * read fails, the returned result has no Value, and none of the read's errors are merged into it.
 */
namespace Lanlavik.Compta.Common.EmailsNotification
{
    /// <summary>
    /// Fabrique <see cref="EnvoyeurMailNotificationBase"/>.
    /// </summary>
    public static class FabriqueEnvoyeurNotification
    {
        /// <summary>
        /// Permet de créer l'envoyeur d'emails.
        /// </summary>
        /// <returns><see cref="Lanlavik.Data.BusinessResult{EnvoyeurMailNotificationBase}"/>.</returns>
        public static Lanlavik.Data.BusinessResult<EnvoyeurMailNotificationBase> CreerEnvoyeurMailNotification()
        {
            // CreateFrom wraps the service's return value in a BusinessResult, with
            // DonneeIncorrecte as the error kind passed in.
            Lanlavik.Data.BusinessResult<Lanlavik.GI.External.GestionInterne.Parametres.ParametresNotificationV2> lirePtionsAuthOauthResult = 
                Lanlavik.Data.BusinessResultHelper.CreateFrom(Lanlavik.ServiceModel.ServiceProvider.Instance
                .GetService<Lanlavik.GI.External.GestionInterne.Parametres.IParametresServiceV1>()
                .LireParametresNotificationsV2(ExternalServicesHelper.ExternalContextV1), COBusinessErrorKinds.DonneeIncorrecte);
            // Starts empty; only one of the switch branches below fills Value or adds an error.
            Lanlavik.Data.BusinessResult<EnvoyeurMailNotificationBase> resultat = new Lanlavik.Data.BusinessResult<EnvoyeurMailNotificationBase>();
            // Checking for a non-null value as well as success keeps the Value accesses below from
            // dereferencing null.
            if (lirePtionsAuthOauthResult.IsSuccessAndNotNull)
            {
                // MethodeEnvoiMail is cast to the enum, so a stored number that matches neither
                // listed member goes to the default branch.
                switch ((Lanlavik.GI.External.GestionInterne.Transverse.Enum.EnvoiMail)lirePtionsAuthOauthResult.Value.MethodeEnvoiMail)
                {
                    case Lanlavik.GI.External.GestionInterne.Transverse.Enum.EnvoiMail.SMTP:
                        // Copies each field from the SMTP sub-parameters; the stored password goes
                        // through MimeDecodeString before it is set on the sender.
                        EnvoyeurMailNotificationSMTP envoyeurSmtp = new EnvoyeurMailNotificationSMTP
                        {
                            Nom = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.Nom,
                            EMail = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.EMail,
                            ServeurMail = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.ServeurMail,
                            NomUtilisateur = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.NomUtilisateur,
                            MotDePasse = Lanlavik.Encode.MimeEncode.MimeDecodeString(lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.MotDePasse),
                            TypeSecurite = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.TypeSecurite
                        };
                        // Port and Delai are nullable in the parameters, so each is copied only
                        // when present; otherwise the sender keeps its own initial value.
                        if (lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.Port.HasValue)
                        {
                            envoyeurSmtp.Port = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.Port.Value;
                        }
                        if (lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.Delai.HasValue)
                        {
                            envoyeurSmtp.Delai = lirePtionsAuthOauthResult.Value.ParametresNotificationSMTP.Delai.Value;
                        }
                        // Value is set only after both optional fields have been applied.
                        resultat.Value = envoyeurSmtp;
                        break;
                    case Lanlavik.GI.External.GestionInterne.Transverse.Enum.EnvoiMail.Talsavex:
                        // The Talsavex sender only takes a name and an address. EstMachineInterne
                        // is computed on the current machine.
                        resultat.Value = new EnvoyeurMailNotificationServeurTalsavex
                        {
                            Nom = lirePtionsAuthOauthResult.Value.ParametresNotificationTalsavex.Nom,
                            EMail = lirePtionsAuthOauthResult.Value.ParametresNotificationTalsavex.EMail,
                            EstMachineInterne = ApplicationHelper.TryIsEmployeeMachine()
                        };
                        break;
                    default:
                        // The error uses the same DonneeIncorrecte kind with a localized message
                        // looked up by resource key, and Value stays null.
                        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, Lanlavik.ApplicationResources.Instance.GetString("Common.EmailsNotification.EnvoyeursMailNotification.Erreurs.TypeFormatEnvoiIncorrect"));
                        break;
                }
            }
            // Callers must check IsSuccess and Value, because a failed read gives a null Value
            // with no error.
            return resultat;
        }
    }
}
