using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet liable rattaché à un propriétaire, dont le propriétaire et les enfants sont du type donné.
    /// </summary>
    /// <typeparam name="T">Type du propriétaire et des enfants.</typeparam>
    [Serializable]
    public abstract class OwnedBindableObjectBase<T> : OwnedBindableObjectBase
        where T : OwnedBindableObjectBase
    {
        /// <summary>
        /// Propriétaire de l'objet, ou null.
        /// </summary>
        public new T Owner
        {
            get { return base.Owner as T; }
        }

        public new T GetChildren(int index)
        {
            return base.GetChildren(index) as T;
        }

        public new T GetChildren(string propertyName)
        {
            return base.GetChildren(propertyName) as T;
        }
    }
}
