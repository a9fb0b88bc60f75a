namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ModificationDomaineFichierREV
{
    using System.IO;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common;

    /// <summary>
    /// Implémentation de la vue de l'écran ModificationDomaineFichierREV.
    /// </summary>
    public class ModificationDomaineFichierREVUIView : EntityViewBase<ModificationDomaineFichierREVUI>
    {
        /// <summary>
        /// Identifie la propriété CheminFichier de l'écran ModificationDomaineFichierREV.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView, string> CheminFichierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView, string>("CheminFichier");

        /// <summary>
        /// Identifie la propriété DomaineId de l'écran ModificationDomaineFichierREV.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView, System.Nullable<int>> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView, System.Nullable<int>>("DomaineId");
 
        /// <summary>
        /// Identifie l'instance en cours de cet écran.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView> ModificationDomaineFichierREVUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView>();
        
        /// <summary>
        /// Initialise une nouvelle instance statique de la classe <see cref="ModificationDomaineFichierREVUIView" />.
        /// </summary>
        static ModificationDomaineFichierREVUIView()
        {
            #pragma warning disable S2223, S3010 // On accepte d'avoir une variable static
            CheminFichierProperty.Changing += CheminFichierProperty_Changing;
            ModificationDomaineFichierREVUIViewInstance.Validating += ModificationDomaineFichierREVUIViewInstance_Validating;
            DomaineIdProperty.MaxLength = 6;
            #pragma warning restore S2223, S3010 // On accepte d'avoir une variable static
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété CheminFichier de l'écran ModificationDomaineFichierREV.
        /// </summary>
        /// <value>La valeur de la propriété CheminFichier de l'écran ModificationDomaineFichierREV.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminFichier
        {
            get
            {
                return this.GetValue<string>(CheminFichierProperty);
            }
            set
            {
                this.SetValue<string>(CheminFichierProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété DomaineId de l'écran ModificationDomaineFichierREV.
        /// </summary>
        /// <value>La valeur de la propriété DomaineId de l'écran ModificationDomaineFichierREV.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// Valide l'entité avec l'intermédiaire de la vue avec la propriété CheminFichier de l'écran ModificationDomaineFichierREV.
        /// </summary>
        /// <param name="sender">Objet qui envoie la demende.</param>
        /// <param name="e">Evenement généré lors du changement envoyant la valeur proposée.</param>
        private static void ModificationDomaineFichierREVUIViewInstance_Validating(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView> e)
        {
            // Contrôle l'obligation du champ
            if (string.IsNullOrWhiteSpace(e.EntityView.CheminFichier))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.CheminFichier, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.CheminFichierVide");
            }
            if (e.EntityView.DomaineId == null)
            {
                e.EntityView.CheckBusinessError(() => e.EntityView.DomaineId, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.DomainIdVide");
            }
        }

        /// <summary>
        /// Valide la propriété CheminFichier et envoie l'erreur correspondante si elle est trouvée.
        /// </summary>
        /// <param name="sender">Objet qui envoie la demende.</param>
        /// <param name="e">Evenement généré lors du changement envoyant la valeur proposée.</param>
        private static void CheminFichierProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ModificationDomaineFichierREVUI, ModificationDomaineFichierREVUIView, string> e)
        {
            if (!string.IsNullOrWhiteSpace(e.ProposedValue) && !File.Exists(e.ProposedValue))
            {
                e.EntityView.CheckBusinessError(() => e.EntityView, COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Utilitaires.ModificationDomaineFichierREVForm.CheminFichierInexistant", e.ProposedValue);
            }
        }
    }
}
