using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.EnvoiMail
{
    public static class EnvoiMailManagerHelper
    {
        public static void RegisterEnvoiMailManagerHelper(IObjectDescription description)
        {
            EnvoiMailManagerHelperDefaultDescription.TranslateFor(description);
        }

        public static readonly RefObjectDescription<IEnvoiDossierMailManager> EnvoiMailManagerHelperDefaultDescription = new RefObjectDescription<IEnvoiDossierMailManager>();

    }
}
