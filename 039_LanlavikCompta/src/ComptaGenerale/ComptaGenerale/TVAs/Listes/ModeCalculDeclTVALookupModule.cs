/*
 * Restricts the enum lookup of VAT declaration calculation modes to the modes the declaration
 * rules allow for the current company. It takes the values the base enum lookup yields, loads the
 * company's VAT preference summary, and hands both, with the previous and current declaration data
 * from Params.Entity, to DeclarationTVARules for filtering.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
    using System.Collections.Generic;
    using ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using ComptaGenerale.TVAs.Preferences;
    using ComptaGenerale.TVAs;
    using Lanlavik.Windows;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Listes;

    /// <summary>
    /// Module de lookup du ModeCalcul TVA
    /// </summary>
    public class ModeCalculDeclTVALookupModule : Lanlavik.Windows.Lookups.EnumLookupModule<ModeCalculDeclTVALookupModule, ModeCalculDeclarationTVA, ModeCalculDeclTVALookupParams>
    {
        #region "Methodes abstraites overridées"

        /// <summary>
        /// Méthode de chargement de l'enum.
        /// </summary>
        /// <returns>Une énumération de modes de calculs de déclarations utilisés</returns>
        protected override IEnumerable<ModeCalculDeclarationTVA> LoadValues()
        {
            // Unfiltered list of values from the base enum lookup, used only as input to the rule
            // filter below.
            IEnumerable<ModeCalculDeclarationTVA> listModes = base.LoadValues();
            // Stays empty when the preference load fails its check, so the lookup then offers no
            // mode at all rather than the unfiltered list.
            List<ModeCalculDeclarationTVA> listFiltre = new List<ModeCalculDeclarationTVA>();

            //Préférence de l'entreprise en cours
            BusinessResult<CO_PrefTVA> result;
            // The company id comes from the default entry context, not from Params.
            result = this.InstanceFor<TVAPrefDataProvider>(TVAPrefDataProvider.Description).ChargerSynthese(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            
            if (CheckBusinessResult(result))
            {
                CO_PrefTVA preferenceTVA = result.Value;

                // The rule result replaces the empty list; it is given the previous mode, the
                // current periodicity and reference date, and the dates of the two earlier
                // declarations.
                listFiltre = DeclarationTVARules.FiltrerListeModesCalculsAutorises(listModes, preferenceTVA, 
                                                                                  Params.Entity.ModeCalculDeclarationPrecedente,
                                                                                  Params.Entity.PeriodiciteDeclarationCourante,
                                                                                  Params.Entity.DateReferenceTVADeclarationCourante,
                                                                                  Params.Entity.DateDeclarationDeclarationPrecedente,
                                                                                  Params.Entity.DateDeclarationDeclarationPrecedentLaPrecedente);

            }

            return listFiltre;
        }

        #endregion
    }
}
