namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Linq;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    
    /// <summary>
    /// Décrit la vue sur l'entité <see cref="RelationNuple"/>.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    public class RelationNupleView : EntityViewBase<RelationNuple>
    {
        
        /// <summary>
        /// Identifie la propriété <see cref="ProcessusParent"/>.
        /// </summary>
        public static readonly ViewBase<RelationNuple>.ViewValueProperty<RelationNupleView, Nullable<Guid>> ProcessusParentIdProperty = new ViewBase<RelationNuple>.ViewValueProperty<RelationNupleView, Nullable<Guid>>("ProcessusParentId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RelationNuple, RelationNupleView> RelationNupleViewInstance = new EntityInstanceProperty<RelationNuple, RelationNupleView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Guid> IdProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Guid> PerimetreIdProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Guid> NupleEnfantIdProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Guid>("NupleEnfantId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Guid> ClasseMetierParentIdProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Guid>("ClasseMetierParentId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Nullable<EnumCardinalite>> CardinaliteEnfantProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Nullable<EnumCardinalite>>("CardinaliteEnfant");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Nullable<EnumCardinalite>> CardinaliteParentProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Nullable<EnumCardinalite>>("CardinaliteParent");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, string> LibelleProperty = new EntityValueProperty<RelationNuple, RelationNupleView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Nullable<bool>> EstLivreeProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Nullable<bool>>("EstLivree");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, Nullable<bool>> EstUniqueProperty = new EntityValueProperty<RelationNuple, RelationNupleView, Nullable<bool>>("EstUnique");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<RelationNuple, RelationNupleView, RelationNupleParametrage, RelationNupleParametrageView> ListeParametrageNupleProperty = new EntityListProperty<RelationNuple, RelationNupleView, RelationNupleParametrage, RelationNupleParametrageView>("ListeParametrageNuple");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, string> DescriptionProperty = new EntityValueProperty<RelationNuple, RelationNupleView, string>("Description");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationNuple, RelationNupleView, string> CommentaireProperty = new EntityValueProperty<RelationNuple, RelationNupleView, string>("Commentaire");

        static RelationNupleView()
        {
            RelationNupleViewInstance.SetDefaultValues += RelationNupleViewInstance_SetDefaultValues;
            RelationNupleViewInstance.Validating += RelationNupleViewInstance_Validating;
            RelationNupleViewInstance.Initialized += RelationNupleViewInstance_Initialized;
            ClasseMetierParentIdProperty.Changed += ClasseMetierParentIdProperty_Changed;
            ProcessusParentIdProperty.Changed += ProcessusParentIdProperty_Changed;
            NupleEnfantIdProperty.Changed += NupleEnfantIdProperty_Changed;
            CardinaliteParentProperty.IsNullable = false;
            CardinaliteEnfantProperty.IsNullable = false;
            LibelleProperty.MaxLength = 80;
            LibelleProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
        }
        
        /// <summary>
        /// Gère la valeur de la propriété
        /// <see cref="ProcessusParent"/>.
        /// </summary>
        public Nullable<Guid> ProcessusParentId
        {
            get
            {
                return this.GetValue(ProcessusParentIdProperty);
            }
            set
            {
                this.SetValue(ProcessusParentIdProperty, value);
            }
        }

        private bool _changementEnCoursClasseMetier = false;
        private static void RelationNupleViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationNuple, RelationNupleView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
            e.NewEntity.CardinaliteParent = EnumCardinalite.AtteindreSeulement;
            e.NewEntity.ListeParametrageNuple = new List<RelationNupleParametrage>();
        }

        public RelationNupleView ()
        {
        }

        private static void NupleEnfantIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationNuple, RelationNupleView, Guid> e)
        {
            e.EntityView.InitialiserCardinalite();
        }

        private static void ClasseMetierParentIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationNuple, RelationNupleView, Guid> e)
        {
            if (!e.EntityView._changementEnCoursClasseMetier)
            {
                e.EntityView.RenseignerProcessusPourClasseMetierCourante();
            }
            e.EntityView.InitialiserCardinalite();
        }

        public void RenseignerProcessusPourClasseMetierCourante()
        {
            _changementEnCoursClasseMetier = true;
            try
            {
                if(!GuidHelper.IsNullOrEmpty(this.ClasseMetierParentId))
                {
                    var classeMetierResult = Module.InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(this.ClasseMetierParentId, null);
                    if (CheckBusinessResult(classeMetierResult) && classeMetierResult.Value != null)
                    {
                        this.ProcessusParentId = classeMetierResult.Value.ProcessusId;
                    }
                }
                else
                {
                   this.ProcessusParentId = null;
                }
            }
            finally
            {
                 _changementEnCoursClasseMetier = false;
            }
        }

        private static void ProcessusParentIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationNuple, RelationNupleView, Nullable<Guid>> e)
        {
            if(e.EntityView._changementEnCoursClasseMetier == false)
            {
                e.EntityView.CheckEditState();
                e.EntityView._changementEnCoursClasseMetier = true;
                try
                {
                    e.EntityView.ClasseMetierParentId = Guid.Empty;
                }
                finally
                {
                    e.EntityView._changementEnCoursClasseMetier = false;
                }
            }
        }
        private void InitialiserCardinalite()
        {
            CardinaliteEnfantProperty.IsNullable = true;
            try
            {
                if(this.CardinaliteEnfant != null)
                {
                    this.CheckEditState();
                    this.CardinaliteEnfant = null;
                }
            }
            finally
            {
                CardinaliteEnfantProperty.IsNullable = false;
            }
        }

        /// <summary>
        /// Gets the Information about
        /// the user rights to modify this <see cref="RelationNuple"/>.
        /// </summary>
        [DependOn("PerimetreId")]
        public RightType DroitModificationRelationNuple
        {
            get
            {
                return EstLectureSeule ? RightType.ReadOnly : RightType.Update;
            }
        }


        /// <summary>
        /// Gets the Information about
        /// the user rights to modify the <see cref="Entity"/> after livraison.
        /// </summary>
        [DependOn("EstLivree")]
        public RightType DroitModificationApresLivraison
        {
            get
            {
                return (!EstLectureSeule && EstLivree != true) ? RightType.Update : RightType.ReadOnly;
            }
        }


         /// <summary>
         /// Gets the Information about
         /// the user rights to modify the uniqueness of the <see cref="Entity"/>.
         /// </summary>
         [DependOn("EstLivree")]
         public RightType DroitModificationDonneeUnique
         {
             get
             {
                 //On donne le droit de lecture dans tous les cas de figure sauf
                //Possibilité de forcer l'unicité si on est pas en lecture seule et qu'on est pas livré uniquement
                //si et seulement si le nuple n'est pas unique, et ne possède pas déjà de formule de reprise pour l'un de ses paramétrages
                return (EstLectureSeule || EstLivree == true || Entity.ListeParametrageNuple.Any(rnp => rnp.ValeurNupleFormuleReprise.ExpressionCompilee != null)) ? RightType.ReadOnly : RightType.Update;
            }
        }


        /// <summary>
        /// Indique si la relation n'appartient pas au périmètre actif.
        /// </summary>
        [DependOn("PerimetreId")]
        public bool EstLectureSeule
        {
            get
            {
                // Détermine si le Nuple est de Perimetre Courant
                return !GuidHelper.IsEqual(this.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            }
        }

        public bool EstDansUneCleRelative { get; set; }

        /// <summary>
        /// Indique si la formule de reprise est en lecture seule.
        /// </summary>
        [DependOn("PerimetreId")]
        [DependOn("EstUnique")]
        public bool EstFormuleRepriseLectureSeule
        {
            get
            {
                //Lecture seule si non perimetre courant, si il est unique ou si il est dans une cle relative
                return this.EstLectureSeule || this.EstUnique == true || this.EstDansUneCleRelative;
            }
        }

        private static void RelationNupleViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<RelationNuple, RelationNupleView> e)
        {            
            if (e.Trigger != EntityInstancePropertyInitializedTrigger.SetValues)
            {                
                if (!e.EntityView.ListeParametrageNuple.IsNullOrEmpty())
                {

                    int i = 0;
                    foreach (RelationNupleParametrageView parametrage in e.EntityView.ListeParametrageNuple)
                    {
                        parametrage.DateFinApplication = null;
                        if (i < e.EntityView.ListeParametrageNuple.Count - 1)
                        {
                            DateTime? dateDebutSuivante = e.EntityView.ListeParametrageNuple[i + 1].DateDebutApplication;
                            if(dateDebutSuivante.HasValue)
                            {
                                parametrage.DateFinApplication = dateDebutSuivante.Value.AddDays(-1);
                            }
                        }
                        i++;
                    }
                }
            }
        }


        /// <summary>
        /// Méthode a appeler pour déclencher l'événement PropertyChanged sur la propriété <paramref name="propertyName"/>
        /// </summary>
        /// <param name="propertyName">nom de la propriété changée</param>
        public void NotifierPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        private static void RelationNupleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationNuple, RelationNupleView> e)
        {
            RelationNupleView vue = e.EntityView;

            RelationNuple relation = vue.Entity;

            if (String.IsNullOrWhiteSpace(vue.Libelle))
            {
                e.BusinessResult.AddError(() => relation.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            else if (!System.Text.RegularExpressions.Regex.IsMatch(vue.Libelle, @"^[A-Za-z]", System.Text.RegularExpressions.RegexOptions.None, Constants.RegexDefaultMatchTimeout))
            {
                e.BusinessResult.AddError(() => relation.Libelle, BusinessErrorKindsApplicationParametree.DoitCommencerParLettre, BusinessErrorResApplicationParametree.RelationClasseMetier.NomDoitCommencerParLettre);
            }

            if (GuidHelper.IsNullOrEmpty(vue.ClasseMetierParentId))
            {
                e.BusinessResult.AddError(() => relation.ClasseMetierParentId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (GuidHelper.IsNullOrEmpty(vue.NupleEnfantId))
            {
                e.BusinessResult.AddError(() => relation.NupleEnfantId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }

            if (vue.CardinaliteParent == null)
            {
                e.BusinessResult.AddError(() => relation.CardinaliteParent, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.RelationClasseMetier.CardinaliteObligatoire);
            }

            if (vue.CardinaliteEnfant == null)
            {
                e.BusinessResult.AddError(() => relation.CardinaliteEnfant, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.RelationClasseMetier.CardinaliteObligatoire);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid NupleEnfantId
        {
            get
            {
                return this.GetValue(NupleEnfantIdProperty);
            }
            set
            {
                this.SetValue(NupleEnfantIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ClasseMetierParentId
        {
            get
            {
                return this.GetValue(ClasseMetierParentIdProperty);
            }
            set
            {
                this.SetValue(ClasseMetierParentIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<EnumCardinalite> CardinaliteEnfant
        {
            get
            {
                return this.GetValue(CardinaliteEnfantProperty);
            }
            set
            {
                this.SetValue(CardinaliteEnfantProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<EnumCardinalite> CardinaliteParent
        {
            get
            {
                return this.GetValue(CardinaliteParentProperty);
            }
            set
            {
                this.SetValue(CardinaliteParentProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstLivree
        {
            get
            {
                return this.GetValue(EstLivreeProperty);
            }
            set
            {
                this.SetValue(EstLivreeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstUnique
        {
            get
            {
                return this.GetValue(EstUniqueProperty);
            }
            set
            {
                this.SetValue(EstUniqueProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationNupleParametrageView> ListeParametrageNuple
        {
            get
            {
                return this.GetValue<ListView<RelationNupleParametrageView>>(ListeParametrageNupleProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
            get
            {
                return this.GetValue(DescriptionProperty);
            }
            set
            {
                this.SetValue(DescriptionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue(CommentaireProperty);
            }
            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }
    }
}
