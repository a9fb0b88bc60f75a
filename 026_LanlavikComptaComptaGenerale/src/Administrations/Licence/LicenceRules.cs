namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
    using System;

    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.Progiciel.Data.PostalAddress;

    /// <summary>
    /// Classe regroupant les régles métier de l'administration concernant les licences
    /// </summary>
    public static class LicenceRules
    {
        #region Champs constants

        /// <summary>
        /// Identifiant de diffusion de la licence comptabilité unique
        /// </summary>
        public static readonly string DiffusionLicenceComptaFunctionalId = "B48F68F0-0FF5-4E39-AC7C-C520BF5F9E3E";

        #endregion

        #region Champs

        /// <summary>
        /// Length of validity of a secondary licence, in days; the expiration date is taken to be
        /// this many days after the last renewal.
        /// </summary>
        private const int _dureeValidite = 90;

        /// <summary>
        /// Days after the last renewal from which a secondary licence is due for update when the
        /// request does not come from TPS.
        /// </summary>
        private const int _dureeAvantMiseAJourNecessaire = 50;

        /// <summary>
        /// Délai : On vérifie sur magasinGoldMirror (us_DateExpiration dans LicencePlateforme / DateExpiration dans InstalledLicence)
        /// si la licence TPS a une date expiration > 7 jours
        /// OUI : on ne met pas à jour
        /// NON : on met à jour
        /// </summary>
        private const int _dureeAvantMiseAJourTPS = 7;
        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Retourne une booléen indiquant si la licence est à mettre à jour
        /// </summary>
        /// <param name="installedLicence">Licence installée</param>
        /// <param name="estLicenceAMettreAJourDepuisTPS">Booléen indiquant si la demande de mise à jour de la licence arrive de la plateforme TPS</param>
        public static bool EstLicenceAMettreAJour(InstalledLicenceBase installedLicence, bool estLicenceAMettreAJourDepuisTPS)
        {
            bool estLicenceAMettreAJour = false;

            // si on vient de la plateforme TPS, délai différent
            // pour réduire à minima l'opération en TPS
            if (estLicenceAMettreAJourDepuisTPS)
            {
                estLicenceAMettreAJour = LicenceRules.EstLicenceAMettreAJour(installedLicence, _dureeAvantMiseAJourTPS);
            }
            else
            {
                estLicenceAMettreAJour = LicenceRules.EstLicenceAMettreAJour(installedLicence, _dureeAvantMiseAJourNecessaire);
            }

            return estLicenceAMettreAJour;
        }

        /// <summary>
        /// Retourne un booléen indiquant si l'installedLicence est valide pour génerer les lics auxiliaire
        /// </summary>
        /// <param name="installedLicence">licence installée Lanlavik Compta Generale </param>
        public static bool EstLicInstValidePourGenerationLicSec(InstalledLicenceBase installedLicence)
        {
            if (installedLicence != null)
            {
                if (installedLicence.IsSecondaryLicence)
                {
                    if (installedLicence.ExpirationDate.HasValue)
                    {
                        // The 40 days match 90 - 50, so auxiliary licences can be generated only
                        // while the licence is not yet due for a normal update. The comparison is
                        // strict: the cut-off instant itself is rejected.
                        return DateHelper.IsGreaterThanOrEqualTo(installedLicence.ExpirationDate.Value.AddDays(-40), DateTime.Now, DateComparisonType.DateAndTime);
                    }

                    // A secondary licence with no expiration date cannot issue auxiliary licences.
                    return false;
                }
                else
                {
                    // cette méthode n'est utile que dans le cas où on souhaite relancer l'Init GC par un poste secondaire 
                    // si la licence principale est un licence principale, on renvoi true pour qu'il n'y est pas d'anomalie bloquante
                    return true;
                }
            }

            // A null licence is treated as not valid.
            return false;
        }

        /// <summary>
        /// Indique si la licence doit être mise à jour
        /// </summary>
        /// <param name="installedLicence">Licence installée</param>
        /// <param name="duree">Durée à utiliser</param>
        private static bool EstLicenceAMettreAJour(InstalledLicenceBase installedLicence, int duree)
        {
            // A null or principal licence is never due for update, and neither is a secondary
            // licence with no expiration date.
            if (installedLicence != null && installedLicence.IsSecondaryLicence)
            {
                if (installedLicence.ExpirationDate.HasValue)
                {
                    // The licence is due once today passes ExpirationDate - (90 - duree). With
                    // duree 50 that is 40 days before expiry; with the TPS value of 7 it is 83
                    // days before expiry, so a TPS request renews much earlier.
                    return DateTime.Compare(installedLicence.ExpirationDate.Value.AddDays(duree - _dureeValidite), DateTime.Now) < 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps a three-letter licence name, ignoring case, to its target country; any other name
        /// gives France. A null name throws, because Equals is called on it.
        /// </summary>
        public static TargetCountries DonneTargetCountriesDeLicence(string nomLicence)
        {
            TargetCountries targetContry = TargetCountries.France;

            if (nomLicence.Equals("BEL", StringComparison.OrdinalIgnoreCase))
            {
                targetContry = TargetCountries.Belgium;
            }
            else if (nomLicence.Equals("CHE", StringComparison.OrdinalIgnoreCase))
            {
                targetContry = TargetCountries.Switzerland;
            }
            else if (nomLicence.Equals("CAN", StringComparison.OrdinalIgnoreCase))
            {
                targetContry = TargetCountries.Canada;
            }
            else if (nomLicence.Equals("ITA", StringComparison.OrdinalIgnoreCase))
            {
                targetContry = TargetCountries.Italy;
            }
            else if (nomLicence.Equals("ESP", StringComparison.OrdinalIgnoreCase))
            {
                targetContry = TargetCountries.Spain;
            }
            return targetContry;
        }
        #endregion
    }
}
