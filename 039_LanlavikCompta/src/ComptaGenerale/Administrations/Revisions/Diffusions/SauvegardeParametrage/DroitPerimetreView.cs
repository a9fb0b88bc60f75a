using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage
{
    public class DroitPerimetreView : EntityViewBase<DroitPerimetre>
    {
        #region --[DroitPerimetreViewInstance]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant
        /// l'<see cref="IInputPropertyDescriptor{TDataObject}" /> de l'instance <see cref="IDataObject" />
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// Attention ! Cette propriété ne peut pas être utilisée comme propriéte de binding
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DroitPerimetre, DroitPerimetreView> DroitPerimetreViewInstance;

        #endregion 

        #region --[PrestatairePerimetreId Property]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DroitPerimetre.PrestatairePerimetreId"/> du <see cref="DroitPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid> PrestatairePerimetreIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="PrestatairePerimetreIdProperty" /> du <see cref="DroitPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PrestatairePerimetreId
        {
            get { return GetValue(PrestatairePerimetreIdProperty); }
            set { SetValue(PrestatairePerimetreIdProperty, value); }
        }

        #endregion 

        #region --[ParametragePerimetreId Property]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DroitPerimetre.ParametragePerimetreId"/> du <see cref="DroitPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid> ParametragePerimetreIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="ParametragePerimetreIdProperty" /> du <see cref="DroitPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ParametragePerimetreId
        {
            get { return GetValue(ParametragePerimetreIdProperty); }
            set { SetValue(ParametragePerimetreIdProperty, value); }
        }

        #endregion 

        #region --[PossedeDroitClientEquipe Property]----------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DroitPerimetre.PossedeDroitClientEquipe"/> du <see cref="DroitPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Nullable<bool>> PossedeDroitClientEquipeProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="PossedeDroitClientEquipeProperty" /> du <see cref="DroitPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeDroitClientEquipe
        {
            get { return GetValue(PossedeDroitClientEquipeProperty); }
            set { SetValue(PossedeDroitClientEquipeProperty, value); }
        }

        #endregion 

        #region --[VersionMaxi Property]-----------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DroitPerimetre.VersionMaxi"/> du <see cref="DroitPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DroitPerimetre, DroitPerimetreView, string> VersionMaxiProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="VersionMaxiProperty" /> du <see cref="DroitPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string VersionMaxi
        {
            get { return GetValue(VersionMaxiProperty); }
            set { SetValue(VersionMaxiProperty, value); }
        }

        #endregion 


        static DroitPerimetreView()
        {
            DroitPerimetreViewInstance = new EntityInstanceProperty<DroitPerimetre, DroitPerimetreView>();
            PrestatairePerimetreIdProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid>("PrestatairePerimetreId");
            ParametragePerimetreIdProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Guid>("ParametragePerimetreId");
            PossedeDroitClientEquipeProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, System.Nullable<bool>>("PossedeDroitClientEquipe");
            VersionMaxiProperty = new EntityValueProperty<DroitPerimetre, DroitPerimetreView, string>("VersionMaxi");
        }
    }
}
