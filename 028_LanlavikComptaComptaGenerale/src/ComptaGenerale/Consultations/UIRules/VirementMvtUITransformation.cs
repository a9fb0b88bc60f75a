/*
 * Turns the transfer screen data for movements on an account into a VirmtMvtSurCpt request. The
 * origin account and the exercise come from the context and the arguments, and the base info and
 * OD details come from the UI object. One source movement is built for each selected movement id,
 * from its matching light entry.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    public static class VirementMvtUITransformation
    {
        public static VirmtMvtSurCpt ConvertirVirmtMvtUIEnVirmtMvt(VirmtMvtSurCptUI vrmtMvtSurCptUI, VirmtMvtSurCptContexte contexte, Guid exerciceId)
        {
            VirmtMvtSurCpt virmtMvtSurCpt = new VirmtMvtSurCpt();

            virmtMvtSurCpt.CompteOrigineId = contexte.CompteOrigineId;
            virmtMvtSurCpt.ExerciceId = exerciceId;
            virmtMvtSurCpt.InfosBase = new VirmtMvtSurCptInfoBase();
            virmtMvtSurCpt.InfosBase = vrmtMvtSurCptUI.InfosBase;
            virmtMvtSurCpt.VirementOD = new VirmtMvtSurCptOD();
            virmtMvtSurCpt.VirementOD = vrmtMvtSurCptUI.InfosVirOD;
            virmtMvtSurCpt.MouvementsSource = new System.Collections.Generic.List<MvtLegerPourVirSurCpt>();

            // When HasElement is false, MouvementsSource stays the empty list created above.
            if (contexte.ListeMouvementsId.HasElement())
            {
                foreach (Guid mouvementId in contexte.ListeMouvementsId)
                {
                    MvtLegerPourVirSurCpt mvtSource = new MvtLegerPourVirSurCpt();
                    mvtSource.IdMouvement = mouvementId;

                    // Every movement id needs a matching entry in ListeEcritureLegerePourVrmt that
                    // has a DtDerniereModif value, or the next lines throw. Only the first match
                    // is taken.
                    EcritureLegerePourVrmt ecriLegerePourVrmtTrouve = contexte.ListeEcritureLegerePourVrmt.Find(p => Lanlavik.GuidHelper.IsEqual(p.MouvementId, mouvementId));
                    mvtSource.IdEcriture = ecriLegerePourVrmtTrouve.EcritureId;
                    mvtSource.DateDerniereModifEcri = ecriLegerePourVrmtTrouve.DtDerniereModif.Value;
                    mvtSource.ClasseEcriture = ecriLegerePourVrmtTrouve.ClasseEcriture;
                    mvtSource.EcritureLegerePourVrmt = ecriLegerePourVrmtTrouve;
                    virmtMvtSurCpt.MouvementsSource.Add(mvtSource);
                }
            }

            return virmtMvtSurCpt;
        }
    }
}
