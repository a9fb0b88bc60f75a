namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat
{
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Fenetre associée à la vue d'edition Critères d'edition
    /// <para>Objet: critères d'édition génériques</para>
    /// <para>Écran CP : CPEDT</para>
    /// </summary>
    public class CriteresEditionBaseView<T> : EntityViewBase<T> where T : CriteresEditionBase
    {
        /// <summary>
        /// Descripteur de l'instance de l'entité
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, CriteresEditionBaseView<T>> CriteresEditionBaseViewInstance = new EntityInstanceProperty<T, CriteresEditionBaseView<T>>();

        /// <summary>
        /// Descripteur de la propriété CriteresComplementaires
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, CriteresEditionBaseView<T>, string> CriteresComplementairesProperty = new EntityValueProperty<T, CriteresEditionBaseView<T>, string>("CriteresComplementaires");

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public CriteresEditionBaseView() : base()
        {
        }

        /// <summary>
        /// Critères complémentaires
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CriteresComplementaires
        {
            get
            {
                return this.GetValue<string>(CriteresComplementairesProperty);
            }
            set
            {
                this.SetValue<string>(CriteresComplementairesProperty, value);
            }
        }
    }
}
