using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeVersionEtat;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module associé a une form de saisie d'une version d'un état
    /// </summary>
    public class SaisieVersionEtatModule : SaisieVersionBaseModule<ParamVersionEtat, ParamVersionEtatView>
    {
        /// <summary>
        /// Constructeur statique
        /// </summary>
        static SaisieVersionEtatModule()
        {
        }

        /// <summary>
        /// Méthode permettant de dupliquer une version d'un état
        /// </summary>
        /// <param name="version">Version à dupliquer</param>
        /// <returns>Une instance de ParamVersionEtat</returns>
        public override ParamVersionEtat DupliquerVersion(ParamVersionEtat version)
        {
            ParamVersionEtat paramVersionEtat = new ParamVersionEtat();
            // The copy goes through the shared base copy, so only fields handled by
            // GEVersionBaseRules are carried over.
            GEVersionBaseRules.CopierVersionBase(version, paramVersionEtat);
            return paramVersionEtat;
        }
    }
}
