namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe qui étend <see cref="T:Lanlavik.Windows.Data.EntityViewBase"/>.
    /// <para>
    /// Contexte de l'entité : Coplateforme
    /// </para>
    /// </summary>
    public  class ParamCibleRegleReaffectationView: EntityViewBase<ParamCibleRegleReaffectation>
    {
        // Membres d'instance
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView> ParamCibleRegleReaffectationViewInstance = new EntityInstanceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView, DonneeFormule, DonneeFormuleView> DonneeFormuleDonneeCibleEvenementProperty = new EntityReferenceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView, DonneeFormule, DonneeFormuleView>("DonneeFormuleDonneeCibleEvenement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView, DonneeFormule, DonneeFormuleView> DonneeFormuleValeurCibleEvenementProperty = new EntityReferenceProperty<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView, DonneeFormule, DonneeFormuleView>("DonneeFormuleValeurCibleEvenement");

        static ParamCibleRegleReaffectationView()
        {
            ParamCibleRegleReaffectationViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView>>(ParamCibleRegleReaffectationViewInstance_SetDefaultValues);

        }
        
        private static void ParamCibleRegleReaffectationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView> e)
        {
            
            e.NewEntity.DonneeFormuleDonneeCibleEvenement = new DonneeFormule();

            e.NewEntity.DonneeFormuleValeurCibleEvenement = new DonneeFormule();

        }

        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView DonneeFormuleDonneeCibleEvenement 
        { 
            get
            {
                return this.GetValue(DonneeFormuleDonneeCibleEvenementProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView DonneeFormuleValeurCibleEvenement 
        { 
            get
            {
                return this.GetValue(DonneeFormuleValeurCibleEvenementProperty);
            }
        }

    }
}
