/*
 * Keeps track of lookup kinds that are referenced by Id before the lookup manager knows them. Each
 * FakeLookupKind adds itself to a shared static list when constructed, and its key, item and
 * UI-mode members throw NotSupportedException. UpdateAll asks LookupKindsManagerInternal for a
 * kind with each tracked Id; for every match it raises Updated on the tracked instance and drops
 * it from the list. TryLoad reports whether AssemblyName can be loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups.Internal.LookupKinds;
using System.Windows;

namespace Lanlavik.Windows.Lookups.Internal
{
    internal abstract class CustomLookupKind<TKind> : LookupKindBase<TKind>
        where TKind : CustomLookupKind<TKind>, new()
    {
    }

    internal class FakeLookupKind : LookupKindBase<FakeLookupKind>
    {
        public FakeLookupKind()
        {
            // Every instance stays referenced by the static list until UpdateAll finds a kind for
            // its Id, so instances whose Id never resolves are never removed.
            _deferedLookupKinds.Add(this);
        }

        public event EventHandler Updated;

        private bool _hasAlreadyNotifiedFakeKind = false;

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Type KeyType { get { throw new NotSupportedException(); } }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Type ItemType { get { throw new NotSupportedException(); } }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public override LookupUIMode UIMode { get { throw new NotSupportedException(); } }

        internal void OnUpdated()
        {
            if(Updated != null)
            {
                Updated(this, EventArgs.Empty);
            }
        }
        internal static void UpdateAll()
        {
            // The loop works on an array copy so it can remove entries from _deferedLookupKinds
            // without breaking the enumeration.
            FakeLookupKind[] kinds = new FakeLookupKind[_deferedLookupKinds.Count];
            _deferedLookupKinds.CopyTo(kinds);

            foreach (FakeLookupKind kind in kinds)
            {
                LookupKindBase trueKind = LookupKindsManagerInternal.GetKind(kind.Id);
                if (trueKind != null)
                {
                    // Subscribers are notified before removal, and a removed instance is not
                    // visited again by later UpdateAll calls.
                    kind.OnUpdated();
                    _deferedLookupKinds.Remove(kind);
                }
            }
        }

        internal bool TryLoad()
        {
            try
            {
                // Any exception from Assembly.Load, such as an unknown name, makes this return
                // false.
                return Assembly.Load(AssemblyName) != null;
            }
            catch
            {
                return false;
            }
        }

        protected override Type GetManagerType()
        {
            if(! DesignModeHelper.IsInDesignMode)
            {
                _hasAlreadyNotifiedFakeKind = true;
            }

            // Always throws, so reading ManagerType on a kind still tracked here fails, and the
            // message includes the Id.
            throw new NotSupportedException(
                string.Format("The LookupKind {0} has not been loaded yet !", Id));
        }

        private static readonly List<FakeLookupKind> _deferedLookupKinds = new List<FakeLookupKind>();
    }
}
