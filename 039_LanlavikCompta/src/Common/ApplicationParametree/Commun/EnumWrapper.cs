namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using Data;

    /// <summary>
    /// Wrapper pour les énumérations fournies.
    /// </summary>
    /// <typeparam name="TEnum">Type d'énumération managée dans le wrapper.</typeparam>
    public class EnumWrapper<TEnum>
        where TEnum : struct
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="EnumWrapper{TEnum}" />.
        /// </summary>
        /// <param name="value">Valeur de l'énumération pour le wrapper.</param>
        public EnumWrapper(TEnum value)
        {
            this.Value = value;
            // The label is resolved once at construction, so a change of value through the setter
            // does not refresh it.
            this.ResourceString = EnumHelper.GetResourceString(value);
        }

        /// <summary>
        /// Obtient ou définit la valeur du wrapper.
        /// </summary>
        [Key]
        public TEnum Value { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de ressource du wrapper
        /// </summary>
        public string ResourceString { get; set; }
    }
}
