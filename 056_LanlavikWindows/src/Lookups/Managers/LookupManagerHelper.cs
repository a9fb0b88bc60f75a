/*
 * Resolves the module or manager that a lookup kind names. The description for the type is first
 * looked up in local scope. When it is missing, a LookupModuleDescription or
 * LookupManagerDescription closed over that type is created and registered, so later calls reuse
 * it. The instance then comes from the context source when one is given, and otherwise straight
 * from the description.
 */
namespace Lanlavik.Windows.Lookups.Managers
{
	using System;
	using System.Windows;
	using Lanlavik.ComponentModel;
	using Lanlavik.Windows.Lookups.Internal;
	using Lanlavik.Data.PropertyDescription;
	using Lanlavik.Windows.Controls;
	using Lanlavik.Windows.Data.PropertyDescription;

    // permet de déclarer un manager dans un module
    internal static class LookupManagerHelper
    {
        public static ILookupModule GetModule(ILookupKindWithModule kind, IObjectProviderOwner contextSource)
        {
            ILookupModule module;

            ILookupModuleDescription moduleDescription = ObjectDescriptionHelper.GetDescription(kind.ModuleType, ObjectScope.Local) as ILookupModuleDescription;

            if (moduleDescription == null)
            {
                Type lookupManagerDescriptionType = typeof (LookupModuleDescription<>).MakeGenericType(kind.ModuleType);

                moduleDescription = Activator.CreateInstance(lookupManagerDescriptionType) as ILookupModuleDescription; //Activator sera plus rapide que reflection, delSetter etc.
                ObjectDescriptionHelper.RegisterDescription(kind.ModuleType, moduleDescription);
            }

            if (contextSource != null)
            {
                module = contextSource.InstanceFor(moduleDescription);
            }
            else
            {
                module = moduleDescription.CreateInstance(null) as ILookupModule;
            }

            return module;
        }

        public static LookupManagerBase GetManager(LookupKindBase kind, IObjectProviderOwner contextSource)
        {
            LookupManagerBase manager = null;

            ILookupManagerDescription managerDescription = ObjectDescriptionHelper.GetDescription(kind.ManagerType, ObjectScope.Local) as ILookupManagerDescription;

            if (managerDescription == null)
            {
                // MakeGenericType checks the constraints of LookupManagerDescription, so a
                // ManagerType that is not a class with a public parameterless constructor makes it
                // throw ArgumentException.
                Type lookupManagerDescriptionType = typeof(LookupManagerDescription<>).MakeGenericType(kind.ManagerType);
                
                managerDescription = Activator.CreateInstance(lookupManagerDescriptionType) as ILookupManagerDescription; //Activator sera plus rapide que reflection, delSetter etc.
                ObjectDescriptionHelper.RegisterDescription(kind.ManagerType, managerDescription);
            }

            if (contextSource != null)
            {
                manager = contextSource.InstanceFor(managerDescription);
            }
            else
            {
                manager = managerDescription.CreateInstance(null) as LookupManagerBase;
            }

            // Kind is assigned on every call, including to an instance returned by the context
            // source, so after this call the manager carries the kind passed here.
            manager.Kind = kind;

            return manager;
        }

        public static IObjectProviderOwner GetEditableModule(FrameworkElement frameworkElement)
        {
            // Finds an IObjectProviderOwner from the element's context through ControlHelper; that
            // is the kind of value GetModule and GetManager accept as contextSource.
            return ControlHelper.FindInstanceInContext<IObjectProviderOwner>(frameworkElement);
        }

        public static void SetManagerSelectionProperty(LookupManagerBase manager, InputPropertyDescriptor selectionProperty, SelectionPropertySourceDelegate selectionPropertySource, bool isMultiSelection)
        {
            // Copies the three selection settings onto the manager in this order, with no checks
            // on the values.
            manager.SelectionPropertySourceChooser = selectionPropertySource;
            manager.SelectionProperty = selectionProperty;
            manager.IsMultiSelection = isMultiSelection;
        }
    }
}
