using System;
using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices {
    public class ConsultationExerciceView : Lanlavik.Windows.Data.EntityViewBase<ConsultationExercice> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationExercice, ConsultationExerciceView> ConsultationExerciceViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationExercice, ConsultationExerciceView, Exercice, ExerciceView> ExerciceProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>> EstExerciceParDefautProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>> NbEcrituresProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>> NbMouvementsProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>> EstANouveauGenereProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>> EstVisaProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<System.Guid>> PeriodeIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string> CommentaireProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string> InfoVisaProperty;
        
        static ConsultationExerciceView() {
            ConsultationExerciceViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ConsultationExercice, ConsultationExerciceView>();
            ExerciceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<ConsultationExercice, ConsultationExerciceView, Exercice, ExerciceView>("Exercice");
            EstExerciceParDefautProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstExerciceParDefaut");
            NbEcrituresProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>("NbEcritures");
            NbMouvementsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<int>>("NbMouvements");
            EstANouveauGenereProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstANouveauGenere");
            EstVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<bool>>("EstVisa");
            PeriodeIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, System.Nullable<System.Guid>>("PeriodeId");
            CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>("Commentaire");
            InfoVisaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ConsultationExercice, ConsultationExerciceView, string>("InfoVisa");
			((Lanlavik.Windows.Data.PropertyDescription.ValuePropertyDescriptor<ConsultationExercice, ConsultationExerciceView, string>)(CommentaireProperty)).MaxLength = 1000;
        }
        
        [Lanlavik.Data.DependOnAttribute("EstVisa")]
        public string AfficherIconeIsarevise
        {
            get
            {
                if (EstVisa != true)
                {
                    return null;
                }
                return "IconeIsarevise";
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ExerciceView Exercice {
            get {
                return base.GetValue<ExerciceView>(ExerciceProperty);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExerciceParDefaut {
            get {
                return base.GetValue<System.Nullable<bool>>(EstExerciceParDefautProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstExerciceParDefautProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbEcritures {
            get {
                return base.GetValue<System.Nullable<int>>(NbEcrituresProperty);
            }
            set {
                base.SetValue<System.Nullable<int>>(NbEcrituresProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NbMouvements {
            get {
                return base.GetValue<System.Nullable<int>>(NbMouvementsProperty);
            }
            set {
                base.SetValue<System.Nullable<int>>(NbMouvementsProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstANouveauGenere {
            get {
                return base.GetValue<System.Nullable<bool>>(EstANouveauGenereProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstANouveauGenereProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstVisa {
            get {
                return base.GetValue<System.Nullable<bool>>(EstVisaProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstVisaProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PeriodeId {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(PeriodeIdProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(PeriodeIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire {
            get {
                return base.GetValue<string>(CommentaireProperty);
            }
            set {
                base.SetValue<string>(CommentaireProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoVisa {
            get {
                return base.GetValue<string>(InfoVisaProperty);
            }
            set {
                base.SetValue<string>(InfoVisaProperty, value);
            }
        }
        
        public ConsultationExerciceView() {
        }
    }
}
