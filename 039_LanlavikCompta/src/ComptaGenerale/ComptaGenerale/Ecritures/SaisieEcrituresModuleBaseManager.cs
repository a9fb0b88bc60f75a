/*
 * Handles the insert command of the entry grid. When the parameter is a movement list and the
 * current movement of the current entry passes validation, it checks the entry and each of its
 * movements through the module's entry strategy. Only if every check succeeds does it insert a
 * blank movement at the current position and ask the module to renumber the following ones. Each
 * business result is reported to the current entry view, so failures reach the user while the
 * command still counts as handled.
 */
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieEcrituresModuleBaseManager : UIListModuleManager
    {
        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            bool executed = false;

            // Any other parameter type leaves executed false, so the command is reported as not
            // handled here.
            if (e.Parameter is IEnumerable<MouvementUIView>)
            {
                SaisieEcrituresModuleBase module = UIModule as SaisieEcrituresModuleBase;
                // on peut cliquer sur INS avant que le mouvement soit valide
                // on vérifie d'abord que c'est pas le cas sinon l'utilisateur se retrouve avec une erreur quasi inexplicable sur la valid
                // si le mouvement est vide pas d'insertion
                if (module.CurrentItems != null &&
                  module.CurrentItems.CurrentItem != null &&
                  module.CurrentItems.CurrentItem.ListeMouvement != null &&
                  module.CurrentItems.CurrentItem.ListeMouvement.Count > 0 &&
                  module.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null &&
                  module.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.Validate(CultureInfo.CurrentUICulture))
                {

                    // initialisation du mouvement
                    MouvementUI oMouvementUI = new MouvementUI();
                    // The new movement takes the current row's place. With CurrentPosition 2 it
                    // gets NoOrdre 3 and is inserted at index 2, which pushes the current row
                    // down, and renumbering is asked from 3.
                    int index = module.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition;
                    oMouvementUI.NoOrdre = index + 1;
                    EcritureUI oEcritureUI = module.CurrentItems.CurrentItem.UpdatingEntity;

                    BusinessResult oBusinessResult = module.EcritureStrategieBase.ControlerModificationEcriture(oEcritureUI);
                    module.CurrentItems.CurrentItem.CheckBusinessResult(oBusinessResult);
                    // Once the current movement is valid, executed becomes true on every path
                    // below, whether or not the business checks pass.
                    if (oBusinessResult.IsSuccess)
                    {
                        // verifier la validité des mouvements
                        foreach (MouvementUI oMvt in oEcritureUI.ListeMouvement)
                        {

                            BusinessResult oBusinessResultMvt = module.EcritureStrategieBase.ControlerInsertionMvt(oMvt.DossierId, oMvt.ExerciceId, oMvt.CompteId, oEcritureUI.ProvenanceEcriture);
                            // Merging leaves the entry-level result failed as soon as one movement
                            // fails, and the insertion test below relies on that. The loop stops
                            // at the first failing movement.
                            oBusinessResult.Merge(oBusinessResultMvt);

                            module.CurrentItems.CurrentItem.CheckBusinessResult(oBusinessResultMvt);
                            if (!oBusinessResultMvt.IsSuccess)
                            {
                                break;
                            }
                        }

                        if (oBusinessResult.IsSuccess)
                        {
                            // insérer le mouvement à la position courante
                            module.CurrentItems.CurrentItem.ListeMouvement.InsertEntity(index, oMouvementUI);
                            // renumeroter
                            module.RenumeroterMouvementsSuiteInsertion(index + 1);
                            executed = true;
                        }                      
                        else
                        {
                            executed = true;
                        }
                    }
                    else
                    {
                        executed = true;
                    }                
                }
            }

            return executed;
        }

    }
}
