/*
 * Static helpers for links between a dossier and its étalon dossiers. One checks that the
 * generic-settings role is held by an étalon dossier with Entreprise scope, and warns the user
 * otherwise. Two build the interop update entity from UI links, taking the dossier code either
 * from the current dossier or from the caller.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieLienDossierEtalon;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIRules
{
    public static class LienDossierEtalonUIRules
    {
        /// <summary>
        /// Vérifie que le rôle paramétrage générique est bien possédé par le dossier étalon courant
        /// </summary>
        public static bool EstSaisieRoleParamGenValide(ListView<LienDossierEtalonUIView> listeLienDossierEtalon)
        {
            bool result = true;

            // The check passes when at least one link holds the role and its current étalon
            // dossier has Entreprise scope. An empty list fails and shows the warning.
            if(!listeLienDossierEtalon.Any(l => l.PossedeRoleParamGen == true && l.dossierEtalonEnCours != null && l.dossierEtalonEnCours.PerimetreDossier == CFGIP.Common.TypePerimetre.Entreprise))
            {
                result = false;
                DialogBox.Warning(BusinessErrorResCompta.Administrations.DossierEtalon.DecochageParamGenImpossible);
            }

            return result;
        }

        public static LienDossierEtalonInterop ConstruireEntiteInteropMaj(List<LienDossierEtalonUI> listeLien, ComponentModel.IObjectProvider contexte)
        {
            // Loads the current dossier by the UI context's DossierId only to get its Code, then
            // delegates to the same helper as the overload below.
            Dossier dossier = contexte.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId).Value;
            return LienDossierEtalonInteropHelper.ConstruireEntiteInteropMaj(dossier.Code, listeLien.Select(item => (ILienDossierEtalonInterop)item).ToList<ILienDossierEtalonInterop>(), contexte);
        }

        public static LienDossierEtalonInterop ConstruireEntiteInteropMaj(List<LienDossierEtalonUI> listeLien, string code, ComponentModel.IObjectProvider contexte)
        {
            // Each UI link is cast to ILienDossierEtalonInterop so the shared helper can consume
            // the list.
            return LienDossierEtalonInteropHelper.ConstruireEntiteInteropMaj(code, listeLien.Select(item => (ILienDossierEtalonInterop)item).ToList<ILienDossierEtalonInterop>(), contexte);
        }
    }
}
