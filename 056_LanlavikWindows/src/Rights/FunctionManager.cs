/*
 * Keeps screen elements in step with application function rights through WPF attached properties.
 * Setting Function registers a weak reference to the element under that function, or in a pending
 * list keyed by its id until AddFunction brings the function in. Registration, attached property
 * changes and a function's RightType change each reapply rights to the element and its visual
 * descendants. The right applied is the most restrictive found walking up the parents, stopping
 * after the first element that does not inherit, and applying it sets visibility and, where
 * relevant, read-only state.
 */
namespace Lanlavik.Windows.Rights
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Media;

    using Lanlavik.Rights;

    /// <summary>
    /// Applique aux éléments d'écran les droits des fonctions de l'application.
    /// <para>Un élément est rattaché à une fonction par la propriété attachée <c>Function</c> ; son droit peut être forcé par
    /// <c>OverrideRightType</c>. Sauf <c>InheritParentsRights</c> à false, il hérite aussi des droits de ses parents (ou de
    /// son parent non visuel, <c>NonVisualParent</c>) et le droit le plus restrictif s'applique :
    /// <see cref="RightType.None"/> donne la visibilité <c>DefaultVisibilityWithRightTypeNone</c>,
    /// <see cref="RightType.Hidden"/> masque l'élément, <see cref="RightType.ReadOnly"/> le met en lecture seule.</para>
    /// </summary>
    public class FunctionManager : FunctionManagerBase
    {
        #region Instance

        /// <summary>
        /// Created lazily on first access to Instance; the static right computations also go
        /// through it to look functions up by id.
        /// </summary>
        private static FunctionManager _instance;

        /// <summary>
        /// Functions whose PropertyChanged is already handled, so Observe subscribes each function
        /// at most once however often it is registered or added again.
        /// </summary>
        private readonly HashSet<Function> _observedFunctions = new HashSet<Function>();

        /// <summary>
        /// Private so that Instance is the only way to obtain a manager.
        /// </summary>
        private FunctionManager()
        {
        }

        /// <summary>
        /// Le gestionnaire de fonctions de l'application.
        /// </summary>
        public static FunctionManager Instance
        {
            get
            {
                // The first call creates the manager; later calls return that same one.
                if (_instance == null)
                {
                    _instance = new FunctionManager();
                }

                return _instance;
            }
        }

        #endregion

        #region Propriétés attachées

        /// <summary>
        /// Identifiant de la fonction dont l'élément suit les droits.
        /// </summary>
        public static readonly DependencyProperty FunctionProperty = DependencyProperty.RegisterAttached(
            "Function", typeof(string), typeof(FunctionManager), new FrameworkPropertyMetadata(null, OnFunctionChanged));

        /// <summary>
        /// Droit forcé de l'élément (prioritaire sur celui de sa fonction).
        /// </summary>
        public static readonly DependencyProperty OverrideRightTypeProperty = DependencyProperty.RegisterAttached(
            "OverrideRightType", typeof(RightType?), typeof(FunctionManager), new FrameworkPropertyMetadata(null, OnRightsChanged));

        /// <summary>
        /// Visibilité de l'élément quand ses droits ne le masquent pas.
        /// </summary>
        public static readonly DependencyProperty OverrideVisibilityProperty = DependencyProperty.RegisterAttached(
            "OverrideVisibility", typeof(Visibility), typeof(FunctionManager), new FrameworkPropertyMetadata(Visibility.Visible, OnRightsChanged));

        /// <summary>
        /// Visibilité de l'élément quand son droit est <see cref="RightType.None"/>.
        /// </summary>
        public static readonly DependencyProperty DefaultVisibilityWithRightTypeNoneProperty = DependencyProperty.RegisterAttached(
            "DefaultVisibilityWithRightTypeNone", typeof(Visibility), typeof(FunctionManager), new FrameworkPropertyMetadata(Visibility.Hidden, OnRightsChanged));

        /// <summary>
        /// Indique si l'élément hérite des droits de ses parents.
        /// </summary>
        public static readonly DependencyProperty InheritParentsRightsProperty = DependencyProperty.RegisterAttached(
            "InheritParentsRights", typeof(bool), typeof(FunctionManager), new FrameworkPropertyMetadata(true, OnRightsChanged));

        /// <summary>
        /// Parent dont l'élément hérite les droits quand il n'est pas dans l'arbre visuel de celui-ci (cellule d'une colonne...).
        /// </summary>
        public static readonly DependencyProperty NonVisualParentProperty = DependencyProperty.RegisterAttached(
            "NonVisualParent", typeof(DependencyObject), typeof(FunctionManager), new FrameworkPropertyMetadata(null, OnRightsChanged));

        /// <summary>
        /// Indique si l'élément peut être mis en lecture seule par ses droits.
        /// </summary>
        public static readonly DependencyProperty AcceptsReadOnlyStateProperty = DependencyProperty.RegisterAttached(
            "AcceptsReadOnlyState", typeof(bool), typeof(FunctionManager), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Indique que les droits de l'élément sont à appliquer quand il sera rendu.
        /// </summary>
        public static readonly DependencyProperty MustRaiseFunctionWhenRenderedProperty = DependencyProperty.RegisterAttached(
            "MustRaiseFunctionWhenRendered", typeof(bool), typeof(FunctionManager), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// Indique que l'élément a été désactivé ou mis en lecture seule par ses droits (et doit être rétabli quand ils le permettent).
        /// </summary>
        private static readonly DependencyProperty DisabledByRightsProperty = DependencyProperty.RegisterAttached(
            "DisabledByRights", typeof(bool), typeof(FunctionManager), new FrameworkPropertyMetadata(false));

        /// <summary>
        /// An empty or null id means the element has no function of its own, so GetOwnRightType
        /// then looks only at its override.
        /// </summary>
        public static string GetFunction(DependencyObject obj)
        {
            return (string)obj.GetValue(FunctionProperty);
        }

        /// <summary>
        /// Setting it runs OnFunctionChanged, which re-registers the element under the new id and
        /// refreshes it with its visual descendants.
        /// </summary>
        public static void SetFunction(DependencyObject obj, string value)
        {
            obj.SetValue(FunctionProperty, value);
        }

        /// <summary>
        /// A value here wins over the function's right in GetOwnRightType, whichever of the two is
        /// more permissive.
        /// </summary>
        public static RightType? GetOverrideRightType(DependencyObject obj)
        {
            return (RightType?)obj.GetValue(OverrideRightTypeProperty);
        }

        /// <summary>
        /// Any change reapplies rights to the element and its visual descendants through
        /// OnRightsChanged.
        /// </summary>
        public static void SetOverrideRightType(DependencyObject obj, RightType? value)
        {
            obj.SetValue(OverrideRightTypeProperty, value);
        }

        /// <summary>
        /// Used as the visibility when the right is neither None nor Hidden; a locally set value
        /// also makes RefreshComponent apply visibility when no right applies.
        /// </summary>
        public static Visibility GetOverrideVisibility(DependencyObject obj)
        {
            return (Visibility)obj.GetValue(OverrideVisibilityProperty);
        }

        public static void SetOverrideVisibility(DependencyObject obj, Visibility value)
        {
            obj.SetValue(OverrideVisibilityProperty, value);
        }

        /// <summary>
        /// Defaults to Hidden, so an element with right None keeps its layout space unless this is
        /// set to Collapsed.
        /// </summary>
        public static Visibility GetDefaultVisibilityWithRightTypeNone(DependencyObject obj)
        {
            return (Visibility)obj.GetValue(DefaultVisibilityWithRightTypeNoneProperty);
        }

        public static void SetDefaultVisibilityWithRightTypeNone(DependencyObject obj, Visibility value)
        {
            obj.SetValue(DefaultVisibilityWithRightTypeNoneProperty, value);
        }

        /// <summary>
        /// Defaults to true; when false, the walk up the parents stops after this element, so only
        /// its own right counts.
        /// </summary>
        public static bool GetInheritParentsRights(DependencyObject obj)
        {
            return (bool)obj.GetValue(InheritParentsRightsProperty);
        }

        public static void SetInheritParentsRights(DependencyObject obj, bool value)
        {
            obj.SetValue(InheritParentsRightsProperty, value);
        }

        /// <summary>
        /// Checked before the visual parent, so an element outside its owner's visual tree, such as
        /// a column cell, can still inherit.
        /// </summary>
        public static DependencyObject GetNonVisualParent(DependencyObject obj)
        {
            return (DependencyObject)obj.GetValue(NonVisualParentProperty);
        }

        public static void SetNonVisualParent(DependencyObject obj, DependencyObject value)
        {
            obj.SetValue(NonVisualParentProperty, value);
        }

        /// <summary>
        /// Registered without a change callback, so changing it takes effect only at the next
        /// refresh; when false, ApplyReadOnly leaves editability untouched.
        /// </summary>
        public static bool GetAcceptsReadOnlyState(DependencyObject obj)
        {
            return (bool)obj.GetValue(AcceptsReadOnlyStateProperty);
        }

        public static void SetAcceptsReadOnlyState(DependencyObject obj, bool value)
        {
            obj.SetValue(AcceptsReadOnlyStateProperty, value);
        }

        /// <summary>
        /// RefreshComponent sets this flag on an element not yet loaded and without parents, but
        /// does not clear it.
        /// </summary>
        public static bool GetMustRaiseFunctionWhenRendered(DependencyObject obj)
        {
            return (bool)obj.GetValue(MustRaiseFunctionWhenRenderedProperty);
        }

        public static void SetMustRaiseFunctionWhenRendered(DependencyObject obj, bool value)
        {
            obj.SetValue(MustRaiseFunctionWhenRenderedProperty, value);
        }

        #endregion

        #region Fonctions

        /// <summary>
        /// Ajoute une fonction et applique ses droits aux éléments qui l'attendaient.
        /// </summary>
        public new void AddFunction(Function function)
        {
            // Because this method hides the base one rather than overriding it, a call through a
            // FunctionManagerBase reference skips the waiting-list handling and refresh below.
            base.AddFunction(function);
            Observe(function);

            List<WeakReference> waiting;
            // Elements that set this function's id before the function existed move from the
            // pending list into its component list, so the refresh below reaches them too.
            if (function.Id != null && _componentsWithoutFunction.TryGetValue(function.Id, out waiting))
            {
                _componentsWithoutFunction.Remove(function.Id);
                _componentsFunction[function].AddRange(waiting);
            }

            // Runs even when nothing was waiting, so elements already registered under this
            // function pick up its current right.
            RefreshComponents(function);
        }

        /// <summary>
        /// Retire une fonction ; ses éléments n'ont plus de droit sur elle.
        /// </summary>
        public new bool RemoveFunction(Function function)
        {
            List<WeakReference> components;
            // Returns false before unsubscribing when the function has no component list or the
            // base removal fails, leaving the lists as they were.
            if (!_componentsFunction.TryGetValue(function, out components) || !base.RemoveFunction(function))
            {
                return false;
            }

            // Unsubscribing stops later RightType changes of the removed function from refreshing
            // elements.
            function.PropertyChanged -= Function_PropertyChanged;
            _observedFunctions.Remove(function);

            List<WeakReference> waiting;
            // The function's elements go back to the pending list under its id, so adding a
            // function with the same id later reattaches them in AddFunction.
            if (!_componentsWithoutFunction.TryGetValue(function.Id, out waiting))
            {
                waiting = new List<WeakReference>();
                _componentsWithoutFunction[function.Id] = waiting;
            }

            waiting.AddRange(components);
            // Only each element itself is refreshed here, not its visual descendants as
            // RefreshComponents does.
            foreach (DependencyObject component in Alive(components))
            {
                RefreshComponent(component);
            }

            return true;
        }

        private void Observe(Function function)
        {
            // HashSet.Add returns false for a function already observed, which keeps a second
            // handler from being attached.
            if (_observedFunctions.Add(function))
            {
                function.PropertyChanged += Function_PropertyChanged;
            }
        }

        private void Function_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes of a function leave its elements as they are.
            if (e.PropertyName == "RightType")
            {
                RefreshComponents((Function)sender);
            }
        }

        private void RefreshComponents(Function function)
        {
            List<WeakReference> components;
            if (_componentsFunction.TryGetValue(function, out components))
            {
                // Dead references are pruned first, so collected elements drop out of the
                // function's list.
                components.RemoveAll(w => !w.IsAlive);
                foreach (DependencyObject component in Alive(components))
                {
                    RaiseFunctionChange(component);
                }
            }
        }

        /// <summary>
        /// Inscrit l'élément auprès de la fonction <paramref name="id"/>, ou parmi les éléments en attente d'elle.
        /// </summary>
        private void Register(DependencyObject element, string oldId, string id)
        {
            // With a previous id, the element is removed from every component and pending list,
            // dropping dead references on the way, so an element whose id changes is never listed
            // under both ids.
            if (!string.IsNullOrEmpty(oldId))
            {
                foreach (List<WeakReference> list in _componentsFunction.Values.Concat(_componentsWithoutFunction.Values))
                {
                    list.RemoveAll(w => !w.IsAlive || ReferenceEquals(w.Target, element));
                }
            }

            // Clearing the id leaves the element unregistered.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            // A known function gets the element directly; an unknown id parks it in the pending
            // list until AddFunction brings that id.
            if (ContainFunctionById(id))
            {
                Function function = GetFunction(id);
                Observe(function);
                // Held through a WeakReference, so this registration alone does not keep the
                // element from being garbage collected.
                _componentsFunction[function].Add(new WeakReference(element));
            }
            else
            {
                List<WeakReference> waiting;
                if (!_componentsWithoutFunction.TryGetValue(id, out waiting))
                {
                    waiting = new List<WeakReference>();
                    _componentsWithoutFunction[id] = waiting;
                }

                waiting.Add(new WeakReference(element));
            }
        }

        private static IEnumerable<DependencyObject> Alive(IEnumerable<WeakReference> references)
        {
            // ToList takes strong references to the live targets at once, so they cannot be
            // collected while the caller iterates; collected elements give null and are skipped.
            return references.Select(w => w.Target as DependencyObject).Where(o => o != null).ToList();
        }

        #endregion

        #region Calcul des droits

        /// <summary>
        /// Droit de l'élément : son droit forcé, sinon celui de sa fonction, sinon (s'il hérite) celui de son plus proche
        /// parent qui en a un ; null si aucun droit ne le concerne.
        /// </summary>
        public static RightType? GetEffectiveRightType(DependencyObject element)
        {
            // Returns the first right found walking up through GetRightsParent; for example, an
            // element with no function or override under a panel with ReadOnly gets ReadOnly.
            for (DependencyObject current = element; current != null; current = GetRightsParent(current))
            {
                RightType? own = GetOwnRightType(current);
                if (own.HasValue)
                {
                    return own;
                }

                // A non-inheriting element ends the walk after its own right was checked, so its
                // parents are ignored.
                if (!GetInheritParentsRights(current))
                {
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// Droit le plus restrictif de l'élément et des parents dont il hérite ; null si aucun droit ne le concerne.
        /// </summary>
        public static RightType? GetVisualRightTypeMoreRestrictive(DependencyObject element)
        {
            // Unlike GetEffectiveRightType, every right on the chain is compared and the lowest
            // enum value is kept as the most restrictive.
            RightType? result = null;
            for (DependencyObject current = element; current != null; current = GetRightsParent(current))
            {
                RightType? own = GetOwnRightType(current);
                // Example: an element whose own right is Update under a parent whose right has a
                // lower enum value returns the parent's right.
                if (own.HasValue && (!result.HasValue || own.Value < result.Value))
                {
                    result = own;
                }

                // Tested after the element's own right is counted, so a non-inheriting element
                // still contributes its own right.
                if (!GetInheritParentsRights(current))
                {
                    break;
                }
            }

            return result;
        }

        private static RightType? GetOwnRightType(DependencyObject element)
        {
            // Through the ?? below, the function's right is used only when no override is set.
            RightType? overrideRightType = GetOverrideRightType(element);
            string id = GetFunction(element);
            RightType? functionRightType = null;
            if (!string.IsNullOrEmpty(id))
            {
                // An id with no registered function yields no function right, so only the override
                // can count.
                Function function = Instance.GetFunction(id);
                if (function != null)
                {
                    functionRightType = function.RightType;
                }
            }

            return overrideRightType ?? functionRightType;
        }

        private static DependencyObject GetRightsParent(DependencyObject element)
        {
            // Parent order: explicit NonVisualParent, then visual parent, then a content element's
            // Parent, then the logical parent.
            DependencyObject parent = GetNonVisualParent(element);
            if (parent != null)
            {
                return parent;
            }

            // VisualTreeHelper.GetParent accepts only visual objects, hence the type test before
            // it.
            if (element is Visual)
            {
                parent = VisualTreeHelper.GetParent(element);
                if (parent != null)
                {
                    return parent;
                }
            }

            FrameworkContentElement contentElement = element as FrameworkContentElement;
            if (contentElement != null)
            {
                // Returned even when null, so a content element without a parent ends the walk
                // without a logical-tree lookup.
                return contentElement.Parent;
            }

            // Fallback for non-visual objects and for visuals that have no visual parent.
            return LogicalTreeHelper.GetParent(element);
        }

        #endregion

        #region Application des droits

        /// <summary>
        /// Applique ses droits à l'élément (visibilité, lecture seule).
        /// </summary>
        public static void RefreshComponent(DependencyObject element)
        {
            if (element == null)
            {
                return;
            }

            FrameworkElement frameworkElement = element as FrameworkElement;
            // An element not loaded and without any parent cannot inherit yet; it is flagged and
            // still gets the right computed from itself alone.
            if (frameworkElement != null && !frameworkElement.IsLoaded && VisualTreeHelper.GetParent(frameworkElement) == null && GetNonVisualParent(frameworkElement) == null)
            {
                // Pas encore rendu : ses parents ne sont pas connus.
                SetMustRaiseFunctionWhenRendered(element, true);
            }

            RightType? rightType = GetVisualRightTypeMoreRestrictive(element);
            // No right and no locally set OverrideVisibility: visibility is left as is and only a
            // read-only state set earlier by rights is undone.
            if (!rightType.HasValue && element.ReadLocalValue(OverrideVisibilityProperty) == DependencyProperty.UnsetValue)
            {
                // Aucun droit ne concerne l'élément : seul ce que ses droits avaient fait est défait.
                UIElement free = element as UIElement;
                if (free != null)
                {
                    // Passing false re-enables only what DisabledByRights marks, so an element
                    // disabled by other code stays disabled.
                    ApplyReadOnly(free, false);
                }

                return;
            }

            IComponentFunction component = element as IComponentFunction;

            Visibility visibility;
            // None uses the per-element visibility and puts a component in its default state;
            // Hidden collapses; any other right, or no right, uses OverrideVisibility.
            if (rightType == RightType.None)
            {
                visibility = GetDefaultVisibilityWithRightTypeNone(element);
                if (component != null)
                {
                    component.SetDefaultState();
                }
            }
            else if (rightType == RightType.Hidden)
            {
                visibility = Visibility.Collapsed;
            }
            else
            {
                visibility = GetOverrideVisibility(element);
            }

            // Components handle rights through UpdatedVisualRights and get only visibility here,
            // with no read-only handling.
            if (component != null)
            {
                if (rightType.HasValue)
                {
                    component.UpdatedVisualRights(rightType.Value);
                }

                component.Visibility = visibility;
                return;
            }

            DataGridColumn column = element as DataGridColumn;
            if (column != null)
            {
                column.Visibility = visibility;
                if (GetAcceptsReadOnlyState(column))
                {
                    // A column is read-only for every right but Update, None included, and
                    // editable when no right applies.
                    column.IsReadOnly = rightType.HasValue && rightType.Value != RightType.Update;
                }

                return;
            }

            UIElement uiElement = element as UIElement;
            if (uiElement != null)
            {
                uiElement.Visibility = visibility;
                // A plain element is read-only only for rights other than Update and None; with
                // None its visibility comes from DefaultVisibilityWithRightTypeNone instead.
                ApplyReadOnly(uiElement, rightType.HasValue && rightType.Value != RightType.Update && rightType.Value != RightType.None);
            }
        }

        /// <summary>
        /// Applique ses droits à l'élément et à ses descendants visuels.
        /// </summary>
        public static void RaiseFunctionChange(DependencyObject element)
        {
            if (element == null)
            {
                return;
            }

            RefreshComponent(element);
            // Only visual children are walked, so elements reachable only through NonVisualParent
            // or the logical tree are not refreshed from here.
            if (element is Visual)
            {
                int count = VisualTreeHelper.GetChildrenCount(element);
                for (int i = 0; i < count; i++)
                {
                    RaiseFunctionChange(VisualTreeHelper.GetChild(element, i));
                }
            }
        }

        private static void ApplyReadOnly(UIElement element, bool readOnly)
        {
            // Elements that opt out keep their state, including any DisabledByRights mark already
            // set.
            if (!GetAcceptsReadOnlyState(element))
            {
                return;
            }

            // Text boxes are made read-only rather than disabled, so their text can still be
            // selected.
            TextBoxBase textBox = element as TextBoxBase;
            if (textBox != null)
            {
                if (readOnly)
                {
                    // The mark is set only when rights change the state, so a box already
                    // read-only on its own is not made editable when rights later allow it.
                    if (!textBox.IsReadOnly)
                    {
                        textBox.SetValue(DisabledByRightsProperty, true);
                        textBox.IsReadOnly = true;
                    }
                }
                else if ((bool)textBox.GetValue(DisabledByRightsProperty))
                {
                    textBox.ClearValue(DisabledByRightsProperty);
                    textBox.IsReadOnly = false;
                }

                return;
            }

            if (readOnly)
            {
                // Same rule with IsEnabled: an element already disabled elsewhere gets no mark and
                // is not re-enabled by rights.
                if (element.IsEnabled)
                {
                    element.SetValue(DisabledByRightsProperty, true);
                    element.IsEnabled = false;
                }
            }
            else if ((bool)element.GetValue(DisabledByRightsProperty))
            {
                element.ClearValue(DisabledByRightsProperty);
                element.IsEnabled = true;
            }
        }

        private static void OnFunctionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Registration comes first so the element is already listed under its new function
            // when rights are applied.
            Instance.Register(d, (string)e.OldValue, (string)e.NewValue);
            RaiseFunctionChange(d);
        }

        private static void OnRightsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A change to an override, visibility, inheritance or non-visual parent reapplies
            // rights to the element's whole visual subtree.
            RaiseFunctionChange(d);
        }

        #endregion
    }
}
