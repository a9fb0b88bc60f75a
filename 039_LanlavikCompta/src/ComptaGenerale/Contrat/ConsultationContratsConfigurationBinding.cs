using System.ComponentModel;
using System.Dynamic;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Source des liaisons de configuration de l'écran de consultation des contrats : elle lit et écrit les
    /// propriétés du module ouvert, que l'écran crée après le chargement de son XAML, et signale le changement de
    /// module et ceux de ses propriétés. Une propriété que le module n'a pas laisse la liaison sur sa valeur de repli.
    /// </summary>
    public class ConsultationContratsConfigurationBinding : DynamicObject, INotifyPropertyChanged
    {
        private ConsultationContratsModule _module;

        /// <summary>
        /// Changement d'une propriété (nom vide : toutes, au changement de module).
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Module ouvert.
        /// </summary>
        public ConsultationContratsModule Module
        {
            get { return _module; }
            set
            {
                var ancien = _module as INotifyPropertyChanged;
                if (ancien != null)
                    ancien.PropertyChanged -= Module_PropertyChanged;
                _module = value;
                var nouveau = _module as INotifyPropertyChanged;
                if (nouveau != null)
                    nouveau.PropertyChanged += Module_PropertyChanged;
                OnPropertyChanged(string.Empty);
            }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            PropertyInfo propriete = TrouverPropriete(binder.Name);
            if (propriete == null || !propriete.CanRead)
                return false;
            result = propriete.GetValue(_module, null);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            PropertyInfo propriete = TrouverPropriete(binder.Name);
            if (propriete == null || !propriete.CanWrite)
                return false;
            propriete.SetValue(_module, value, null);
            return true;
        }

        private PropertyInfo TrouverPropriete(string nom)
        {
            return _module != null ? _module.GetType().GetProperty(nom, BindingFlags.Public | BindingFlags.Instance) : null;
        }

        private void Module_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        private void OnPropertyChanged(string nom)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(nom));
        }
    }
}
