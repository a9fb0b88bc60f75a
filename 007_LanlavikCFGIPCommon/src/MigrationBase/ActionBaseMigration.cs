using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Permet de connaître l'action qu'il faut appliquer sur la base de données lors du processus.
    /// </summary>
    [Flags]
    public enum ActionBaseMigration
    {
        /// <summary>
        /// Aucune action à appliquer sur la base de données.
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Aucune")]
        Aucune = 1,

        /// <summary>
        /// Convertir la base de données.
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Convertir")]
        Convertir,

        /// <summary>
        /// Ne plus convertir la base de données (cas où elle a déjà été convertie).
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.DejaConvertie")]
        DejaConvertie = 4
    }
}
