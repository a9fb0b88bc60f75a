using System;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Progiciel.Windows.Authentication.AzureLanlavik
{
    /// <summary>
    /// Boîte de dialogue d'inscription d'un compte dans l'annuaire Azure de l'éditeur.
    /// L'annuaire de l'éditeur est un service extérieur qui n'est pas joignable d'ici : après les
    /// contrôles de l'application, l'inscription n'aboutit pas (<see cref="DialogResult.Cancel"/>,
    /// aucun identifiant d'objet).
    /// </summary>
    public class AzureLanlavikSignUpForm : IDisposable
    {
        private readonly AzureLanlavikSignUpParam _param;
        private readonly IAzureLanlavikControlProvider _controlProvider;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public AzureLanlavikSignUpForm(AzureLanlavikSignUpParam param, IAzureLanlavikControlProvider controlProvider)
        {
            _param = param;
            _controlProvider = controlProvider;
        }

        /// <summary>
        /// Identifiant de l'objet créé dans l'annuaire (null tant que l'inscription n'a pas abouti).
        /// </summary>
        public Guid? ObjectId { get; private set; }

        /// <summary>
        /// Résultat des contrôles faits avant l'inscription.
        /// </summary>
        public BusinessResult ControlResult { get; private set; }

        /// <summary>
        /// Fait les contrôles de l'application puis tente l'inscription.
        /// </summary>
        public DialogResult ShowDialog()
        {
            ObjectId = null;
            ControlResult = _controlProvider != null ? _controlProvider.CheckBeforeAzureLanlavikSignUp() : new BusinessResult();
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Libère la boîte de dialogue.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
