/*
 * Edits the AllMySms user name and API key as the detail module of the SMS settings screen. Any
 * edit of its view is forwarded to the parent so the parent goes into edit mode. It exposes
 * validation, save and cancel to the parent. It also exposes a string dictionary of parameters,
 * which the parent reads when saving and writes when loading.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Sms;
using Lanlavik.CFGIP.General.Sms.SaisieParametrageAllMySms;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using ParametrageAllMySmsView = Lanlavik.CFGIP.General.Sms.SaisieParametrageAllMySms.ParametrageAllMySmsView;
using Lanlavik.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.CFGIP.General.Sms
{
    public class SaisieParametrageAllMySmsModule : UIItemModule<ParametrageAllMySms, ParametrageAllMySmsView>, ISaisieParametragesSmsDetailModule
    {
        internal ISaisieParametragesSmsModule ModuleParent { get; set; }

        #region Constructors

        public SaisieParametrageAllMySmsModule()
        {
            // The handler is attached to the view's static instance property, so edits of any
            // ParametrageAllMySmsView reach this module's parent.
            ParametrageAllMySmsView.ParametrageAllMySmsViewInstance.Edit += this.ParametrageAllMySmsViewInstance_Edit;
        }

        private void ParametrageAllMySmsViewInstance_Edit(object sender, EntityInstancePropertyBaseEventArgs<ParametrageAllMySms, ParametrageAllMySmsView> e)
        {
            // ModuleParent must already be set, which the form does right after resolving this
            // module.
            this.ModuleParent.MiseEnEdition();
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // A blank entity is used until the parent pushes stored values in through Parametres.
            this.CurrentEntity = new ParametrageAllMySms();
        }
        #endregion

        /// <summary>
        /// Local scope description that the form uses to resolve this module from its context.
        /// </summary>
        public static readonly ObjectDescription<SaisieParametrageAllMySmsModule> Description = new ObjectDescription<SaisieParametrageAllMySmsModule>(ObjectScope.Local);


        #region ISaisieParametragesSmsDetailModule

        public bool Enregistre()
        {
            return this.Manager.SaveExecutedDefault(this);
        }

        public void Annule()
        {
            this.Manager.CancelExecutedDefault(this);
        }

        public BusinessResult Validate()
        {
            BusinessResult result = new BusinessResult();

            // Both checks always run, so one result can carry two errors; a blank key and a blank
            // login give two ErreurValidation entries.
            if (string.IsNullOrEmpty(this.CurrentItem.CleApi))
            {
                result.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Sms.SaisieParametrageAllMySmsForm.ErreurKey");
            }

            if (string.IsNullOrEmpty(this.CurrentItem.NomUtilisateur))
            {
                result.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Sms.SaisieParametrageAllMySmsForm.ErreurLogin");
            }

            return result;
        }

        public Dictionary<string, string> Parametres
        {
            get
            {
                // These keys must match the ones the setter reads, because the parent stores this
                // dictionary and later hands it back.
                return new Dictionary<string, string>
                {
                    {"NomUtilisateur", this.CurrentItem.NomUtilisateur},
                    {"CleApi", this.CurrentItem.CleApi}
                };
            }
            set
            {
                // The entity is replaced first, so keys missing from the dictionary leave their
                // fields empty. Unknown keys are ignored, and a null dictionary just clears the
                // fields.
                this.CurrentEntity = new ParametrageAllMySms();

                if (value != null)
                {
                    foreach (KeyValuePair<string, string> keyValue in value)
                    {
                        switch (keyValue.Key)
                        {
                            case "NomUtilisateur":
                                this.CurrentEntity.NomUtilisateur = keyValue.Value;
                                break;

                            case "CleApi":
                                this.CurrentEntity.CleApi = keyValue.Value;
                                break;
                        }
                    }
                }

                // Refresh makes the form show the newly assigned entity.
                this.Refresh();
            }
        }
       #endregion
    }
}
