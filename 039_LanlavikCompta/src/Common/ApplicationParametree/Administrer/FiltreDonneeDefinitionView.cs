/*
 * Holds the validation and default setup for filter definitions. An instance-validating handler
 * takes the view's CodeMetier, Libelle and Format values and tests each as an executable formula.
 * It records a business error against the matching entity property for each value that fails. A
 * static initializer fills a filter entity with default flags, a version id and empty lists.
 */
#region Usings

using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Runtime;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// FiltreDonneeDefinitionView est une vue sur l'entité FiltreDonneeDefinition.
    /// </summary>
    public partial class FiltreDonneeDefinitionView : EntityViewBase<FiltreDonneeDefinition>
    {
        #region Evenements

        /// <summary>
        /// The three checks are independent, with no early return, so one validation pass can
        /// report up to three errors. All three use the same error kind and message and differ only
        /// in the property they point to.
        /// </summary>
        private static void FiltreViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<FiltreDonneeDefinition, FiltreDonneeDefinitionView> e)
        {
            //Contrôle de la validité du filtre texte
            FiltreDonneeDefinitionView filtreView = e.EntityView;
            FiltreDonneeDefinition filtreEntity = e.EntityView.Entity;

            // The value comes from the view, but the lambda attaches the error to the entity
            // property of the same name.
            if (!FormulesRules.VerifierExecutionFormulePossible(filtreView.CodeMetier))
            {
                e.BusinessResult.AddError(() => filtreEntity.CodeMetier, BusinessErrorKindsApplicationParametree.FiltreInvalide,
                                            BusinessErrorResApplicationParametree.FiltreDonneeDefinition.FiltreInvalide);
            }

            if (!FormulesRules.VerifierExecutionFormulePossible(filtreView.Libelle))
            {
                e.BusinessResult.AddError(() => filtreEntity.Libelle, BusinessErrorKindsApplicationParametree.FiltreInvalide,
                                            BusinessErrorResApplicationParametree.FiltreDonneeDefinition.FiltreInvalide);
            }

            if (!FormulesRules.VerifierExecutionFormulePossible(filtreView.Format))
            {
                e.BusinessResult.AddError(() => filtreEntity.Format, BusinessErrorKindsApplicationParametree.FiltreInvalide,
                                            BusinessErrorResApplicationParametree.FiltreDonneeDefinition.FiltreInvalide);
            }
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Does nothing when filtre is null. Otherwise it overwrites every listed member, so any
        /// values set before the call are lost.
        /// </summary>
        public static void InitialiserFiltre(FiltreDonneeDefinition filtre, Guid versionId)
        {
            if (filtre != null)
            {
                filtre.EstDonneeCalculee = true;
                filtre.EstDonneeSaisie = true;
                // Most opposite flag pairs, such as EstUnique and EstNonUnique, are both set to
                // true. The obsolete pair is the only exception: only its non-obsolete side is
                // true.
                filtre.EstDonneeObsolete = false;
                filtre.EstDonneeNonObsolete = true;
                filtre.EstSurchargeableDomaine = true;
                filtre.EstNonSurchargeableDomaine = true;
                filtre.EstSurchargeableDossier = true;
                filtre.EstNonSurchargeableDossier = true;
                filtre.EstPlanComptableAgricole = true;
                filtre.EstPlanComptableGeneral = true;
                filtre.EstUnique = true;
                filtre.EstNonUnique = true;
                filtre.EstForcable = true;
                filtre.EstNonForcable = true;
                filtre.EstDecomposable = true;
                filtre.EstNonDecomposable = true;
                filtre.VersionId = versionId;
                // Fresh empty lists replace any existing ones, so no list is left null and none is
                // shared with another filter.
                filtre.ListeClasseMetierId = new List<Guid>();
                filtre.ListeNupleId = new List<Guid>();
                filtre.ListePerimetreId = new List<Guid>();
                filtre.ListeProcessusId = new List<Guid>();
                filtre.ListeTypeDonnee = new List<EnumTypeDonnee>();
            }
        }
        #endregion
    }
}
