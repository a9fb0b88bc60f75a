/*
 * Adds the validation rules for a partner's convention type: the constructor hooks a check on
 * proposed DateFin changes and an instance-level validation onto the static property descriptors.
 * Both handlers report problems by adding errors to e.BusinessResult rather than by throwing, each
 * error tied to the property it concerns.
 */
using System;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;



namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    public partial class PartenaireTypeConventionView
    {
        /// <summary>
        /// Créé une instance de la classe <see cref="PartenaireTypeConventionView"/>
        /// </summary>
        public PartenaireTypeConventionView()
        {
            // The descriptors are static, so these handlers are attached to shared objects and
            // receive the view through e.EntityView rather than through this.
            DateFinProperty.Changing += DateFinProperty_Changing;
            PartenaireTypeConventionViewInstance.Validating += PartenaireTypeConventionViewInstance_Validating;
        }

        #region Gestion des évènements
        private void DateFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PartenaireTypeConvention, PartenaireTypeConventionView, DateTime?> e)
        {
            // A null end date is accepted. If DateDebut is null, the lifted comparison yields
            // false, so no error is added. Example: debut 10/03, proposed fin 05/03 gives an
            // error; fin 10/03 (same day) passes.
            if (e.ProposedValue != null && e.ProposedValue.Value < e.EntityView.DateDebut)
            {
                //La date de fin doit être supérieure ou égale à la date de début
                e.BusinessResult.AddError(() => e.EntityView.DateFin, BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.Partenaires.Msg.DateFinSuperieureDateDebut");
            }
        }

        private void PartenaireTypeConventionViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<PartenaireTypeConvention, PartenaireTypeConventionView> e)
        {
            // Runs on whole-instance validation, so a missing start date is caught even if
            // DateDebut was never edited.
            if (!e.EntityView.DateDebut.HasValue)
            {
                //La date de début est bligatoire
                e.BusinessResult.AddError(() => e.EntityView.DateDebut, BusinessErrorKindsCFGIP.ErreurValidation, "La date de début est obligatoire");
            }

        }
        #endregion //Gestion des évènements
    }
}
