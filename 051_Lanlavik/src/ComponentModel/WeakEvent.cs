/*
 * Describes a named event by its owner type and, optionally, its owner instance, numbering each
 * instance from a static counter.
 */
using System;

namespace Lanlavik.ComponentModel
{
    public class WeakEvent
    {
        /// <summary>
        /// Next index to hand out; every constructor chains to the parameterless one, which reads
        /// then increments it, so instances get 0, 1, 2 in creation order.
        /// </summary>
        private static int _globalIndex = 0;

        private readonly int _index;
        private readonly string _name;
        private readonly Type _ownerType;
        private readonly Object _owner;

        public string Name
        {
            get { return _name; }
        }

        public Type OwnerType
        {
            get { return _ownerType; }
        }

        public Object Owner
        {
            get { return _owner; }
        }

        public WeakEvent()
        {
            this._index = _globalIndex;
            _globalIndex++;
        }

        /// <param name="ownerType"></param>
        /// <param name="name"></param>
        public WeakEvent(Type ownerType, string name)
            : this()
        {
            this._ownerType = ownerType;
            this._name = name;
        }

        /// <param name="owner"></param>
        /// <param name="name"></param>
        public WeakEvent(object owner, string name)
            : this(owner.GetType(), name)
        {
            this._owner = owner;
        }

        public int Index
        {
            get { return this._index; }
        }
    }
}
