using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Mise en forme enregistrée d'un élément d'écran, désigné par son nom. Les mises en forme se sérialisent avec
    /// leurs types dérivés.
    /// </summary>
    [Serializable]
    [KnownType("GetKnownTypes")]
    public abstract class FormatStateElementBase
    {
        /// <summary>
        /// Nom de l'élément mis en forme.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Copie profonde de la mise en forme.
        /// </summary>
        public virtual FormatStateElementBase DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }

        /// <summary>
        /// Copie de la mise en forme.
        /// </summary>
        public FormatStateElementBase Clone()
        {
            return DeepCopy();
        }

        /// <summary>
        /// Types de mise en forme connus de la sérialisation : tous ceux qui dérivent de cette classe.
        /// </summary>
        private static IEnumerable<Type> GetKnownTypes()
        {
            return typeof(FormatStateElementBase).Assembly.GetTypes()
                .Where(type => typeof(FormatStateElementBase).IsAssignableFrom(type) && !type.IsAbstract && !type.IsGenericTypeDefinition);
        }
    }
}
