using System;
using System.Globalization;

namespace Lanlavik.Data.Internal.ServiceModel
{
    /// <summary>
    /// Fonctions du contexte de l'opération de service en cours, définies par la couche de services.
    /// </summary>
    public static class OperationContextFunc
    {
        /// <summary>
        /// Langue de l'appelant de l'opération en cours ; null hors d'une opération de service.
        /// </summary>
        public static Func<CultureInfo> GetCurrentLanguage { get; set; }
    }
}
