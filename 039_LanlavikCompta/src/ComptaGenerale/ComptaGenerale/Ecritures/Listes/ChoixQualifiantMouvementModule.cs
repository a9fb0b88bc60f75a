/*
 * Holds the state of the qualifier-choice form. ChoixQualifiantMouvement is the entity with one
 * nullable QualifiantMouvement. ChoixQualifiantMouvementModule exposes that value as a bindable
 * property through a descriptor and GetValue/SetValue, so the form reads and writes the qualifier
 * only through the module. The module is built with the NotNotifyEditing option.
 */
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    public class ChoixQualifiantMouvement
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public ChoixQualifiantMouvement()
        {
        }

        public QualifiantMouvement? QualifiantMouvement { get; set; }
    }

    public class ChoixQualifiantMouvementModule : UICustomModule<ChoixQualifiantMouvement>
    {
        public static readonly EntityInstanceProperty<ChoixQualifiantMouvement, ChoixQualifiantMouvementModule> ChoixQualifiantMouvementViewInstance = new EntityInstanceProperty<ChoixQualifiantMouvement, ChoixQualifiantMouvementModule>();

        /// <summary>
        /// The descriptor is registered under the name "QualifiantMouvement", the same as the
        /// entity property. The wrapper below reads and writes through this descriptor rather than
        /// through a field.
        /// </summary>
        public static readonly ViewBase<ChoixQualifiantMouvement>.EntityValueProperty<ChoixQualifiantMouvementModule, QualifiantMouvement?> QualifiantMouvementProperty = new ViewBase<ChoixQualifiantMouvement>.EntityValueProperty<ChoixQualifiantMouvementModule, QualifiantMouvement?>("QualifiantMouvement");

        public QualifiantMouvement? QualifiantMouvement
        {
            get { return GetValue<QualifiantMouvement?>(QualifiantMouvementProperty); }
            set { SetValue<QualifiantMouvement?>(QualifiantMouvementProperty, value); }
        }

        #region Class constructor
        public ChoixQualifiantMouvementModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
        }

        #endregion
    }

}
