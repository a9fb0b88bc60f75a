using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde;
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Rights;
using System.Windows.Controls.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde
{
    /// <summary>
    /// The view of a <see cref="T:CaracteristiquesSauvegardeUI"/> entity.
    /// </summary>
    /// <seealso cref="CaracteristiquesSauvegardeUI"/>
    public class CaracteristiquesSauvegardeUIView : Lanlavik.Windows.Data.EntityViewBase<CaracteristiquesSauvegardeUI>
    {
        #region Property

        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.Key" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.Key"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return base.GetValue<System.Guid>(KeyProperty);
            }
            set
            {
                base.SetValue(KeyProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.CheminFichier" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.CheminFichier"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CheminFichier
        {
            get
            {
                return base.GetValue<string>(CheminFichierProperty);
            }
            set
            {
                base.SetValue(CheminFichierProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.DomaineDestinataire" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.DomaineDestinataire"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DomaineDestinataire
        {
            get
            {
                return base.GetValue<string>(DomaineDestinataireProperty);
            }
            set
            {
                base.SetValue(DomaineDestinataireProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.NomFichier" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.NomFichier"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomFichier
        {
            get
            {
                return base.GetValue<string>(NomFichierProperty);
            }
            set
            {
                base.SetValue(NomFichierProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.TransfererProprieteDomaine" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.TransfererProprieteDomaine"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? TransfererProprieteDomaine
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(TransfererProprieteDomaineProperty);
            }
            set
            {
                base.SetValue(TransfererProprieteDomaineProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.EstRemonteeDomaineAutorise" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.EstRemonteeDomaineAutorise"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRemonteeDomaineAutorise
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstRemonteeDomaineAutoriseProperty);
            }
            set
            {
                base.SetValue(EstRemonteeDomaineAutoriseProperty, value);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.EstProprietaireParametrageADiffuser" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.EstProprietaireParametrageADiffuser"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstProprietaireParametrageADiffuser
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(EstProprietaireParametrageADiffuserProperty);
            }
            set
            {
                base.SetValue(EstProprietaireParametrageADiffuserProperty, value);
            }
        }
        /// <summary>
        /// The list of <see cref="T:DomaineAutoriseParametrage"/> in <see cref="P:CaracteristiquesSauvegardeUI.ListeDomaineAutorise"/>.
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.ListeDomaineAutorise"/>
        /// <seealso cref="DomaineAutoriseParametrageView"/>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.DomaineAutoriseParametrageView> ListeDomaineAutorise
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.DomaineAutoriseParametrageView>>(ListeDomaineAutoriseProperty);
            }
        }
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.Key" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.Key" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Guid> KeyProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Guid>("Key");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.CheminFichier" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.CheminFichier" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string> CheminFichierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string>("CheminFichier");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.DomaineDestinataire" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.DomaineDestinataire" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string> DomaineDestinataireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string>("DomaineDestinataire");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.NomFichier" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.NomFichier" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string> NomFichierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, string>("NomFichier");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.TransfererProprieteDomaine" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.TransfererProprieteDomaine" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>> TransfererProprieteDomaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>>("TransfererProprieteDomaine");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.EstRemonteeDomaineAutorise" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.EstRemonteeDomaineAutorise" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>> EstRemonteeDomaineAutoriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>>("EstRemonteeDomaineAutorise");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.EstProprietaireParametrageADiffuser" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.EstProprietaireParametrageADiffuser" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>> EstProprietaireParametrageADiffuserProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, System.Nullable<bool>>("EstProprietaireParametrageADiffuser");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI.ListeDomaineAutorise" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI.ListeDomaineAutorise" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.DomaineAutoriseParametrageView> ListeDomaineAutoriseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView, Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.DomaineAutoriseParametrageView>("ListeDomaineAutorise");
        /// <summary>
        /// <inheritdoc cref="P:CaracteristiquesSauvegardeUI" />
        /// </summary>
        /// <seealso cref="P:CaracteristiquesSauvegardeUI" />
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView> CaracteristiquesSauvegardeUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, CaracteristiquesSauvegardeUIView>();
        #endregion

        #region ViewValueProperty

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, System.Windows.Visibility> VisibiliteTransfertProprieteProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, System.Windows.Visibility>("VisibiliteTransfertPropriete");
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, System.Windows.Visibility> VisibiliteRemonteeDomaineAutoriseProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI>.ViewValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, System.Windows.Visibility>("VisibiliteRemonteeDomaineAutorise");
        #endregion

        public System.Windows.Visibility VisibiliteTransfertPropriete
        {
            get
            {
                return base.GetValue<System.Windows.Visibility>(VisibiliteTransfertProprieteProperty);
            }
            set
            {
                base.SetValue(VisibiliteTransfertProprieteProperty, value);
            }
        }

        public System.Windows.Visibility VisibiliteRemonteeDomaineAutorise
        {
            get
            {
                return base.GetValue<System.Windows.Visibility>(VisibiliteRemonteeDomaineAutoriseProperty);
            }
            set
            {
                base.SetValue(VisibiliteRemonteeDomaineAutoriseProperty, value);
            }
        }


        [Lanlavik.Data.DependOn("TransfererProprieteDomaine")]
        public Lanlavik.Rights.RightType DroitSaisieDomaineDest
        {
            get
            {
                
                if (TransfererProprieteDomaine.GetValueOrDefault())
                {
                    return Lanlavik.Rights.RightType.Update;
                }

                return Lanlavik.Rights.RightType.ReadOnly;
            }
        }

        [Lanlavik.Data.DependOn("EstRemonteeDomaineAutorise")]
        public Lanlavik.Rights.RightType DroitTransfertPropriete
        {
            get
            {
                
                if (EstRemonteeDomaineAutorise.GetValueOrDefault())
                {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }

                return Lanlavik.Rights.RightType.Update;
            }
        }

        [Lanlavik.Data.DependOn("TransfererProprieteDomaine")]
        public Lanlavik.Rights.RightType DroitRemonteeDomaineAutorise
        {
            get
            {
                
                if (this.Entity.EstProprietaireParametrageADiffuser)
                {
                    if (TransfererProprieteDomaine.GetValueOrDefault())
                    {
                        return Lanlavik.Rights.RightType.ReadOnly;
                    }
                    else
                    {
                        return Lanlavik.Rights.RightType.Update;
                    }
                }
                else
                {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                
            }
        }

        public CaracteristiquesSauvegardeUIView()
        {
            CaracteristiquesSauvegardeUIViewInstance.Validating += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView>>(this.CaracteristiquesSauvegardeUIViewInstance_Validating);
            ((Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyDescriptor<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, string>)(CheminFichierProperty)).Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, string>>(this.CheminFichierProperty_Changed);
            CaracteristiquesSauvegardeUIViewInstance.Initialized += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView>>(this.CaracteristiquesSauvegardeUIViewInstance_Initialized);
        }

        private void CaracteristiquesSauvegardeUIViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues )
            {
                return;
            }

            // DIF-39301, affichage du choix du domaine de destination uniquement si l'utilisateur est propriétaire du paramétrage à diffuser
            if (e.EntityView.EstProprietaireParametrageADiffuser.GetValueOrDefault())
            {
                e.EntityView.VisibiliteTransfertPropriete = Visibility.Visible;
            }
            else
            {
                e.EntityView.VisibiliteTransfertPropriete = Visibility.Hidden;
            }

            // DIF-39301, affichage du dossier remontee seulement si le paramétrage sur lequel le vérouillage a été demandé est un paramétrage diffusé 
            //            et que l'utilisateur est propriétaire du paramétrage à diffuser
            Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage>> brListeDomAuto = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.IPerimetreService>.Instance.ChargementListeDomaineAutorise();
            CheckBusinessResult(brListeDomAuto);

            List<Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres.DomaineAutoriseParametrage> listeDomaineAutoParDef = DiffusionParametrageRules.RechercherDomaineAutoriseIsareviseVrai(brListeDomAuto.Value);

            if (EnumerableHelper.IsNullOrEmpty(listeDomaineAutoParDef) == false)
            {
                if (e.EntityView.EstProprietaireParametrageADiffuser.HasValue &&
                    e.EntityView.EstProprietaireParametrageADiffuser.Value)
                {
                    e.EntityView.VisibiliteRemonteeDomaineAutorise = Visibility.Visible;
                    e.EntityView.Entity.ListeDomaineAutorise = listeDomaineAutoParDef;
                    return;
                }
            }
            e.EntityView.VisibiliteRemonteeDomaineAutorise = Visibility.Hidden;
        }


        private void CheminFichierProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView, string> e)
        {
            ParametresProgTravail.Default.DernierCheminParmetrageDiffuse = CheminFichier;
            ParametresProgTravail.Default.Save();
        }

        private void CaracteristiquesSauvegardeUIViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegardeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.CaracteristiquesSauvegarde.CaracteristiquesSauvegardeUIView> e)
        {
            Lanlavik.Data.BusinessResult brValide = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules.DiffusionParametrageUIRules.EstCorrecteSaisieCaracteristiques(UpdatingEntity);
            e.EntityView.CheckBusinessResult(brValide);

        }
    }
}
