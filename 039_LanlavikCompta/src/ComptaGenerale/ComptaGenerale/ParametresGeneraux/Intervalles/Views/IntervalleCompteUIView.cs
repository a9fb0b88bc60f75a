using System;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views
{
    public class IntervalleCompteUIView : EntityViewBase<IntervalleCompteUI>
    {
        public static readonly ViewCommandProperty<IntervalleCompteUIView> CopierEtalonVersDossierCommandProperty = new ViewCommandProperty<IntervalleCompteUIView>("CopierEtalonVersDossierCommand", CopierEtalonVersDossierCommandProperty_Execute);

        public ViewCommand CopierEtalonVersDossierCommand
        {
            get
            {
                return GetValue(CopierEtalonVersDossierCommandProperty);
            }
        }

        private static void CopierEtalonVersDossierCommandProperty_Execute(object sender, ViewCommandPropertyEventArgs<IntervalleCompteUIView> e)
        {
            if (e.EntityView.Dossier.IsEditing) e.EntityView.Dossier.CancelEdit();

            /* On clear la liste des intervalles de compte du dossier */
            e.EntityView.Dossier.ListeIntervalle.Clear();

            /* On ajoute les données de l'étalon */
            foreach (IntervalleDetailView item in e.EntityView.Etalon.ListeIntervalle)
            {
                e.EntityView.Dossier.ListeIntervalle.AddEntity(new IntervalleDetail { 
                    Ordre = item.Ordre.Value, 
                    CompteDebut = item.CompteDebut.Substring(0, e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte),
                    CompteFin = item.CompteFin.Substring(0, e.EntityView.Module.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte)
                });
            }
            e.EntityView.Dossier.EndEdit();
            e.EntityView.Dossier.Refresh();
            e.EntityView.Dossier.BeginEdit();
        }
        #region Declaration

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntervalleCompteUI, IntervalleCompteUIView> IntervalleCompteUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<IntervalleCompteUI, IntervalleCompteUIView>();

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteUI, IntervalleCompteUIView, System.Nullable<short>> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteUI, IntervalleCompteUIView, System.Nullable<short>>("Code");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteUI, IntervalleCompteUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<IntervalleCompteUI, IntervalleCompteUIView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<IntervalleCompteUI, IntervalleCompteUIView, IntervalleCompteDetailUI, IntervalleCompteDetailUIView> DossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<IntervalleCompteUI, IntervalleCompteUIView, IntervalleCompteDetailUI, IntervalleCompteDetailUIView>("Dossier");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<IntervalleCompteUI, IntervalleCompteUIView, IntervalleCompteDetailUI, IntervalleCompteDetailUIView> EtalonProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<IntervalleCompteUI, IntervalleCompteUIView, IntervalleCompteDetailUI, IntervalleCompteDetailUIView>("Etalon");

        #endregion /* Declaration */

        #region Accessors

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<short> Code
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
        public IntervalleCompteDetailUIView Dossier
        {
            get
            {
                return base.GetValue(DossierProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IntervalleCompteDetailUIView Etalon
        {
            get
            {
                return base.GetValue(EtalonProperty);
            }
        }

        #endregion /* Accessors */
    }
}
