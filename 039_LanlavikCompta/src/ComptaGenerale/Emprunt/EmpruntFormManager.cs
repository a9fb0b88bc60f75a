/*
 * Opens the loan screens from an accounting entry and hands the entered data back to the caller.
 * OuvrirSaisieEmprunt reads only the first movement of the entry. If that movement has a number,
 * the loan service checks it for the current dossier. A returned id means an existing loan: after
 * the user confirms, that loan is opened for modification in the entry's exercise. Otherwise a new
 * loan is entered modally, and once it is saved a one-movement InfoAlimentationEcriture is
 * returned. OuvrirRemboursementEmprunt shows the repayment form and returns its output only when
 * the form closes with OK.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Windows;
using Lanlavik.Data;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public static class EmpruntFormManager
    {
        public static BusinessResult<InfoAlimentationEcriture> OuvrirSaisieEmprunt(InfoAlimentationEcriture infoEcriture)
        {
            BusinessResult<InfoAlimentationEcriture> result = new BusinessResult<InfoAlimentationEcriture>();
            // With an empty movement list, no form is shown and the result comes back with no
            // Value and nothing merged.
            if (infoEcriture.ListeInfoAlimentationMouvement.Count > 0)
            {
                BusinessResult resultEmprunt = new BusinessResult();
                // Without a number, no service call is made, so idEmprunt stays null and the test
                // below sees only this fresh result's initial state.
                Guid? idEmprunt = null;
                if (!string.IsNullOrEmpty(infoEcriture.ListeInfoAlimentationMouvement[0].Numero))
                {
                    // A non-null id is treated below as an already existing loan with this number,
                    // in the dossier of the default UI context.
                    idEmprunt = ServiceProviderHelper<IEmpruntService>.Instance.VerifierUniciteNumeroEmprunt(
                                                            UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                            infoEcriture.ListeInfoAlimentationMouvement[0].Numero,
                                                            out resultEmprunt);
                }
                if (resultEmprunt.IsSuccess)
                {
                    if (idEmprunt != null)
                    {
                        String message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.ConsultationMvt.EmpruntDejaExistant");
                        // Cancel leaves the result untouched, so the caller gets neither a Value
                        // nor an error.
                        System.Windows.MessageBoxResult choix = DialogBoxService.Confirm(message, System.Windows.MessageBoxButton.OKCancel);
                        if ((choix) == System.Windows.MessageBoxResult.OK)
                        {
                            ObjectContext contextView = new ObjectContext(null);
                            // The entry carries an exercise code, but the modification form needs
                            // the exercise Id, so the code is resolved within the current dossier.
                            BusinessResult<Exercice> resultLireExercice = contextView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParCode(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, infoEcriture.Exercice);
                            // Merging first lets a failed exercise load stop the form from opening
                            // and reach the caller as an error.
                            result.Merge(resultLireExercice);
                            if(result.IsSuccess)
                            {
                                // In this branch the result's Value stays unset, so the caller
                                // receives no movement data from the modification.
                                UIFormProxy<ModificationEmpruntFormProxy>.Instance.ShowPourUnEmpruntAvecExercice((Guid)idEmprunt, null, resultLireExercice.Value.Id);
                            }
                        }
                    }
                    else
                    {
                        ParametresSaisieEmprunt parametreSaisieEmprunt = new ParametresSaisieEmprunt();

                        parametreSaisieEmprunt.Compte = infoEcriture.ListeInfoAlimentationMouvement[0].Compte;
                        parametreSaisieEmprunt.Libelle = infoEcriture.ListeInfoAlimentationMouvement[0].Libelle;
                        // The entry's creation date becomes the loan's realisation date.
                        parametreSaisieEmprunt.DateRealisation = infoEcriture.DateCreation;
                        parametreSaisieEmprunt.MontantEmprunte = infoEcriture.ListeInfoAlimentationMouvement[0].Montant;
                        parametreSaisieEmprunt.Numero = infoEcriture.ListeInfoAlimentationMouvement[0].Numero;

                        // After the modal closes, SuccesEnregistrement and the fields below are
                        // read back from this same object.
                        UIFormProxy<SaisieEmpruntFormProxy>.Instance.ShowModal(parametreSaisieEmprunt);

                        if (parametreSaisieEmprunt.SuccesEnregistrement)
                        {
                            var infoRetour = new InfoAlimentationEcriture();
                            infoRetour.ListeInfoAlimentationMouvement = new List<InfoAlimentationMouvement>();
                            infoRetour.ListeInfoAlimentationMouvement.Add(new InfoAlimentationMouvement());
                            infoRetour.ListeInfoAlimentationMouvement[0].Libelle = parametreSaisieEmprunt.Libelle;
                            infoRetour.ListeInfoAlimentationMouvement[0].Numero = parametreSaisieEmprunt.Numero;
                            // A null amount becomes 0 in the returned movement.
                            infoRetour.ListeInfoAlimentationMouvement[0].Montant = parametreSaisieEmprunt.MontantEmprunte.GetValueOrDefault();
                            result.Value = infoRetour;
                        }
                    }
                }
                else
                {
                    // The service error reaches the caller and no form is shown.
                    result.Merge(resultEmprunt);
                }
            }
            return result;
        }

        public static InfoAlimentationEcriture OuvrirRemboursementEmprunt(InfoAlimentationEcriture infoEcriture)
        {
            InfoAlimentationEcriture result = new InfoAlimentationEcriture();

            // The out parameter replaces the instance created above, so that instance is never
            // returned.
            DialogResult dialogResult = UIFormProxy<RemboursementEmpruntFormProxy>.Instance.ShowModal(infoEcriture, out result);

            if (dialogResult == DialogResult.OK)
            {
                return result;
            }
            // Null stands for any non-OK close, so callers must check for it.
            return null;
        }
    }
}
