/*
 * Fills a teletransmission entity for one VAT instalment from a ContexteAcompteTVA.
 * InitialiserContexte first checks the context and then loads the VAT declaration through the
 * service. It passes that declaration and the instalment id to
 * TeletransmissionUIRules.InitialisationContexte, stores the returned entity and saves its bank
 * data. A wait status stays on during the loading steps, and the merged result is checked at the
 * end. VisibiliteBlocEDI shows or hides the EDI block based on the same interop flag that guards
 * the loading.
 */
using System;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data.Totalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Module qui porte le transfert EDI d'un acompte de TVA
    /// </summary>
    public class TransfertEDIAcompteModule : UIItemModule<TeletransmissionUI, TVAs.Views.TeletransmissionUIView>,
        IContexteInitialiseur<ContexteAcompteTVA>
    {             
        /// <summary>
        /// Prporit de compilation du projet en mode test ou non
        /// </summary>
        private bool _testUiFormProxy = false;

        /// <summary>
        /// test ou non du projet
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// Initialiser le uimodule depuis l'interop comptatech
        /// </summary>
        public void InitialiserContexte(ContexteAcompteTVA contexte)
        {
            // Both early exits return silently and leave CurrentEntity as it was: first when the
            // form's proxy-opener method has set the test flag, then when interop is not allowed.
            if (TestUiFormProxy == true)
                return;

            // Lancer depuis l'interop ComptaTech
            if (Lanlavik.Compta.Common.ApplicationHelper.EstInteropAutorise == false)
                return;

            // Every failed check throws the same ArgumentNullException, naming "contexte" with the
            // same message. This also covers empty Guids and mismatched ids, so the exception type
            // alone does not tell which check failed.
            if (contexte == null)
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre == null)
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre.DeclarationTVA == null)
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre.DeclarationTVA.Id.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre.AcompteTVA == null)
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre.AcompteTVA.Id.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            if (contexte.Parametre.AcompteTVA.DeclTVAId.Equals(System.Guid.Empty))
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
            // The instalment must belong to the declaration. For example, declaration Id A with
            // instalment DeclTVAId B throws, even though neither value is empty.
            if (contexte.Parametre.AcompteTVA.DeclTVAId.Equals(contexte.Parametre.DeclarationTVA.Id) == false)
                throw new ArgumentNullException("contexte", "TransfertEDIAcompteModule.InitialiserContexte");
             
            BusinessResult result = new BusinessResult();
                                                
            // The finally block turns the wait status off again, even if a service call throws.
            Lanlavik.Wait.EnableWaitStatus();
            try
            {
                // On charge la dclaration TVA avec le contenu nccessaire l'affichage
                BusinessResult<DeclarationTVA> responseDeclaTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(contexte.Parametre.DeclarationTVA.DossierId, contexte.Parametre.DeclarationTVA.Id, NiveauContenuDeclarationTVA.ComptesBancaires);
                result.Merge(responseDeclaTVA);

                // Each later step runs only while the merged result still succeeds. Errors from
                // earlier steps stay in the result for the final check.
                if (result.IsSuccess)
                {
                    BusinessResult<TeletransmissionUI> responseTele = TVAs.UIRules.TeletransmissionUIRules.InitialisationContexte(this, responseDeclaTVA.Value, contexte.Parametre.AcompteTVA.Id);
                    result.Merge(responseTele);

                    if (result.IsSuccess)
                    {
                        // The entity is replaced only when both the load and the initialisation
                        // succeeded. If either fails, the previous entity stays in place.
                        this.CurrentEntity = responseTele.Value;

                        // Chargement et vrification des lignes de l'objet
                        result.Merge(this.CurrentItem.EnregistrerDonneesBancaires());
                    }
                }
            }
            finally
            {
                Lanlavik.Wait.DisableWaitStatus();
            }

            // Called after the finally block, so the wait status is already off when the result is
            // reported. An exception thrown earlier skips this call.
            this.CheckBusinessResult(result);
        }

        /// <summary>
        /// Prporit calcul la visibilit du bloc gnration et tlchargement fichier TDTVA
        /// </summary>
        public System.Windows.Visibility VisibiliteBlocEDI
        {
            // Reads the static flag on every get, without caching. Collapsed hides the block and
            // gives up its layout space.
            get
            {
                // On ne traite pas les teletransmissions EDI dans le lanceur ADONIX
                if (Lanlavik.Compta.Common.ApplicationHelper.EstInteropAutorise == false)
                    return System.Windows.Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        /// <summary>
        /// Visibilit du bloc de teletransmission EDI
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TeletransmissionUI>>.ViewValueProperty<TransfertEDIAcompteModule, System.Windows.Visibility> VisibiliteBlocEDIProperty = new ViewBase<ItemOfEntity<TeletransmissionUI>>.ViewValueProperty<TransfertEDIAcompteModule, System.Windows.Visibility>("VisibiliteBlocEDI");
    }
}
