using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC {
    public class CompteInfosBaseView : Lanlavik.Windows.Data.EntityViewBase<CompteInfosBase> {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView> CompteInfosBaseViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, string> CompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, string>("Compte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, string> CodeAlphaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, string>("CodeAlpha");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte> TypeCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>("TypeCompte");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, System.Nullable<bool>> EstCompteGCProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteInfosBase, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView, System.Nullable<bool>>("EstCompteGC");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Compte {
            get {
                return this.GetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.CompteProperty);
            }
            set {
                this.SetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.CompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String CodeAlpha {
            get {
                return this.GetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.CodeAlphaProperty);
            }
            set {
                this.SetValue<string>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.CodeAlphaProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte TypeCompte {
            get {
                return this.GetValue<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.TypeCompteProperty);
            }
            set {
                this.SetValue<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.TypeCompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? EstCompteGC {
            get {
                return this.GetValue<Boolean?>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.EstCompteGCProperty);
            }
            set {
                this.SetValue<Boolean?>(global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC.CompteInfosBaseView.EstCompteGCProperty, value);
            }
        }

        static CompteInfosBaseView() {
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CompteProperty).FilterChar = CompteRules.CaracteresAutorisesCompte;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CompteProperty).FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Authorized;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CompteProperty).CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CompteProperty).MaxLength = 10;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CodeAlphaProperty).FilterChar = CompteRules.CaracteresAutorisesCompte;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CodeAlphaProperty).FilterCharMode = Lanlavik.Windows.Controls.FilterCharMode.Authorized;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CodeAlphaProperty).CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CodeAlphaProperty).MaxLength = 10;
            ((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<CompteInfosBase, CompteInfosBaseView, string>)CodeAlphaProperty).CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            CompteInfosBaseViewInstance.Validating += CompteInfosBaseViewInstance_Validating;
        }

        private static void CompteInfosBaseViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<CompteInfosBase, CompteInfosBaseView> e) {
            if (string.IsNullOrEmpty(e.EntityView.UpdatingEntity.Compte)) {
                e.BusinessResult.AddError(() => e.EntityView.Compte, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeObligatoire, ComptesErrorsCodes.CompteInvalide);
            }
        }

        
    }
}
