/*
 * SetInstance stores an IManagerDroitsCompta implementation in a static property. The rights
 * refresh and feature-list methods pass their arguments to it unchanged, so SetInstance must run
 * before any of them or the call throws a NullReferenceException. Droit is the exception: it
 * ignores the instance and reads the right type that FunctionManagerHelper finds in
 * FunctionManager.Instance.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    using Lanlavik.CFGIP.General.Parametres;
    using Lanlavik.CFGIP.General.Parametres.Droits;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using System;
    using System.Collections.Generic;

    public static class ManagerDroitsCompta
    {
        private static IManagerDroitsCompta Instance { get; set; }


        /// <summary>
        /// Replaces any earlier instance, and every later forwarded call goes to the last one set.
        /// </summary>
        public static void SetInstance(IManagerDroitsCompta instance)
        {
            Instance = instance;
        }


        public static void MettreAJourDroits(IObjectProvider contexte)
        {
            Instance.MettreAJourDroits(contexte);
        }


        public static List<Fonctionnalite> DonneArbreFonctionnalitesComplete(out BusinessResult br)
        {
            return Instance.DonneArbreFonctionnalitesComplete(out br);
        }


        public static List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(out BusinessResult br)
        {
            return Instance.DonneListeFonctionnalitesAyantDroit(out br);
        }


        public static List<Fonctionnalite> DonneListeFonctionnalitesAyantDroit(
            string utilisateur, Guid? entrepriseId, out BusinessResult br)
        {
            return Instance.DonneListeFonctionnalitesAyantDroit(utilisateur, entrepriseId, out br);
        }


        public static bool Droit(string identifiantFonctionnalite)
        {
            RightType? typeDroit = FunctionManagerHelper.GetFunctionRightType(identifiantFonctionnalite);
            // Both an unregistered function and RightType.None deny access; any other registered
            // right type grants it.
            if (!typeDroit.HasValue || typeDroit == RightType.None)
            {
                return false;
            }

            // Example: a function that FunctionManagerHelper.MiseAJourFonction registered with an
            // activation flag of true holds RightType.Update, so it reaches this line and returns
            // true.
            return true;
        }
    }
}
