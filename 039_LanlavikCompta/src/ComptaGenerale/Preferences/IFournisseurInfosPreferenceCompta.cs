namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    using System.Windows.Input;

    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Rights;
    
    /// <summary>
    /// C'est un fournisseur d'informations sur les préférences comptes pour un ProgRef instanciant une cellule custom des préférences
    /// </summary>
    public interface IFournisseurInfosPreferenceCompta
    { 
        /// <summary>
        /// Renvoi la commande de la préférence pour la liste des prefs custom transmises via TransmettreNouvellesPreferencesClassiques
        /// pour un TypeCelluleCustom de type CommandFilled.
        /// </summary>
        ICommand CommandeDePreferenceCommand { get; }

        /// <summary>
        /// En fonction de la préférence en cours de saisie (c'est le cas quand une ligne est sélectionnée dans le DataGrid des préférences du dialogue de saisie des préférences
        /// ou quand le curseur est en cours de saisie dans la zone de saisie de la préférence), cela renvoi le type de la cellule du DataGrid ou de la zone de saisie qui sera un TypeCelluleCustom
        /// si la préférence reciblée ainsi. Le type TypeCelluleCustom dans TypeCellulePref est TypeCellulePref.TypeCelluleCustom (cellule à utiliser).
        /// </summary>
        TypeCellulePref TypeCelluleCustom { get; }
    }
}
