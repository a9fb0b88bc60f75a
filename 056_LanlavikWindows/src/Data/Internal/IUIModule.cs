using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Module d'interface graphique : état d'édition, résultats métier, manager des commandes et
    /// fournisseur des objets de son contexte.
    /// </summary>
    public interface IUIModule : IObjectProviderOwner
    {
        /// <summary>
        /// Manager des commandes du module.
        /// </summary>
        UIModuleManager Manager { get; }

        /// <summary>
        /// Indique si l'enregistrement du module est en cours.
        /// </summary>
        bool IsInSave { get; }

        /// <summary>
        /// États du module.
        /// </summary>
        StatesManager States { get; }

        /// <summary>
        /// Indique si le module est en cours d'édition.
        /// </summary>
        bool IsEditing { get; }

        /// <summary>
        /// Indique si le module porte des modifications.
        /// </summary>
        bool IsModifying { get; }

        /// <summary>
        /// Indique si le module peut être enregistré.
        /// </summary>
        bool IsRecordable { get; }

        /// <summary>
        /// État d'édition du module.
        /// </summary>
        EditState EditState { get; }

        /// <summary>
        /// Prend en compte un résultat métier ; retourne vrai s'il ne porte pas d'erreur.
        /// </summary>
        bool CheckBusinessResult(BusinessResult businessResult);

        /// <summary>
        /// Lève le résultat métier pour affichage.
        /// </summary>
        void ThrowBusinessResult(BusinessResult br);

        /// <summary>
        /// Ajoute une erreur métier au résultat du module.
        /// </summary>
        void CheckBusinessError(int errorKind, string messageId, params object[] messageArgs);

        /// <summary>
        /// Annule les modifications en cours.
        /// </summary>
        void CancelEdit();

        /// <summary>
        /// Efface les mises à jour en attente.
        /// </summary>
        void ClearUpdatesPending();

        /// <summary>
        /// Enregistre une interface utilisateur qui présente le module.
        /// </summary>
        void RegisterUserInterface(UserControl userInterface);

        /// <summary>
        /// Retire une interface utilisateur qui présentait le module.
        /// </summary>
        void UnregisterUserInterface(UserControl userInterface);
    }
}
