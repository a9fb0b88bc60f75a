using System;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Module UI associé à la vue CodeLettrageManuelUIView
    /// </summary>
    public class SaisieCodeLettrageManuelModule : UIItemModule<CodeLettrageManuelUI, SaisieCodeLettrageManuel.CodeLettrageManuelUIView>, IContexteInitialiseur<ContexteInformationLettrageManuelUI>
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance la classe <see cref="SaisieCodeLettrageManuelModule"/>.
        /// </summary>
        public SaisieCodeLettrageManuelModule()
            : base()
        {
            // Every save copies the entered code into InfosSaisieEnRetour. InitialiserContexte
            // must therefore run before any save, because it is what creates InfosSaisieEnRetour.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        #endregion         

        /// <summary>
        /// Permet d'obtenir le libellé pour la saisie d'un lettrage Equilibré ou Partiel
        /// </summary>
        public string LibelleEquilibreOuPartiel
        {
            get
            {
                string libelle = string.Empty;
                // A null EstLettragePartiel gives the same label as false. Only an explicit true
                // shows the partial label.
                if (CurrentItem.EstLettragePartiel.HasValue)
                {
                    if (CurrentItem.EstLettragePartiel.Value)
                    {
                        libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuelForm.LettragePartiel");
                    }
                    else
                    {
                        libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuelForm.LettrageEquilibre");
                    }
                }
                else
                {
                    libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuelForm.LettrageEquilibre");
                }
                return libelle;
            }
        }

        /// <summary>
        /// Permet d'obtenir en fonction du type de lettrage un symbole.
        /// Si le lettrage est partiel, le symbole est '#' 
        /// </summary>
        public string LibelleDiesePourPartiel
        {
            get
            {
                string libelle = string.Empty;
                // The '#' appears only when EstLettragePartiel is explicitly true. Null or false
                // both give an empty string.
                if (CurrentItem.EstLettragePartiel.HasValue)
                {
                    if (CurrentItem.EstLettragePartiel.Value)
                    {
                        libelle = "#";
                    }
                }             
                return libelle;
            }
        }

        #region Gestion des Events

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // This reads CurrentItem after the save, so the returned code is the value as edited,
            // not the default set at initialisation.
            InfosSaisieEnRetour.CodeLettrageEnRetour = CurrentItem.CodeLettrage;
        }

        #endregion

        #region IContexteInitialiseur Membres

        /// <summary>
        /// Contexte dans lequel on met le code lettrage saisi
        /// </summary>
        public ContexteSaisieLettrageManuelUI InfosSaisieEnRetour { get; private set; }

        /// <summary>
        /// Permet d'intialiser le contexte avec une information de saisie
        /// </summary>
        /// <param name="contexte"></param>
        public void InitialiserContexte(ContexteInformationLettrageManuelUI contexte)
        {
            if (contexte != null)
            {
                // On initialise le UIItem avec le composant obligatoire
                CodeLettrageManuelUI codeLettrManuel = new CodeLettrageManuelUI { Key = Guid.NewGuid() };
                codeLettrManuel.CodeLettrage = contexte.Parametre.CodeLettrageParDefaut;
                                              
                // On recupere si une valeur existe déjà pour EstLettragePartiel.
                codeLettrManuel.EstLettragePartiel = contexte.Parametre.EstLettragePartiel;
                //On renseigne le UIItem
                CurrentEntity = codeLettrManuel;

                // On copie l'objet ContexteSaisieLettrageManuelUI dans InfosSaisieEnRetour en l'initialisant
                // avec la meme valeur que CodeLettrageParDefaut au cas ou ( si on passe par system close, on aura bien le code lettrage par defaut qui sera pris).
                InfosSaisieEnRetour = CloneableManager.DeepCopy(contexte.Parametre);                
                // Preset the returned code to the default code so that closing the window without
                // saving still returns the default. A later save overwrites it through
                // Manager_SaveExecuted.
                InfosSaisieEnRetour.CodeLettrageEnRetour = InfosSaisieEnRetour.CodeLettrageParDefaut;
                // Editing starts only when a context was supplied. With a null context the item
                // stays outside edit mode.
                this.BeginEdit();
            }
            else
            {
                // Without a context, both the item and the return context are new empty objects
                // with fresh keys. CodeLettrageEnRetour is then left unset.
                CurrentEntity = new CodeLettrageManuelUI { Key = Guid.NewGuid() };
                InfosSaisieEnRetour = new ContexteSaisieLettrageManuelUI { Key = Guid.NewGuid() };
            }            
        }

        #endregion
    }
}
