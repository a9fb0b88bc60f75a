using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.ComponentModel;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Heper pour constuire un Lien dossier  etalon à envoyer à delphi
    /// </summary>
    public static class LienDossierEtalonInteropHelper
    {
        /// <summary>
        /// Construit l'entit envoyée au poste client delphi depuis un dossier de maj de delphi
        /// </summary>
        /// <param name="idDossier">l'id du dossier courant</param>
        /// <param name="listeLien">la liste des liens</param>
        /// <param name="contexte">contexte en cours</param>
        /// <returns>l'entité prête à être envoyée au poste client maj</returns>
        public static LienDossierEtalonInterop ConstruireEntiteInteropMaj(Guid idDossier, List<LienDossierEtalon> listeLien, IObjectProvider contexte)
        {
            // Throws if the current dossier cannot be loaded, because Value is used without a
            // check.
            return ConstruireEntiteInteropMaj(contexte.InstanceFor(Compta.ComptaGenerale.Administrations.Dossiers.DossierDataProvider.Description).ChargerDossierCourant(idDossier).Value.Code, listeLien.Select(lien => { return (ILienDossierEtalonInterop)new LienDossierEtalonAdaptateur(lien); }).ToList(), contexte);
        }

        /// <summary>
        /// Construit l'entit envoyée au poste client delphi depuis un dossier de maj de delphi
        /// </summary>
        /// <param name="codeDossier">Le code dossier</param>
        /// <param name="listeLien">la liste des liens</param>
        /// <param name="contexte">le contexte en cours</param>
        /// <returns>l'entité prête à être envoyée au poste client maj</returns>
        public static LienDossierEtalonInterop ConstruireEntiteInteropMaj(string codeDossier, List<LienDossierEtalon> listeLien, IObjectProvider contexte)
        {
            return ConstruireEntiteInteropMaj(codeDossier, listeLien.Select(lien => { return (ILienDossierEtalonInterop)new LienDossierEtalonAdaptateur(lien); }).ToList(), contexte);
        }

        /// <summary>
        /// Construit l'entit envoyée au poste client delphi depuis un dossier de maj de delphi
        /// </summary>
        /// <param name="codeDossier">Code du dossier</param>
        /// <param name="listeLien">la liste des liens</param>
        /// <param name="contexte">liste de lien construite à l'aide de l'objet maj</param>
        public static LienDossierEtalonInterop ConstruireEntiteInteropMaj(string codeDossier, List<ILienDossierEtalonInterop> listeLien, IObjectProvider contexte)
        {
            LienDossierEtalonInterop entiteAEnvoyer = new LienDossierEtalonInterop();

            // The sort is ascending on NoOrdre and changes the caller's list in place. Every
            // "first" choice below is therefore the link with the lowest order.
            listeLien.Sort((a, b) => { return a.NoOrdre.CompareTo(b.NoOrdre); });

            ILienDossierEtalonInterop lienDossierEtalon2 = null;

            // Reference 1 is the first link holding the fixed-assets or stock role.
            ILienDossierEtalonInterop lienDossierEtalon1 = listeLien.FirstOrDefault(lien => { return lien.PossedeRoleImmos || lien.PossedeRoleStocks; });

            if (lienDossierEtalon1 != null)
            {
                entiteAEnvoyer.Etalon1Code = lienDossierEtalon1.DossierEtalonCode;
            }
            else
            {
                // on a aucun etalon sur immo ni stock
                // on prend le premier etalon du dossier dont le périmètre n'est pas fermé
                foreach(ILienDossierEtalonInterop lienDossierEtalon in listeLien)
                {
                    // Each step of this fallback loads a reference dossier. If that load finds
                    // nothing, Value is null and the access throws.
                    if (lienDossierEtalon.DossierEtalonId.HasValue && !lienDossierEtalon.DossierEtalonId.Value.IsNullOrEmpty())
                    {
                        if (contexte.InstanceFor(DossierEtalonDataProvider.Description).ChargerDossierEtalon(lienDossierEtalon.DossierEtalonId.Value).Value.PerimetreDossier != TypePerimetre.Entreprise)
                        {
                            lienDossierEtalon1 = lienDossierEtalon;
                            entiteAEnvoyer.Etalon1Code = lienDossierEtalon1.DossierEtalonCode;
                            break;
                        }
                    }
                }

                // If every reference dossier has a closed perimeter, the first link by order is
                // used anyway.
                if (lienDossierEtalon1 == null && listeLien.Count > 0)
                {
                    lienDossierEtalon1 = listeLien[0];
                    entiteAEnvoyer.Etalon1Code = lienDossierEtalon1.DossierEtalonCode;
                }
            }

            if (listeLien.Count > 1 && lienDossierEtalon1 != null)
            {
                // Reference 2 is the first link whose id differs from reference 1, so a duplicate
                // of reference 1 is skipped.
                lienDossierEtalon2 = listeLien.FirstOrDefault(lien => { return !lien.DossierEtalonId.IsEqual(lienDossierEtalon1.DossierEtalonId); });
                if (lienDossierEtalon2 != null)
                {
                    entiteAEnvoyer.Etalon2Code = lienDossierEtalon2.DossierEtalonCode;
                }
            }

            ILienDossierEtalonInterop lienDossierEtalonAna = listeLien.FirstOrDefault(lien => { return lien.PossedeRoleAnalytique; });
            if (lienDossierEtalonAna != null)
            {
                entiteAEnvoyer.EtalonAnalytiqueCode = lienDossierEtalonAna.DossierEtalonCode;
            }

            // Most flags are taken only from reference 1; reference 2 only adds its accounts flag.
            if (lienDossierEtalon1 != null)
            {
                entiteAEnvoyer.CompteEtalon1 = lienDossierEtalon1.PossedeRoleComptes;
                entiteAEnvoyer.TVAEtalon1 = lienDossierEtalon1.PossedeRoleTVA;
                entiteAEnvoyer.JournauxEtalon1 = lienDossierEtalon1.PossedeRoleJournaux;

                entiteAEnvoyer.EtalonImmobilisation = lienDossierEtalon1.PossedeRoleImmos;
                entiteAEnvoyer.EtalonEmprunt = lienDossierEtalon1.PossedeRoleEmpruntsContrats;
                entiteAEnvoyer.EtalonStock = lienDossierEtalon1.PossedeRoleStocks;
            }

            if (lienDossierEtalon2 != null)
            {
                entiteAEnvoyer.CompteEtalon2 = lienDossierEtalon2.PossedeRoleComptes;
            }

            entiteAEnvoyer.EtalonAnalytique = lienDossierEtalonAna != null;

            entiteAEnvoyer.CodeDossier = codeDossier;

            return entiteAEnvoyer;
        }
    }
}
