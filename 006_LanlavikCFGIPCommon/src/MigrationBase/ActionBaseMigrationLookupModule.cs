using Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBases;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Modèle de donnée du référentiel des actions de migration de bdds 
    /// </summary>
    public class ActionBaseMigrationLookupModule : UICustomLookupModule<
        ActionBaseMigrationLookupModule, EntiteActionBaseMigration, EntiteActionBaseMigrationView,
        ActionBaseMigration, ParamLookupActionBaseMigration, ParamLookupActionBaseMigrationView>
    {
        #region Membres statiques

        /// <summary>
        /// Shared by all instances, built once in the static constructor, and never changed
        /// afterwards.
        /// </summary>
        private static List<EntiteActionBaseMigration> listeAction;

        static ActionBaseMigrationLookupModule()
        {
            // One entity is built for each value of the ActionBaseMigration enumeration, in the
            // order returned by Enum.GetValues.
            listeAction = new List<EntiteActionBaseMigration>();
            // This first instance is never added to the list; the loop creates a new one for each
            // value.
            var action = new EntiteActionBaseMigration();
            foreach (ActionBaseMigration actEn in Enum.GetValues(typeof(ActionBaseMigration)))
            {
                action = new EntiteActionBaseMigration();
                action.Id = actEn;
                listeAction.Add(action);
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur d'instance
        /// </summary>
        public ActionBaseMigrationLookupModule()
        {

        }
        #endregion

        #region Implémentation

        /// <summary>
        /// Convertit un EntiteActionBaseMigrationView en son identifiant
        /// </summary>
        /// <param name="view">entitée representant un ActionBaseMigrationView</param>
        /// <returns>retourne un string nom du champs dans la langue courante</returns>
        protected override string ViewToText(EntiteActionBaseMigrationView view)
        {
            // The text displayed is the localised resource tied to the enumeration value.
            return ApplicationResources.Instance.GetString(EnumHelper.GetResourceId(view.Id));
        }

        /// <summary>
        /// Convertit un ActionBaseMigration en son EntiteActionBaseMigration correspondant
        /// </summary>
        /// <param name="key">identifiant de ActionBaseMigration</param>
        /// <returns>retounre la cle primaire de declanchement metier</returns>
        protected override EntiteActionBaseMigration KeyToEntity(ActionBaseMigration key)
        {
            // Returns null for a key that is not an enumeration value.
            return listeAction.Where(item => item.Id == key).FirstOrDefault();
        }
        /// <summary>
        /// retourne la liste des actions associés 
        /// </summary>
        /// <returns>retourne un List de EntiteActionBaseMigration</returns>
        protected override IEnumerable<EntiteActionBaseMigration> LoadEntities()
        {
            // The shared list is copied so the filters below never change the static list.
            IEnumerable<EntiteActionBaseMigration> liste = new List<EntiteActionBaseMigration>(listeAction);
            //si la contante Domaine a été renseigné 
            if (Params.DomaineEstRenseigne == true)
            {
                //consition convertie
                if (Params.DejaConvertie == true)
                {
                    // An already converted domain offers only DejaConvertie.
                    return liste.Where(item => item.Id == ActionBaseMigration.DejaConvertie);
                }
                // A domain that is not yet converted offers every action except DejaConvertie,
                // Aucune included.
                return liste.Where(item => item.Id != ActionBaseMigration.DejaConvertie);
            }
            else // //le domaine n'est pas renseigné  
            {
                //on affiche pas l action Aucune
                return liste.Where(item => (item.Id != ActionBaseMigration.Aucune)
                  && (item.Id != ActionBaseMigration.DejaConvertie));
            }
        }
        #endregion
    }
}
