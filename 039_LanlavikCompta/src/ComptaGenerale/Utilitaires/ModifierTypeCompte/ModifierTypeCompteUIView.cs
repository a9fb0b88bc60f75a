namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ModifierTypeCompte
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data;
    using System;

    /// <summary>
    /// Implémentation de la vue de l'écran ModifierTypeCompte.
    /// </summary>
    public class ModifierTypeCompteUIView : EntityViewBase<ModifierTypeCompteUI>
    {
        /// <summary>
        /// Identifie la propriété ListeComptes de l'écran ModifierTypeCompte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.CompteView> ListeComptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.CompteView>("ListeComptes");

        /// <summary>
        /// Identifie la propriété NouveauTypeCompte de l'écran ModifierTypeCompte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>> NouveauTypeCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>>("NouveauTypeCompte");

        /// <summary>
        /// Identifie la propriété CompteCentralisateurId de l'écran ModifierTypeCompte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, System.Nullable<System.Guid>> CompteCentralisateurIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, System.Nullable<System.Guid>>("CompteCentralisateurId");

        /// <summary>
        /// Identifie la propriété SelectionTypeCompte de l'écran ModifierTypeCompte.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte> SelectionTypeCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>("SelectionTypeCompte");
 
        /// <summary>
        /// Identifie l'instance en cours de cet écran.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView> ModifierTypeCompteUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ModifierTypeCompteUI, ModifierTypeCompteUIView>();
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété SelectionTypeCompte de l'écran ModifierTypeCompte.
        /// </summary>
        /// <value>La valeur de la propriété SelectionTypeCompte de l'écran ModifierTypeCompte.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte SelectionTypeCompte
        {
            get
            {
                return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>(SelectionTypeCompteProperty);
            }
            set
            {
                this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>(SelectionTypeCompteProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété NouveauTypeCompte de l'écran ModifierTypeCompte.
        /// </summary>
        /// <value>La valeur de la propriété NouveauTypeCompte de l'écran ModifierTypeCompte.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte> NouveauTypeCompte
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>>(NouveauTypeCompteProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>>(NouveauTypeCompteProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit la valeur de la propriété CompteCentralisateurId de l'écran ModifierTypeCompte.
        /// </summary>
        /// <value>La valeur de la propriété CompteCentralisateurId de l'écran ModifierTypeCompte.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteCentralisateurId
        {
            get
            {
                return this.GetValue<System.Nullable<System.Guid>>(CompteCentralisateurIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.Guid>>(CompteCentralisateurIdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient la liste représentée par la propriété ListeComptes de l'écran ModifierTypeCompte.
        /// </summary>
        /// <value>La liste représentée par la propriété ListeComptes de l'écran ModifierTypeCompte.</value>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.CompteView> ListeComptes
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views.CompteView>>(ListeComptesProperty);
            }
        }
    }
}
