using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs.SaisieUtilisateursCfgip
{
    /// <summary>
    /// View for <see cref="EntrepriseEtablissementRolesVisuel" />.
    /// </summary>
    public class EntrepriseEtablissementRolesVisuelView : Lanlavik.Windows.Data.EntityViewBase<EntrepriseEtablissementRolesVisuel>
    {
        /// <summary>
        /// Allows to know if the propagation of an event "EstActif" on <c>RoleEntrepriseEtablissementVisuel</c> needs to be interrupted.
        /// </summary>
        public static bool InterruptionPropagationEvenement { get; set; }

        /// <summary>
        /// Weak references to the created views, notified when <c>RoleEntrepriseEtablissementVisuel.EstActif</c> changes.
        /// </summary>
        private static readonly List<WeakReference<EntrepriseEtablissementRolesVisuelView>> instancesVues = new List<WeakReference<EntrepriseEtablissementRolesVisuelView>>();

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<EntrepriseEtablissementRolesVisuel>.ViewValueProperty<EntrepriseEtablissementRolesVisuelView, bool> TousRolesSelectionnesProperty;
        public bool TousRolesSelectionnes
        {
            get
            {
                return base.GetValue(TousRolesSelectionnesProperty);
            }

            set
            {
                base.SetValue(TousRolesSelectionnesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView> EntrepriseEtablissementRolesVisuelViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView>();

        /// <summary>
        /// Initializes a new instance of the <see cref="EntrepriseEtablissementRolesVisuelView" /> class.
        /// </summary>
        public EntrepriseEtablissementRolesVisuelView()
        {
            instancesVues.Add(new WeakReference<EntrepriseEtablissementRolesVisuelView>(this));
        }

        /// <summary>
        /// Forwards a change of <c>RoleEntrepriseEtablissementVisuel.EstActif</c> to the views still alive.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Changed property argument.</param>
        private static void EstActifPropertyRoleInstances_Changed(object sender, UpdatablePropertyChangedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, bool?> e)
        {
            instancesVues.RemoveAll(r => { EntrepriseEtablissementRolesVisuelView v; return !r.TryGetTarget(out v); });
            foreach (var reference in instancesVues.ToList())
            {
                EntrepriseEtablissementRolesVisuelView vue;
                if (reference.TryGetTarget(out vue))
                    vue.EstActifPropertyRole_Changed(sender, e);
            }
        }

        /// <summary>
        /// Initializes the <see cref="EntrepriseEtablissementRolesVisuelView" /> class.
        /// </summary>
        static EntrepriseEtablissementRolesVisuelView()
        {
            TousRolesSelectionnesProperty = new Lanlavik.Windows.Data.Internal.ViewBase<EntrepriseEtablissementRolesVisuel>.ViewValueProperty<EntrepriseEtablissementRolesVisuelView, bool>("TousRolesSelectionnes");
            TousRolesSelectionnesProperty.Changed += TousRolesSelectionnesProperty_Changed;

            EntrepriseEtablissementRolesVisuelViewInstance.Initialized += EntrepriseEtablissementRolesVisuelViewInstance_Initialized;
            RoleEntrepriseEtablissementVisuelView.EstActifProperty.Changed += EstActifPropertyRoleInstances_Changed;

            InterruptionPropagationEvenement = false;
        }

        /// <summary>
        /// Event handler called when a EntrepriseEtablissementRolesVisuelViewInstance is initialized.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EntrepriseEtablissementRolesVisuelViewInstance initialized event argument.</param>
        private static void EntrepriseEtablissementRolesVisuelViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView> e)
        {
            if (e.Trigger == Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            if (!e.EntityView.ListeRoles.Any(r => r.EstModifiable == Rights.RightType.Update && r.EstActif.HasValue && !r.EstActif.Value))
            {
                e.EntityView.TousRolesSelectionnes = true;
            }
            else
            {
                e.EntityView.TousRolesSelectionnes = false;
            }
        }

        /// <summary>
        /// Event handler called when the property <c>EntrepriseEtablissementRolesVisuelView.TousRolesSelectionnes</c> is changed.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">ViewValueProperty changed event argument.</param>
        private static void TousRolesSelectionnesProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, bool> e)
        {
            if (e.PropertyChangeTrigger == Lanlavik.Windows.Data.PropertyDescription.PropertyChangeTrigger.ByUI)
            {
                foreach (var role in e.EntityView.ListeRoles)
                {
                    if (role.EstActif != e.CurrentValue && role.EstModifiable == Rights.RightType.Update)
                    {
                        role.BeginEdit();
                        role.EstActif = e.CurrentValue;
                    }
                }
            }
        }

        /// <summary>
        /// Ensemble des actions à réaliser lorsque <c>RoleEntrepriseEtablissementVisuel.EstActif</c> est modifié.
        /// </summary>
        /// <param name="sender">Émetteur du changement.</param>
        /// <param name="e">Argument de la propriété modifiée.</param>
        private void EstActifPropertyRole_Changed(object sender, UpdatablePropertyChangedEventArgs<RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView, bool?> e)
        {
            if (!InterruptionPropagationEvenement)
            {
                if (e.CurrentValue != null && e.CurrentValue == true)
                {
                    if (!ListeRoles.Any(r => r.EstModifiable == Rights.RightType.Update && r.EstActif.HasValue && !r.EstActif.Value))
                    {
                        this.EstActif = true;
                        this.TousRolesSelectionnes = true;
                    }
                    else if (ListeRoles.Count(r => r.EstActif.HasValue && r.EstActif.Value) == 1)
                    {
                        this.EstActif = null;
                    }
                }
                else if (e.CurrentValue != null && e.CurrentValue == false)
                {
                    if (!ListeRoles.Any(r => r.EstActif.HasValue && r.EstActif.Value))
                    {
                        this.EstActif = false;
                        this.TousRolesSelectionnes = false;
                    }
                    else if (ListeRoles.Count(r => r.EstModifiable == Rights.RightType.Update && r.EstActif.HasValue && !r.EstActif.Value) == 1)
                    {
                        this.EstActif = null;
                        this.TousRolesSelectionnes = false;
                    }
                }

                if (!ListeEtablissementRoles.IsNullOrEmpty())
                {
                    foreach (var entrepriseEtablissementRoles in ListeEtablissementRoles)
                    {
                        if (!entrepriseEtablissementRoles.ListeRoles.IsNullOrEmpty())
                        {
                            var indexOfEntrepriseEtablissementRoles = entrepriseEtablissementRoles.UpdatingEntity.ListeRoles.FindIndex(x => x.Id == e.EntityView.Id);

                            if (indexOfEntrepriseEtablissementRoles != -1)
                            {
                                entrepriseEtablissementRoles.ListeRoles[indexOfEntrepriseEtablissementRoles].BeginEdit();
                                entrepriseEtablissementRoles.ListeRoles[indexOfEntrepriseEtablissementRoles].EstActif = e.CurrentValue;
                            }
                        }
                    }
                }
                else
                {
                    InterruptionPropagationEvenement = true;
                }
            }
            else
            {
                InterruptionPropagationEvenement = false;
            }
        }

        /// <summary>
        /// Gets or sets Id
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, System.Guid>("Id");

        /// <summary>
        /// Gets or sets Denomination
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Denomination
        {
            get
            {
                return base.GetValue(DenominationProperty);
            }
            set
            {
                base.SetValue(DenominationProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, string> DenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, string>("Denomination");

        /// <summary>
        /// Gets or sets EstActif
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public bool? EstActif
        {
            get
            {
                return base.GetValue(EstActifProperty);
            }
            set
            {
                base.SetValue(EstActifProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, System.Nullable<bool>> EstActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, System.Nullable<bool>>("EstActif");

        /// <summary>
        /// Gets ListeRoles
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<RoleEntrepriseEtablissementVisuelView> ListeRoles
        {
            get
            {
                return base.GetValue(ListeRolesProperty);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView> ListeRolesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, RoleEntrepriseEtablissementVisuel, RoleEntrepriseEtablissementVisuelView>("ListeRoles");

        /// <summary>
        /// Gets ListeEtablissementRoles
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<EntrepriseEtablissementRolesVisuelView> ListeEtablissementRoles
        {
            get
            {
                return base.GetValue(ListeEtablissementRolesProperty);
            }
        }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView> ListeEtablissementRolesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView, EntrepriseEtablissementRolesVisuel, EntrepriseEtablissementRolesVisuelView>("ListeEtablissementRoles");
    }
}
