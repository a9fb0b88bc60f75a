using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.Data;
using Lanlavik.Data.Internal.Core;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    /// <summary>
    /// Bloc-notes des interlocuteurs de la fiche entreprise (associés, filiales et participations) : lecture et enregistrement
    /// du commentaire par le service de commentaires en flux, mise en forme et fusion des textes enrichis.
    /// </summary>
    public static class CommentairesHelper
    {
        #region Constantes

        /// <summary>
        /// Colonne qui porte le texte enrichi du commentaire.
        /// </summary>
        private const string ColonneContenu = "Contenu";

        /// <summary>
        /// Colonne du domaine.
        /// </summary>
        private const string ColonneDomaineId = "DomaineId";

        /// <summary>
        /// Schéma des tables de commentaires.
        /// </summary>
        private const string SchemaCommentaires = "CFGIP";

        /// <summary>
        /// Modèle de fusion : chaque document prend la place de son marqueur, dans un paragraphe à lui.
        /// </summary>
        private const string EnteteDocument = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\nouicompat\\deflang1036{\\fonttbl{\\f0\\fnil\\fcharset0 Calibri;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs22 ";

        #endregion

        #region Service

        /// <summary>
        /// Charge le commentaire d'un interlocuteur : la réponse porte le texte enrichi sous la clé "Contenu".
        /// </summary>
        /// <param name="interlocuteurId">Id de l'interlocuteur (associé, filiale ou participation)</param>
        /// <param name="typeInterlocuteur">Type de l'interlocuteur</param>
        /// <returns>La réponse du service (vide si l'interlocuteur n'a pas de commentaire)</returns>
        public static BusinessResult<CommentairesResponse> RetourneCommentaireInterlocuteur(Guid interlocuteurId, TypeInterlocuteurUI typeInterlocuteur)
        {
            BusinessResult<CommentairesResponse> resultat = new BusinessResult<CommentairesResponse>();
            CommentaireStreamParameters parametres = CreerParametres(interlocuteurId, typeInterlocuteur);

            using (StreamResponse reponse = ServiceProviderHelper<ICommentaireStreamingService>.Instance.ChargerCommentaire(parametres))
            {
                if (reponse != null)
                {
                    resultat.Merge(reponse.Br);
                    if (resultat.IsSuccess && reponse.Stream != null)
                    {
                        resultat.Value = CommentairesStreamingHelper.LireReponse(reponse.Stream);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Enregistre le commentaire (texte enrichi) d'un interlocuteur ; un commentaire vide supprime celui qui est enregistré.
        /// </summary>
        /// <param name="interlocuteurId">Id de l'interlocuteur (associé, filiale ou participation)</param>
        /// <param name="typeInterlocuteur">Type de l'interlocuteur</param>
        /// <param name="commentaire">Texte enrichi du commentaire</param>
        /// <returns>Le résultat de l'enregistrement</returns>
        public static BusinessResult EnregistrerCommentaireInterlocuteur(Guid interlocuteurId, TypeInterlocuteurUI typeInterlocuteur, string commentaire)
        {
            BusinessResult resultat = new BusinessResult();
            CommentaireStreamParameters parametres = CreerParametres(interlocuteurId, typeInterlocuteur);
            ICommentaireStreamingService service = ServiceProviderHelper<ICommentaireStreamingService>.Instance;

            if (string.IsNullOrWhiteSpace(commentaire))
            {
                using (ResponseBase reponse = service.SupprimerCommentaire(parametres))
                {
                    if (reponse != null)
                    {
                        resultat.Merge(reponse.Br);
                    }
                }

                return resultat;
            }

            Commentaires contenu = new Commentaires();
            contenu.ValeursCommentaires[ColonneContenu] = commentaire;

            using (parametres.InStream = new MemoryStream())
            {
                new DataContractSerializer(typeof(Commentaires)).WriteObject(parametres.InStream, contenu);
                parametres.InStream.Position = 0;
                using (ResponseBase reponse = service.EnregistrerCommentaire(parametres))
                {
                    if (reponse != null)
                    {
                        resultat.Merge(reponse.Br);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Paramètres du service : la table des commentaires du type d'interlocuteur et la clé de la ligne (interlocuteur, domaine).
        /// </summary>
        private static CommentaireStreamParameters CreerParametres(Guid interlocuteurId, TypeInterlocuteurUI typeInterlocuteur)
        {
            string nomInterlocuteur = typeInterlocuteur == TypeInterlocuteurUI.Participation ? "Participation" : "Associe";
            int domaineId = ClientContext.Current.DomainId;

            CommentaireStreamParameters parametres = new CommentaireStreamParameters
            {
                SchemaBdd = SchemaCommentaires,
                NomTable = nomInterlocuteur + "Commentaire",
                DomaineId = domaineId
            };
            parametres.IdentifiantsDescriptions[nomInterlocuteur + "Id"] = interlocuteurId;
            parametres.IdentifiantsDescriptions[ColonneDomaineId] = domaineId;

            return parametres;
        }

        #endregion

        #region Texte enrichi

        /// <summary>
        /// Met en forme le commentaire à ajouter : une ligne d'en-tête en gras (date, heure et collaborateur) suivie du texte
        /// saisi ; s'il y a déjà un commentaire, une ligne vide le sépare de la nouvelle entrée.
        /// </summary>
        /// <param name="commentaireAAjouter">Texte saisi (enrichi ou brut)</param>
        /// <param name="codeCollaborateur">Code du collaborateur qui ajoute le commentaire</param>
        /// <param name="commentaireExistant">Commentaire déjà enregistré</param>
        /// <param name="date">Date de l'ajout</param>
        /// <returns>Le texte enrichi de la nouvelle entrée</returns>
        public static string MetEnFormeCommentaireAAjouter(string commentaireAAjouter, string codeCollaborateur, string commentaireExistant, DateTime date)
        {
            string entete = string.Format(CultureInfo.CurrentCulture, "{0:d} {0:t}", date);
            if (!string.IsNullOrWhiteSpace(codeCollaborateur))
            {
                entete = string.Format(CultureInfo.CurrentCulture, "{0} - {1}", entete, codeCollaborateur.Trim());
            }

            string documentEntete = EnteteDocument + "\\b " + EchapperTexte(entete) + "\\b0\\par}";
            string entree = MergeRtf(documentEntete, commentaireAAjouter);

            if (!string.IsNullOrWhiteSpace(commentaireExistant))
            {
                // Ligne vide entre la nouvelle entrée et les commentaires précédents
                entree = MergeRtf(entree, EnteteDocument + "\\par}");
            }

            return entree;
        }

        /// <summary>
        /// Fusionne des textes enrichis (ou bruts) en un seul document, chacun dans l'ordre donné ; les textes vides sont
        /// ignorés. Un seul texte est rendu en texte enrichi ; sans texte, la chaîne vide est rendue.
        /// </summary>
        /// <param name="documents">Textes à fusionner</param>
        /// <returns>Le texte enrichi fusionné</returns>
        public static string MergeRtf(params string[] documents)
        {
            List<string> documentsRtf = (documents ?? new string[0])
                .Where(d => !string.IsNullOrWhiteSpace(d))
                .Select(VersRtf)
                .ToList();

            if (documentsRtf.Count == 0)
            {
                return string.Empty;
            }

            if (documentsRtf.Count == 1)
            {
                return documentsRtf[0];
            }

            StringBuilder modele = new StringBuilder(EnteteDocument);
            for (int i = 0; i < documentsRtf.Count; i++)
            {
                modele.Append(MarqueurDocument(i));
                modele.Append("\\par ");
            }
            modele.Append("}");

            RtfTree arbreModele = new RtfTree();
            arbreModele.LoadRtfText(modele.ToString());
            RtfMerger fusion = new RtfMerger { Template = arbreModele };
            for (int i = 0; i < documentsRtf.Count; i++)
            {
                RtfTree arbreDocument = new RtfTree();
                arbreDocument.LoadRtfText(documentsRtf[i]);
                fusion.AddPlaceHolder(MarqueurDocument(i), arbreDocument);
            }

            return fusion.Merge(true).Rtf;
        }

        /// <summary>
        /// Marqueur du document d'indice <paramref name="indice"/> dans le modèle de fusion.
        /// </summary>
        private static string MarqueurDocument(int indice)
        {
            return string.Format(CultureInfo.InvariantCulture, "$doc{0}$", indice + 1);
        }

        /// <summary>
        /// Rend un texte enrichi tel quel ; un texte brut devient un document enrichi (une ligne par paragraphe).
        /// </summary>
        private static string VersRtf(string texte)
        {
            if (texte.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                return texte;
            }

            string[] lignes = texte.Replace("\r\n", "\n").Split('\n');
            return EnteteDocument + string.Join("\\par ", lignes.Select(EchapperTexte)) + "\\par}";
        }

        /// <summary>
        /// Échappe un texte brut pour le texte enrichi (caractères de contrôle, caractères hors ASCII en Unicode).
        /// </summary>
        private static string EchapperTexte(string texte)
        {
            StringBuilder resultat = new StringBuilder();
            foreach (char caractere in texte ?? string.Empty)
            {
                if (caractere == '\\' || caractere == '{' || caractere == '}')
                {
                    resultat.Append('\\').Append(caractere);
                }
                else if (caractere == '\t')
                {
                    resultat.Append("\\tab ");
                }
                else if (caractere > 127)
                {
                    resultat.Append("\\u").Append(((int)(short)caractere).ToString(CultureInfo.InvariantCulture)).Append('?');
                }
                else
                {
                    resultat.Append(caractere);
                }
            }

            return resultat.ToString();
        }

        #endregion
    }
}
