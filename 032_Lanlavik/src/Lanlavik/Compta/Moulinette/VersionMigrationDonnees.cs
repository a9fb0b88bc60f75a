/*
 * Keeps a list of major data-migration versions and two specific tool versions as lazily created
 * System.Version values. Each getter builds its value on first read, stores it in a static field
 * and returns the stored object on later reads.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Moulinette
{
    public static class VersionMigrationDonnees
    {
        private static List<Version> _versionsMajeuresExistantes;
        public static List<Version> VersionsMajeuresExistantes
        {
            get
            {
                if (_versionsMajeuresExistantes == null)
                {
                    // Entries run in ascending order, from 13.10.000 to 25.20.000. After the first
                    // read every caller gets the same List instance, so an Add or Remove by one
                    // caller is visible to all of them.
                    _versionsMajeuresExistantes = new List<Version>
                    {
                        new Version("13.10.000"),
                        new Version("13.50.000"),
                        new Version("13.60.000"),
                        new Version("13.61.000"),
                        new Version("13.80.000"),
                        new Version("13.83.000"),
                        new Version("14.00.000"),
                        new Version("15.00.000"),
                        new Version("16.00.000"),
                        new Version("17.00.000"),
                        new Version("24.00.000"),
                        new Version("25.20.000")
                    };
                }

                return _versionsMajeuresExistantes;
            }
        }

        private static Version _versionMoulzenmeDex;
        public static Version VersionMoulzenmeDex
        {
            get
            {
                if (_versionMoulzenmeDex == null)
                {
                    // 25.11.020 lies between 25.11.000 and 25.20.000, the last entry in the list,
                    // because Minor 11 is under 20.
                    _versionMoulzenmeDex = new Version("25.11.020");
                }

                return _versionMoulzenmeDex;
            }
        }

        private static Version _versionMouliBC;
        public static Version VersionMouliBC
        {
            get
            {
                if (_versionMouliBC == null)
                {
                    // This is built from integers but is equal to VersionMoulzenmeDex, since "020"
                    // parses to 20. Both have Revision -1.
                    _versionMouliBC = new Version(25, 11, 20);
                }
                
                return _versionMouliBC;
            }
        }
    }
}
