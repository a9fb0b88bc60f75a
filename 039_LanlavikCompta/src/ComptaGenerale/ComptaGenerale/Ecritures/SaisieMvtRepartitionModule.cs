/*
 * Edits the split of one accounting movement into a master entity and detail lines. Initialiser
 * stores the parameter and adds a new master. The default-value and initialisation handlers
 * attached to the shared static views then fill the master from the initial movement, give each
 * new detail line an id and, for the first line, the default account, and set the rounding and
 * amount format. Because the handlers sit on static view instances, constructing a new module
 * first detaches the previous one, so only the latest module keeps its subscriptions.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieMvtRepartition;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Windows.Rights;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieMvtRepartitionModule : UIItemModule<MvtRepartitionMaitre,MvtRepartitionMaitreView>
    {
        #region Constructeur
        /// <summary>
        /// Module whose handlers are currently attached to the static views; it is replaced by each
        /// newly constructed module.
        /// </summary>
        private static SaisieMvtRepartitionModule _instanceAbonnee;

        /// <summary>
        /// Subscribes to static view events; the handlers of the previously subscribed module
        /// instance are removed from the shared views first.
        /// </summary>
        public SaisieMvtRepartitionModule()
        {
            if (_instanceAbonnee != null)
            {
                _instanceAbonnee.Desabonner();
            }
            _instanceAbonnee = this;
            MvtRepartitionMaitreView.MvtRepartitionMaitreViewInstance.SetDefaultValues += MvtRepartitionMaitreViewInstance_SetDefaultValues;
            MvtRepartitionDetailView.MvtRepartitionDetailViewInstance.SetDefaultValues += MvtRepartitionDetailViewInstance_SetDefaultValues;
            MvtRepartitionMaitreView.MvtRepartitionMaitreViewInstance.Initialized += MvtRepartitionMaitreViewInstance_Initialized;
        }

        private void Desabonner()
        {
            MvtRepartitionMaitreView.MvtRepartitionMaitreViewInstance.SetDefaultValues -= MvtRepartitionMaitreViewInstance_SetDefaultValues;
            MvtRepartitionDetailView.MvtRepartitionDetailViewInstance.SetDefaultValues -= MvtRepartitionDetailViewInstance_SetDefaultValues;
            MvtRepartitionMaitreView.MvtRepartitionMaitreViewInstance.Initialized -= MvtRepartitionMaitreViewInstance_Initialized;
        }

        private void MvtRepartitionDetailViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MvtRepartitionDetail, MvtRepartitionDetailView> e)
        {
            //generaton du nouvel guid
            e.NewEntity.Id = Guid.NewGuid();
            //si le mvt de repartition ne contient aucune ligne : initalisation du compte avec le compte par defaut
            if (CurrentItem.ListeMvtRepartitionDetail.Count == 1)
            {
                // A count of 1 is taken as the new line being the only one, so only the first line
                // receives the default account. When no default account is set, that line gets
                // Guid.Empty.
                e.NewEntity.CompteId = ParamMvtRepartition.CompteIdParDefaut.HasValue ? ParamMvtRepartition.CompteIdParDefaut.Value : Guid.Empty;
            }
        }

        private void MvtRepartitionMaitreViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView> e)
        {
            //transformation du mouvement initial vers le mvt de repartition maitre
            MvtRepartitionTransformation.MouvementUIVersMvtRepartition(ParamMvtRepartition.MouvementInitial, e.NewEntity);

            //Initialisation des parametres pour le calcul des VPDs
            RepresentationMvtUI representationMvtUI = new RepresentationMvtUI();
            // The representation is built from the same initial movement that was copied into the
            // master. It feeds the VPD initialisation together with the counterpart credit, the
            // auto-liquidation flag and the rounding decimals.
            representationMvtUI.InitialiserRepresentationMvtUI(ParamMvtRepartition.MouvementInitial);

            //Initialisation du mvt maitre avec le VPDs par defaut
            MvtRepartitionRules.InitialiserVPD(e.NewEntity, representationMvtUI, ParamMvtRepartition.MontantCreditContrepartie, EstTVAAutoLiquidation, ParamMvtRepartition.NbDecimalArrondi); 
        }

        private void MvtRepartitionMaitreViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MvtRepartitionMaitre, MvtRepartitionMaitreView> e)
        {
            // Initialisation triggered by SetValues is skipped. For other triggers the view gets
            // the rounding decimals and an amount format built from the integer-part format with
            // that many decimals, for example two decimals when NbDecimalArrondi is 2.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            //NEO-8693 initialisation du nombre de décimale pour l'arrondi
            e.EntityView.NbDecimaleArrondi = ParamMvtRepartition.NbDecimalArrondi;
            
            //Initialisation du format des montants
            e.EntityView.FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)ParamMvtRepartition.NbDecimalArrondi);           

        }
        #endregion

        #region Méthodes publiques
        public void Initialiser(ParamMvtRepartition parametre)
        {
            if (parametre != null)
            {
                // The parameter is assigned before Manager.Add() because the handlers above read
                // it. A null parameter adds nothing.
                ParamMvtRepartition = parametre;                                
                Manager.Add();
            }
        }

        #endregion  
        #region Propriétés

        private ParamMvtRepartition ParamMvtRepartition
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the VAT of the initial movement on each read. The value is false when that
        /// movement has no VAT, or when the load fails or returns nothing; otherwise the
        /// auto-liquidation rule decides. Whenever a load happens, its result is passed to
        /// CheckBusinessResult, even on success.
        /// </summary>
        public bool EstTVAAutoLiquidation
        {
            get
            {
                bool estTVAAutoLiquidation = false;
                if (GuidHelper.IsNullOrEmpty(ParamMvtRepartition.MouvementInitial.TVAId) == false)
                {
                    var result = TVADataProvider.ChargerTVA(
                       ParamMvtRepartition.MouvementInitial.DossierId,
                       ParamMvtRepartition.MouvementInitial.TVAId.Value);

                    if (result.IsSuccess && result.Value != null)
                    {
                        estTVAAutoLiquidation = TVARules.EstTVARatacheAutoLiquidation(result.Value);
                    }
                    this.CheckBusinessResult(result);
                }
                return estTVAAutoLiquidation;
            }
        }

        public RightType TVARightType
        {
            get
            {
                // Read-only when the initial movement has no VAT or its VAT is auto-liquidated.
                // The second test runs only when a VAT id exists, and it reloads the VAT through
                // EstTVAAutoLiquidation.
                return RightTypeHelper.ReadOnlyToRightType(GuidHelper.IsNullOrEmpty(ParamMvtRepartition.MouvementInitial.TVAId) || (this.EstTVAAutoLiquidation));
            }
        }

        public TVADataProvider TVADataProvider
        {
            get
            {
                // Resolved through InstanceFor on every access rather than stored in a field.
                return InstanceFor(TVADataProvider.Description);
            }
        }
        #endregion

    }
}
