/*
 * Supplies a fixed login string and two fixed GUIDs through static getters. Each Guid getter
 * parses its literal again on every call, so callers always get equal values.
 */
using System;

namespace Lanlavik.Compta.Common.CFGIP
{
    public static class MockAccesUtilisateurTraitementFond
    {
        public static string Login
        {
            get
            {
                return "@TRFPS";
            }
        }

        public static Guid UtilisateurId
        {
            get
            {
                return new Guid("5057ed11-2334-4415-87eb-ade4bb99f9a8");
            }
        }

        public static Guid CollaborateurId
        {
            get
            {
                return new Guid("afb4fec0-a30c-4e9b-95e4-65234fb3eb94");
            }
        }
    }
}
