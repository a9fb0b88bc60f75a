/*
 * Attribute allowed once per property that ties it to one PrefEmprunt enum value, as the
 * CO_PrefEmprunt properties use it.
 */
using System;

using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class PrefEmpruntAttribute : PreferenceBaseAttribute, IPreferenceAttribut<PrefEmprunt>
    {
        public PrefEmprunt EnumIdentifiant { get; set; }
    }
}
