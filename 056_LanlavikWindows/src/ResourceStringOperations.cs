using System;
using Lanlavik.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows.Markup;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Opérations disponibles sur les MarkupExtension via un process dynamique
    /// </summary>
    public static class ResourceStringOperations
    {
        /// <summary>
        /// Associe une ressource avec une propriété donnée d'un objet.
        /// </summary>
        public static ResourceStringExtension SetResourceString(DependencyObject o, DependencyProperty dp, string key, ResourcesSource source)
        {
            if (o == null)
            {
                throw new ArgumentNullException("o");
            }

            if (dp == null)
            {
                throw new ArgumentNullException("dp");
            }

            // A null key throws ArgumentNullException here, from the ResourceStringExtension
            // constructor.
            ResourceStringExtension resourceMarkup = new ResourceStringExtension(key);

            // définition de la cible dynamique du markup
            resourceMarkup._objects.Add(new WeakReference(o));
            // The target and property are set before ResourcesSource, so the setter and GetValue
            // below see a complete extension.
            resourceMarkup._property = dp;
            resourceMarkup.ResourcesSource = source;

            // applique le markup sur la cible
            o.SetValue(dp, resourceMarkup.GetValue(o));

            return resourceMarkup;
        }

        public static ResourceStringExtension SetResourceString(DependencyObject o, DependencyProperty dp, string key)
        {
            // This overload always uses the application resources.
            return ResourceStringOperations.SetResourceString(o, dp, key, ResourcesSource.Application);
        }
        /// <summary>
        /// Efface les markups associés à un dependency object
        /// </summary>
        internal static void ClearRessourceString(DependencyObject o, DependencyProperty dp)
        {
            // récupération de ces objets dans la liste des extensions
            IEnumerable<ExtendedMarkupExtension<ResourceStringExtension>> resources = GetResourceStringExtension(o, dp);

            // The list is materialised in GetResourceStringExtension, so unregistering during the
            // loop does not change the sequence being iterated.
            foreach (ExtendedMarkupExtension<ResourceStringExtension> resource in resources)
            {
                if (resource != null && resource._objects != null)
                {
                    // copie des weakreference sur le Dependency Object
                    IEnumerable<WeakReference> weakRefList =
                        resource._objects
                        .Where(
                        wr => wr.Target != null && wr.Target == o).ToList();

                    // suppression des weakreferences sur l'objet
                    foreach (WeakReference wr in weakRefList)
                    {
                        // on retire la référence sur l'objet.
                        wr.Target = null;

                        // on supprime la ref de la collection.
                        resource._objects.Remove(wr);
                    }

                    // supprimer le markup s'il référence plus d'objet WPF
                    if (!resource._objects.Any())
                    {
                        // fonctionne que pour les markup ressources géré auparvant dans ResourceString
                        resource.Unregister();
                    }
                }
            }
        }

        /// <summary>
        /// Renvoi la collection des Ressources associées à un dependecy object sur une propriété donnée
        /// </summary>
        private static IEnumerable<ExtendedMarkupExtension<ResourceStringExtension>> GetResourceStringExtension(DependencyObject o, DependencyProperty dp)
        {
            return ExtendedMarkupExtension<ResourceStringExtension>.ExtendedMarkupExtensionCollection
                .Where(m => IsMarkupTargetingObject(m, o, dp))
                .ToList();
        }

        /// <summary>
        /// Identifie si le markup en paramètre est associé à l'objet et la propriété correspondante.
        /// </summary>
        private static bool IsMarkupTargetingObject(ExtendedMarkupExtension<ResourceStringExtension> markup, DependencyObject o, DependencyProperty dp)
        {
            // Matches need both the same property and a live reference to the very same object; a
            // collected target never matches.
            return
                markup != null
                && markup._objects != null
                && markup._property == dp
                && markup._objects.Any(wr => wr.Target != null && wr.Target == o);
        }
    }
}
