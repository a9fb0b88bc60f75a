using System;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.MoteurComptable.Contrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
#if IW5
#else
#endif

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <remarks>
    /// Entité associée: CO.ComptaGenerale.Contrat.SaisieContrat.EntitiesVisuel.ContratSaisieVisuel
    /// </remarks> 
    public partial class ContratSaisieVisuelView : EntityViewBase<ContratSaisieVisuel>, IGedInterop
    {
        #region Variables

        String _resourceCommentaires = "";
        #endregion

        #region Constructor
        static ContratSaisieVisuelView()
        {
            IntialiserEvenementsGlobaux();
            IntialiserNullables();
            InitialiserRulesSaisie();
            IntialiserEvenementsProperty();
            IntialiserEvenementsLookups();
        }

        public ContratSaisieVisuelView()
        {
        }
        #endregion

        #region Initialisation

        private static void IntialiserEvenementsGlobaux()
        {
            ContratSaisieVisuelViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_Initialized);          
            ContratSaisieVisuelViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_SetDefaultValues);
            ContratSaisieVisuelViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ContratSaisieVisuel, ContratSaisieVisuelView>>(ContratSaisieVisuelViewInstance_Validating);
        }

        private static void IntialiserNullables()
        {
            TypeContratProperty.IsNullable = false;
            PeriodiciteProperty.IsNullable = false;      
        }
        #endregion
    }

}
