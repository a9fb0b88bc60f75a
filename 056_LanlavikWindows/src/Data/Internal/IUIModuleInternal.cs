using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Partie interne d'un module d'interface graphique, utilisée par son manager et les formulaires.
    /// </summary>
    internal interface IUIModuleInternal : IUIModule, IViewBaseInternal
    {
        /// <summary>
        /// Options du module.
        /// </summary>
        ReadOnlyObservableCollection<UIModuleOption> Options { get; }

        /// <summary>
        /// Indique si le module peut être enregistré (celui du module et de la vue).
        /// </summary>
        new bool IsRecordable { get; }

        /// <summary>
        /// Se produit avant le changement de l'état critique du module.
        /// </summary>
        event EventHandler<CriticalStateEventArgs> IsCriticalStateChanging;

        /// <summary>
        /// Crée la fabrique des adaptateurs du module.
        /// </summary>
        EditableAdapterFactory CreateAdapterFactory();

        /// <summary>
        /// Indique que l'enregistrement du module commence ou se termine.
        /// </summary>
        void SetIsInSaveInternal(bool value);

        /// <summary>
        /// Appelée après l'enregistrement d'une interface utilisateur.
        /// </summary>
        void AfterRegisterUserInterfaces(UserControl userInterface);

        /// <summary>
        /// Appelée après le retrait d'une interface utilisateur.
        /// </summary>
        void AfterUnregisterUserInterfaces(UserControl userInterface);

        /// <summary>
        /// Appelée avant l'enregistrement ; retourne faux pour l'annuler.
        /// </summary>
        bool BeforeSaveExecuted();

        /// <summary>
        /// Indique si le module, zone de validation, peut être enregistré.
        /// </summary>
        bool CheckValidationScope();

        /// <summary>
        /// Efface les états du module.
        /// </summary>
        void ClearStates();
    }
}
