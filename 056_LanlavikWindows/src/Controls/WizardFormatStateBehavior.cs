/*
 * Format-state behavior for WizardControl that keeps a separate saved format list for each wizard
 * step. The lists are stored in the StepFormatStates attached property, keyed by step id string.
 * When the step is changing, the wizard's current format is read and stored under the outgoing
 * step's id. After the change, any list stored for the new step is applied to the wizard's
 * controls. GetFormatState packs all stored lists, plus the live format of the current step, into
 * a WizardFormatState. SetFormatState installs such an object's dictionary as the store and
 * applies the current step's entry. Formats are matched to controls by Name.
 */
using Lanlavik.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Reflection;
using Lanlavik.Windows.Controls.Converters;

using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Media;
using Lanlavik.Windows.Controls.Internal;

namespace Lanlavik.Windows.Controls
{
    public class WizardFormatStateBehavior : FormatStateBehaviorBase
    {
        public WizardFormatStateBehavior()
        {
        }

        /// <summary>
        /// No default value is given, so it is null until the first step change or SetFormatState
        /// creates it.
        /// </summary>
        public static readonly DependencyProperty StepFormatStatesProperty = DependencyProperty.RegisterAttached("StepFormatStates", typeof(Dictionary<string, List<Lanlavik.Data.FormatState.FormatStateElementBase>>), typeof(WizardFormatStateBehavior));
        /// <summary>
        /// A null component is ignored here; the getter returns null for it.
        /// </summary>
        public static void SetStepFormatStates(DependencyObject component, object value)
        {
            if (component != null)
            {
                component.SetValue(StepFormatStatesProperty, value);
            }
        }

        public static Dictionary<string, List<Lanlavik.Data.FormatState.FormatStateElementBase>> GetStepFormatStates(DependencyObject component)
        {
            if (component != null)
            {
                return (Dictionary<string, List<Lanlavik.Data.FormatState.FormatStateElementBase>>)component.GetValue(StepFormatStatesProperty);
            }

            return null;
        }

        /// <summary>
        /// Tells the base class which control type this behavior handles.
        /// </summary>
        protected override Type InternalGetType()
        {
            return typeof(WizardControl);
        }

        protected override void OnElementAttached(FrameworkElement frameworkElement)
        {
            base.OnElementAttached(frameworkElement);

            WizardControl wizard = frameworkElement as WizardControl;
            if (wizard != null)
            {
                wizard.StepChanging += OnStepChanging;
                wizard.StepChanged += OnStepChanged;
            }
        }

        private void OnStepChanged(object sender, ValueChangedEventArgs e)
        {
            WizardControl wizard = sender as WizardControl;
            List<Lanlavik.Data.FormatState.FormatStateElementBase> formats = null;

            if (wizard != null && wizard.Manager != null && wizard.Manager.CurrentStep != null && wizard.Manager.CurrentStep.Id != null)
            {
                Dictionary<string, List<FormatStateElementBase>> stepFormats = GetStepFormatStates(wizard);

                // When nothing is stored for the new step, nothing is applied and the controls
                // keep their formats.
                if(stepFormats != null && stepFormats.TryGetValue(wizard.Manager.CurrentStep.Id.Id, out formats))
                {
                    ApplyFormatState(wizard, formats);
                }
            }
        }

        private void OnStepChanging(object sender, ValueChangingCancelEventArgs e)
        {
            WizardControl wizard = sender as WizardControl;
            WizardStep oldValue = e.OldValue as WizardStep;

            if (wizard != null && oldValue != null && oldValue.Id != null)
            {
                Dictionary<string, List<FormatStateElementBase>> stepFormats = GetStepFormatStates(wizard);
                // Read while handling StepChanging and stored under the old step's id.
                List<FormatStateElementBase> formatState = UIFormatStateManager.ReadFormatState(wizard);

                if (stepFormats == null)
                {
                    stepFormats = new Dictionary<string, List<FormatStateElementBase>>();
                    SetStepFormatStates(wizard, stepFormats);
                }

                // The indexer overwrites any earlier entry, so each step keeps only its latest
                // format.
                stepFormats[oldValue.Id.Id] = formatState;
            }
        }

        public override void SetFormatState(DependencyObject obj, FormatStateElementBase format)
        {
            WizardControl wizard = obj as WizardControl;
            if (wizard != null)
            {
                WizardFormatState wizardFormat = format as WizardFormatState;

                List<FormatStateElementBase> oneFormats = null;

                if (wizardFormat != null)
                    SetStepFormatStates(wizard, wizardFormat.ChildrenFormatStates);

                if (wizardFormat != null && wizard.Manager != null && wizard.Manager.CurrentStep != null && wizard.Manager.CurrentStep.Id != null)
                {
                    if (wizardFormat.ChildrenFormatStates.TryGetValue(wizard.Manager.CurrentStep.Id.Id, out oneFormats))
                    {
                        ApplyFormatState(wizard, oneFormats);
                    }
                }

            }
        }

        public override FormatStateElementBase GetFormatState(DependencyObject obj)
        {
            WizardControl wizard = obj as WizardControl;
            Dictionary<string, List<FormatStateElementBase>> stepFormats = null;

            // Returns null for anything that is not a loaded wizard.
            if (wizard != null && wizard.IsLoaded)
            {
                WizardFormatState wizardFormat = new WizardFormatState();
                List<FormatStateElementBase> oneFormat = UIFormatStateManager.ReadFormatState(wizard);

                wizardFormat.Name = wizard.Name;

                stepFormats = GetStepFormatStates(wizard);
                if (stepFormats != null)
                {
                    foreach (KeyValuePair<string, List<FormatStateElementBase>> item in stepFormats)
                    {
                        // Entries are copied one by one; the lists themselves are shared, not
                        // copied.
                        wizardFormat.ChildrenFormatStates.Add(item.Key, item.Value);
                    }

                    // The trace is written only when a store exists and no live format was read.
                    if (oneFormat == null)
                        Lanlavik.Diagnostics.Trace.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Pas de FormatState trouvé pour ce Wizard; Name = '{0}'", wizard.Name), Lanlavik.Diagnostics.TraceLevel.Verbose);
                }

                if (wizard.Manager.CurrentStep != null && wizard.Manager.CurrentStep.Id != null)
                {
                    // The current step's entry is replaced with the live format, so the result
                    // reflects what is on screen rather than the last stored copy.
                    wizardFormat.ChildrenFormatStates[wizard.Manager.CurrentStep.Id.Id] = oneFormat;
                }

                return wizardFormat;
            }

            return null;
        }

        /// <summary>
        /// Walks the wizard's visual children, then each child's format-state children, and gives
        /// every control the first format with the same Name; e.g. a format named "grid1" goes to
        /// the control named "grid1". Controls with no matching format are left unchanged.
        /// </summary>
        private static void ApplyFormatState(WizardControl wizard, List<FormatStateElementBase> formats)
        {
            if (wizard != null && formats != null)
            {
                FrameworkElement control;
                FormatStateElementBase oneFormatState = null;
                FrameworkElement fe;

                foreach (DependencyObject child1 in ExtendedVisualTreeHelper.GetChildren(wizard))
                {
                    fe = child1 as FrameworkElement;
                    if (fe != null)
                    {
                        foreach (DependencyObject control1 in UIFormatStateManager.GetChildren(fe))
                        {
                            control = control1 as FrameworkElement;
                            if (control != null)
                            {
                                oneFormatState = formats.FirstOrDefault(f => f.Name == control.Name);
                                if (oneFormatState != null)
                                {
                                    FormatStateBehaviorFactory.SetFormatStateBehavior(control, oneFormatState);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
