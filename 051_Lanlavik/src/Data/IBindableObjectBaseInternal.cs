using System.ComponentModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Accès interne aux notifications de changement d'un objet liable.
    /// </summary>
    public interface IBindableObjectBaseInternal : INotifyPropertyChanged
    {
        void DisableRaisePropertyChanged();

        void EnableRaisePropertyChanged();

        void RaisePropertyChanged(string propertyName);
    }
}
