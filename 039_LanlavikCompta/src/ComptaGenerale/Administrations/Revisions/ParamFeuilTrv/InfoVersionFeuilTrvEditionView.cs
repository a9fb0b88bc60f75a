namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv {
    using Lanlavik;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common.Restitutions.Editions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    
    
    public class InfoVersionFeuilTrvEditionView : EntityViewBase<InfoVersionFeuilTrvEdition> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> 
                InfoVersionFeuilTrvEditionViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, System.Guid> 
                VersionIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> 
                TypeEditionProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]> 
                CriteresProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView> 
                FormeProperty;
        
        static InfoVersionFeuilTrvEditionView() {
            InfoVersionFeuilTrvEditionViewInstance = new EntityInstanceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>();
            VersionIdProperty = new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, System.Guid>("VersionId");
            TypeEditionProperty = new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeEdition");
            CriteresProperty = new EntityValueProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, byte[]>("Criteres");
            FormeProperty = new EntityReferenceProperty<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.Common.Restitutions.Editions.IdentificationForme, IdentificationFormeView>("Forme");
            ((UpdatablePropertyDescriptor<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>)(TypeEditionProperty)).Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>(TypeEditionProperty_Changed);
            Lanlavik.Compta.ComptaGenerale.Editions.Listes.TypeFormeLookupModule.LookupEvents[TypeEditionProperty].Initialize += new System.EventHandler<InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.Listes.TypeFormeLookupParams>>(InfoVersionFeuilTrvEditionView_Initialize);
        }
        
        public InfoVersionFeuilTrvEditionView() {
        }
        
        private static void InfoVersionFeuilTrvEditionView_Initialize(object sender, InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Editions.Listes.TypeFormeLookupParams> e) {
            e.Params.ListeTypeFormeExclu = FeuilTrvRules.ObtenirListeTypeFormeExclu();
        }
        
        private static void TypeEditionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView, Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> e) {
            InfoVersionFeuilTrvEditionView lView = (InfoVersionFeuilTrvEditionView)e.EntityView;
            lView.Criteres = null;

            // Le TypeForme doit être setté en premier sinon la forme sélectionnée saute à chaque changement du type d'édition
            // Le SetValueWithoutEdit crée un nouvel objet et si on fait le TypeForme après, l'assignation se fait sur l'objet qu'on avait créé avant
            // et la IdentificationFormeView semble ne pas être notifiée du changement du Typeforme (?)
            if ((lView.Forme as OwnedEditableObjectBase).EditState == EditState.None) {
                var _copieExistante = Lanlavik.Data.CloneableManager.DeepCopy((lView.Forme as EditableAdapterBase<IdentificationForme>).UpdatingEntity);
                _copieExistante.TypeForme = lView.TypeEdition;
                _copieExistante.CodeForme = string.Empty;
                _copieExistante.TypePropriete = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS;

                // Créer un nouvel objet (PS: Faut pas oublier qu'a chaque changement d'état, ça puise dans le CFormDataInMemory dans cet état pour
                // recréer l'objet. Donc si on reprend l'existant, on reprend le State également. ex: Persisted ou ToCreate si on vient de juste créé le FEUTRV)
                lView.SetValueWithoutEdit<InfoVersionFeuilTrvEditionView, IdentificationForme, IdentificationFormeView>(FormeProperty, _copieExistante);
            } else {
                lView.Forme.TypeForme = lView.TypeEdition;
                lView.Forme.CodeForme = string.Empty;
                lView.Forme.TypePropriete = Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypePropriete.IS;
            }
        }
        
        [Lanlavik.Data.DependOnAttribute("Forme.TypeForme")]
        [Lanlavik.Data.DependOnAttribute("Forme.CodeForme")]
        [Lanlavik.Data.DependOnAttribute("Forme.TypePropriete")]
        public string LibelleFormeSelectionnee {
            get {
                if (StringHelper.IsNullOrEmpty(Forme.CodeForme)) {
                    return string.Empty;
                }
                string lTypeEdition = Lanlavik.Data.EnumHelper.GetResourceString(Forme.TypeForme);
                string lTypeProp = Lanlavik.Compta.ComptaGenerale.Editions.EditionRules.ObtientLibelleTypePropriete(Forme.TypePropriete);
                Lanlavik.Compta.ComptaGenerale.Editions.CFormeDataProvider lProviderForm = base.Module.InstanceFor(Lanlavik.Compta.ComptaGenerale.Editions.CFormeDataProvider.Description);
                string lNomLibelleForme = lProviderForm.ObtenirLibelleForme(Forme.CodeForme, Forme.TypePropriete, Forme.TypeForme);
                return lTypeEdition + " - " + lNomLibelleForme + " - " + lTypeProp;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid VersionId {
            get {
                return this.GetValue(VersionIdProperty);
            }
            set {
                this.SetValue(VersionIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeEdition {
            get {
                return this.GetValue(TypeEditionProperty);
            }
            set {
                this.SetValue(TypeEditionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Criteres {
            get {
                return this.GetValue(CriteresProperty);
            }
            set {
                this.SetValue(CriteresProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IdentificationFormeView Forme {
            get {
                return this.GetValue(FormeProperty);
            }
        }
    }
}
