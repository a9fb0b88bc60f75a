using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Security;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Interface permettant d'accéder à des données diverses et variées depuis les vues de la Balance et du Contrôleur
    /// </summary>
    internal interface IConsultationBalanceModule
    {
        /// <summary>
        /// Récupère des informations de filtre contenues dans le module.
        /// </summary>
        CriteresConsultationBalanceUIView Filtres { get; }

        /// <summary>
        /// Récupère quelques variables mises en commun entre la Balance et le Contrôleur
        /// </summary>
        bool DistinguerCptDevise { get;}
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
    /// <summary>
    /// Lets balance views read an account's expected balance type without depending on the
    /// account's concrete type.
    /// </summary>
    public interface ICompteConsultationBalanceUI
    {
        /// <summary>
        /// Expected balance type of the account, taken from the shared enumerations.
        /// </summary>
        Consultations.Enumerations.TypeSoldeAttendu TypeSoldeAttenduId { get; }
    }
}
