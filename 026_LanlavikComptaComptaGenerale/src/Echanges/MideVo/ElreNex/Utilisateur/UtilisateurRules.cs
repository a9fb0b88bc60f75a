/*
 * Checks ElreNex users before publication and reads the service's answers.
 * ObtenirListeUtilisateurElreNexValide splits candidates into valid users, users sharing an email,
 * and users with missing data. ObtenirDeltaListeUtilisateur then compares the valid list with the
 * already-published one by email to produce additions, modifications and removals. The two
 * ObtenirMessageErreur overloads turn a whole response, or one user's detail, into BusinessResult
 * errors.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur
{
    public static class UtilisateurRules
    {
        /// <summary>
        /// A null response throws ArgumentException. A global error code takes precedence, and
        /// per-user details are examined only when it produced no error. Any number of failing
        /// users yields one generic error, not one per user.
        /// </summary>
        public static BusinessResult ObtenirMessageErreur(UtilisateurReponse utilisateurReponse)
        {
            if (utilisateurReponse == null)
            {
                throw new ArgumentException(nameof(utilisateurReponse));
            }

            BusinessResult br = new BusinessResult();
            if (utilisateurReponse?.ElreNexResponseDetail?.CodeErreur != null)
            {
                br.Merge(ElreNexManagerRules.DonnerMessageDErreur(utilisateurReponse));
            }
            
            if (br.IsSuccess && utilisateurReponse.ListeUtilisateurDetail.IsNotNullOrEmpty())
            {
                var listeUtilisateurDetailErreur = utilisateurReponse.ListeUtilisateurDetail.Where(u => u.Erreur.HasValue);
                
                if (listeUtilisateurDetailErreur.IsNotNullOrEmpty())
                {
                    br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.ElreNexUtilisateur.ErreurPublicationListeUtilisateur");
                }
            }

            return br;
        }

        /// <summary>
        /// Always adds exactly one error, so the result is never successful. A 409 gives the
        /// email-exists message with the email and code, and a 422 gives the update-refused message
        /// with the code. Any other value is reported as ErreurInattendue with the raw value.
        /// </summary>
        public static BusinessResult ObtenirMessageErreur(UtilisateurDetail utilisateurDetail, Utilisateur utilisateur)
        {
            BusinessResult br = new BusinessResult();

            int violationKey = COBusinessErrorKinds.DonneeIncorrecte;
            string message;
            
            switch (utilisateurDetail.Erreur)
            {
                case 409:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.ElreNexUtilisateur.ErreurUtilisateurEmailExiste", utilisateur.Email, utilisateur.Code);
                    break;
                case 422:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.ElreNexUtilisateur.ErreurUtilisateurUpdateKo", utilisateur.Code);
                    break;
                default:
                    message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.MideVo.ElreNex.Utilisateur.ElreNexUtilisateur.ErreurNonGeree", utilisateurDetail.Erreur);
                    violationKey = COBusinessErrorKinds.ErreurInattendue;
                    break;
            }
            
            br.AddError(violationKey, message);

            return br;
        }

        /// <summary>
        /// Field names come back in a fixed order. A null user yields Code, Nom, Prenom and Email,
        /// but not RoleElreNex, because a null role never equals Invalide.
        /// </summary>
        public static List<string> ObtenirListeDonnesObligatoiresAbsentes(Utilisateur utilisateurElreNex)
        {
            List<string> listeDonneesObligatoiresAbsentes = new List<string>();

            if (string.IsNullOrEmpty(utilisateurElreNex?.Code))
            {
                listeDonneesObligatoiresAbsentes.Add("Code");
            }

            if (string.IsNullOrEmpty(utilisateurElreNex?.Nom))
            {
                listeDonneesObligatoiresAbsentes.Add("Nom");
            }

            if (string.IsNullOrEmpty(utilisateurElreNex?.Prenom))
            {
                listeDonneesObligatoiresAbsentes.Add("Prenom");
            }

            if (string.IsNullOrEmpty(utilisateurElreNex?.Email))
            {
                listeDonneesObligatoiresAbsentes.Add("Email");
            }

            if (utilisateurElreNex?.RoleElreNex == RoleUtilisateurElreNex.Invalide)
            {
                listeDonneesObligatoiresAbsentes.Add("RoleElreNex");
            }

            return listeDonneesObligatoiresAbsentes;
        }
        
        /// <summary>
        /// Every user sharing an email, compared ignoring case, ends up in the duplicate list and
        /// none of them stays valid. With inputs "a", "b", "A", "a": "a" and "b" are first
        /// accepted. "A" then moves itself and the earlier "a" to the duplicates and removes "a"
        /// from the valid list. The last "a" goes straight to the duplicates. Users with missing
        /// data are keyed by instance in the dictionary.
        /// </summary>
        public static List<Utilisateur> ObtenirListeUtilisateurElreNexValide(List<Utilisateur> listeUtilisateurAValider, out List<Utilisateur> listeUtilisateurDoublonMail, out Dictionary<Utilisateur, List<string>> dicoUtilisateurInvalide)
        {
            var listeUtilisateurValide = new List<Utilisateur>();
            listeUtilisateurDoublonMail = new List<Utilisateur>();
            dicoUtilisateurInvalide = new Dictionary<Utilisateur, List<string>>();

            foreach (var utilisateur in listeUtilisateurAValider)
            {
                var donnesAbsentes = ObtenirListeDonnesObligatoiresAbsentes(utilisateur);
                
                if (donnesAbsentes.Count == 0)
                {
                    // The duplicate list is checked first, so a third or later user with the same
                    // email is added without touching the valid list.
                    if (listeUtilisateurDoublonMail.Any(u => u.Email.Equals(utilisateur.Email, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        listeUtilisateurDoublonMail.Add(utilisateur);
                    }
                    else if (listeUtilisateurValide.Any(u => u.Email.Equals(utilisateur.Email, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        listeUtilisateurDoublonMail.Add(utilisateur);

                        var utilisateurDoublon = listeUtilisateurValide.Find(u => u.Email.Equals(utilisateur.Email, StringComparison.InvariantCultureIgnoreCase));
                        listeUtilisateurDoublonMail.Add(utilisateurDoublon);
                        listeUtilisateurValide.Remove(utilisateurDoublon);
                    }
                    else
                    {
                        listeUtilisateurValide.Add(utilisateur);
                    }
                }
                else
                {
                    dicoUtilisateurInvalide.Add(utilisateur, donnesAbsentes);
                }
            }

            return listeUtilisateurValide;
        }
        
        /// <summary>
        /// Matching uses exact, case-sensitive email keys, and each list must have unique emails,
        /// because ToDictionary throws on a repeated key. Users in both lists count as modified
        /// when Utilisateur.Equals reports a difference. The delta lists additions, then
        /// modifications, then removals.
        /// </summary>
        public static UtilisateurDelta ObtenirDeltaListeUtilisateur(List<Utilisateur> listeUtilisateurAPublier, List<Utilisateur> listeUtilisateurDejaPublie, List<Utilisateur> listeUtilisateurDoublonMail)
        {
            var emailsA = listeUtilisateurAPublier.ToDictionary(u => u.Email);
            var emailsB = listeUtilisateurDejaPublie.ToDictionary(u => u.Email);
            var listeUtilisateurAjoute = listeUtilisateurAPublier.Where(u => !emailsB.ContainsKey(u.Email)).ToList();
            var listeUtilisateurSupprime = listeUtilisateurDejaPublie.Where(u => !emailsA.ContainsKey(u.Email)).ToList();
            
            var listeUtilisateurModifie = listeUtilisateurAPublier.Where(a =>
            {
                return emailsB.ContainsKey(a.Email) && !a.Equals(emailsB[a.Email]);
            }).ToList();

            // The already-published objects are changed in place, including ones dropped from the
            // removals just below.
            foreach (var utilisateur in listeUtilisateurSupprime)
            {
                 utilisateur.RoleElreNex = RoleUtilisateurElreNex.Invalide;
            }

            // Duplicate emails appear at least twice in that list, so grouping first keeps
            // ToDictionary from throwing. A published user whose email is among the duplicates is
            // not sent as removed.
            var dictionnaireEmails = listeUtilisateurDoublonMail.GroupBy(u => u.Email).ToDictionary(g => g.Key, g => g.First());
            listeUtilisateurSupprime = listeUtilisateurSupprime.Where(u => !dictionnaireEmails.ContainsKey(u.Email)).ToList();
            
            var listeUtilisateurDelta = listeUtilisateurAjoute.Concat(listeUtilisateurModifie).Concat(listeUtilisateurSupprime).ToList();
            
            return new UtilisateurDelta
                   {
                       ListeUtilisateurAjoute = listeUtilisateurAjoute,
                       ListeUtilisateurSupprime = listeUtilisateurSupprime,
                       ListeUtilisateurModifie = listeUtilisateurModifie,
                       ListeUtilisateurDelta = listeUtilisateurDelta
                   };
        }
    }
}
