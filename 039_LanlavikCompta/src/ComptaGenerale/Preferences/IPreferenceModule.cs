namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    using System;

    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Rights;
    using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;

    /// <summary>
    /// Interface commune à l'UIModule et au UIModuleBase 
    /// </summary>
    public interface IPreferenceModuleBase
    {
        /// <summary>
        /// Renvoi le niveau modifiable du profil.
        /// </summary>
        TypeNiveauPreference NiveauModifiable { get; }
 
        /// <summary>
        /// Renvoi l'identifiant de la rubrique courante. 
        /// </summary>
        /// <returns>L'identifiant de la rubrique courante.</returns>
        Guid RecupererRubriqueCourante();
    }

    /// <summary>
    /// Interface du PreferenceComptaModule permettant d'avoir le lien avec les widgets.
    /// </summary>
    /// <typeparam name="TPreferenceEnum">Type de l'enum correspondant à la PreferenceCompta</typeparam>
    public interface IPreferenceModule<TPreferenceEnum> where TPreferenceEnum : struct
    {
        /// <summary>
        /// Builder pour identifier le LookupKindBase à partir du type de donnée.
        /// </summary>
        /// <param name="typeDonnee">Le type de donnée de la cellule</param>
        /// <param name="preferenceEnum">L'enum de la préférence en cours</param>
        /// <param name="cellule">La cellule</param>
        /// <returns>Le LookupKindBase identifiant le bon lookup à afficher</returns>
        Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TPreferenceEnum preferenceEnum, DynamicCell cellule);

        /// <summary>
        /// Builder pour identifier le DynamicDataType à partir du type de donnée.
        /// </summary>
        /// <param name="typeDonnee">Le type de donnée de la cellule</param>
        /// <returns>Le DynamicDataType identifiant le bon format d'affichage</returns>
        DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee);

        /// <summary>
        /// Récupérer la valeur interne depuis la valeur affichée.
        /// </summary>
        /// <param name="valeurAffichee">La valeur affichée</param>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>La valeur interne</returns>
        object ObtenirValeurDepuisValeurAffichee(object valeurAffichee, TypeDonneePreference typeDonnee);

        /// <summary>
        /// Récupérer la valeur affichée depuis la valeur interne.
        /// </summary>
        /// <param name="valeur">La valeur en interne</param>
        /// <param name="typeDonnee">Le type de donnée</param>
        /// <returns>La valeur affichée</returns>
        object ObtenirValeurAfficheeDepuisValeur(object valeur, TypeDonneePreference typeDonnee);

        /// <summary>
        /// Permet de déterminer si une préférence de type commande est disponible ou non.
        /// </summary>
        /// <param name="preferenceComptaView">la vue de préférence compta</param>
        /// <returns>True si la préférence est exécutable, false sinon</returns>
        bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView);

        /// <summary>
        /// Permet d'exécuter une préférence de type commande.
        /// </summary>
        /// <param name="preferenceComptaView">la vue de préférence compta</param>
        void ExecuteCommandeDePreference(PreferenceComptaView<TPreferenceEnum> preferenceComptaView);

        /// <summary>
        /// Permet de savoir si une préférence est en électure seule depuis son type de donnée.
        /// </summary>
        /// <param name="typeDonnee">le type de donnée de la préférence</param>
        bool EstEnElectureSeuleDepuisTypeDonnee(TypeDonneePreference typeDonnee);

        /// <summary>
        /// Récupère le type de cellule custom associé à la préférence transmise.
        /// </summary>
        /// <param name="enumIdentifiant">La préférence concernée</param>
        /// <returns>Le type de cellule Custom</returns>
        TypeCellulePref DonnerTypeCelluleCustom(TPreferenceEnum enumIdentifiant);

        /// <summary>
        /// Permet d'obtenir le format string depuis le type de préférence.
        /// </summary>
        /// <param name="enumIdentifiant">la préférence</param>
        /// <returns>le format</returns>
        string ObtenirFormatTextDepuisTypePreference(TPreferenceEnum enumIdentifiant);
    }
}
