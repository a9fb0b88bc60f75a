using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Enumerations;
using Lanlavik.Data;
using System.Reflection;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.Domaine
{
    /// <summary>
    ///  Classe définissant du l'ensemble des méthodes utilisées pour les domaines ElreNex.
    /// </summary>
    public static class DomaineRules
    {
        #region Déclaration des constantes

        /// <summary>
        /// Constante définissant l'Identifiant du domaine générique de production.
        /// </summary>
        public static readonly int DomaineGeneriqueIdProduction = 1;

        /// <summary>
        /// Constante définissant l'Identifiant du domaine générique de Préproduction.
        /// </summary>
        public static readonly int DomaineGeneriqueIdPreProduction = 0;

        /// <summary>
        /// Constante définissant l'Identifiant du domaine générique de Test / Formation.
        /// </summary>
        public static readonly int DomaineGeneriqueIdTest = 2;

        /// <summary>
        /// Constante définissant la nature de l'entité du domaine ElreNex.
        /// </summary>
        public static readonly string NatureEntiteDomaine = "CLIENT";

        #endregion

        #region Méthodes sans impact base de données

        /// <summary>
        /// Retourne la constante plateforme Tortalia, en fonction du mode de fonctionnement passé en paramètre. 
        /// </summary>
        /// <param name="modeFonctionnementApplication">Mode de fonction.</param>
        /// <returns>La constante de la plateforme.</returns>
        public static string ObtenirConstantePlateformeTortalia(ModeFonctionnementApplication modeFonctionnementApplication)
        {
            // Maps the operating mode to the platform code sent to the service. FahSeul and
            // Chainee share one code; any other value throws rather than sending an unknown
            // platform.
            switch (modeFonctionnementApplication)
            {
                case ModeFonctionnementApplication.ComptaSeule:
                    return "COMPTA_SEULE";
                case ModeFonctionnementApplication.FahSeul:
                case ModeFonctionnementApplication.Chainee:
                    return "CHAINE_INTERNE";
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(modeFonctionnementApplication));
            }
        }

        /// <summary>
        /// Retourne la version actuelle d'Tortalia.
        /// </summary>
        /// <returns>Retourne la version actuelle d'Tortalia (construite à partir des numéros de version Major, Minor et Build de l'assembly courante) </returns>
        public static string ObtenirVersionTortalia()
        {
            // The version is taken from the executing assembly, so it tracks the build of this
            // library and not of the calling application.
            System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Build is -1 when the assembly version has only two parts, so it is clamped to 0. The
            // dots are then removed; for example, if the formatted text is "5.2.0", the result is
            // "520".
            return VersionParametrageRules.ObtenirVersionFormatee(version.Major, version.Minor, System.Math.Max(version.Build, 0)).Replace(".", string.Empty);
        }

        /// <summary>
        /// Méthode pour obtenir la liste des types de synchronisation à réaliser en fonction du type de licence et du mode de fonctionnement de l'application.
        /// </summary>
        /// <param name="modeFonctionnement">Paramètre indiquand le mode de fonctionnement de l'application.</param>
        /// <param name="estFAH">Indique si le domaine est de type FAH.</param>
        /// <param name="version">Indique le numéro de version de l'application FAH</param>
        /// <returns>Liste de TypeSynchro pour récupérer les synchro à réaliser.</returns>
        public static System.Collections.Generic.List<TypeSynchro> ObtenirListeTypeSynchro(ModeFonctionnementApplication modeFonctionnement, bool estFAH, System.Version version)
        {
            // The version parameter is not read here. Only the mode and the FAH flag decide the
            // list.
            var listeTypeSynchro = new System.Collections.Generic.List<TypeSynchro>();

            // The default TypeSynchro value is always the first entry, so the list is never empty.
            listeTypeSynchro.Add(new TypeSynchro());

            // Agricultural buildings are synced only for a FAH domain in ComptaSeule mode. In
            // FahSeul or Chainee mode the flag adds nothing.
            if (modeFonctionnement == ModeFonctionnementApplication.ComptaSeule && estFAH)
            {
                listeTypeSynchro.Add(TypeSynchro.BatimentsAgricoles);
            }

            return listeTypeSynchro;
        }

        /// <summary>
        /// Obtient la liste des messages d'Erreur à partir du résultat de l'appel de l'API.
        /// </summary>
        /// <param name="elreNexRetour">Résultat de l'appel de l'API ElreNex.</param>
        /// <returns>Renvoi la liste des messages d'erreur.</returns>
        public static BusinessResult ObtenirMessageErreur(ElreNexResponseBase elreNexRetour)
        {
            // A result is always returned holding exactly one error. The caller is expected to
            // call this only after the service has reported a failure.
            BusinessResult result = new BusinessResult();

            // Known service codes count as incorrect data. Only the default branch raises this to
            // an unexpected error.
            int businessErrorKind = COBusinessErrorKinds.DonneeIncorrecte;
            string messageId;

            // A null response or a null detail gives a null code, which falls to the default
            // branch as an unknown error instead of throwing.
            switch (elreNexRetour?.ElreNexResponseDetail?.CodeErreur)
            {
                case 1:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurLongueurSiret";
                    break;
                case 2:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurNumeroSiretInvalide";
                    break;
                case 3:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurLongueurVersionTortalia";
                    break;
                case 4:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurCreationEntiteDejaExistante";
                    break;
                case 5:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurCreationCompteFtp";
                    break;
                case 6:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurCreationExercice";
                    break;
                // Code 20 is handled separately from the sequential codes 1 to 6, so adding codes
                // in between does not shift it.
                case 20:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurDomaineExistant";
                    break;
                default:
                    messageId = "ComptaGenerale.Echanges.ElreNex.Domaine.ElreNexDomaine.ErreurInconnue";
                    businessErrorKind = COBusinessErrorKinds.ErreurInattendue;
                    break;
            }

            result.AddError(businessErrorKind, messageId);

            return result;
        }

        #endregion
    }
}
