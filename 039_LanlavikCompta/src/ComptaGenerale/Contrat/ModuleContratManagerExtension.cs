using System;
using System.Windows.Markup;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Donne aux liaisons d'un écran des contrats le gestionnaire du module contrats (ses préférences), en allouant
    /// ses fonctions d'abord si <see cref="AllocateMethod"/> le demande (<c>{cont:ModuleContratManager AllocateMethod=False}</c>).
    /// </summary>
    [MarkupExtensionReturnType(typeof(ManagerPreferenceContrat))]
    public class ModuleContratManagerExtension : MarkupExtension
    {
        /// <summary>
        /// Indique si les fonctions du gestionnaire sont allouées par l'extension (l'écran les alloue sinon).
        /// </summary>
        public bool AllocateMethod { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (AllocateMethod)
                ManagerPreferenceContrat.AllouerFonctions();
            return ManagerPreferenceContrat.Instance;
        }
    }
}
