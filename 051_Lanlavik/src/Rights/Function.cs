using System.ComponentModel;

namespace Lanlavik.Rights
{
    /// <summary>
    /// Fonction soumise à droits : un identifiant, un libellé et le type de droit accordé.
    /// </summary>
    public class Function : INotifyPropertyChanged
    {
        private string _id;
        private string _label;
        private RightType _rightType;

        /// <summary>
        /// Identifiant de la fonction.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// Libellé de la fonction.
        /// </summary>
        public string Label
        {
            get { return _label; }
            set
            {
                if (_label != value)
                {
                    _label = value;
                    OnPropertyChanged("Label");
                }
            }
        }

        /// <summary>
        /// Type de droit accordé sur la fonction.
        /// </summary>
        public RightType RightType
        {
            get { return _rightType; }
            set
            {
                if (_rightType != value)
                {
                    _rightType = value;
                    OnPropertyChanged("RightType");
                }
            }
        }

        /// <summary>
        /// Levé quand une propriété de la fonction change (le droit notamment, pour mettre à jour les écrans).
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override string ToString()
        {
            return _id;
        }
    }
}
