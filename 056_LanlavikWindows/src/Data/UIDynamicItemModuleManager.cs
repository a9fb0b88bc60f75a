using System;
using System.IO;

using Lanlavik.Data;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Gère l'élément courant d'un module d'un élément dynamique
    /// </summary>
    public class UIDynamicItemModuleManager : UIItemModuleManager
    {
        /// <summary>
        /// Obtient le module.
        /// </summary>
        public new UIDynamicItemModule UIModule
        {
            get { return (UIDynamicItemModule)base.UIModule; }
        }
        /// <summary>
        /// Positionner l'élement courant. Le SynchronizationBuffer sert d'entrée.
        /// </summary>
        /// <param name="data"></param>
        /// <exception cref="ArgumentNullException"> si data est null</exception>
        /// <exception cref="DeferredValidationException">Si l'entité ne valide pas.
        /// En cas de barrage les propriétés chargées automatiquement ne seront pas valides.</exception>
        public bool MoveCurrentTo(Stream data)
        {
            // Checked here so the exception names this method's parameter; ConvertToEntity would
            // throw the same.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            // Conversion also replaces the module's type description before the current item is
            // moved.
            DynamicEntity entity = UIModule.ConvertToEntity(data);
            return MoveCurrentTo(entity);
        }

        /// <summary>
        /// Positionner l'élément courant
        /// </summary>
        /// <param name="item">nouvel élément courant</param>
        /// <returns>true si l'élément courant a été changé</returns>
        /// <exception cref="ArgumentNullException">En cas de passage null</exception>
        public new bool MoveCurrentTo(DynamicEntity item)
        {
            // Null is rejected, so this overload cannot be used to clear the current item.
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }         
            return base.MoveCurrentTo(item);
        }
    }
}
