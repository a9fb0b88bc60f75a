using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.Lookup
{
    /// <summary>
    /// Entité générique pour les entités enum.
    /// Cette entité ne doit servir que si l'entité pour le lookup n'existe pas déjà.
    /// </summary>
    public class EnumEntity
    {
        /// <summary>
        /// Enum value.
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Enum value description.
        /// </summary>
        public string Libelle { get; set; }
    }
}
