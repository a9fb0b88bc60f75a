using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe de représentation d'une écriture (entité compliquée)
    /// Mise à disposition d'accesseurs aux informations métiers
    /// Gestion de l'état des données de l'écriture
    /// </summary>
    public class RepresentationEcriture : IRepresentationEcriture
    {
        // contenant la description de l'écriture en cours de saisie / modifiée
        private Ecriture _ecritureCourante;
        /// <summary>
        /// A single instance is reused by DonnerListeMouvement, so every item it yields is the same
        /// object pointing at the current line.
        /// </summary>
        private RepresentationMouvement _representationMouvement;


        #region constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public RepresentationEcriture()
        {
            _representationMouvement = new RepresentationMouvement();
        }

        #endregion

        #region accesseurs

        /// <summary>
        /// Donner l'écriture (avec ses informations de saisie)
        /// </summary>
        public IEcriture DonnerEcriture()
        {
            // Null until InitialiserRepresentationEcriture has been called; every accessor below
            // relies on that call.
            return _ecritureCourante;
        }

        /// <summary>
        /// Donner l'écriture commentaire
        /// </summary>
        public IEcritureCommentaire EcritureCommentaire()
        {
            return _ecritureCourante.EcritureCommentaire;
        }

        /// <summary>
        /// Créé une liste de mouvement vide
        /// </summary>
        public void CreerListeMouvement()
        {
            _ecritureCourante.ListeMouvement = new List<Mouvement>();
        }

        /// <summary>
        /// Donner les informations de base
        /// </summary>
        public IEcritureInfosBase DonnerEcritureInfosBase()
        {
            return _ecritureCourante.EcritureInfosBase;
        }

        /// <summary>
        /// Donner les informations complémentaire de la liste analytique
        /// </summary>
        public IEcritureInfosComplementaire DonnerEcritureInfosComplementaire()
        {
            return _ecritureCourante.EcritureInfosComplementaire;
        }

        /// <summary>
        /// Donner les informations de saisie
        /// </summary>
        public IEcritureInfosSaisie DonnerEcritureInfosSaisie()
        {
            return _ecritureCourante.EcritureInfosSaisie;
        }

        /// <summary>
        /// Donner la liste des représentations de mouvements
        /// </summary>
        public IEnumerable<IRepresentationMouvement> DonnerListeMouvement()
        {
            // Keeping an item from this enumeration is unsafe: the next step repoints it to the
            // next line. Callers must copy what they need before moving on.
            foreach (Mouvement item in _ecritureCourante.ListeMouvement)
            {
                _representationMouvement.InitialiserRepresentationMvt(item);
                yield return _representationMouvement;
            }
        }


        /// <summary>
        /// Initialiser la représentation de l'écriture
        /// </summary>
        public void InitialiserRepresentationEcriture(Ecriture ecriture)
        {
            _ecritureCourante = ecriture;
        }


        /// <summary>
        /// Donner le nombre de mouvement de l'écriture
        /// </summary>
        public int DonnerNombreMouvement()
        {
            return _ecritureCourante.ListeMouvement.Count;
        }


        /// <summary>
        /// Donner le mouvement precedent
        /// </summary>
        /// <param name="mouvementCourant">mouvement courant</param>
        public IRepresentationMouvement DonnerMouvementPrecedent(IRepresentationMouvement mouvementCourant)
        {
            // A missing current line gives null rather than an exception.
            if (mouvementCourant == null || mouvementCourant.DonnerMouvement() == null)
            {
                return null;
            }
            // The index lags one behind the loop, so at the match it already points at the
            // previous line. If the current line is first, it stays -1 and null is returned; if no
            // line matches, it ends at the last line.
            int index = -1;
            foreach (Mouvement item in _ecritureCourante.ListeMouvement)
            {
                if (GuidHelper.IsEqual(item.Id, mouvementCourant.DonnerMouvement().Id))
                {
                    break;
                }
                index++;
            }
            if (index > -1)
            {
                // A fresh instance is returned here, so it is not affected by the shared one used
                // in enumeration.
                RepresentationMouvement rep = new RepresentationMouvement();
                rep.InitialiserRepresentationMvt(_ecritureCourante.ListeMouvement[index]);
                return rep;
            }
            return null;
        }


        /// <summary>
        /// Donner le mouvement à l'index donné ou null si pas trouvé
        /// </summary>
        /// <param name="i">index demandé</param>
        public IRepresentationMouvement DonnerMouvement(int i)
        {
            if (i < 0)
            {
                return null;
            }
            if (_ecritureCourante.ListeMouvement == null)
            {
                return null;
            }
            // Checked as Count < i + 1: for i = 2 and three lines, the line is found; for two
            // lines, null.
            if (_ecritureCourante.ListeMouvement.Count < i + 1)
            {
                return null;
            }
            Mouvement mvt = _ecritureCourante.ListeMouvement[i];
            RepresentationMouvement rep = new RepresentationMouvement();
            rep.InitialiserRepresentationMvt(mvt);
            return rep;
        }

        /// <summary>
        /// Donner les informations du relevé bancaire
        /// </summary>
        public IEcriInfosReleveBancaire DonnerEcriInfosReleveBancaire()
        {
            return _ecritureCourante.EcritureInfosReleveBancaire;
        }

        /// <summary>
        /// Donner les informations de reconnaissance des relevés bancaire d'une écriture
        /// </summary>
        public IEcriInfosReconnaissanceReleveBancaire DonnerEcriInfosReconnaissanceReleveBancaire()
        {
            // Throws if the entry carries no bank-statement data, since the chain is not guarded.
            return _ecritureCourante.EcritureInfosReleveBancaire.ElementsReconnus;
        }

        /// <summary>
        /// Ajouter un mouvement à l'écriture courante
        /// </summary>
        public void AjouterMouvement(IRepresentationMouvement mouvementCourant)
        {
            // The list is created on demand so the first line can be added to an entry loaded
            // without lines.
            if (_ecritureCourante.ListeMouvement == null)
            {
                CreerListeMouvement();
            }
            // The representation is turned into a new line object by the import transformation
            // before it is stored.
            _ecritureCourante.ListeMouvement.Add(ImportReleveBancaireTransformation.TransformerRepresentationMouvementEnMouvement(
                mouvementCourant));
        }

        /// <summary>
        /// Gérer un message d'erreur attaché à l'élément principal d'une écriture : le journal
        /// </summary>
        /// <param name="br">Le BusinessResult des erreurs remontées</param>
        /// <param name="kind">Le kind de l'erreur produite</param>
        /// <param name="level">Le niveau de l'erreur produite</param>
        /// <param name="message">Le message de l'erreur produite</param>
        /// <param name="infos">Les arguments associés au message d'erreur</param>
        public void AjouterErreurSurJournal(BusinessResult br, int kind, BusinessViolationLevel level, string message, params object[] infos)
        {
            // Copied to a local so the error path lambda reads the entry current at this call,
            // even if the representation is initialised again later.
            var ecriture = _ecritureCourante;
            // Only Warning and Error levels are recorded; any other level is dropped without
            // notice.
            switch (level)
            {
                case BusinessViolationLevel.Warning:
                    br.AddWarning(() => ecriture.EcritureInfosBase.JournalId, kind,
                        message, infos);
                    break;
                case BusinessViolationLevel.Error:
                    br.AddError(() => ecriture.EcritureInfosBase.JournalId, kind,
                        message, infos);
                    break;
            }
        }

        #endregion
    }
}
