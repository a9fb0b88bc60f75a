using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.UserControls
{
    /// <summary>
    /// Enumération des onglets du détail des partenaires
    /// </summary>
    public enum OngletDetailPartenaire
    {
        /// <summary>
        /// Identité
        /// </summary>
        Identification = 0,

        /// <summary>
        /// Complement
        /// </summary>
        Complement = 1,

        /// <summary>
        /// Visa fiscal
        /// </summary>
        VisaFiscal = 2,

        /// <summary>
        /// Conventions pour le partenaire
        /// </summary>
        ConventionPourPartenaire = 3,

        /// <summary>
        /// Convention pour la fiche client
        /// </summary>
        ConventionPourFicheClient = 4,

        /// <summary>
        /// Clients concernés par les conventions du partenaire
        /// </summary>
        ClientsConcernes = 5
    }
}
