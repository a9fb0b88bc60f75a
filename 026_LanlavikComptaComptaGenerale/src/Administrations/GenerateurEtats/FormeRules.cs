using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Rules to copy, convert, compare and number report layouts (Forme, ParamForme, CForme) and
    /// their versions.
    /// </summary>
    public static class FormeRules
    {
        /// <summary>
        /// Constante représentant le numéro de la version par défaut d'une Forme
        /// </summary>
        public static readonly string CstVersionForme = "1.0";

        /// <summary>
        /// Permet de retourner la version courante à afficher
        /// La priorité est la suivante : À partir d'une version brouillon, puis d'une version publiée et enfin à partir de la plus récemment modifiée quel que soit l'état
        /// </summary>
        /// <param name="listeVersion">La liste des versions</param>
        /// <returns>La version courrante à afficher</returns>
        public static VersionForme DonnerVersionAAfficher(List<VersionForme> listeVersion)
        {
            return GEVersionBaseRules.DonnerVersionAAfficher(listeVersion);
        }

        /// <summary>
        /// Copies the version and its lists. With instancesIdentiques true each ClasseMetier entry
        /// keeps its Id; with false each gets a new Guid, so the copy can be stored beside the
        /// original. Null lists stay null rather than becoming empty.
        /// </summary>
        public static VersionForme DupliquerVersionForme(VersionForme source, bool instancesIdentiques)
        {
            VersionForme destination = new VersionForme();
            GEVersionBaseRules.CopierVersionBase(source, destination);
            destination.AccepteHautDocument = source.AccepteHautDocument;
            destination.AccepteBasDocument = source.AccepteBasDocument;
            destination.EstSommaire = source.EstSommaire;
            destination.Image1 = source.Image1 == null ? null : String.Copy(source.Image1);
            destination.Image2 = source.Image2 == null ? null : String.Copy(source.Image2);
            destination.LangueId = source.LangueId;
            if (source.DroitModule != null)
            {
                destination.DroitModule = new List<string>();
                foreach (string droit in source.DroitModule)
                {
                    destination.DroitModule.Add(String.Copy(droit));
                }
            }
            else
            {
                destination.DroitModule = null;
            }
            if (source.ClasseMetier != null)
            {
                destination.ClasseMetier = new List<VersionFormeClasseMetier>();
                foreach (VersionFormeClasseMetier classe in source.ClasseMetier)
                {
                    destination.ClasseMetier.Add(new VersionFormeClasseMetier() { Id = instancesIdentiques ? classe.Id : Guid.NewGuid(), ClasseMetier = classe.ClasseMetier, EstIterable = classe.EstIterable, EstIterableMultiPeriode = classe.EstIterableMultiPeriode });
                }
            }
            else
            {
                destination.ClasseMetier = null;
            }
            return destination;
        }

        /// <summary>
        /// Incrémente le numéro de version
        /// </summary>
        /// <param name="numeroVersion">Numéro de version avant l'incrémentation</param>
        /// <param name="listeVersion">listeVersion</param>
        /// <returns>Numéro de version incrémenté</returns>
        public static string IncrementerNumeroVersion(string numeroVersion, List<string> listeVersion)
        {
            string resultat = string.Empty;
            const char chiffre9 = '9';
            if (!numeroVersion.IsNullOrEmpty())
            {
                int positionCourante = numeroVersion.Length - 1;
                bool traiter = false;
                resultat = numeroVersion;
                while (!traiter && positionCourante >= 0)
                {
                    char valeurEnCours = numeroVersion[positionCourante];
                    if (!Char.IsDigit(valeurEnCours))
                    {
                        traiter = true;
                        resultat = positionCourante < numeroVersion.Length - 1 ? resultat.Insert(positionCourante + 1, "1") : string.Empty;
                    }
                    else if (valeurEnCours.Equals(chiffre9))
                    {
                        // Only trailing 9s have been turned into 0 so far, so the last remaining
                        // "9" is the one at positionCourante.
                        resultat = resultat.ReplaceLast("9", "0");
                        positionCourante--;
                    }
                    else
                    {
                        int valeurChiffre = int.Parse(valeurEnCours.ToString(), CultureInfo.CurrentCulture);
                        valeurChiffre++;
                        resultat = resultat.Remove(positionCourante, 1);
                        resultat = resultat.Insert(positionCourante, valeurChiffre.ToString(CultureInfo.CurrentCulture));
                        traiter = true;
                    }
                }
                // Below zero only when every character was a 9, so a leading 1 is needed for the
                // carry.
                if (positionCourante < 0)
                {
                    resultat = "1" + resultat;
                }
                // On a clash with an existing number, restarts from the largest existing number
                // and recurses until the result is free. Numbers are compared part by part as
                // numeric values.
                if (listeVersion.Contains(resultat))
                {
                    resultat = listeVersion.Where(v => v != null).Aggregate((max, v) => ComparerNumerosVersion(v, max) > 0 ? v : max);
                    resultat = IncrementerNumeroVersion(resultat, listeVersion);
                }
            }
            return resultat;
        }

        private static int ComparerNumerosVersion(string version1, string version2)
        {
            string[] parties1 = version1.Split('.');
            string[] parties2 = version2.Split('.');
            for (int i = 0; i < Math.Min(parties1.Length, parties2.Length); i++)
            {
                string partie1 = parties1[i].TrimStart('0');
                string partie2 = parties2[i].TrimStart('0');
                int comparaison = partie1.Length != partie2.Length ? partie1.Length.CompareTo(partie2.Length) : string.CompareOrdinal(partie1, partie2);
                if (comparaison != 0)
                {
                    return comparaison;
                }
            }
            return parties1.Length.CompareTo(parties2.Length);
        }

        /// <summary>
        /// Méthode permettant de migrer une CForme afin d'avoir une ParamForme
        /// </summary>
        /// <param name="formeATransformer">La CForme à transformer</param>
        /// <param name="perimetreId">Le perimetreId</param>
        /// <param name="domaineId">Le domaineId</param>
        /// <returns>La ParamForme</returns>
        public static ParamForme MigrerCForme(CForme formeATransformer, Guid perimetreId, int domaineId)
        {
            ParamForme paramForme = null;
            if (formeATransformer != null)
            {
                paramForme = new ParamForme()
                {
                    PerimetreId = perimetreId,
                    TypeForme = formeATransformer.TypeForme,
                    Code = formeATransformer.Code,
                    DomaineId = domaineId,
                    TypeEtatCible = null,
                    CategorieRevenuId = null,
                    FormePropriete = TransformeEnProprieteForme(formeATransformer.Format),
                    CollaCreation = "Lanlavik", // Ne sert pas en base pour la v5 d'BellatroPFC
                    DateCreation = formeATransformer.DateModification,
                    DateModif = formeATransformer.DateModification,
                    EstObsolete = false,
                    Libelle = formeATransformer.Libelle,
                    EstStructure = formeATransformer.Structure == 1,
                    EstUtilisableUniquementAppli = EstUtilisableUniquementApplication(formeATransformer),
                    Versions = new List<VersionForme> 
                    { 
                        new VersionForme 
                        {
                            NumeroVersion = CstVersionForme,    // Ne sert a rien de faire une conversion de l'ancienVersion (identifiant numérique obssolète) 
                            LangueId = TransformeEnLangue(formeATransformer.Langue), 
                            Statut = StatutVersion.Archivee, 
                            DateCreation = formeATransformer.DateModification, 
                            DateModification = formeATransformer.DateModification, 
                            Libelle = "V1 Migration",
                            AccepteBasDocument = formeATransformer.AccepteStructureBD,
                            AccepteHautDocument = formeATransformer.AccepteStructureHD,
                            Image1 = formeATransformer.Image1,
                            Image2 = formeATransformer.Image2,
                            DroitModule = TransformeEnListeModule(formeATransformer.DroitModule),
                            ClasseMetier = new List<VersionFormeClasseMetier>(),
                            EstSommaire = false 
                        } 
                    }
                };
            }
            return paramForme;
        }

        /// <summary>
        /// Transforme un format en une propriété de forme (utilisateur, ou standard)
        /// </summary>
        /// <param name="format">Le format de la forme</param>
        /// <returns>Retourne la propriété de la forme (utilisateur, ou standard)</returns>
        private static ProprieteForme TransformeEnProprieteForme(short? format)
        {
            ProprieteForme proprieteForme = ProprieteForme.Standard;
            if (format.HasValue)
            {
                proprieteForme = format.Value == 1 ? ProprieteForme.Utilisateur : ProprieteForme.Standard;
            }
            return proprieteForme;
        }

        /// <summary>
        /// Transforme la chaine de caractère représentant tous les modules fonctionnels d'une forme en une liste
        /// </summary>
        /// <param name="modulesFonctionnels">Les modules foncitonnels sous forme de chaine</param>
        /// <returns>Retourne la liste des modules fonctionnels</returns>
        private static List<string> TransformeEnListeModule(string modulesFonctionnels)
        {
            List<string> listeModule = new List<string>();
            if (!string.IsNullOrEmpty(modulesFonctionnels))
            {
                listeModule = modulesFonctionnels.Split(';').ToList<string>();
            }
            return listeModule;
        }

        /// <summary>
        /// Transforme la langue d'une CForme, exemple Langue = 'FR'
        /// La langue UniversalXml doit debutee par une majuscule e.g. = 'Fr'
        /// </summary>
        /// <param name="codeLangueCForme">La langue de la CForme</param>
        /// <returns>Retourne la langue transformee</returns>
        private static LangueApplication? TransformeEnLangue(string codeLangueCForme)
        {
            LangueApplication? langue = null;
            if (!string.IsNullOrEmpty(codeLangueCForme))
            {
                switch (codeLangueCForme.ToUpper(CultureInfo.InvariantCulture))
                {
                    case "DE":
                        langue = LangueApplication.Alle;
                        return langue;
                    case "EN":
                        langue = LangueApplication.En;
                        return langue;
                    case "ES":
                        langue = LangueApplication.Es;
                        return langue;
                    case "FR":
                        langue = LangueApplication.Fr;
                        return langue;
                    case "IT":
                        langue = LangueApplication.It;
                        return langue;
                    case "NL":
                        langue = LangueApplication.Nl;
                        return langue;
                    case "PT":
                        langue = LangueApplication.Por;
                        return langue;
                }
            }
            return langue;
        }

        /// <summary>
        /// Indique si la CForme doit être utilisée uniquement en contexte d'application
        /// </summary>
        /// <param name="forme">la forme à tester</param>
        /// <returns>true s'il faut l'utiliser uniquement en contexte d'application, false sinon</returns>
        private static bool EstUtilisableUniquementApplication(CForme forme)
        {
            bool utilisableUniquementApplication = false;
            string[] listeFormeTrespecifique = new string[] { "ACACT", "GLPC", "JXJNX", "IMECA", "IMPC", "STPAR", 
                                                                "FORMEBASE" /* Debug */, "FORMEBASEP" /* Debug */, "FORMEVIDE" /* Debug */, "FORMEVIDET" /* Debug */,
                                                                "IMPFR" /* Debug */, "IMSIM4" /* Debug */, "GLINFOT" /* Debug */, "GLINFOL" /* Debug */ };
            if (forme != null)
            {
                utilisableUniquementApplication = forme.Propriete == TypePropriete.IS
                    && listeFormeTrespecifique.Where(c => c.EqualsIgnoreCase(forme.Code)).Any();
            }
            return utilisableUniquementApplication;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le type du message d'erreur
        /// </summary>
        /// <param name="typeErreur">Le type d'erreur</param>
        /// <returns>Le type du message d'erreur</returns>
        public static string ObtenirTypeMessageErreur(int typeErreur)
        {
            string typeMessageErreur = null;
            switch (typeErreur)
            {
                case 1:
                    typeMessageErreur = "VariableInconnu";
                    break;
                case 2:
                    typeMessageErreur = "CorrespondanceMultiple";
                    break;
                case 3:
                    typeMessageErreur = "NouvelleForme";
                    break;
                case 4:
                    typeMessageErreur = "ErreurSyntaxe";
                    break;
                case 5:
                    typeMessageErreur = "Exception";
                    break;
                case 6:
                    typeMessageErreur = "ErreurTraitementChamp";
                    break;
                case 7:
                    typeMessageErreur = "DoublonCorrespChampDetail";
                    break;
            }

            return "ComptaGenerale.Administrations.GenerateurEtats.MigrateurFormeForm." + typeMessageErreur;
        }

        /// <summary>
        /// Transformation d'un paramForme en forme
        /// </summary>
        /// <param name="paramForme">Le paramForme a transformer</param>
        /// <param name="numeroVersion">Le numero de version à transformer</param>
        /// <returns>Le forme transformer</returns>
        public static Forme ParamFormeVersForme(ParamForme paramForme, string numeroVersion)
        {
            Forme forme = new Forme()
            {
                PerimetreId = paramForme.PerimetreId,
                TypeForme = paramForme.TypeForme,
                Code = String.Copy(paramForme.Code),
                DomaineId = paramForme.DomaineId,
                Libelle = paramForme.Libelle == null ? null : String.Copy(paramForme.Libelle),
                FormePropriete = paramForme.FormePropriete,
                DateCreation = paramForme.DateCreation,
                CollaCreation = String.Copy(paramForme.CollaCreation),
                DateModif = paramForme.DateModif,
                CategorieRevenuId = paramForme.CategorieRevenuId == null ? null : String.Copy(paramForme.CategorieRevenuId),
                EstObsolete = paramForme.EstObsolete,
                TypeEtatCible = paramForme.TypeEtatCible,
                EstStructure = paramForme.EstStructure,
                EstUtilisableUniquementAppli = paramForme.EstUtilisableUniquementAppli,
                Version = DupliquerVersionForme(paramForme.Versions.First(version => version.NumeroVersion.Equals(numeroVersion)), true)
            };
            return forme;
        }

        /// <summary>
        /// Migration d'une CForme vers une forme directement
        /// </summary>
        /// <param name="formeATransformer">Le CForme a transformer</param>
        /// <param name="perimetreId">Le perimetreId</param>
        /// <param name="domaineId">Le domaineId</param>
        /// <returns>Le forme migrée</returns>
        public static Forme CFormeVersForme(CForme formeATransformer, Guid perimetreId, int domaineId)
        {
            ParamForme paramForme = MigrerCForme(formeATransformer, perimetreId, domaineId);
            return ParamFormeVersForme(paramForme, FormeRules.CstVersionForme);
        }

        /// <summary>
        /// Transformation d'une forme en param forme
        /// </summary>
        /// <param name="formeATransformer">La forme a transformer</param>
        /// <returns>Le paramForme transforme</returns>
        public static ParamForme FormeVersParamForme(Forme formeATransformer)
        {

            ParamForme paramForme = null;
            if (formeATransformer != null)
            {
                paramForme = new ParamForme()
                {
                    PerimetreId = formeATransformer.PerimetreId,
                    TypeForme = formeATransformer.TypeForme,
                    Code = formeATransformer.Code,
                    DomaineId = formeATransformer.DomaineId,
                    Libelle = formeATransformer.Libelle,
                    FormePropriete = formeATransformer.FormePropriete,
                    DateCreation = formeATransformer.DateCreation,
                    CollaCreation = formeATransformer.CollaCreation,
                    DateModif = formeATransformer.DateModif,
                    CategorieRevenuId = formeATransformer.CategorieRevenuId,
                    EstObsolete = formeATransformer.EstObsolete,
                    TypeEtatCible = formeATransformer.TypeEtatCible,
                    EstStructure = formeATransformer.EstStructure,
                    EstUtilisableUniquementAppli = formeATransformer.EstUtilisableUniquementAppli,
                    Versions = new List<VersionForme>() { formeATransformer.Version }
                };
            }
            return paramForme;
        }

        /// <summary>
        /// Méthode permettant de dupliquer une forme
        /// </summary>
        /// <param name="forme">La forme à dupliquer</param>
        /// <returns>Une copie de la forme</returns>
        public static Forme DupliquerForme(Forme forme)
        {
            Forme dupliquer = new Forme()
            {
                PerimetreId = forme.PerimetreId,
                TypeForme = forme.TypeForme,
                Code = String.Copy(forme.Code),
                DomaineId = forme.DomaineId,
                Libelle = forme.Libelle == null ? null : String.Copy(forme.Libelle),
                FormePropriete = forme.FormePropriete,
                DateCreation = forme.DateCreation,
                CollaCreation = String.Copy(forme.CollaCreation),
                DateModif = forme.DateModif,
                CategorieRevenuId = forme.CategorieRevenuId == null ? null : String.Copy(forme.CategorieRevenuId),
                EstObsolete = forme.EstObsolete,
                TypeEtatCible = forme.TypeEtatCible,
                EstStructure = forme.EstStructure,
                EstUtilisableUniquementAppli = forme.EstUtilisableUniquementAppli,
                Version = DupliquerVersionForme(forme.Version, false),
            };
            return dupliquer;
        }

        /// <summary>
        /// Vérifie si la liste des formes a vérifier est absentes ou présentes dans les listes des formes
        /// </summary>
        /// <param name="listeFormeAVerifier">La listes des formes a vérifier</param>
        /// <param name="listeFormeEnBase">La liste des formes</param>
        /// <returns>Retourne la liste des formes absentes</returns>
        public static List<ParamForme> VerifierFormesAbsentes(List<ParamForme> listeFormeAVerifier, List<ParamForme> listeFormeEnBase)
        {
            List<ParamForme> listeFormeResultat = new List<ParamForme>();
            if (!listeFormeAVerifier.IsNullOrEmpty())
            {
                listeFormeResultat = listeFormeAVerifier.Where(f => !EstFormeDansListe(f, listeFormeEnBase)).ToList();
            }
            return listeFormeResultat;
        }

        /// <summary>
        /// Vérifie si une forme est présente dans un liste de formes
        /// </summary>
        /// <param name="formeAVerifier">La forme a vérifiée</param>
        /// <param name="listeForme">La liste de formes</param>
        /// <returns>True si la forme est présente dans la liste des formes sinon false</returns>
        public static bool EstFormeDansListe(ParamForme formeAVerifier, List<ParamForme> listeForme)
        {
            bool formeTrouve = false;
            if(!listeForme.IsNullOrEmpty())
            {
                formeTrouve = listeForme.Find(f => EstFormesIdentiques(f, formeAVerifier)) !=null;
            }
            return formeTrouve;
        }

        /// <summary>
        /// Compare deux formes entre elles
        /// </summary>
        /// <param name="forme1">La première forme</param>
        /// <param name="forme2">La deuxième forme</param>
        /// <returns>True si les deux formes sont identique sinon false</returns>
        public static bool EstFormesIdentiques(ParamForme forme1, ParamForme forme2)
        {
            bool formesIdentique = forme1 == null && forme2 == null;
            if(forme1 != null && forme2 != null)
            {
                formesIdentique = forme1.PerimetreId.IsEqual(forme2.PerimetreId)
                    && forme1.Code.EqualsIgnoreCase(forme2.Code)
                    && forme1.TypeForme == forme2.TypeForme; 
            }
            return formesIdentique;
        }
    }
}
