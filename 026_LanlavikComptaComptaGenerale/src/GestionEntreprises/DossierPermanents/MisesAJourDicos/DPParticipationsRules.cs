using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Entreprise = Lanlavik.CFGIP.General.Tiers.Entreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents.MisesAJourDicos 
{
    /// <summary>
    /// Classe contenant les règles du service de gestion des DPParticipations, en lien avec les dictionnaires comptables. 
    /// </summary>
    public static class DPParticipationsRules
    {
        #region Méthodes statiques de la classe
        /// <summary>
        /// Permet d'ordonnancer la liste des enregistrements sur la faite que l'entreprise courante soit la tête de groupe 
        /// et d'utiliser l'indice dès le départ.
        /// </summary>
        /// <param name="dicoExerciceEnregistrementTeteGroupe">Les enregistrements de tetes de groupe. 
        /// Le dictionnaire est strucutré de la façon suivante : Key = code de l'exercice, Value = l'enregistrement qui représente la tete de groupe à rechercher.</param>
        /// <param name="listeEnregistrement">Liste d'enregistrement a ordonnancer. Le code identifant de l'enregistrement sert d'indice.</param>
        /// <param name="gestionnaireIndice">le gestionnaire d'indices a utiliser pour reserver les indices.</param>
        /// <param name="listeExercice">Liste des exercices utilisés.</param>
        /// <returns>Retourne la liste d'enregistrement où l'entreprise courante possède l'indice 1.</returns>
        public static List<Enregistrement> OrdonnerListeEnregistrement(Dictionary<int, Enregistrement> dicoExerciceEnregistrementTeteGroupe,
            List<Enregistrement> listeEnregistrement, IGestionnaireIndices gestionnaireIndice, List<Exercice> listeExercice)
        {
            // A new list is built per financial year, so the output is grouped by year in order of
            // first appearance in the input.
            var listeResultat = new List<Enregistrement>();
            if (dicoExerciceEnregistrementTeteGroupe != null)
            {
                foreach (int codeExercice in listeEnregistrement.Select(e => e.Exercice).Distinct().ToList())
                {
                    //Récupération du groupe de l'exercice.
                    //Recherche de l'enregistrement concernant la tete de groupe.
                    var enregistrementsExercice =
                        listeEnregistrement.FindAll(e => e.Exercice == codeExercice);
                    // A year missing from the dictionary, or whose group head is absent or already
                    // at index 1, keeps its records in their incoming order.
                    Enregistrement enregistrementTeteGroupe;
                    if (dicoExerciceEnregistrementTeteGroupe.TryGetValue(codeExercice, out enregistrementTeteGroupe))
                    {
                        // The match is by reference equality unless the record type overrides
                        // equality, so the dictionary must hold the same instances as the list.
                        var teteGroupeTrouvee = enregistrementsExercice.Find(e => e == enregistrementTeteGroupe);
                        if(teteGroupeTrouvee != null && enregistrementTeteGroupe.Indice != 1)
                        {
                            // Find returns null if the year code is not in the list, and reading
                            // its Id would then throw.
                            Exercice exercice = listeExercice.Find(e => e.Code == codeExercice);
                            listeResultat.AddRange(OrdonnerListeEnregistrementExercice(enregistrementsExercice, teteGroupeTrouvee, gestionnaireIndice, exercice.Id));
                            continue;
                        }
                    }
                    listeResultat.AddRange(enregistrementsExercice);
                }
            }
            else
            {
                // Without a group-head dictionary the input list itself is returned, not a copy.
                listeResultat = listeEnregistrement;
            }

            return listeResultat;
        }
        
        /// <summary>
        /// Permet d'ordonnancer la liste des enregistrements en forçant l'indice de la tete de groupe à 1.
        /// </summary>
        /// <param name="listeEnregistrement">Liste d'enregistement à ordonnancer.</param>
        /// <param name="enregistrementTeteGroupe">L'enregistrement du dico représentant la tete de groupe à ordonnancer.</param>
        /// <param name="gestionnaireIndice">le gestionnaire d'indices utiliser pour reserver les indices.</param>
        /// <param name="idExercice">L'identifiant de l'exercice a utiliser pour la réservation d'indice. Un gestionnaire d'indice par exercice.</param>
        /// <returns></returns>
        private static List<Enregistrement> OrdonnerListeEnregistrementExercice(List<Enregistrement> listeEnregistrement, Enregistrement enregistrementTeteGroupe,
            IGestionnaireIndices gestionnaireIndice, Guid idExercice)
        {
            var listeResultat = new List<Enregistrement>();
            // The remaining records keep their relative order after the group head.
            var listeEnregistrementRestant = listeEnregistrement.Where(e => e != enregistrementTeteGroupe).ToList();
            // Captured before it is overwritten, because it decides which other records get
            // renumbered.
            var indiceOriginalEnregistrement = enregistrementTeteGroupe.Indice;

            //Tete de groupe prise en premier, et on libere son indice habituel.
            gestionnaireIndice.AjouterIndiceLibre(indiceOriginalEnregistrement, idExercice);
            // The group head is forced to index 1 without reserving it, so index 1 must not be
            // handed out by the index manager.
            enregistrementTeteGroupe.Indice = 1;
            listeResultat.Add(enregistrementTeteGroupe);

            //Pour les autres enregistrements, il faut travailler au cas où l'indice utilisé par l'ancien enregistrement de TG est libre.
            foreach (Enregistrement enregistrement in listeEnregistrementRestant)
            {
                // A record still at index 1, now held by the head, takes a free index. Records above
                // the freed index are renumbered: each releases its index and takes a free one, so
                // with the head at 3, a record at 5 can take 3 back.
                if (enregistrement.Indice == 1)
                {
                    enregistrement.Indice = gestionnaireIndice.ObtenirIndiceLibre(idExercice);
                }
                else if (enregistrement.Indice > indiceOriginalEnregistrement)
                {
                    gestionnaireIndice.AjouterIndiceLibre(enregistrement.Indice, idExercice);
                    enregistrement.Indice = gestionnaireIndice.ObtenirIndiceLibre(idExercice);
                }
                listeResultat.Add(enregistrement);
            }

            return listeResultat;
        }

        /// <summary>
        /// Permet de vérifier si le code du périmètre correspond au périmètre d'intégration fiscale
        /// </summary>
        /// <param name="codePerim">Le code du périmètre</param>
        /// <param name="perimetre">Le périmètre Fiscal</param>
        /// <returns></returns>
        public static bool EstPerimetreEgal(string codePerim, PerimetreIntegrationFiscale perimetre)
        {
            // The perimeter code is stored as the enum's numeric value in text form, so the
            // comparison is an exact, case-sensitive string match.
            return String.Equals(codePerim, EnumHelper.GetNumericValue(perimetre).ToString());
        }
        /// <summary>
        /// Permet de vérifier si le périmètre d'intégration fiscale est vide ou non
        /// </summary>
        /// <param name="participation"></param>
        /// <returns></returns>
        public static bool EstPerimetreVide(DPParticipation participation)
        {
            // Only the first financial year is checked; an empty year list throws.
            return participation.ParticipationExos[0].IntegratFiscCodePerim.IsNullOrEmpty();
        }

        /// <summary>
        /// Permet de definir si le noeud fiscal doit être traité pour un périmètre fiscal.
        /// </summary>
        /// <param name="perimetre">Le périmètre dont il faut vérifier l'appartenance.</param>
        /// <returns>True si le noeud fiscal doit être traitée pour le périmètre, false sinon.</returns>
        public static bool EstTraitementNoeudFiscalNecessaire(PerimetreIntegrationFiscale perimetre)
        {
            return perimetre == PerimetreIntegrationFiscale.TeteDeGroupe;
        }

        /// <summary>
        /// Permet de transformer une liste de <see cref="DPParticipation" /> en liste de dictionnaire de participation en supprimant les exercices non actifs.
        /// </summary>
        /// <param name="listeParticipation">Liste des participations a convertir.</param>
        /// <param name="listeEntrepriseParticipation">La liste des entreprises pour instancier les dictionnaires de participation</param>
        /// <param name="listeExoActifId">L'ensemble des exercices actifs pour pouvoir filter.</param>
        /// <returns>Retourne une liste de dictionnaire de participation.</returns>
        public static List<ParticipationDictionnaire> ConvertirListeParticipationEnListeParticipationDictionnaire(
            List<DPParticipation> listeParticipation, List<Entreprise> listeEntrepriseParticipation, List<Guid> listeExoActifId)
        {
            var listeParticipationDictionnaire = new List<ParticipationDictionnaire>();
            foreach (DPParticipation participation in listeParticipation)
            {
                FiltrerParticipationExoSurExercice(participation, listeExoActifId);
                // Participations with no matching company produce no entries, although their year
                // list has already been filtered.
                Entreprise entreprise = listeEntrepriseParticipation.Find(e =>
                    GuidHelper.IsEqual(((Tiers)e).Id, participation.Id));

                if (entreprise != null)
                {
                    // One dictionary entry per active year, each with its own deep copy so that
                    // narrowing the years of one entry leaves the others intact.
                    foreach (DPParticipationExo participationExo in participation.ParticipationExos)
                    {
                        DPParticipation participationTemporaire = participation.DeepCopy();
                        listeParticipationDictionnaire.Add(ObtenirParticipationDictionnaire(participationTemporaire, participationExo, entreprise));
                    }
                }
            }

            return listeParticipationDictionnaire;
        }
        /// <summary>
        /// Permet de convertir une participation en objet envoyé au client.
        /// </summary>
        /// <param name="participation">La participation en entrée.</param>
        /// <param name="dPParticipationExos">Les informations des participations sur les différents exercices.</param>
        /// <returns>La participation de type <see cref="DPParticipation" /> résultat.</returns>
        public static DPParticipation ConvertirParticipationEnDPParticipation(Participation participation, List<DPParticipationExo> dPParticipationExos)
        {
            var dPParticipation = new DPParticipation()
            {
                Id = participation.Id,
                NumSiren = participation.Entreprise?.Siren,
                // The participation carries no establishment, so its SIRET is not known here.
                NumSiret = null,
                Denom = participation.Entreprise?.Description?.Denomination,
                DtSortie = participation.Association?.DateSortie,
                DtDebutApplicn = participation.Association?.DateEntree,
                ParticipationExos = dPParticipationExos,
                AdrParticipation = RemplirAdresseDetail(participation.Entreprise?.Description?.AdresseSiegeSocial)
            };
            return dPParticipation;
        }
        /// <summary>
        /// Permet de convertir une adresse de type <see cref="Adresse" /> en adresse de type <see cref="DPAdresse" />.
        /// </summary>
        /// <param name="adresse">L'adresse d'origine.</param>
        /// <returns>L'adresse de type <see cref="DPAdresse" /> résultat.</returns>
        public static DPAdresse RemplirAdresseDetail(Adresse adresse)
        {
            // Throws if the address is null.
            var adrParticipation = new DPAdresse()
            {
                CodePostal = adresse.CodePostal,
                Ville = adresse.Commune,
                Departement = adresse.Departement,
                CodePays2 = adresse.Pays
            };
            //Remplissage de l'adressse détaillée
            string ligne1;
            string ligne2;
            string ligne3 = adresse.LibelleAdresse;
            // The address label is split on CRLF into at most three lines; anything after the
            // second break stays in line 3, including further breaks.
            if (!string.IsNullOrEmpty(ligne3))
            {
                if (ligne3.IndexOf("\r\n", StringComparison.Ordinal) != -1)
                {
                    ligne1 = ligne3.Substring(0, ligne3.IndexOf("\r\n", StringComparison.Ordinal));
                    ligne3 = ligne3.Substring(ligne3.IndexOf("\r\n", StringComparison.Ordinal) + 2);
                    if (ligne3.IndexOf("\r\n", StringComparison.Ordinal) != -1)
                    {
                        ligne2 = ligne3.Substring(0, ligne3.IndexOf("\r\n", StringComparison.Ordinal));
                        ligne3 = ligne3.Substring(ligne3.IndexOf("\r\n", StringComparison.Ordinal) + 2);
                    }
                    else
                    {
                        ligne2 = ligne3;
                        ligne3 = string.Empty;
                    }
                }
                else
                {
                    ligne1 = ligne3;
                    ligne2 = string.Empty;
                    ligne3 = string.Empty;
                }
            }
            else
            {
                ligne1 = string.Empty;
                ligne2 = string.Empty;
                ligne3 = string.Empty;
            }
            //Complément adresse: la ligne 3 de l'adresse est ajoutée au complément d'adresse.
            string complement;
            // Line 3 goes in front of the complement with a space; a null complement then leaves a
            // trailing space.
            if (!string.IsNullOrEmpty(ligne3))
            {
                complement = ligne3 + ' ' + adresse.Complement;
            }
            else
            {
                complement = adresse.Complement ?? string.Empty;
            }
            //En cas d'enregistrement d'un retour à la ligne dans Sttetab, on remplace par un espace
            complement = complement.Replace("\r\n", " ");
            string numeroVoie;
            string ligne1Extension;
            string rue;
            // Only line 1 is split into number, extension and street; Ligne1 itself keeps the full
            // text.
            ExtraitInformationsAdresse(ligne1, out numeroVoie, out ligne1Extension, out rue);
            //Remplissage de l'adresse
            adrParticipation.Ligne1 = ligne1;
            adrParticipation.Ligne2 = ligne2;
            adrParticipation.Ligne3 = complement;
            // #135658 - Gestion des extensions d'adresse dans la migration des entreprises
            adrParticipation.NumeroVoie = numeroVoie;
            adrParticipation.Ligne1Extension = ligne1Extension;
            adrParticipation.Rue = rue;
            return adrParticipation;
        }
        /// <summary>
        /// Permet de filtrer la liste des participations du dico pour avoir que les exercices actifs.
        /// </summary>
        /// <param name="participation">La participation a filtrer.</param>
        /// <param name="listeExerciceId">La liste des exercices actifs permettant de filtrer.</param>
        private static void FiltrerParticipationExoSurExercice(DPParticipation participation, List<Guid> listeExerciceId)
        {
            // Replaces the list in place, so the caller's participation is modified.
            participation.ParticipationExos = participation.ParticipationExos
                .Where(p => listeExerciceId.Contains(p.PeriodeId)).ToList();
        }
        /// <summary>
        /// Permet d'extraire le numéro de voie, l'extension et la rue de l'adresse en entrée.
        /// </summary>
        /// <param name="adresse">L'adresse contenant les informations nécessaires.</param>
        /// <param name="numero">Le numéro de la voie.</param>
        /// <param name="extension">La particule complémentaire.</param>
        /// <param name="rue">Le reste de la rue.</param>
        public static void ExtraitInformationsAdresse(string adresse, out string numero, out string extension, out string rue)
        {
            numero = string.Empty;
            extension = string.Empty;
            rue = string.Empty;
            string adresseTemp = adresse;
            // Trimmed first so leading spaces don't hide the street number.
            if (!string.IsNullOrEmpty(adresseTemp))
            {
                adresseTemp = adresseTemp.Trim();
            }
            if (!string.IsNullOrEmpty(adresseTemp))
            {
                int taille = adresseTemp.Length;
                int i = 0;
                bool termine = false;
                var builder = new System.Text.StringBuilder();
                // The number is the run of ASCII digits at the start; "12B rue X" gives "12" and
                // continues at "B".
                while (i < taille && termine == false)
                {
                    if (adresseTemp[i] >= '0' && adresseTemp[i] <= '9')
                    {
                        builder.Append(adresseTemp[i]);
                        i++;//On va chercher le caractère suivant.
                    }
                    else
                    {
                        termine = true;
                    }
                }
                numero = builder.ToString();

                //Récupération de la rue: en fonction du num de voie récupéré
                //On retire le numero de voie dans le cas où il existe, donc on a une chaine > 0
                //On vérifie également que l'on a pas un num de voie qui fait la même taille que la rue (cas d'un code postal en RUE...)
                if (i < taille)
                {
                    ExtractionExtentionAdresse(ref extension, adresseTemp, ref i);
                    //On a une rue, on l'extrait.
                    rue = adresseTemp.Substring(i, taille - i);
                }
            }
        }
        /// <summary>
        /// Permet d'extraire l'extension de l'adresse principale.
        /// </summary>
        /// <param name="extension">Extension en cours de récupération.</param>
        /// <param name="adresseTemp">Adresse temporaire contenant l'ensemble des informations.</param>
        /// <param name="i">L'indice courant de la chaine de caractère.</param>
        private static void ExtractionExtentionAdresse(ref string extension, string adresseTemp, ref int i)
        {
            // Skips one separating space only; further spaces end up at the start of the street.
            if (adresseTemp[i] == ' ')
            {
                i++;
            }
            //bis, Ter, Qua, Qui.
            if (adresseTemp.Length >= i + 4)
            {
                string premiers4 = adresseTemp.Substring(i, 4);
                //bis
                if (string.Equals(premiers4, "bis ", StringComparison.OrdinalIgnoreCase))
                {
                    extension = "Bis";
                    i = i + 4;
                }
                //ter
                else if (string.Equals(premiers4, "ter ", StringComparison.OrdinalIgnoreCase))
                {
                    extension = "Ter";
                    i = i + 4;
                }
                //Qua
                else if (string.Equals(premiers4, "qua ", StringComparison.OrdinalIgnoreCase))
                {
                    extension = "Qua";
                    i = i + 4;
                }
                //Qui
                else if (string.Equals(premiers4, "qui ", StringComparison.OrdinalIgnoreCase))
                {
                    extension = "Qui";
                    i = i + 4;
                }
            }
            //quater
            if (adresseTemp.Length >= i + 7 && string.Equals(adresseTemp.Substring(i, 7), "quater ", StringComparison.OrdinalIgnoreCase))
            {
                extension = "Quater";
                i = i + 7;
            }
        }
        /// <summary>
        /// Permet d'instancier un dictionnaire participation en fonction des params en entrées.
        /// </summary>
        /// <param name="participation">La participation à ajouter.</param>
        /// <param name="participationExo">L'information pour l'exercice en cours.</param>
        /// <param name="entreprise">L'entreprise associé à la participation.</param>
        /// <returns>Un dictionnaire de participation utilisé pour la migration</returns>
        private static ParticipationDictionnaire ObtenirParticipationDictionnaire(DPParticipation participation, DPParticipationExo participationExo, Entreprise entreprise)
        {
            // Mutates the copy passed in, which is why the caller deep-copies before each call.
            participation.ParticipationExos = new List<DPParticipationExo>() { participationExo };

            var participationDictionnaire = new ParticipationDictionnaire();
            ((EntrepriseDictionnaire)participationDictionnaire).Entreprise = entreprise;
            participationDictionnaire.Participation = participation;
            return participationDictionnaire;
        }

        /// <summary>
        /// Permet de convertir un noeud fiscal entreprise ( entreprise associé à l'option fiscal intégrée ) en participation pour la migration au sein du dossier permanent courant.
        /// </summary>
        /// <param name="dpEntreprise">Las fiche de dossier permanent de l'entreprise concernée.</param>
        /// <param name="entreprise">L'entreprise concernée associée au noeud fiscal.</param>
        /// <param name="listeExerciceActif">La liste des exercices actif.</param>
        /// <returns>La participation associée au valeur du noeud fiscal de l'entreprise en entrée de méthode.</returns>
        public static DPParticipation ConvertirNoeudFiscalEntrepriseEnDPParticipation(DPEntreprise dpEntreprise, Entreprise entreprise, List<Exercice> listeExerciceActif)
        {
            List<DPParticipationExo> dpParticipationExosAMigrer = ObtenirListeDPParticipationExosDepuisExercicesActifs(entreprise, listeExerciceActif);
            var participation = new DPParticipation
            {
                Denom = entreprise.Description.Denomination,
                DtDebutApplicn = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree,
                DtSortie = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie,
                NumSiren = entreprise.Siren,
                NumSiret = dpEntreprise.NumeroSiret,
                Id = ((Tiers)entreprise).Id,
                CodeSttSoc = EnumHelper.GetDataValue(entreprise.Description.TypeEntreprise),
                LibSttSoc = EnumHelper.GetResourceString(entreprise.Description.TypeEntreprise),
                AdrParticipation = RemplirAdresseDetail(entreprise.Description.AdresseSiegeSocial),
                ParticipationExos = dpParticipationExosAMigrer
            };
            return participation;
        }
        /// <summary>
        /// Permet d'obtenir la liste des participations associées aux exercices fiscaux actifs en entrée.
        /// </summary>
        /// <param name="entreprise">L'entreprise pour laquelle on veut connaître sa valeur du noeud fiscale pour chaque exercice actif.</param>
        /// <param name="listeExerciceActif">La liste des exercices actif.</param>
        /// <returns>La liste des participations aux exercices actifs de l'entreprise.</returns>
        private static List<DPParticipationExo> ObtenirListeDPParticipationExosDepuisExercicesActifs(Entreprise entreprise, List<Exercice> listeExerciceActif)
        {
            var listeDpParticipationExo = new List<DPParticipationExo>();
            // Every active year gets the same perimeter and dates from the company's current tax
            // consolidation; the holding percentages are set to zero.
            foreach (Guid exerciceId in listeExerciceActif.ConvertAll(exercice => exercice.Id))
            {
                var dPParticipationExo = new DPParticipationExo()
                {
                    PeriodeId = exerciceId,
                    IntegratFiscCodePerim =
                        EnumHelper.GetNumericValue(entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale.Value).ToString(),
                    IntegratFisclibPerim =
                        EnumHelper.GetResourceString(entreprise.Description.InformationsFiscales.IntegrationFiscale.PerimetreIntegrationFiscale.Value),
                    IntegratFiscDtEntree = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateEntree,
                    IntegratFiscDtSortie = entreprise.Description.InformationsFiscales.IntegrationFiscale.DateSortie,
                    IntegratFiscPourcDetnDir = 0,
                    IntegratFiscPourcDetnGrpe = 0,
                    IntegratFiscPourcDetnIndir = 0
                };
                listeDpParticipationExo.Add(dPParticipationExo);
            }
            return listeDpParticipationExo;
        }
        /// <summary>
        /// Permet de vérifier si l'entreprise en entrée est une tête de groupe.
        /// </summary>
        /// <param name="entreprise">L'entreprise qu'il faut vérifier a quel perimetre fiscal elle appartient. Null permet de gérer les cas exceptionnels.</param>
        /// <returns>True si l'entreprise est une tête de groupe, false sinon.</returns>
        public static bool VerifierEntrepriseEstTeteDeGroupe(Entreprise entreprise)
        {
            // A null company or any missing level in the chain gives false instead of throwing.
            return entreprise != null && entreprise.Description
                       ?.InformationsFiscales?.IntegrationFiscale?.PerimetreIntegrationFiscale == PerimetreIntegrationFiscale
                       .TeteDeGroupe;
        }

        /// <summary>
        /// Permet de vérifier si la participation est une filiale intégrée correspondant au client du dossier courant.
        /// </summary>
        /// <param name="participation">La participation à vérifier.</param>
        /// <param name="codePerim">Le code du périmètre fiscal.</param>
        /// <param name="idClient">Gère le cas d'une filiale intégrée dans son propre groupe.</param>
        /// <returns>True si la participation est une filiale intégrée du dossier courant, false sinon.</returns>
        public static bool EstFilialeIntegreeDossierCourant(DPParticipation participation, string codePerim, Guid idClient)
        {
            // Only the tracked-subsidiary perimeter code can match; every other code returns
            // false.
            if (String.Equals(codePerim, EnumHelper.GetNumericValue(PerimetreIntegrationFiscale.TeteDeGroupe).ToString()))
            {
                //Cas particulier pour gérer si la fiche client du dossier permanent courant n'est pas dans le même périmètre fiscal quand la valeur du noeud fiscal est à filiale intégrée.
                return participation != null &&  participation.Id == idClient;
            }

            return false;
        }

        /// <summary>
        /// Permet de retourner la chaine de caractères représentant le numéro de voie avec la rue.
        /// </summary>
        /// <param name="numeroVoie">Le numéro de voie</param>
        /// <param name="rue">La chaine de caractère représentant la rue.</param>
        /// <returns>La chaine de caractères représentant le numéro de voie avec la rue.</returns>
        public static string NumeroVoieEtRue(string numeroVoie, string rue)
        {
            // Without a number the street is returned alone, with no leading space.
            return !String.IsNullOrEmpty(numeroVoie) ? $"{numeroVoie} {rue}" : rue;
        }

        /// <summary>
        /// Permet de vérifier si la valeur variable fait partie du dictionnaire participations.
        /// </summary>
        /// <param name="participation">le dictionnaire participation.</param>
        /// <param name="valeurVariable">La valeur variable dico dont il faut vérifier son appartenance à la participation.</param>
        /// <returns>True si la valeur variable à comme exercice id l'id de la valeur variable de la participation et si sa valeur équivaut au numéro de la participation, false sinon.</returns>
        public static bool EstValeurVariableNGUIDCorrespondantAParticipation(ParticipationDictionnaire participation, ValeurVariableDico valeurVariable)
        {
            // The identifier is compared as text ignoring case; Exercice.Value throws when the
            // value has no year.
            return StringHelper.EqualsIgnoreCase(((EntrepriseDictionnaire)participation).Id.ToString(), valeurVariable.Valeur.ToString())
                && GuidHelper.IsEqual(((EntrepriseDictionnaire)participation).PeriodeId, valeurVariable.Exercice.Value);
        }
        #endregion
    }
}
