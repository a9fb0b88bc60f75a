using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using System.IO;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Classe permettant de gérer les régles d'un rapport de diffusion
    /// </summary>
    public static class DiffusionParametrageRules
    {

        /// <summary>
        /// Obtient la derniere date de mise a jour du prog trv.
        /// </summary>
        /// <param name="programme"> Le prog trv courant.</param>
        /// <returns>La date de MAJ du prog trv.</returns>
        public static DateTime? ObtientDerniereDateMAJProgTrv(ProgTravailDomaine programme)
        {
            // Selected versions are ignored; the result is the latest modification date of the
            // other versions, or null when there are none.
            if ((programme.ListeVersion != null) && programme.ListeVersion.HasElement())
            {
                // récupére les version non séléctionnées
                List<VersionProgTravail> listeVersionNonSelectionne = programme.ListeVersion.FindAll(v => v.Statut != StatutVersionProgTravail.Selectionnee);

                // si il y à des versions non séléctionnées
                if ((listeVersionNonSelectionne != null) && listeVersionNonSelectionne.HasElement())
                {
                    // date d'origine MAJ
                    DateTime dateMAJOrigine = listeVersionNonSelectionne[0].DateModification;

                    // parcour des version non sélectionnée
                    foreach (VersionProgTravail version in listeVersionNonSelectionne)
                    {
                        // si une de met plus jour que la date d'origine
                        if (version.DateModification.IsGreaterThan(dateMAJOrigine))
                        {
                            // écrase la date d'origine
                            dateMAJOrigine = version.DateModification;
                        }
                    }

                    // retourne la date fianle
                    return dateMAJOrigine;
                }
            }

            return null;
        }

        /// <summary>
        /// Permet de construire la partie prog trv du rapport.
        /// </summary>
        /// <param name="listeProgTrv">La liste de prog trv.</param>
        /// <param name="listePerimetre">La liste des peimetres.</param>
        /// <returns>Retourne la chaine du rapport.</returns>
        public static string ConstruireRapportPartieProgTrv(List<ProgTravailDomaine> listeProgTrv, List<DiffusionPerimetre> listePerimetre)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (ProgTravailDomaine progTrv in listeProgTrv)
            {
                //Récupère le périmètre du PT
                DiffusionPerimetre periemtre = listePerimetre.FirstOrDefault(lp => GuidHelper.IsEqual(progTrv.Infos.PerimetreId, lp.Id));

                //Initialise les colonnes de ligne.
                string colonneLigne = String.Empty;
                string libellePerimetre = string.Empty;

                //Recupère le libellé du périemtre si existe
                if (periemtre != null)
                    libellePerimetre = periemtre.Libelle;

                //Construction de la ligne courante
                colonneLigne = progTrv.Infos.Code + ";" + progTrv.Infos.Libelle + ";" + libellePerimetre + ";" + ObtientDerniereDateMAJProgTrv(progTrv).ToShortDateString();
                // Each line is "code;label;scope;date" so it can be read as semicolon-separated
                // text.
                stringBuilder.AppendLine(colonneLigne);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Permet de construire la partie feuille du rapport.
        /// </summary>
        /// <param name="listeFeuille">La liste de feuilles.</param>
        /// <param name="listePerimetre">La liste des peimetres.</param>
        /// <returns>La chaine du rapport.</returns>
        public static string ConstruireRapportPartieFeuilles(List<FeuilleTravail> listeFeuille, List<DiffusionPerimetre> listePerimetre)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (FeuilleTravail feuilTrv in listeFeuille)
            {
                string libellePerimetre = string.Empty;

                //Récupère le périmetre de la feuille
                DiffusionPerimetre periemtre = listePerimetre.FirstOrDefault(lp => GuidHelper.IsEqual(feuilTrv.PerimetreId, lp.Id));

                //Recupère en libellé du périemtre si existe
                if (periemtre != null)
                    libellePerimetre = periemtre.Libelle;

                // Same column layout as the programme part, but using the sheet's own modification
                // date.
                stringBuilder.AppendLine(feuilTrv.Code + ";" + feuilTrv.Libelle + ";" + libellePerimetre + ";" + feuilTrv.DateModification.ToShortDateString());
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Permet de construire un rapport de diffusion
        /// </summary>
        /// <param name="estSauvegarde">estSauvegarde.</param>
        /// <param name="donneesRapport"> Les donnes de rapport.</param>
        /// <param name="cheminDestination"> Le chemin de destination.</param>
        /// <param name="rapportProgTrv"> Le rapport des prog trv.</param>
        /// <param name="rapportFeuilTrv">Le rapport des feuilles.</param>
        /// <param name="domaineDestinataire">Le domaine de destination.</param>
        /// <param name="domaineUtilisateurId">Le domaine de l'utilisateur courant.</param>
        /// <param name="codeDossier">Le code du dossier.</param>
        /// <returns> Le rapport créé.</returns>
        public static TreatmentReport ConstruireRapportDiffusion(bool estSauvegarde, DiffusionParametrageDonneesRapport donneesRapport, string cheminDestination, string rapportProgTrv, string rapportFeuilTrv, string domaineDestinataire, int domaineUtilisateurId, string codeDossier)
        {
            //Construit the rapport général de comm.
            StringBuilder stringBuilder = new StringBuilder();

            //Ajout partie sur les prog trv
            if (!string.IsNullOrEmpty(rapportProgTrv))
            {
                stringBuilder.AppendLine(donneesRapport.TitreDiffusionProgTrv);
                stringBuilder.AppendLine(rapportProgTrv);
                // Each part ends with a blank line to separate it from the next section.
                stringBuilder.AppendLine("");
            }

            //Ajout partie sur les feuilles travail
            if (!string.IsNullOrEmpty(rapportFeuilTrv))
            {
                stringBuilder.AppendLine(donneesRapport.TitreDiffusionFeuilTrv);
                stringBuilder.AppendLine(rapportFeuilTrv);
                stringBuilder.AppendLine("");
            }

            //Ajout sur le choix des domaines
            if (!string.IsNullOrEmpty(domaineDestinataire) && !domaineDestinataire.Equals("0"))
            {
                stringBuilder.AppendLine(donneesRapport.TitreTransfertDomaine);
                stringBuilder.AppendLine("");
            }

            // Name plus extension equals Path.GetFileName; only the file name is written, never
            // the folder.
            stringBuilder.AppendLine(Path.GetFileNameWithoutExtension(cheminDestination) + Path.GetExtension(cheminDestination));

            //Création du rapport de traitement associé.
            TreatmentReport treatmentReport = new TreatmentReport()
            {
                Comment = stringBuilder.ToString().ToCharArray(),
                ComputerName = Environment.MachineName,
                DomainId = domaineUtilisateurId,
                FunctionalId = Guid.NewGuid(),
                Id = Guid.NewGuid(),
                StartDate = DateTime.Now,
                EndDate = DateTime.Now,
                Title = donneesRapport.TitreDiffusionForm,
                TreatmentState = TreatmentState.Success,
                UserCode = donneesRapport.CodeCollaborateur,
                TreatmentType = new TreatmentType() { Id = estSauvegarde ? (short)EnumHelper.GetNumericValue(EnumTreatmentType.ParametrageRevisionSauvegarde) : (short)EnumHelper.GetNumericValue(EnumTreatmentType.ParametrageRevisionRemontee) },
                TreatmentReportInformations = new Collection<TreatmentReportInformation>(),
                VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };

            // si le coder dossier n'est pas vide
            if (!codeDossier.IsEmpty())
            {
                // construction de la combo de regroupement dans l'écran de consultation
                treatmentReport.Grouping = codeDossier;
            }

            return treatmentReport;
        }

        /// <summary>
        /// Permet de convertir un perimetre de CFGIP en perimetre de DiffusionPerimetre
        /// </summary>
        /// <param name="perimetre">Le perimetre CFGIP à convertir.</param>
        /// <returns>Le perimetre de diffusion de revision.</returns>
        public static DiffusionPerimetre ConvertirPerimetreDiffusionPerimetre(Perimetre perimetre)
        {
            return new DiffusionPerimetre()
            {
                DomaineId = perimetre.DomaineId,
                DossierId = perimetre.DossierId,
                Id = perimetre.Id,
                Libelle = perimetre.Libelle,
                Suffixe = perimetre.Suffixe,
                TypePerimetre = perimetre.TypePerimetreId
            };
        }
        
        /// <summary>
        /// Permet la recherche dans une liste de prog trv la liste des perimetres distincts.
        /// </summary>
        /// <param name="listeProgramme"> La liste des programme.</param>
        /// <returns> La liste des perimetres.</returns>
        public static List<Guid> DonnerListePerimetresDistinct(List<ProgTravailDomaine> listeProgramme)
        {
            // Scopes come from every version, selected or not; each programme must have a non-null
            // version list.
            return listeProgramme.SelectMany(p => p.ListeVersion.Select(v => v.PerimetreId)).Distinct().ToList();
        }

        /// <summary>
        /// Permet la recherche dans une liste de feuilles la liste des perimetres distincts.
        /// </summary>
        /// <param name="listeFeuilles">La liste des feuilles.</param>
        /// <returns> La liste des perimetres.</returns>
        public static List<Guid> DonnerListePerimetresDistinct(List<FeuilleTravail> listeFeuilles)
        {
            return listeFeuilles.Select(f => f.PerimetreId).Distinct().ToList();
        }

        /// <summary>
        /// Permet de donner le domaine de paramétrage pour le domaine de destination.
        /// </summary>
        /// <param name="domaineCibleId">Le domaine de la cible.</param>
        /// <param name="domaineUtilisateurCourantId">Le domaine utilisateur.</param>
        /// <param name="perimetreParametrage">Le périmetre de paramétrage.</param>
        /// <param name="droitPerimetre">Les droits sur le perimetre.</param>
        /// <param name="domaineCommun">Le domaine commun.</param>
        /// <returns>Le domaine de paramétrage id.</returns>
        public static int DonnerDomaineParametrageAvecDestination(int domaineCibleId, int domaineUtilisateurCourantId, Perimetre perimetreParametrage, DroitPerimetre droitPerimetre, int domaineCommun)
        {
            // -1 for the current user domain means no user domain, and the result is then always
            // -1 whatever the scope or rights.
            if (domaineUtilisateurCourantId != -1)
            {
                if (perimetreParametrage == null || perimetreParametrage.TypePerimetreId != TypePerimetre.Standard)
                {
                    // A non-standard scope (or no scope) is only kept when the target domain is
                    // the user's own domain; any other target gets -1, meaning no setting domain.
                    if (domaineCibleId == domaineUtilisateurCourantId)
                        return domaineUtilisateurCourantId;
                    else
                        return -1;
                }
                else
                    return DonnerDomaineParametrage(perimetreParametrage.DomaineId, domaineUtilisateurCourantId, droitPerimetre, domaineCommun);
            }
            return -1;
        }

        /// <summary>
        /// Permet de donner le périmetre de paramétrage pour le domaine de destination.
        /// </summary>
        /// <param name="domaineCibleId">Le domaine de la cible.</param>
        /// <param name="domaineUtilisateurCourantId">Le domaine utilisateur.</param>
        /// <param name="perimetreParametrage">Le périmetre de paramétrage.</param>
        /// <param name="perimetreUtilisateur">Le périmetre de l'utilisateur.</param>
        /// <returns>Le périmetre de paramétrage.</returns>
        public static Perimetre DonnerPerimetreParametrageAvecDestination(int domaineCibleId, int domaineUtilisateurCourantId, Perimetre perimetreParametrage, Perimetre perimetreUtilisateur)
        {
            // Without a user scope the result is always null, even for a standard setting scope.
            if (perimetreUtilisateur != null)
            {
                // Mirrors DonnerDomaineParametrageAvecDestination: a non-standard or missing scope
                // falls back to the user's scope only when target and user domains match.
                if (perimetreParametrage == null || perimetreParametrage.TypePerimetreId != TypePerimetre.Standard)
                {
                    if (domaineCibleId == domaineUtilisateurCourantId)
                        return perimetreUtilisateur;
                    else
                        return null;
                }
                else
                    return perimetreParametrage;
            }
            return null;
        }

        /// <summary>
        /// Permet de donner le domaine ou sera enregistré le paramétrage.
        /// </summary>
        /// <param name="domaineParametrage">Le domaine du paramétrage.</param>
        /// <param name="domaineCourantId"> Le domaine courant id.</param>
        /// <param name="droitPerimetre">Les droits sur le perimetre.</param>
        /// <param name="domaineCommunId">Le domaine commun.</param>
        /// <returns>ID Domaine.</returns>
        public static int DonnerDomaineParametrage(int domaineParametrage, int domaineCourantId, DroitPerimetre droitPerimetre, int domaineCommunId)
        {
            // Precedence: same domain wins, then any rights on the scope send the setting to the
            // common domain, else -1. Example: (5, 5, null, 1) gives 5; (3, 5, rights, 1) gives 1;
            // (3, 5, null, 1) gives -1.
            if (domaineParametrage == domaineCourantId)
                return domaineCourantId;
            else if (droitPerimetre != null)
                return domaineCommunId;
            else
                return -1;
        }

        /// <summary>
        /// Permet de changer les périmetres sur un prog trv
        /// </summary>
        /// <param name="progTrv">Le programme sélectionné.</param>
        /// <param name="perimetreId">L'id du périmetre a changer.</param>
        /// <param name="domaineId">Le domaine id.</param>
        public static void ChangerPerimetresEtDomainesProgTrv(ProgTravailDomaine progTrv, Guid perimetreId, int domaineId)
        {
            // Every version and branch moves to the new scope and domain, including the linked
            // sheet's scope and each account range's domain, so they stay consistent.
            foreach (VersionProgTravail version in progTrv.ListeVersion)
            {
                foreach (ProgTrvBranche branche in version.ListeBranches)
                {
                    branche.PerimetreId = perimetreId;
                    branche.DomaineId = domaineId;
                    branche.CaracteristiquesBranche.DomaineId = domaineId;

                    //Modification perimetre feuilTrv de la branche
                    if (branche.CaracteristiquesBranche.FeuilleTrvAssociee != null)
                        branche.CaracteristiquesBranche.FeuilleTrvAssociee.PerimetreId = perimetreId;

                    //Modification domaine des intervalleCpt de la branche
                    foreach (ProgTrvBrancheIntervCpt intervCpt in branche.CaracteristiquesBranche.IntervalleCompte)
                    {
                        intervCpt.DomaineId = domaineId;
                    }
                }

                version.PerimetreId = perimetreId;
                version.DomaineId = domaineId;
                // The replacement domain follows the new domain as well.
                version.Caracteristiques.Proprietes.ProgTravailRemplacementDomaineId = domaineId;
            }
        }

        /// <summary>
        /// Permet de changer les périmetres sur une feuille.
        /// </summary>
        /// <param name="feuilTrv">La feuille sélectionnée.</param>
        /// <param name="perimetreId">L'id du périmetre a changer.</param>
        public static void ChangerPerimetresFeuilTrv(FeuilleTravail feuilTrv, Guid perimetreId)
        {
            //Parcours de la version d'une feuille
            foreach (VersionFeuilTrv version in feuilTrv.ListeVersion)
            {
                // Only the scope changes on a sheet; its domain is not touched.
                version.PerimetreId = perimetreId;
            }
        }

        /// <summary>
        /// Permet d'ajouter les feuilles présentent sur un prog trv à la liste des feuilles à diffuser.
        /// </summary>
        /// <param name="listeFeuilleADiffuser"> La liste des feuilles à diffuser.</param>
        /// <param name="listeFeuilleSelectionnee"> La liste des feuilles sélectionnées.</param>
        /// <param name="version"> La version du prog trv courant.</param>
        public static void AjoutFeuilleDuProgADiffuser(List<FeuilleTravail> listeFeuilleADiffuser, List<FeuilleTravail> listeFeuilleSelectionnee, VersionProgTravail version)
        {
            //Parcours des branches de la version du prog trv courant.
            foreach (ProgTrvBranche branche in version.ListeBranches)
            {
                if (branche != null)
                {
                    //Verification branche détail feuille.
                    if (branche.TypeBranche.Equals(ProgTrvBrancheType.DetailFeuilleTravail) && listeFeuilleSelectionnee != null && branche.CaracteristiquesBranche != null && branche.CaracteristiquesBranche.FeuilleTrvAssociee != null)
                    {
                        //Récupération de la feuille associé.
                        FeuilleTravail feuilTrv = listeFeuilleSelectionnee.Find(f => f.IdFonctionnel.Equals(branche.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv));

                        // Contains stops duplicates when several branches point to the same sheet.
                        if (feuilTrv != null && listeFeuilleADiffuser != null && !listeFeuilleADiffuser.Contains(feuilTrv))
                            listeFeuilleADiffuser.Add(feuilTrv);
                    }
                }
            }
        }

        /// <summary>
        /// Permet de rechercher les domaines autorisés ayant le champ isarevise a vrai.
        /// </summary>
        /// <param name="listeDomaineAutorise">La liste des domaines autorisés.</param>
        /// <returns>Retourne la liste des domaines ayant isarevise a vrai.</returns>
        public static List<DomaineAutoriseParametrage> RechercherDomaineAutoriseIsareviseVrai(List<DomaineAutoriseParametrage> listeDomaineAutorise)
        {
            // Init. de la liste des domaines autorisés
            List<DomaineAutoriseParametrage> listeDomAutoriseIsarevise = new List<DomaineAutoriseParametrage>();

            // An empty input gives an empty new list, never null.
            if (listeDomaineAutorise.Count > 0)
            {
                foreach (DomaineAutoriseParametrage domaineAutorise in listeDomaineAutorise)
                {
                    if (domaineAutorise.EstIsarevise)
                    {
                        listeDomAutoriseIsarevise.Add(domaineAutorise);
                    }
                }
            }

            return listeDomAutoriseIsarevise;
        }

        /// <summary>
        /// Permet de determiner si le paramètre peut être rendu aux diffusions.
        /// </summary>
        /// <param name="parametrePerimetreId">Le périmètre de paramétrage.</param>
        /// <param name="domaineCourantPerimetreId">Le périmètre du domaine courant.</param>
        /// <param name="domaineParametre">Le domaine du paramétrage.</param>
        /// <param name="domaineCourant">Le domaine courant.</param>
        /// <param name="estPerimetreStandard">Le périmetre de paramétrage est-il standard.</param>
        /// <param name="transfererProprieteDomaine">Est ce utilisateur a legitimité transfert</param>
        /// <param name="estDomCourantDansListeDATrouve">Est ce que le domaine courant se trouve dans la liste des domaines autorisés.</param>
        /// <returns>Si le paramètre est autorisé à être rendu ou non.</returns>
        public static bool EstParametreAutoriseAEtreRemonte(Guid parametrePerimetreId, Guid domaineCourantPerimetreId,
            int domaineParametre, int domaineCourant, bool estPerimetreStandard, bool transfererProprieteDomaine, bool estDomCourantDansListeDATrouve)
        {
            // Init du tag RemonterParametre
            bool remonterParametre = false;

            // When the scopes differ and the scope is not standard, the same domain realigns the
            // local scope id so the final test passes; a different domain depends only on the
            // allowed-domain lookup.
            if (!parametrePerimetreId.IsEqual(domaineCourantPerimetreId) && !estPerimetreStandard)
            {
                // si le domaine du paramétrage égale au domaine courant
                if (domaineParametre.Equals(domaineCourant))
                {
                    // affecte le perimetre du domaine courant au paramétrage
                    parametrePerimetreId = domaineCourantPerimetreId;
                }
                else // si les domaines sont different
                {
                    // si le périmetre courant se trouve dans la liste des domaines autorisés
                    remonterParametre = estDomCourantDansListeDATrouve;
                }
            }
            
            // si le paramétrage peut être remonté.
            if (parametrePerimetreId.IsEqual(domaineCourantPerimetreId) || estPerimetreStandard || transfererProprieteDomaine || remonterParametre)
                return true;

            return false;
        }

        /// <summary>
        /// Permet de recherche le périmetre du domaine courant dans la liste des domaines autorisés paramétrage
        /// </summary>
        /// <param name="listeDomaineAutorise">La liste des domaines autorisés.</param>
        /// <param name="domaineIdCourant">L'Id du domaine courant.</param>
        /// <returns>Si le domaine courant se trouve dans la liste.</returns>
        public static bool EstDomaineCourantDansListeDomaineAutoriseParametrage(List<DomaineAutoriseParametrage> listeDomaineAutorise, int domaineIdCourant)
        {
            // init du tag
            bool estDomaineCourantDansListeDomainesAutorisesParam = false;

            // init du compteur 
            int i = 0;

            // A null or empty list gives false; the loop stops at the first match.
            if (!listeDomaineAutorise.IsNullOrEmpty())
            {
                // parcours des domaines 
                while (!estDomaineCourantDansListeDomainesAutorisesParam && (i < listeDomaineAutorise.Count))
                {
                    // si le domaine du parametrage se trouve dans la liste des domaines autorisaés par la legitimité
                    if (domaineIdCourant == listeDomaineAutorise[i].DomaineAutoriseId)
                    {
                        // mise à jour du tag
                        estDomaineCourantDansListeDomainesAutorisesParam = true;
                    }

                    // incrementation du  compteur
                    i++;
                }
            }

            return estDomaineCourantDansListeDomainesAutorisesParam;
        }
        /// <summary>
        /// Permet de rechercher le domaine cible de la remontée des paramétres
        /// </summary>
        /// <param name="perimetreIdDomaineCible">Le périmetre Id du domaine cible</param>
        /// <param name="domaineCourant">Le domaine courant</param>
        /// <param name="domaineCourantPerimetreId">Le périmetre Id du domaine courant</param>
        /// <param name="domaineDuPerimetreDuParametre">Le domaine du périmetre du paramétre</param>
        /// <param name="domaineCommun">Le domaine du périmetre commun</param>
        /// <param name="perimetreDiffusionElementCourant">Le périmetre courant du paramétre</param>
        /// <param name="dicoDroitsPerimetreBase">Le dictionnaire des droits LECTURE/ECRITURE</param>
        /// <returns>Le domaine cible de la remontée des paramétres</returns>
        public static BusinessResult<int> RechercheDomaineCibleRemontee(out Guid perimetreIdDomaineCible, int domaineCourant, Guid domaineCourantPerimetreId,
            int domaineDuPerimetreDuParametre, int domaineCommun, DiffusionPerimetre perimetreDiffusionElementCourant, Dictionary<Guid, DroitPerimetre> dicoDroitsPerimetreBase)
        {
            Guid perimetre;
            BusinessResult<int> resultat = new BusinessResult<int>();

            // Same value as Guid.Empty; used as the "no scope" id for the out parameter.
            perimetre = new Guid();

            // si le domaine du périmetre du paramétre est le même que le domaine courant
            if (domaineDuPerimetreDuParametre.Equals(domaineCourant))
            {
                // Same domain: the setting stays in the current domain and takes the current
                // domain's scope, with no rights lookup.
                resultat.Value = domaineCourant;
                perimetreIdDomaineCible = domaineCourantPerimetreId;
            }
            else
            {
                DroitPerimetre droitCourant = null;

                // No rights entry for the element's scope gives -1 and an empty scope id.
                if (dicoDroitsPerimetreBase.TryGetValue(perimetreDiffusionElementCourant.Id, out droitCourant))
                {
                    resultat.Value = DiffusionParametrageRules.DonnerDomaineParametrage(domaineDuPerimetreDuParametre, domaineCourant, droitCourant, domaineCommun);

                    // A setting whose scope domain is the common domain gets an empty scope id, so
                    // only the domain is carried over.
                    if (!domaineDuPerimetreDuParametre.Equals(domaineCommun))
                        perimetreIdDomaineCible = perimetreDiffusionElementCourant.Id;
                    else
                        perimetreIdDomaineCible = perimetre;

                }
                else
                {
                    resultat.Value = -1;
                    perimetreIdDomaineCible = perimetre;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de recherche le périmetre de paramétrage du domaine courant
        /// </summary>
        /// <param name="perimetreDomaineCourant">Le périmetre Id du domaine courant</param>
        /// <param name="domaineCourant">Le domaine courant</param>
        /// <param name="domaineDestination">Le domaine de destination</param>
        /// <param name="estPerimetreStandard">Le périmetre est-il de type standard ?</param>
        /// <returns>Le périmetre de paramétrage</returns>
        public static Perimetre RecherchePerimetreParametrage(Perimetre perimetreDomaineCourant, int domaineCourant, int? domaineDestination, bool estPerimetreStandard)
        {
            Perimetre perimetreParametrage = null;

            if (!estPerimetreStandard)
            {
                // A standard scope always returns null here; a non-standard one returns the
                // current scope only for a share to the current domain. A null destination never
                // matches.
                if (domaineDestination == domaineCourant)
                    perimetreParametrage = perimetreDomaineCourant;
            }

            return perimetreParametrage;
        }

        /// <summary>
        /// Permet de recherche le paraemtrage du périmetre du domaine courant
        /// </summary>
        /// <param name="estPerimetreStandard">Le périmetre est-il de type standard ?</param>
        /// <param name="domaineCourantId">Le domaine courant</param>
        /// <param name="domaineDestinationId">Le domaine de destination</param>
        /// <param name="domainePerimetreDuParametreId">Le paramétrage du périmetre du domaine</param>
        /// <returns>Le domaine du paramétrage</returns>
        public static int RechercheDomaineParametrage(bool estPerimetreStandard, int domaineCourantId, int domaineDestinationId, int domainePerimetreDuParametreId)
        {
            int domaineParametrage = domainePerimetreDuParametreId;

            // Standard scopes keep the domain of their scope; non-standard ones go to the
            // destination only if it is the current domain, otherwise -1.
            if (!estPerimetreStandard)
            {
                if (domaineDestinationId == domaineCourantId)
                    domaineParametrage = domaineDestinationId;
                else
                    domaineParametrage = -1;
            }

            return domaineParametrage;
        }
    }
}
