/*
 * Supplies the fixed migration version data that FournisseurDonneesMigrationCFGIPBase uses. It
 * lists the known major versions. It pulls the expected IP tool version out of the per-schema
 * dictionary. It maps a major version to the expected CFGIP or E_INVOICING schema version. Both
 * mapping methods switch on Major, then on Minor, and fall back to an empty Version (0.0) when no
 * case matches.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Moulinette;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Classe de méthodes de Rules relative à la gestion modulaire des moulinettes.
    /// </summary>
    public static class FournisseurDonneesMigrationCFGIPRules
    {
        /// <summary>
        /// Liste des versions majeures.
        /// </summary>
        /// <returns>Liste des versions majeures</returns>
        public static IEnumerable<Version> DonnerListeVersionMajeures()
        {
            // A new list is built on each call, in ascending order. Version parses "13.10.000" as
            // Major 13, Minor 10, Build 0, which matches the Major/Minor cases used by the mapping
            // methods below.
            return new List<Version>
            {
                new Version("13.00.000"),
                new Version("13.10.000"),
                new Version("13.50.000"),
                new Version("13.60.000"),
                new Version("14.00.000"),
                new Version("14.10.000"),
                new Version("14.20.000"),
                new Version("14.25.000"),
                new Version("15.00.000"),
                new Version("16.00.000"),
                new Version("16.40.000")
            };
        }

        /// <summary>
        /// Donne la version actuelle des schémas.
        /// </summary>
        /// <param name="dicoVersion">Le dictionnaire de version</param>
        /// <returns>La version actuelle des schémas</returns>
        public static Version DonneVersionActuellesSchemas(Dictionary<string, Version> dicoVersion)
        {
            // Stays null when the dictionary has no IP_Vers_Attendue entry, so the caller then
            // gets a null tool version.
            Version versionAttendue = null;
            dicoVersion.TryGetValue(MigrationBddRules.VersionSchemaIPAttendue, out versionAttendue);
            // The removal changes the caller's dictionary in place. The base class caches that
            // same dictionary, so afterwards it holds only real schema entries and the IP tool
            // version lives solely in its separate field.
            dicoVersion.Remove(MigrationBddRules.VersionSchemaIPAttendue);
            return versionAttendue;
        }

        /// <summary>
        /// Retourne la version attendue de la BDD en fonction de la version majeure.
        /// </summary>
        /// <param name="versionMajeure">Version Majeure d'application</param>
        /// <returns>La version attendue</returns>
        public static Version DonneVersionAttendueCFGIP(Version versionMajeure)
        {
         Requires.NotNull(versionMajeure, "versionMajeure");
            // Returned unchanged as 0.0 when no case matches, for example for 13.20 or 17.0.
            Version versionAttendue = new Version();
            // Only Major and Minor are compared, so Build and Revision are ignored: 14.25.003
            // selects the 14.25 entry.
            switch (versionMajeure.Major)
            {
                // Each supported Major/Minor pair reads the CFGIPVersionAttendue value of its own
                // per-version class. A new major version from DonnerListeVersionMajeures needs a
                // matching case here, or it maps to 0.0.
                case 13: 
                    switch (versionMajeure.Minor)
                    {
                        case 0:
                            versionAttendue = VersionsMigrationBddV1300.CFGIPVersionAttendue;
                            break;
                        case 10:
                            versionAttendue = VersionsMigrationBddV1310.CFGIPVersionAttendue;
                            break;
                        case 50:
                            versionAttendue = VersionsMigrationBddV1350.CFGIPVersionAttendue;
                            break;
                        case 60:
                            versionAttendue = VersionsMigrationBddV1360.CFGIPVersionAttendue;
                            break;
                    }

                    break;
                case 14:
                    switch (versionMajeure.Minor)
                    {
                        case 0:
                            versionAttendue = VersionsMigrationBddV1400.CFGIPVersionAttendue;
                            break;
                        case 10:
                            versionAttendue = VersionsMigrationBddV1410.CFGIPVersionAttendue;
                            break;
                        case 20:
                            versionAttendue = VersionsMigrationBddV1420.CFGIPVersionAttendue;
                            break;
                        case 25:
                            versionAttendue = VersionsMigrationBddV1425.CFGIPVersionAttendue;
                            break;
                    }

                    break;
                case 15:
                    switch (versionMajeure.Minor)
                    {
                        case 0:
                            versionAttendue = VersionsMigrationBddV1500.CFGIPVersionAttendue;
                            break;
                    }

                    break;
                case 16:
                    switch (versionMajeure.Minor)
                    {
                        case 0:
                            versionAttendue = VersionsMigrationBddV1600.CFGIPVersionAttendue;
                            break;
                        case 40:
                            versionAttendue = VersionsMigrationBddV1640.CFGIPVersionAttendue;
                            break;
                    }

                    break;
            }

            // A caller cannot tell an unsupported major version apart from a real result, except
            // by getting 0.0 back.
            return versionAttendue;
        }

        /// <summary>
        /// Retourne la version attendue de la BDD en fonction de la version majeure.
        /// </summary>
        /// <param name="versionMajeure">Version Majeure d'application</param>
        /// <returns>La version attendue</returns>
        public static Version DonneVersionAttendueE_Invoicing(Version versionMajeure)
        {
         // Only 16.40 has an E_INVOICING version defined. Every other major version yields the
         // empty Version 0.0.
         Requires.NotNull(versionMajeure, "versionMajeure");
            Version versionAttendue = new Version();
            switch (versionMajeure.Major)
            {
                case 16:
                    switch (versionMajeure.Minor)
                    {
                        case 40:
                            versionAttendue = VersionsMigrationBddE_InvoncingV1640.E_INVOICINGVersionAttendue;
                            break;
                    }

                    break;
            }

            // Like the CFGIP mapping, this returns 0.0 instead of throwing when the major version
            // is unknown.
            return versionAttendue;
        }
    }
}
