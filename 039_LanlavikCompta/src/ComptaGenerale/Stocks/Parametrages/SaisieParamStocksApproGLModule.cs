/*
 * Edits the stock supply parameters of one dossier: a header entity whose Lignes each map an
 * account interval to stock accounts. When the manager first runs, the parameters are loaded from
 * the service for the current dossier, or created when none exist. Each line edit goes through an
 * interval check against the other lines' complete intervals. Saving sends the whole entity to the
 * service, but only when lines were added, modified or removed.
 */
namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.SaisieParamStocksApproGL;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Module associé au formulaire de saisie des paramètres stock approvisionnement de la comptabilité générale
    /// </summary>
    public class SaisieParamStocksApproGLModule : UIItemModule<ParamStocksApproGL, ParamStocksApproGLView>
    {
        static SaisieParamStocksApproGLModule()
        {
        }

        /// <summary>
        /// Module associé au formulaire de saisie des paramètres stock approvisionnement de la comptabilité générale
        /// </summary>
        public SaisieParamStocksApproGLModule()
        {
            base.Manager.FirstExecuted += Manager_FirstExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;

            base.BackupType = Lanlavik.Data.BackupType.Save;
            // The handler is attached to the shared LigneParamStocksApproGLViewInstance, so line
            // validation reaches this module through that instance.
            LigneParamStocksApproGLView.LigneParamStocksApproGLViewInstance.Validating += LigneParamStocksApproGLViewInstance_Validating;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            base.Manager.MoveCurrentToFirst();
        }

        private void LigneParamStocksApproGLViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<LigneParamStocksApproGL, LigneParamStocksApproGLView> e)
        {
            // The check only runs once both bounds of the edited line are filled, so a
            // half-entered interval raises no error here.
            if (e.EntityView.UpdatingEntity != null && !e.EntityView.UpdatingEntity.CompteDebutIntervalle.IsNullOrEmpty() && !e.EntityView.UpdatingEntity.CompteFinIntervalle.IsNullOrEmpty())
            {
                List<IntervalleDetail> listeIntervalle = new List<IntervalleDetail>();
                foreach (var ligne in this.CurrentEntity.Lignes)
                {
                    // The edited line is skipped because its stored bounds may still be the old
                    // ones. Its pending values from UpdatingEntity are added last instead.
                    if (ligne != e.EntityView.Entity)
                    {
                        if (!ligne.CompteDebutIntervalle.IsNullOrEmpty() && !ligne.CompteFinIntervalle.IsNullOrEmpty())
                        {
                            // Ordre is the entry's position in the list. With two complete other
                            // lines, those entries get 0 and 1 and the edited line gets 2.
                            listeIntervalle.Add(new IntervalleDetail()
                            {
                                Ordre = System.Convert.ToInt16(listeIntervalle.Count),
                                CompteDebut = ligne.CompteDebutIntervalle,
                                CompteFin = ligne.CompteFinIntervalle
                            });
                        }
                    }
                }

                listeIntervalle.Add(new IntervalleDetail()
                {
                    Ordre = System.Convert.ToInt16(listeIntervalle.Count),
                    CompteDebut = e.EntityView.UpdatingEntity.CompteDebutIntervalle,
                    CompteFin = e.EntityView.UpdatingEntity.CompteFinIntervalle
                });

                // When the rule rejects the set, the error is attached to CompteFinIntervalle of
                // the edited line and merged into the validation result.
                if (IntervalleRules.VerifierIntervalle(listeIntervalle) == false)
                {
                    var messageErreur = new BusinessResult();
                    messageErreur.AddError(() => e.EntityView.CompteFinIntervalle, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Stocks.Parametrages.Erreurs.RecoupementIntervalleDeCompte");
                    e.BusinessResult.Merge(messageErreur);
                }
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Despite its name, isValid only means the lines changed. With no changes, the service
            // is not called and e.Success keeps its prior value.
            bool isValid = ParamStocksApproGLView.LignesProperty.GetAddedItems(base.CurrentItem.Lignes).Count > 0 || ParamStocksApproGLView.LignesProperty.GetModifiedItems(base.CurrentItem.Lignes).Count > 0 || ParamStocksApproGLView.LignesProperty.GetRemovedItems(base.CurrentItem.Lignes).Count > 0;

            if (isValid)
            {
                // The whole entity, header and lines, is sent, and e.Success follows the checked
                // business result.
                var save = Lanlavik.ServiceModel.ServiceProviderHelper<IParamStockApproGLService>.Instance.EnregistrerParamStocksApproGL(base.CurrentEntity);
                e.Success = CheckBusinessResult(save);
            }

        }

        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            // Parameters are loaded for the dossier of the default context. If the result check
            // fails, CurrentEntity is left unchanged.
            BusinessResult<ParamStocksApproGL> resultat = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages.IParamStockApproGLService>.Instance.ChargerParamStocksApproGL(EntreeComptaUIContext.DefaultContext.DossierId);

            if (this.CheckBusinessResult(resultat))
            {
                if (resultat.Value == null)
                {
                    // With no stored parameters yet, a new entity is built for the dossier so the
                    // form can still be filled and saved.
                    base.CurrentEntity = ParamStocksApproGLRules.CreerParamStocksApproGL(EntreeComptaUIContext.DefaultContext.DossierId);
                }
                else
                {
                    base.CurrentEntity = resultat.Value;
                }
            }
        }
    }
}
