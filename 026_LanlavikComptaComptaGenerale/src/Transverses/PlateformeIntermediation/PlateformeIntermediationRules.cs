using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
    /// <summary>
    /// Decides, from the workstation type, whether the domain secret may be updated and whether
    /// folder creation is allowed.
    /// </summary>
    public static class PlateformeIntermediationRules
    {
        /// <summary>
        /// Retourne vrai si le secret de domaine peut être modifié à partir de la préférence
        /// </summary>
        /// <param name="prefTransPS"></param>
        /// <returns></returns>
        public static bool PeutMAJSecretDomaine(CO_PrefTransfPS prefTransPS)
        {
            // Without a workstation type in the preference, the secret is never updatable.
            bool peutMAJ = false;
            if (prefTransPS.TypePoste.HasValue)
            {
                peutMAJ = PeutMAJSecretDomaine(prefTransPS.TypePoste.Value);
            }
            return peutMAJ;
        }

        /// <summary>
        /// Retourne vrai si le secret de domaine peut être modifié à partir du type de poste
        /// </summary>
        /// <param name="typePoste"></param>
        /// <returns></returns>
        public static bool PeutMAJSecretDomaine(TypePoste typePoste)
        {
            // Every workstation type except SageExeAdmin may update the domain secret.
            return typePoste != TypePoste.SageExeAdmin;
        }

        /// <summary>
        /// Indique si la création d'un dossier est autorisée en mode Compta ou si la préférence courante correspond au poste admin
        /// </summary>
        /// <param name="modeFonctionnement">Le mode de fonctionnement de l'application</param>
        /// <param name="prefTransfPS">Préférence des transferts posté server</param>
        /// <returns></returns>
        public static bool EstCreationAutorise(ModeFonctionnementApplication modeFonctionnement, CO_PrefTransfPS prefTransfPS)
        {
            bool estAutorise = false;

            switch (modeFonctionnement)
            {
                case ModeFonctionnementApplication.Gestion:
                    // Equals boxes the nullable TypePoste, so a preference with no type is simply
                    // not the admin post and is refused.
                    if (prefTransfPS != null && Equals(prefTransfPS.TypePoste, TypePoste.SageExeAdmin))
                    {
                        // In management mode only the admin workstation may create folders.
                        estAutorise = true;
                    }
                    break;

                case ModeFonctionnementApplication.Comptabilite:
                    // In accounting mode creation is always allowed, whatever the preference, even
                    // null.
                    estAutorise = true;
                    break;
            }

            // Any other mode falls through and is refused.
            return estAutorise;
        }
    }
}
