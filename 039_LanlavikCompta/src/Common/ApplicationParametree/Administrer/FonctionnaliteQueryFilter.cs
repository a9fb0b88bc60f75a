/*
 * Holds three criteria for selecting fonctionnalités (a code, an application, and a module code)
 * that can be serialized as a data contract and bound to a UI. Each setter stores its value and
 * then raises PropertyChanged with the matching property name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Only members marked DataMember are serialized, so the PropertyChanged event is left out.
    /// </summary>
    [DataContract]
    public class FonctionnaliteQueryFilter : INotifyPropertyChanged
    {

        /// <summary>
        /// The private fields are serialized rather than the properties, so deserialization fills
        /// them without raising notifications.
        /// </summary>
        [DataMember]
        private string _fonctionnaliteCode;
        [DataMember]
        private Lanlavik.CFGIP.Common.Application _fonctionnaliteModuleApplicatifApplicationId;
        [DataMember]
        private string _fonctionnaliteModuleApplicatifCode;

        public string FonctionnaliteCode
        {
            get
            {
                return this._fonctionnaliteCode;
            }
            set
            {
                this._fonctionnaliteCode = value;
                // The string must match the property name exactly for bindings to refresh. The
                // event fires even when the new value equals the old one.
                this.onPropertyChanged("FonctionnaliteCode");
            }
        }

        public Lanlavik.CFGIP.Common.Application FonctionnaliteModuleApplicatifApplicationId
        {
            get
            {
                return this._fonctionnaliteModuleApplicatifApplicationId;
            }
            set
            {
                this._fonctionnaliteModuleApplicatifApplicationId = value;
                this.onPropertyChanged("FonctionnaliteModuleApplicatifApplicationId");
            }
        }

        public string FonctionnaliteModuleApplicatifCode
        {
            get
            {
                return this._fonctionnaliteModuleApplicatifCode;
            }
            set
            {
                this._fonctionnaliteModuleApplicatifCode = value;
                this.onPropertyChanged("FonctionnaliteModuleApplicatifCode");
            }
        }

        #region INotifyPropertyChanged Membres

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Création de l'événement OnPropertyChanged
        /// </summary>
        private void onPropertyChanged(string propertyName)
        {
            // When nothing has subscribed, the change is stored silently.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
