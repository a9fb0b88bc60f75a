using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Classe de gestion des règles de transfert poste serveur
    /// </summary>
    public static partial class TransfertPSRules
    {
        /// <summary>
        /// Nom du dossier de transfert du programme de Transfert
        /// </summary>
        public static readonly string NomDossierProgrammeTransfert = "Maj";

        /// <summary>
        /// Nom du fichier de paramétrage du transfert poste
        /// </summary>
        public static readonly string NomFichierParametrageTransfertP = "ParametrageTP.xml";

        /// <summary>
        /// Nom du fichier de paramétrage du transfert serveur
        /// </summary>
        public static readonly string NomFichierParametrageTransfertS = "ParametrageTS.xml";

        /// <summary>
        /// Nom du fichier de paramétrage du transfert poste en cas de transfert web
        /// </summary>
        public static readonly string NomFichierParametrageWebTransfertP = "ParametrageWTP.xml";

        /// <summary>
        /// Nom du fichier de paramétrage du transfert serveur en cas de transfert web
        /// </summary>
        public static readonly string NomFichierParametrageWebTransfertS = "ParametrageWTS.xml";

        /// <summary>
        /// Nom du répertoire des rapports des transferts Poste/Serveur
        /// </summary>
        public static readonly string RepertoireRapportTransfert = "Transfert";

        /// <summary>
        /// Nom du sous-répertoire du nom du répertoire des rapports des transferts Poste/Serveur
        /// </summary>
        public static readonly string SousRepertoireRapportTransfert = "Log";

        /// <summary>
        /// Extension des fichier paquet des transferts Poste/Serveur
        /// </summary>
        public static readonly string ExtensionPaquetTransfert = ".svgx";

        /// <summary>
        /// Extension temporaire des fichier paquet des transferts Poste/Serveur
        /// </summary>
        public static readonly string ExtensionPaquetTransfertTempo = ".tmp";

        /// <summary>
        /// Nom du répertoire des mises à jour posteà envoyer au serveur
        /// </summary>
        public static readonly string RepertoireMaJPoste = "MajPoste";

        /// <summary>
        /// Nom du répertoire des mises à jour poste de travail à envoyer au serveur
        /// </summary>
        public static readonly string RepertoireMajPosteTravail = "MajPosteTravail";

        /// <summary>
        /// Nom du répertoire des mises à jour à envoyer à un poste
        /// </summary>
        public static readonly string RepertoireMajServeur = "MajServeur";

        /// <summary>
        /// Nom du répertoire des mises à jour de dossiers
        /// </summary>
        public static readonly string RepertoireMajDossier = "MajDossier";

        /// <summary>
        /// Nom du répertoire de stockage des mises à jour d'un collaborateur
        /// </summary>
        public static readonly string RepertoireMajCollab = "MajCollab";

        /// <summary>
        /// Nom du répertoire des autres types de mises à jour
        /// </summary>
        public static readonly string RepertoireMajAutre = "MajAutre";

        /// <summary>
        /// Nom du répertoire des mises à jour de patch
        /// </summary>
        public static readonly string RepertoireMajPatch = "MajPatch";

        /// <summary>
        /// Nom du répertoire des mises à jour de setup
        /// </summary>
        public static readonly string RepertoireMajSetup = "MajSetup";

        /// <summary>
        /// Masque de recherche d'une MiseAJour
        /// </summary>
        public static readonly string MasqueRechercheMaJ = "*.*";

        /// <summary>
        /// Masque de recherche d'une MiseAJour d'un type Autre
        /// </summary>
        public static readonly string MasqueRechercheMajAutres = "*.zip";

        /// <summary>
        /// Séparateur entre le code dossier et le type habilitation dans la MaJ dossier
        /// </summary>
        public static readonly char SeparateurMaJDossier = '-';

        /// <summary>
        /// Nombre de partie apres splite sur ---
        /// </summary>
        public static readonly int NbrPartieMaJDossier = 2;

        /// <summary>
        /// index du nom de dossier apres splite sur ---
        /// </summary>
        public static readonly int IndexNomDossier = 0;

        /// <summary>
        /// Masque de recherche d'une sous-repertoire MaJ
        /// </summary>
        public static readonly string MasqueRechercheSousRepMaJ = "*";

        #region Transformation version 1
        /// <summary>
        /// Transformation d'un ModeStockageCollab d'une instance ModeStockageCollabV1
        /// </summary>
        /// <param name="mode">ModeStockageCollab</param>
        /// <returns>ModeStockageCollab au format V1</returns>
        public static ModeStockageCollabV1 TransformerEnModeStockaheCollabV1(ModeStockageCollab mode)
        {
            // Unknown or future values fall back to Externe, so the conversion never throws. The
            // reverse conversion uses the same fallback, so a round trip keeps Interne and Externe
            // and turns anything else into Externe.
            switch (mode)
            {
                case ModeStockageCollab.Interne:
                    return ModeStockageCollabV1.Interne;
                case ModeStockageCollab.Externe:
                    return ModeStockageCollabV1.Externe;
                default:
                    return ModeStockageCollabV1.Externe;
            }
        }

        /// <summary>
        /// Transformation d'un ModeStockageCollab d'une instance ModeStockageCollabV1
        /// </summary>
        /// <param name="modeV1">ModeStockageCollab v1</param>
        /// <returns>ModeStockageCollab normal</returns>
        public static ModeStockageCollab TransformerEnModeStockaheCollab(ModeStockageCollabV1 modeV1)
        {
            // Mirror of the V1 conversion: any value other than Interne or Externe becomes Externe
            // rather than raising an error.
            switch (modeV1)
            {
                case ModeStockageCollabV1.Interne:
                    return ModeStockageCollab.Interne;
                case ModeStockageCollabV1.Externe:
                    return ModeStockageCollab.Externe;
                default:
                    return ModeStockageCollab.Externe;
            }
        }

        /// <summary>
        /// Conversion d'une MiseAJour du format v1 vers le format normal
        /// </summary>
        /// <param name="miseAJourV1">La MiseAJour v1</param>
        /// <returns>La MiseAJour unitaire normale</returns>
        public static MiseAJour TransformerEnMiseAJour(MiseAJourV1 miseAJourV1)
        {
            // Copies every field the two formats share one to one. The two enum fields are
            // converted separately below because their V1 and current types differ.
            var miseAJour = new MiseAJour()
            {
                CodeColla = miseAJourV1.CodeColla,
                CodeDossier = miseAJourV1.CodeDossier,
                CodeSite = miseAJourV1.CodeSite,
                DateFichier = miseAJourV1.DateFichier,
                EmplacementFichier = miseAJourV1.EmplacementFichier,
                IdMiseAJour = miseAJourV1.IdMiseAJour,
                NomFichier = miseAJourV1.NomFichier,
                NomPosteDest = miseAJourV1.NomPosteDest,
                NomPosteOrigine = miseAJourV1.NomPosteOrigine,
                NomServeurDest = miseAJourV1.NomServeurDest,
                RepertoireDestination = miseAJourV1.RepertoireDestination
            };

            // Type de mise à jour
            var typeMaJ = TransformerEnTypeMiseAJour(miseAJourV1.TypeMiseAJour);
            // Unknown V1 types are mapped to MaJServeur by TransformerEnTypeMiseAJour, so an
            // unrecognised record is still handled as a server update.
            miseAJour.TypeMiseAJour = typeMaJ;

            // Etat de la mise à jour
            var etatMaj = miseAJourV1.EtatMiseAJour switch
            {
                EtatMiseAJourV1.Cree => EtatMiseAJour.Cree,
                EtatMiseAJourV1.EnAttente => EtatMiseAJour.EnAttente,
                EtatMiseAJourV1.EnCoursEnvoiRecep => EtatMiseAJour.EnCoursEnvoiRecep,
                EtatMiseAJourV1.EnCoursPriseEnCompte => EtatMiseAJour.EnCoursPriseEnCompte,
                _ => EtatMiseAJour.EnAttente,
            };
            // Any V1 state outside the four listed falls back to EnAttente, so the record is
            // treated as still waiting to be transferred.
            miseAJour.EtatMiseAJour = etatMaj;

            return miseAJour;
        }

        /// <summary>
        /// Méthode de conversion en TypeMaJ
        /// </summary>
        /// <param name="typeMiseAJourV1">le type mise a jour v1</param>
        /// <returns>Le type de MiseAJour TransfertPosteServeur.TypeMiseAJour</returns>
        public static TypeMiseAJour TransformerEnTypeMiseAJour(TypeMiseAJourV1 typeMiseAJourV1)
        {
            // One-to-one mapping by name. An out-of-range V1 value becomes MaJServeur. A value
            // added to TypeMiseAJourV1 must also be added here, or it is silently turned into a
            // server update.
            return typeMiseAJourV1 switch
            {
                TypeMiseAJourV1.MaJAutre => TypeMiseAJour.Autre,
                TypeMiseAJourV1.Dossier => TypeMiseAJour.Dossier,
                TypeMiseAJourV1.patch => TypeMiseAJour.Patch,
                TypeMiseAJourV1.Serveur => TypeMiseAJour.Serveur,
                TypeMiseAJourV1.MaJSetup => TypeMiseAJour.Setup,
                TypeMiseAJourV1.MaJSousDossier => TypeMiseAJour.MaJSousDossier,
                TypeMiseAJourV1.PosteTravail => TypeMiseAJour.PosteTravail,
                TypeMiseAJourV1.Parametrage => TypeMiseAJour.Parametrage,
                TypeMiseAJourV1.MaJPosteServeur => TypeMiseAJour.MaJPosteServeur,
                _ => TypeMiseAJour.Serveur,
            };
        }

        /// <summary>
        /// Méthode de conversion de type HistoMiseAJour
        /// </summary>
        /// <param name="histoV1">HistoMiseAJourV1 en entrée</param>
        /// <returns>HistoMiseAJour standard en sortie</returns>
        public static HistoMiseAJour TransformerEnHistoMiseAJour(HistoMiseAJourV1 histoV1)
        {
            // Only the listed fields are carried over; anything else on HistoMiseAJour keeps its
            // default. A null argument throws NullReferenceException.
            return new HistoMiseAJour()
            {
                DateTransfert = histoV1.DateTransfert,
                EstTerminee = histoV1.EstTerminee,
                EstTransfertSuppression = histoV1.EstTransfertSuppression,
                IdMiseAJour = histoV1.IdMiseAJour,
                NomPosteDest = histoV1.NomPosteDest,
                NomPosteOrigine = histoV1.NomPosteOrigine
            };
        }

        /// <summary>
        /// Transforme une liste de liens site/serveur vers les objets v1
        /// </summary>
        /// <param name="liensSiteServeur">Objet entrée</param>
        /// <returns>Liste en sortie</returns>
        public static List<LienSiteServeurV1> TransformerEnListeLienV1(List<LienSiteServeur> liensSiteServeur)
        {
            // A null input gives null, not an empty list. This differs from
            // TransformerEnListeLienSitesServeur, which returns an empty list, so callers must
            // check for null here.
            List<LienSiteServeurV1> liensSiteServeurV1 = null;
            if (liensSiteServeur != null)
            {
                liensSiteServeurV1 = new List<LienSiteServeurV1>();
                foreach (var lien in liensSiteServeur)
                {
                    // Each link is dereferenced without a check, so a null element in the list
                    // throws.
                    liensSiteServeurV1.Add(new LienSiteServeurV1()
                    {
                        CodeSite = lien.CodeSite,
                        LibelleSite = lien.LibelleSite,
                        NomServeur = lien.NomServeur,
                        NomServeurMajParametrage = lien.NomServeurMajParametrage
                    });
                }
            }
            return liensSiteServeurV1;
        }

        /// <summary>
        /// Transformation d'un objet CaracteristiquesServeur vers une version objet CaracteristiquesServeurV1
        /// </summary>
        /// <param name="dicoCarac">Dictionnaire de type CaracteristiquesServeur</param>
        /// <returns>Dictionnaire de type CaracteristiquesServeurV1</returns>
        public static Dictionary<string, CaracteristiquesServeurV1> TransformerEnCaracteristiquesServeurV1(Dictionary<string, CaracteristiquesServeur> dicoCarac)
        {
            // Always returns a dictionary, empty when the input is null. Keys are copied
            // unchanged, so the output has the same keys as the input.
            var retour = new Dictionary<string, CaracteristiquesServeurV1>();

            if (dicoCarac != null)
            {
                foreach (var carac in dicoCarac)
                {
                    var caracteristiquesV1 = new CaracteristiquesServeurV1()
                    {
                        CodeDossier = carac.Value.CodeDossier,
                        CodesDossier = carac.Value.CodesDossier,
                        NomPoste = carac.Value.NomPoste,
                        EstServeurRattachementDossierColla = carac.Value.EstServeurRattachementDossierColla,
                        ServeurTransfert = TransformerEnServeurTransfertV1(carac.Value.ServeurTransfert),
                    };

                    // A null CodesDossiersAvecEtat stays null in the V1 object instead of becoming
                    // an empty dictionary.
                    if (carac.Value.CodesDossiersAvecEtat != null)
                    {
                        caracteristiquesV1.CodesDossiersAvecEtat = new Dictionary<string, TypeDossierTransfertV1>();
                        foreach (var infosdossier in carac.Value.CodesDossiersAvecEtat)
                        {
                            // Only Reception is kept as is; every other value, including ones
                            // added later, is written as Envoi.
                            var typeDossierV1 = infosdossier.Value switch
                            {
                                Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Original => TypeDossierTransfertV1.Reception,
                                _ => TypeDossierTransfertV1.Envoi,
                            };
                            caracteristiquesV1.CodesDossiersAvecEtat.Add(infosdossier.Key, typeDossierV1);
                        }
                    }

                    retour.Add(carac.Key, caracteristiquesV1);
                }
            }

            return retour;
        }

        /// <summary>
        /// Transformation d'un objet CaracteristiquesServeurV1 vers un objet CaracteristiquesServeur
        /// </summary>
        /// <param name="dicoCaracV1">Dictionnaire de type CaracteristiquesServeurV1</param>
        /// <returns>Dictionnaire de type CaracteristiquesServeur</returns>
        public static Dictionary<string, CaracteristiquesServeur> TransformerEnCaracteristiquesServeur(Dictionary<string, CaracteristiquesServeurV1> dicoCaracV1)
        {
            // Always returns a dictionary, empty when the input is null, with the same keys as the
            // input.
            var retour = new Dictionary<string, CaracteristiquesServeur>();

            if (dicoCaracV1 != null)
            {
                foreach (var caracV1 in dicoCaracV1)
                {
                    var carac = new CaracteristiquesServeur()
                    {
                        CodeDossier = caracV1.Value.CodeDossier,
                        CodesDossier = caracV1.Value.CodesDossier,
                        NomPoste = caracV1.Value.NomPoste,
                        EstServeurRattachementDossierColla = caracV1.Value.EstServeurRattachementDossierColla,
                        ServeurTransfert = TransformerEnServeurTransfert(caracV1.Value.ServeurTransfert),
                    };

                    // A null CodesDossiersAvecEtat stays null instead of becoming an empty
                    // dictionary.
                    if (caracV1.Value.CodesDossiersAvecEtat != null)
                    {
                        carac.CodesDossiersAvecEtat = new Dictionary<string, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>();
                        foreach (var infosdossier in caracV1.Value.CodesDossiersAvecEtat)
                        {
                            // Anything other than V1 Reception becomes Envoi.
                            var typeDossier = infosdossier.Value switch
                            {
                                TypeDossierTransfertV1.Reception => Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Original,
                                _ => Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Copie,
                            };
                            carac.CodesDossiersAvecEtat.Add(infosdossier.Key, typeDossier);
                        }
                    }

                    retour.Add(caracV1.Key, carac);
                }
            }

            return retour;
        }

        /// <summary>
        /// Méthode de conversion vers une version normale de ServeurTransfer
        /// </summary>
        /// <param name="serveurTransfertV1">le serveurTransfer en entrée</param>
        /// <returns>objet de type serveur transfert.</returns>
        public static ServeurTransfert TransformerEnServeurTransfert(ServeurTransfertV1 serveurTransfertV1)
        {
            var serveurTransfert = new ServeurTransfert()
            {
                DelaiEntreEssais = serveurTransfertV1.DelaiEntreEssais,
                EstEnvoiMaj = serveurTransfertV1.EstEnvoiMaj,
                EtiquetteBdd = serveurTransfertV1.EtiquetteBdd,
                LibelleServeur = serveurTransfertV1.LibelleServeur,
                NbEssaisConnexion = serveurTransfertV1.NbEssaisConnexion,
                NomServeur = serveurTransfertV1.NomServeur,
                RepertoireMaj = serveurTransfertV1.RepertoireMaj,
                RepertoireSauvegardeDossier = serveurTransfertV1.RepertoireSauvegardeDossier,
                Url = serveurTransfertV1.Url,
            };
            // V1 stores the mode as an integer. Only 0 means AvecConnexion; every other value,
            // including negative ones, is read as AvecDossier. For example, 0 gives AvecConnexion
            // and 1 or 7 gives AvecDossier.
            if (serveurTransfertV1.ModeTransfertAgence == 0)
            {
                serveurTransfert.ModeTransfertAgence = ModeTransfertAgence.AvecConnexion;
            }
            else
            {
                serveurTransfert.ModeTransfertAgence = ModeTransfertAgence.AvecDossier;
            }
            return serveurTransfert;
        }

        /// <summary>
        /// Méthode de conversion vers une version v1 de ServeurTransfer
        /// </summary>
        /// <param name="serveurTransfert">le serveurTransfer en entrée</param>
        /// <returns>objet de type serveur transfert v1.</returns>
        public static ServeurTransfertV1 TransformerEnServeurTransfertV1(ServeurTransfert serveurTransfert)
        {
            var serveurTransfertV1 = new ServeurTransfertV1()
            {
                DelaiEntreEssais = serveurTransfert.DelaiEntreEssais,
                EstEnvoiMaj = serveurTransfert.EstEnvoiMaj,
                EtiquetteBdd = serveurTransfert.EtiquetteBdd,
                LibelleServeur = serveurTransfert.LibelleServeur,
                NbEssaisConnexion = serveurTransfert.NbEssaisConnexion,
                NomServeur = serveurTransfert.NomServeur,
                RepertoireMaj = serveurTransfert.RepertoireMaj,
                RepertoireSauvegardeDossier = serveurTransfert.RepertoireSauvegardeDossier,
                Url = serveurTransfert.Url,
            };
            // The inverse of the rule above: AvecConnexion becomes 0 and AvecDossier becomes 1.
            // Unknown modes are written as 0, so they come back as AvecConnexion.
            switch (serveurTransfert.ModeTransfertAgence)
            {
                case ModeTransfertAgence.AvecConnexion:
                    serveurTransfertV1.ModeTransfertAgence = 0;
                    break;
                case ModeTransfertAgence.AvecDossier:
                    serveurTransfertV1.ModeTransfertAgence = 1;
                    break;
                default:
                    serveurTransfertV1.ModeTransfertAgence = 0;
                    break;
            }
            return serveurTransfertV1;
        }

        /// <summary>
        /// Transformation d'un objet ContexteTypeServeurV1 vers un objet ContexteTypeServeur
        /// </summary>
        /// <param name="contexteTypeServeur">le contexte en entrée v1</param>
        /// <returns>Le contexte en sortie dans sa version normale</returns>
        public static ContexteTypeServeur? TransformerEnContexteTypeServeur(ContexteTypeServeurV1? contexteTypeServeur)
        {
            // Null is passed through unchanged. An unknown V1 value also gives null rather than a
            // default context.
            if (contexteTypeServeur == null)
            {
                return null;
            }

            return contexteTypeServeur switch
            {
                ContexteTypeServeurV1.Agence => ContexteTypeServeur.Agence,
                ContexteTypeServeurV1.Individuel => ContexteTypeServeur.Individuel,
                _ => null,
            };
        }

        /// <summary>
        /// Transforme un entier en TypePoste
        /// </summary>
        /// <param name="typePosteV1">L'entier du TypePosteV1</param>
        /// <returns>L'objet TypePoste</returns>
        public static TypePoste TransformerEnTypePoste(int typePosteV1)
        {
            // V1 codes: 1 means PosteDeTravail and 2 means PosteTransfert. Any other integer,
            // including 0, gives Inconnu.
            return typePosteV1 switch
            {
                1 => TypePoste.Poste,
                2 => TypePoste.PosteTransfert,
                _ => TypePoste.Inconnu,
            };
        }

        /// <summary>
        /// Transforme une liste de liens en une liste de liens normaux
        /// </summary>
        /// <param name="listeV1">La liste V1 de liens</param>
        /// <returns>La liste normale d'objets</returns>
        public static List<LienSiteServeur> TransformerEnListeLienSitesServeur(List<LienSiteServeurV1> listeV1)
        {
            // Unlike TransformerEnListeLienV1, a null input gives an empty list, never null.
            var retour = new List<LienSiteServeur>();
            if (listeV1 == null)
            {
                return retour;
            }

            foreach (var lienV1 in listeV1)
            {
                // A null element is added to the result as null, because
                // TransformerEnLienSitesServeur returns null for it.
                retour.Add(TransformerEnLienSitesServeur(lienV1));
            }
            return retour;
        }

        /// <summary>
        /// Transforme un LienSiteServeurV1 vers LienSiteServeur
        /// </summary>
        /// <param name="lienV1">LienSiteServeurV1</param>
        /// <returns>LienSiteServeur</returns>
        public static LienSiteServeur TransformerEnLienSitesServeur(LienSiteServeurV1 lienV1)
        {
            if (lienV1 == null)
            {
                return null;
            }

            return new LienSiteServeur()
            {
                CodeSite = lienV1.CodeSite,
                LibelleSite = lienV1.LibelleSite,
                NomServeur = lienV1.NomServeur,
                NomServeurMajParametrage = lienV1.NomServeurMajParametrage
            };
        }

        /// <summary>
        /// Transforme un type d'emplacement V1 en enum
        /// </summary>
        /// <param name="typeV1">l'enum V1</param>
        /// <returns>l'enum normal</returns>
        public static TypeEmplacement TransformerEnTypeEmplacement(TypeEmplacementV1 typeV1)
        {
            // Unknown V1 values default to EnvoiParReplication.
            return typeV1 switch
            {
                TypeEmplacementV1.EnvoiParReplication => TypeEmplacement.EnvoiParReplication,
                TypeEmplacementV1.ExportManuel => TypeEmplacement.ExportManuel,
                _ => TypeEmplacement.EnvoiParReplication,
            };
        }
        #endregion
    }
}
