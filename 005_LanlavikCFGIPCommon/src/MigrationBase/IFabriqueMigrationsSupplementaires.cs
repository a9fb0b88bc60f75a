namespace Lanlavik.CFGIP.Common.MigrationBase
{
    using System;
    using Lanlavik.Executable;

    /// <summary>
    /// Interface pour les fabriques de migrations supplémentaires
    /// </summary>
    public interface IFabriqueMigrationsSupplementaires
    {
        /// <summary>
        /// Retourne une instance de l'exécutable du type donné.
        /// </summary>
        /// <param name="typeExecutable">Type de l'exécutable</param>
        /// <returns>Instance de l'exécutable</returns>
        IExecutable DonneInstanceExecutable(Type typeExecutable);                
    }
}
