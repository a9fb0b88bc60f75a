using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Entité permettant de mapper l'enum <see cref="ActionBaseMigration"/> dans un lookup.
    /// </summary>
    public class EntiteActionBaseMigration
    {
        /// <summary>
        /// Action appliquée à la base.
        /// </summary>
        [Key]
        public ActionBaseMigration Id { get; set; }
    }
}
