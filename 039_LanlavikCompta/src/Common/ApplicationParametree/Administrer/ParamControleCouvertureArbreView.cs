using System;
using System.ComponentModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.ComponentModel;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Description of View ParamControleCouvertureArbreView.
    /// </summary>
    public class ParamControleCouvertureArbreView : EntityViewBase<ParamControleCouvertureArbre>
    {
        #region ViewProperties
        static public readonly ViewValueProperty<ParamControleCouvertureArbreView, string> LibelleProperty = new ViewValueProperty<ParamControleCouvertureArbreView, string>("Libelle");
        static public readonly ViewValueProperty<ParamControleCouvertureArbreView, string> CodeMetierProperty = new ViewValueProperty<ParamControleCouvertureArbreView, string>("CodeMetier");
        static public readonly ViewValueProperty<ParamControleCouvertureArbreView, Guid> PerimetreIdProperty = new ViewValueProperty<ParamControleCouvertureArbreView, Guid>("PerimetreId");
        static public readonly ViewValueProperty<ParamControleCouvertureArbreView, Guid> ClasseIdProperty = new ViewValueProperty<ParamControleCouvertureArbreView, Guid>("ClasseId");
        #endregion

        #region Fields


        #endregion

        #region Constructor
        #region Populate

        #endregion

        #region Initialize

        #endregion

        #endregion //Constructor

        #region Methodes pour la lecture

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityInstanceProperty<ParamControleCouvertureArbre, ParamControleCouvertureArbreView> ParamControleCouvertureArbreViewInstance = new EntityInstanceProperty<ParamControleCouvertureArbre, ParamControleCouvertureArbreView>();
		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        static public readonly EntityValueProperty<ParamControleCouvertureArbre, ParamControleCouvertureArbreView, Guid> DonneeDefinitionIdProperty = new EntityValueProperty<ParamControleCouvertureArbre, ParamControleCouvertureArbreView, Guid>("DonneeDefinitionId");
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        public string CodeMetier
        {
            get { return GetValue(CodeMetierProperty); }
            set { SetValue(CodeMetierProperty, value); }
        }
        public Guid PerimetreId
        {
            get { return GetValue(PerimetreIdProperty); }
            set { SetValue(PerimetreIdProperty, value); }
        }
        public Guid ClasseId
        {
            get { return GetValue(ClasseIdProperty); }
            set { SetValue(ClasseIdProperty, value); }
        }

		[System.CodeDom.Compiler.GeneratedCode ( "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0" )]
        public Guid DonneeDefinitionId
		{
		    get { return GetValue(DonneeDefinitionIdProperty); }
            set { SetValue(DonneeDefinitionIdProperty, value); }
		}

        #endregion //Methodes pour la lecture
    }
}
