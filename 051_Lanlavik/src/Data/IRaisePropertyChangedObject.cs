namespace Lanlavik.Data
{
    /// <summary>
    /// Objet dont on peut déclencher les notifications de changement de l'extérieur.
    /// </summary>
    public interface IRaisePropertyChangedObject
    {
        void RaisePropertyChanged(string propertyName);

        /// <summary>
        /// Notifie le changement de toutes les propriétés.
        /// </summary>
        void RaisePropertiesChanged();

        /// <summary>
        /// Notifie le changement des propriétés qui dépendent de la culture de l'interface.
        /// </summary>
        void RaiseAllDependOnUICulture();
    }
}
