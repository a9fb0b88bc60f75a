namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common;

    #region EntityViewBase

    /// <summary>
    /// Représente une vue sur une entité <see cref="FiltreCompteImportDossier"/>.
    /// </summary>
    public class FiltreCompteImportDossierView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier>
    {
        #region Static

        /// <summary>
        /// Permet d'accéder à l'instance d'entité.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView> FiltreCompteImportDossierViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView>();


        private static void FiltreCompteImportDossierViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<FiltreCompteImportDossier, FiltreCompteImportDossierView> e)
        {
            if (!CompteRules.EstCompteVide(e.EntityView.CptDebut) && !CompteRules.EstCompteVide(e.EntityView.CptFin) && !CompteRules.EstCompteDebutInfCompteFin(e.EntityView.CptDebut, e.EntityView.CptFin))
            {
                e.BusinessResult.AddError(() => e.EntityView.CptFin, BusinessErrorKindsCompta.Common.CptDebutSuperieurCptFin, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossierForm.MessageCompteFinSuperieur");
            }
        }

        #endregion

        #region Domaine
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.DomaineId"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.DomaineIdProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.DomaineIdProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="DomaineId"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<int>> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<int>>("DomaineId");
        #endregion

        #region DossierId
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.DossierId"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.DossierIdProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.DossierIdProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="DossierId"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Guid>("DossierId");
        #endregion

        #region ExerciceId
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.ExerciceId"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.ExerciceIdProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.ExerciceIdProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="ExerciceId"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Guid> ExerciceIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Guid>("ExerciceId");
        #endregion

        #region CptDebut
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.CptDebut"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptDebut
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.CptDebutProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.CptDebutProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="CptDebut"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, string> CptDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, string>("CptDebut");
        #endregion

        #region CptFin
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.CptFin"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CptFin
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.CptFinProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.CptFinProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="CptFin"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, string> CptFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, string>("CptFin");
        #endregion

        #region AvecCptGeneraux
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.AvecCptGeneraux"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AvecCptGeneraux
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptGenerauxProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptGenerauxProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="AvecCptGeneraux"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>> AvecCptGenerauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>>("AvecCptGeneraux");
        #endregion

        #region AvecCptAuxilliaires
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.AvecCptAuxilliaires"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AvecCptAuxilliaires
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptAuxilliairesProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptAuxilliairesProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="AvecCptAuxilliaires"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>> AvecCptAuxilliairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>>("AvecCptAuxilliaires");
        #endregion

        #region AvecCptCentralisateurs
        /// <summary>
        /// Permet d'accéder à la valeur de l'entité <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier.AvecCptCentralisateurs"/> et de la modifier.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AvecCptCentralisateurs
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptCentralisateursProperty);
            }
            set
            {
                this.SetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView.AvecCptCentralisateursProperty, value);
            }
        }
        /// <summary>
        /// Permet d'accéder à l'information sur la propriété <see cref="AvecCptCentralisateurs"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>> AvecCptCentralisateursProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.FiltreCompteImportDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieFiltreCompteImportDossier.FiltreCompteImportDossierView, System.Nullable<bool>>("AvecCptCentralisateurs");
        #endregion

        static FiltreCompteImportDossierView()
        {
            FiltreCompteImportDossierViewInstance.Validating += FiltreCompteImportDossierViewInstance_Validating;
        }

        /// <summary>
        /// Initialise les informations sur l'entité.
        /// </summary>
        public FiltreCompteImportDossierView()
        {
        }
        #endregion
    }
}
