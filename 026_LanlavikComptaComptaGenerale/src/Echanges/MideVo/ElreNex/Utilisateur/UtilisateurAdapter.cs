/*
 * Maps user records from two sources, CollaborateurV1 and the CFGIP Utilisateur, onto the ElreNex
 * Utilisateur model, and wraps a list of them into an InfosUtilisateurPost payload. The single
 * converters return null for null input. The list converters return null, not an empty list, for
 * null or empty input, and pass each element through the single converter, so a null element
 * becomes a null entry. CFGIP users get no site, group, sector or visibility, and their role comes
 * from the caller, with CollaborateurBureau as the default.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using System;
using System.Collections.Generic;
using System.Linq;
using CFGIP = Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using GI = Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    public static class UtilisateurAdapter
    {
        /// <summary>
        /// The role is a plain cast of NiveauElreNex with no range check, so a value outside the
        /// enum's named members passes through unchanged.
        /// </summary>
        public static Utilisateur ConvertirCollaborateurV1(CollaborateurV1 collaborateurGI)
        {
            Utilisateur utilisateurElreNex = null;
            if (collaborateurGI != null)
            {
                utilisateurElreNex = new Utilisateur
                                       {
                                           Code = collaborateurGI.Code,
                                           Email = collaborateurGI.EMail,
                                           Nom = collaborateurGI.Nom,
                                           Prenom = collaborateurGI.Prenom,
                                           Site = collaborateurGI.CodeSite,
                                           Groupe = collaborateurGI.CodeGroupe,
                                           Secteur = collaborateurGI.CodeSecteur,
                                           Visibilite = collaborateurGI.VisibiliteDossiers,
                                           RoleElreNex = (RoleUtilisateurElreNex)collaborateurGI.NiveauElreNex,
                                       };
            }
            return utilisateurElreNex;
        }

        /// <summary>
        /// A null or empty input returns null, so callers must test for null rather than for an
        /// empty list.
        /// </summary>
        public static List<Utilisateur> ConvertirListeCollaborateurV1(List<CollaborateurV1> listeCollaborateurGI)
        {
            List<Utilisateur> listeCollaborateurElreNex = null;
            if (listeCollaborateurGI != null && listeCollaborateurGI.Any())
            {
                listeCollaborateurElreNex = listeCollaborateurGI.Select((collaborateurGI => ConvertirCollaborateurV1(collaborateurGI))).ToList();
            }
            return listeCollaborateurElreNex;
        }

        /// <summary>
        /// Both the user and its Identification must be present, otherwise the result is null. The
        /// login becomes the ElreNex code.
        /// </summary>
        public static Utilisateur ConvertirUtilisateurCFGIP(Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur utilisateurCFGIP, RoleUtilisateurElreNex roleUtilisateurElreNex = RoleUtilisateurElreNex.CollaborateurBureau)
        {
            Utilisateur utilisateurElreNex = null;
            if (utilisateurCFGIP?.Identification != null)
            {
                utilisateurElreNex = new Utilisateur
                                       {
                                           Code = utilisateurCFGIP.Identification.Login,
                                           Email = utilisateurCFGIP.Identification.Email,
                                           Nom = utilisateurCFGIP.Identification.Nom,
                                           Prenom = utilisateurCFGIP.Identification.Prenom,
                                           RoleElreNex = roleUtilisateurElreNex,
                                       };
            }
            return utilisateurElreNex;
        }

        /// <summary>
        /// The same role is applied to every converted user.
        /// </summary>
        public static List<Utilisateur> ConvertirListeUtilisateurCFGIP(List<Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur> listeUtilisateurCFGIP, RoleUtilisateurElreNex roleUtilisateurElreNex = RoleUtilisateurElreNex.CollaborateurBureau)
        {
            List<Utilisateur> listeCollaborateurElreNex = null;
            if (listeUtilisateurCFGIP != null && listeUtilisateurCFGIP.Any())
            {
                listeCollaborateurElreNex = listeUtilisateurCFGIP.Select((utilisateurCFGIP => ConvertirUtilisateurCFGIP(utilisateurCFGIP, roleUtilisateurElreNex))).ToList();
            }
            return listeCollaborateurElreNex;
        }
        
        /// <summary>
        /// Both a null list and an empty list throw ArgumentNullException. The list is stored by
        /// reference in the payload.
        /// </summary>
        public static InfosUtilisateurPost ConvertirEnListeUtilisateurPost(List<Utilisateur> listeElreNexUtilisateur, bool envoiForce)
        {
            if (listeElreNexUtilisateur == null || listeElreNexUtilisateur.IsEmpty())
            {
                throw new ArgumentNullException(nameof(listeElreNexUtilisateur));
            }

            return new InfosUtilisateurPost
                   {
                       EnvoiForce = envoiForce,
                       Liste = listeElreNexUtilisateur,
                   };
        }
    }
}
