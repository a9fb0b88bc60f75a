using System.Linq;
using System.Collections.Generic;
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Works out which trees must receive a change made to a branch, asking the user about other
    /// trees that share it.
    /// </summary>
    public static class ParamBrancheHelper
    {
        /// <summary>
        /// Obtenir la liste des arbres utilisant la branche
        /// </summary>
        /// <param name="branche"></param>
        /// <param name="arbreId"></param>
        /// <param name="versionId"></param>
        /// <param name="perimetreVersionId"></param>
        /// <param name="titreFenetre"></param>
        /// <returns></returns>
        public static BusinessResult<List<Guid>> ObtenirListeArbreUtilise(ParamBranche branche, Guid arbreId, Guid perimetreVersionId, Guid? versionId, string titreFenetre)
        {
            // Starts with an empty list so that a branch not in use, or with no parent, returns a
            // successful empty result.
            BusinessResult<List<Guid>> listeArbreBr = new BusinessResult<List<Guid>>()
            {
                Value = new List<Guid>()
            };

            if (branche.EstBrancheUtilisee)
            {
                if (branche.BrancheParentId != null)
                {
                    // Récupérer la liste des arbres utilisant la branche
                    BusinessResult<List<ParamBrancheDansArbre>> listeParamBr = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheDansArbrePourBrancheId(branche.BrancheParentId.Value, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, perimetreVersionId, UIVersionRules.ObtenirVersionIdPourChargement(versionId));
                    // Merging copies any service failure into the returned result, so the caller
                    // sees the error and the dialog is skipped.
                    listeArbreBr.Merge(listeParamBr);

                    if (listeArbreBr.IsSuccess && listeParamBr.Value != null)
                    {
                        // Garder uniquement les arbres utilisant la brache a samuver
                        List<ParamBrancheDansArbre> listeParamBrDansArbre = new List<ParamBrancheDansArbre>(listeParamBr.Value.Where(p => (!p.ArbreId.IsEqual(arbreId)) && p.EstBrancheUtilisee));

                        // Si des arbres utilisent la branche, on affiche le formulaire de sélection des arbres 
                        if (listeParamBrDansArbre.Count > 0)
                        {
                            // The current tree is excluded above because it is always added at the
                            // end, which avoids listing it twice.
                            ParamAjouterBranchePlusieursArbre parametreCreationAvenantEnGroup = new ParamAjouterBranchePlusieursArbre()
                            {
                                ParamBrancheATraiter = branche,
                                ActionRetour = (List<Guid> listeGuid) =>
                                {
                                    // The dialog's callback replaces the list; if the user
                                    // validates nothing it stays empty and only the current tree
                                    // is added below.
                                    listeArbreBr.Value = listeGuid;
                                },
                                TitreFenetre = titreFenetre,
                                ListeParamBrancheDansArbre = listeParamBrDansArbre
                            };
                            // Modal call: the list is final once it returns, before the current
                            // tree is appended.
                            AjouterBranchePlusieursArbresFormProxy.Instance.ShowDialog(parametreCreationAvenantEnGroup);

                        }
                    }

                }
            }
            // La liste des arbre a modifier doit contenir l'arbre courant
            if (branche.EstBrancheUtilisee && listeArbreBr.Value != null)
            {
                // A used branch therefore always yields at least the current tree, whatever the
                // dialog returned.
                listeArbreBr.Value.Add(arbreId);
            }
            return listeArbreBr;
        }
    }
}
