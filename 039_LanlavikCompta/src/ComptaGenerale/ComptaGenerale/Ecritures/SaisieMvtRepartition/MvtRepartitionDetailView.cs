using System;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieMvtRepartition
{
    public class MvtRepartitionDetailView : Windows.Data.EntityViewBase<MvtRepartitionDetail>
    {
        #region Propriétés et Evénements


        public static readonly Windows.Data.Internal.ViewBase<MvtRepartitionDetail>.ViewValueProperty<MvtRepartitionDetailView, string>
           FormatMontantProperty = new Windows.Data.Internal.ViewBase<MvtRepartitionDetail>.ViewValueProperty<MvtRepartitionDetailView, string>("FormatMontant");

        public string FormatMontant
        {
            get
            {
                return GetValue(FormatMontantProperty);
            }
            set
            {
                SetValue(FormatMontantProperty, value);
            }
        }


        #endregion

        #region Propriétés générées

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityInstanceProperty<MvtRepartitionDetail, MvtRepartitionDetailView>
           MvtRepartitionDetailViewInstance = new Windows.Data.PropertyDescription.EntityInstanceProperty<MvtRepartitionDetail, MvtRepartitionDetailView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, Guid>
           IdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, Guid>
           CompteIdProperty = new Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, Guid>("CompteId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, string>
           LibelleCompteProperty = new Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, string>("LibelleCompte");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?>
           PourcentageProperty = new Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?>("Pourcentage");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?>
           MontantProperty = new Windows.Data.PropertyDescription.EntityValueProperty<MvtRepartitionDetail, MvtRepartitionDetailView, decimal?>("Montant");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get
            {
                return GetValue(CompteIdProperty);
            }
            set
            {
                SetValue(CompteIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleCompte
        {
            get
            {
                return GetValue(LibelleCompteProperty);
            }
            set
            {
                SetValue(LibelleCompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Pourcentage
        {
            get
            {
                return GetValue(PourcentageProperty);
            }
            set
            {
                SetValue(PourcentageProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Montant
        {
            get
            {
                return GetValue(MontantProperty);
            }
            set
            {
                SetValue(MontantProperty, value);
            }
        }

        #endregion

        #region Constructeur et destructeur
        /// <summary>
        /// Constructeur de la View associée à l'Entity <see cref="MvtRepartitionDetail"/>.
        /// </summary>
        public MvtRepartitionDetailView()
        {
            MvtRepartitionDetailViewInstance.Validating += new EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView>>(MvtRepartitionDetailViewInstance_Validating);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Effectue le paramétrage physique des propriétés de l'EntityView ne pouvant être fait par attributs. 
        /// </summary>
        static MvtRepartitionDetailView()
        {
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Montant.ParametrerPropertyMontant(MontantProperty);
            Lanlavik.Compta.ComptaGenerale.ComptaViewHelper.Numerique.ParametrerPropertyTauxPositif(PourcentageProperty, 2);
            LibelleCompteProperty.MaxLength = 30;
        }
        #endregion

        #region Gestion des Entity

        #region MvtRepartitionDetail

        /// <summary>
        /// Contrôle le pourcentage puis le détail de répartition lors de la validation de l'Entity.
        /// </summary>
        /// <param name="sender">Emetteur de l'événement.</param>
        /// <param name="e">Arguments de l'événement : View en cours de validation.</param>
        private void MvtRepartitionDetailViewInstance_Validating(object sender, Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView> e)
        {
            Data.BusinessResult businessResult = MvtRepartitionRules.ControlerPourcentagePrive(e.EntityView.Pourcentage.GetValueOrDefault());

            if (e.EntityView.CheckBusinessResult(businessResult))
            {
                e.EntityView.CheckBusinessResult(MvtRepartitionRules.ControlerMvtRepartitionDetail(e.EntityView.UpdatingEntity));
            }
          
        }

        #endregion

        #endregion
    }
}
