/*
 * Exposes version constants used by data migration. Each is built lazily on first read and cached
 * in a static field. Later reads return the same instances, so the list handed out is shared, and
 * any change a caller makes to it is seen by every later caller.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.MigrationBase.Constantes
{
    public static class VersionMigrationDonnees
    {
        private static List<Version> _versionsMajeuresExistantes;
        private static Version _versionMoulzenmeDex;
        private static Version _versionMouliBC;
        public static List<Version> VersionsMajeuresExistantes
        {
            get
            {
                if (_versionsMajeuresExistantes == null)
                {
                    // A string such as "13.10.000" parses as major 13, minor 10 and build 0, so
                    // the leading zeros of the build are dropped.
                    _versionsMajeuresExistantes = new List<Version>() { new Version("13.10.000"), new Version("13.50.000"), new Version("13.60.000"), new Version("13.61.000"), new Version("13.80.000"), new Version("13.83.000"), new Version("14.00.000"), new Version("15.00.000"), new Version("16.00.000"), new Version("17.00.000") };
                }
                return _versionsMajeuresExistantes;
            }
        }

        public static Version VersionMoulzenmeDex
        {
            get
            {
                if(_versionMoulzenmeDex == null)
                {
                    _versionMoulzenmeDex = new Version("17.11.050");
                }
                return _versionMoulzenmeDex;
            }
        }

        public static Version VersionMouliBC
        {
            get
            {
                if (_versionMouliBC == null)
                {
                    // Built from numbers, giving 16.91.34 with no revision part.
                    _versionMouliBC = new Version(16,91,34);
                }
                return _versionMouliBC;
            }
        }
    }
}
