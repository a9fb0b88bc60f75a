/*
 * Sends one company's ElreNex link state to the activation service and returns that service's
 * result unchanged. The company's id goes into the add list when its accounting information marks
 * it as linked, and into the removal list otherwise. The current collaborator's code is always
 * sent, and their name is sent when the user lookup succeeds.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using ElreNexEtatDossiersRetour = Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage.ElreNexEtatDossiersRetour;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
    internal static class ElreNexDossierHelper
    {
        public static BusinessResult<ElreNexEtatDossiersRetour> MettreAJourEtatDossier(Entreprise entreprise)
        {
            string codeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            BusinessResult<Utilisateur> utilisateur = ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId, ContenuUtilisateur.Tout);
            // Stays empty if the user lookup fails, so the update still goes ahead without a name.
            string nomPrenomCollaborateur = "";
            if (utilisateur.IsSuccess)
            {
                // A null identification contributes empty text to the concatenation, so the result
                // is then just a single space.
                nomPrenomCollaborateur = utilisateur.Value?.Identification?.Nom + " " + utilisateur.Value?.Identification?.Prenom;
            }
            List<Guid> dossiersASupprimer = new List<Guid>();
            List<Guid> dossiersAAjouter = new List<Guid>();
            // Exactly one list receives the id; the other is sent empty.
            if (entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex)
                dossiersAAjouter.Add(entreprise.DossierEntreprise.EntrepriseId);
            else
                dossiersASupprimer.Add(entreprise.DossierEntreprise.EntrepriseId);
            return ServiceProviderHelper<IElreNexActivationDossierService>.Instance.MettreAJourEtatDossiers(dossiersAAjouter, dossiersASupprimer, codeCollaborateur, nomPrenomCollaborateur, false);
        }
    }
}
