namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Paramètres pour le lookup des actions sur les bases.
    /// </summary>
    public class ParamLookupActionBaseMigration
    {
        /// <summary>
        /// Indique si le domaine est bien renseigné et n'est ni intégré, ni en verrouillage.
        /// </summary>
        public bool DomaineEstRenseigne { get; set; }

        /// <summary>
        /// Indique si la base de données est à la version courante ou non.
        /// </summary>
        public bool DejaConvertie { get; set; }
    }
}
