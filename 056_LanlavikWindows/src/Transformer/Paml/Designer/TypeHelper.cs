#if CLIENT
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// Classe supportant diverse méthodes utilisable sur system.Type
    /// </summary>
    internal static class TypeHelper
    {
        /// <summary>
        /// Essaye de détecter si le type actuel peut être assigné du type donné
        /// Le test renverrai vrai ssi le nom <paramref name="searchedAncestorName"/>
        /// est contenu dans un des noms de la liste <paramref name="ancestorNames"/>
        /// </summary>
        /// <param name="ancestorNames">Liste des types de base ("Control" par exemple pour Window)</param>
        /// <param name="searchedAncestorName">Type à détecter pour savoir s'il est dérivé ou pas</param>
        /// <returns>Vrai si ancestorNames contient searchedAncestorName</returns>
        internal static bool IsAssignableFrom(List<string> ancestorNames, string searchedAncestorName)
        {

            foreach (string ancestorName in ancestorNames)
            {
                if (ancestorName.Contains(searchedAncestorName))
                {
                    return true;
                }
            }

            return false;
        }

        internal static List<string> GetAncestorsBaseNames(Type derivedType)
        {
            List<string> ancestorNames = new List<string>();

            Type ancestorType = derivedType;
            while (ancestorType != typeof(object))
            {
                ancestorNames.Add(ancestorType.Name);
                ancestorType = ancestorType.BaseType;
            }

            return ancestorNames;
        }

        internal static IEnumerable<Type> GetDerivedTypes(Type baseType, IEnumerable<Type> typesList)
        {
            List<Type> derivedTypes = new List<Type>();

            //On va parcourir la liste des types possible
            foreach (Type testType in typesList)
            {
                //Récupération des accesseur de classes de base
                List<string> ancestorBaseNames = GetAncestorsBaseNames(testType);

                //Test pour déterminer si la classe est dérivée de la classe cible
                if (IsAssignableFrom(ancestorBaseNames, baseType.Name))
                {
                    derivedTypes.Add(testType);
                }
            }

            return derivedTypes;
        }

        internal static IList<PamlDesignerItemDescriptor> GetDerivedTypes(Type baseType, IEnumerable<PamlDesignerItemDescriptor> typesList)
        {
            IList<PamlDesignerItemDescriptor> derivedTypes = new List<PamlDesignerItemDescriptor>();

            //On va parcourir la liste des types possible
            foreach (PamlDesignerItemDescriptor testType in typesList)
            {
                //Récupération des accesseur de classes de base
                List<string> ancestorBaseNames = GetAncestorsBaseNames(testType.EntityViewType);

                //Test pour déterminer si la classe est dérivée de la classe cible
                if (IsAssignableFrom(ancestorBaseNames, baseType.Name))
                {
                    derivedTypes.Add(testType);
                }
            }

            return derivedTypes;
        }
    }
}
#endif
