using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views
{
    public class IntervalleCompteDetailUIView : EntityViewBase<IntervalleCompteDetailUI>
    {
        [DependOn("EstSurchageable")]
        public bool EstValeurObligatoire
        {
            get
            {
                _estValeurObligatoire = !this.EstSurchageable.Value;
                return _estValeurObligatoire;
            }
            set
            {
                _estValeurObligatoire = value;
                this.EstSurchageable = !_estValeurObligatoire;
            }
        }

        private bool _estValeurObligatoire;

        public IntervalleCompteDetailUIView()
        {
            IntervalleDetailView.IntervalleDetailViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<IntervalleDetail, IntervalleDetailView>>(IntervalleDetailViewInstance_SetDefaultValues);
            IntervalleDetailView.IntervalleDetailViewInstance.Delete += new EventHandler<EntityInstancePropertyBaseEventArgs<IntervalleDetail, IntervalleDetailView>>(IntervalleDetailViewInstance_Delete);
            IntervalleDetailView.IntervalleDetailViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<IntervalleDetail, IntervalleDetailView>>(IntervalleDetailViewInstance_Validating);
        }

        private void IntervalleDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IntervalleDetail, IntervalleDetailView> e)
        {
            if (string.IsNullOrEmpty(e.EntityView.UpdatingEntity.CompteDebut))
            {
                e.BusinessResult.AddError(() => e.EntityView.CompteDebut, BusinessErrorKindsCompta.IntervallesCompte.CompteDebutNonRenseigne, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.CompteDebutNonRenseigne");
                e.Handled = true;
            }
            if (string.IsNullOrEmpty(e.EntityView.UpdatingEntity.CompteFin))
            {
                e.BusinessResult.AddError(() => e.EntityView.CompteFin, BusinessErrorKindsCompta.IntervallesCompte.CompteFinNonRenseigne, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.CompteFinNonRenseigne");
                e.Handled = true;
            }

            if (!string.IsNullOrEmpty(e.EntityView.UpdatingEntity.CompteDebut) &&
                !string.IsNullOrEmpty(e.EntityView.UpdatingEntity.CompteFin))
            {
                List<IntervalleDetail> listeIntervalles = new List<IntervalleDetail>();
                listeIntervalles.AddRange(this.Entity.ListeIntervalle);
                listeIntervalles.RemoveWhere(x => x.Ordre == e.EntityView.UpdatingEntity.Ordre);

                listeIntervalles.Add(new IntervalleDetail { 
                    Ordre = e.EntityView.UpdatingEntity.Ordre, 
                    CompteDebut= e.EntityView.UpdatingEntity.CompteDebut, 
                    CompteFin = e.EntityView.UpdatingEntity.CompteFin});

                if (!IntervalleRules.VerifierIntervalle(listeIntervalles))
                {
                    e.BusinessResult.AddError(() => e.EntityView, BusinessErrorKindsCompta.IntervallesCompte.ChevauchementIntervalle, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompteErrors.ChevauchementIntervalle");
                    e.Handled = true;
                }
            }
        }

        private void IntervalleDetailViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<IntervalleDetail, IntervalleDetailView> e)
        {
            for (int i = e.EntityView.UpdatingEntity.Ordre - 1; i < this.ListeIntervalle.Count; i++)
            {
                this.ListeIntervalle[i].Entity.Ordre = (short)(i + 1);
            }
        }

        private void IntervalleDetailViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<IntervalleDetail, IntervalleDetailView> e)
        {
            if (this.ListeIntervalle != null)
                e.NewEntity.Ordre = (short)this.ListeIntervalle.Count;
            else
                e.NewEntity.Ordre = 1;
        }

        #region Declaration

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView> IntervalleCompteDetailUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, System.Nullable<bool>> EstSurchageableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, System.Nullable<bool>>("EstSurchageable");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, System.Guid>("DossierId");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views.IntervalleDetailView> ListeIntervalleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<IntervalleCompteDetailUI, IntervalleCompteDetailUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views.IntervalleDetailView>("ListeIntervalle");

        #endregion /* Declaration */

        #region Accessors

        public string CodeLibelle
        {
            get
            {
                return Code + " - " + Libelle;
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSurchageable
        {
            get
            {
                return base.GetValue(EstSurchageableProperty);
            }
            set
            {
                base.SetValue(EstSurchageableProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return base.GetValue(DossierIdProperty);
            }
            set
            {
                base.SetValue(DossierIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views.IntervalleDetailView> ListeIntervalle
        {
            get
            {
                return base.GetValue(ListeIntervalleProperty);
            }
        }

        #endregion /* Accessors */
    }
}
