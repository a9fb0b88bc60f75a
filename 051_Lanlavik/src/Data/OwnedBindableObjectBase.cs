using System;
using System.Collections.Generic;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet liable rattaché à un propriétaire par une propriété de celui-ci. Les propriétaires forment
    /// un arbre : le changement d'une propriété d'un enfant est transmis au propriétaire sous la forme
    /// d'un chemin (NomPropriétéPropriétaire.NomPropriété), que les propriétés du propriétaire
    /// peuvent suivre par <see cref="DependOnAttribute"/>.
    /// </summary>
    [Serializable]
    public abstract class OwnedBindableObjectBase : BindableObjectBase, IOwnedBindableObjectBaseInternal
    {
        [NonSerialized]
        private OwnedBindableObjectBase _owner;
        [NonSerialized]
        private string _ownerPropertyName;
        [NonSerialized]
        private List<OwnedBindableObjectBase> _children;
        [NonSerialized]
        private HashSet<OwnedBindableObjectBase> _childrenSet;

        /// <summary>
        /// Propriétaire de l'objet, ou null.
        /// </summary>
        public OwnedBindableObjectBase Owner
        {
            get { return _owner; }
        }

        /// <summary>
        /// Vrai quand l'objet a un propriétaire.
        /// </summary>
        public bool IsOwned
        {
            get { return _owner != null; }
        }

        /// <summary>
        /// Nom de la propriété du propriétaire qui porte l'objet.
        /// </summary>
        public string OwnerPropertyName
        {
            get { return _ownerPropertyName; }
        }

        /// <summary>
        /// Propriétaire le plus haut de l'arbre : l'objet lui-même s'il n'a pas de propriétaire.
        /// </summary>
        public OwnedBindableObjectBase ParentHighest
        {
            get
            {
                OwnedBindableObjectBase current = this;
                while (current._owner != null)
                {
                    current = current._owner;
                }
                return current;
            }
        }

        public int ChildrenCount
        {
            get { return _children == null ? 0 : _children.Count; }
        }

        public OwnedBindableObjectBase GetChildren(int index)
        {
            return _children[index];
        }

        /// <summary>
        /// Premier enfant porté par la propriété donnée, ou null.
        /// </summary>
        public OwnedBindableObjectBase GetChildren(string propertyName)
        {
            if (_children != null)
            {
                foreach (OwnedBindableObjectBase child in _children)
                {
                    if (string.Equals(child._ownerPropertyName, propertyName, StringComparison.Ordinal))
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Enfants de l'objet.
        /// </summary>
        internal IEnumerable<OwnedBindableObjectBase> ChildrensHashSet
        {
            get { return _childrenSet ?? (IEnumerable<OwnedBindableObjectBase>)new OwnedBindableObjectBase[0]; }
        }

        /// <summary>
        /// Indique si l'objet est l'objet donné ou l'un de ses propriétaires.
        /// </summary>
        public bool IsOwnerOf(object item)
        {
            OwnedBindableObjectBase current = item as OwnedBindableObjectBase;
            while (current != null)
            {
                if (ReferenceEquals(current, this))
                {
                    return true;
                }
                current = current._owner;
            }
            return false;
        }

        /// <summary>
        /// Rattache l'objet au propriétaire donné, en gardant le nom de propriété courant.
        /// </summary>
        public void SetOwner(OwnedBindableObjectBase owner)
        {
            SetOwner(owner, _ownerPropertyName);
        }

        /// <summary>
        /// Rattache l'objet au propriétaire donné par la propriété donnée ; null le détache.
        /// </summary>
        public void SetOwner(OwnedBindableObjectBase owner, string ownerPropertyName)
        {
            if (ReferenceEquals(owner, this))
            {
                throw new InvalidOperationException("An object cannot own itself.");
            }

            if (ReferenceEquals(owner, _owner))
            {
                _ownerPropertyName = ownerPropertyName;
                return;
            }

            BeforeSetOwner(owner);

            if (_owner != null)
            {
                _owner.RemoveChild(this);
            }

            _owner = owner;
            _ownerPropertyName = ownerPropertyName;

            if (_owner != null)
            {
                _owner.AddChild(this);
            }

            AfterSetOwner();
        }

        /// <summary>
        /// Change le nom de la propriété du propriétaire qui porte l'objet.
        /// </summary>
        public void SetOwnerPropertyName(string ownerPropertyName)
        {
            _ownerPropertyName = ownerPropertyName;
        }

        /// <summary>
        /// Détache l'objet de son propriétaire.
        /// </summary>
        public void ResetOwner()
        {
            SetOwner(null, null);
        }

        /// <summary>
        /// Appelée avant le changement de propriétaire.
        /// </summary>
        internal virtual void BeforeSetOwner(OwnedBindableObjectBase newOwner)
        {
        }

        /// <summary>
        /// Appelée après le changement de propriétaire.
        /// </summary>
        internal virtual void AfterSetOwner()
        {
        }

        private void AddChild(OwnedBindableObjectBase child)
        {
            if (_children == null)
            {
                _children = new List<OwnedBindableObjectBase>();
                _childrenSet = new HashSet<OwnedBindableObjectBase>();
            }
            if (_childrenSet.Add(child))
            {
                _children.Add(child);
            }
        }

        private void RemoveChild(OwnedBindableObjectBase child)
        {
            if (_childrenSet != null && _childrenSet.Remove(child))
            {
                _children.Remove(child);
            }
        }

        /// <summary>
        /// Notifie les propriétés locales qui dépendent de la propriété, puis transmet le changement au propriétaire.
        /// </summary>
        protected override void RaiseDependOn(string propertyName)
        {
            base.RaiseDependOn(propertyName);

            if (_owner != null && !string.IsNullOrEmpty(_ownerPropertyName) && NotifiesOwnerOfChanges)
            {
                _owner.RaiseDependOnProperties(this, this, _ownerPropertyName + "." + propertyName);
                if (_owner.CanAfterRaisePropertyChangedWithPath)
                {
                    _owner.AfterRaisePropertyChangedWithPath(this, this, _ownerPropertyName + "." + propertyName);
                }
            }
        }

        /// <summary>
        /// Vrai quand le changement d'une propriété est transmis par <see cref="RaiseDependOn"/> au propriétaire.
        /// </summary>
        internal virtual bool NotifiesOwnerOfChanges
        {
            get { return true; }
        }

        /// <summary>
        /// Reçoit le changement d'une propriété d'un descendant sous la forme d'un chemin : notifie les
        /// propriétés qui dépendent de ce chemin et le transmet au propriétaire.
        /// </summary>
        internal virtual void RaiseDependOnProperties(object sender, object child, string propertyName)
        {
            RaiseDependents(propertyName);

            if (_owner != null && !string.IsNullOrEmpty(_ownerPropertyName))
            {
                _owner.RaiseDependOnProperties(sender, this, _ownerPropertyName + "." + propertyName);
            }
        }

        /// <summary>
        /// Vrai quand l'objet veut recevoir les changements de ses enfants par <see cref="AfterRaisePropertyChangedWithPath"/>.
        /// </summary>
        internal virtual bool CanAfterRaisePropertyChangedWithPath
        {
            get { return false; }
        }

        /// <summary>
        /// Reçoit le changement d'une propriété d'un enfant, pour les objets qui en tiennent compte
        /// (totaux) ; rien à faire par défaut.
        /// </summary>
        internal virtual void AfterRaisePropertyChangedWithPath(object sender, object child, string propertyPath)
        {
        }

        #region IOwnedBindableObjectBase

        IOwnedBindableObjectBase IOwnedBindableObjectBase.Owner
        {
            get { return _owner; }
        }

        IOwnedBindableObjectBase IOwnedBindableObjectBase.GetChildren(int index)
        {
            return GetChildren(index);
        }

        #endregion
    }
}
