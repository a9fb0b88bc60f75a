using System;
using System.Windows.Input;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls
{
	public partial class MouvementControl : Lanlavik.Windows.UIControl
	{
		public MouvementControl()
			: base()
		{
			InitializeComponent();
			// The handler is on KeyUp, so Ctrl must still be held when F7 is released for the
			// number to be proposed.
			this.KeyUp += new KeyEventHandler(MouvementControl_KeyPress);
			this.MouseDoubleClick += new MouseButtonEventHandler(MouvementControl_MouseDoubleClick);
		}

		private void MouvementControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			if (xListeMouvement.CurrentColumn == this.xMouvementEcheance)
			{
				this.Module.DoubleClicSaisieEcheance();
			}
		}

		private void MouvementControl_KeyPress(object sender, KeyEventArgs e)
		{
			this.GestionDuCtrlF7(e);
		}
		/// <summary>
		/// Appeler la méthode ProposerNoPiece pour que le N°De pièce soit proposé 
		/// lorsque l'on appuie sur la touche F7
		/// </summary>
		/// <param name="e">KeyEventArgs de la touche appuyée</param>
		private void GestionDuCtrlF7(KeyEventArgs e)
		{
			// Only the document-number column, and only when it is editable; a read-only column
			// never receives a proposed number.
			if (xListeMouvement.CurrentColumn != null && (xListeMouvement.CurrentColumn.IsReadOnly == false)  && xListeMouvement.CurrentColumn == xMouvementNumeroPiece)
			{
				// Lorsque l'on appuie sur la touche Ctrl
				if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
				{
					if (e.Key == Key.F7)
					{
						this.Module.ProposerNoPiece();
					}
				}
			}
		}

		/// <summary>
		/// Null when the DataContext is not a SaisieEcrituresModuleBase; every handler here
		/// dereferences it without a check.
		/// </summary>
		public SaisieEcrituresModuleBase Module
		{
			get
			{
				return this.DataContext as SaisieEcrituresModuleBase;
			}
		}
        public void xListeMouvementPreviousDataValueCopying(object sender, Lanlavik.Windows.Controls.PreviousDataValueCopyingEventArgs e)
		{
            // Gérer les montants    
            if (e.CurrentColumn == this.xMouvementDebit || e.CurrentColumn == this.xMouvementCredit)
			{
				// Le type de montant concerné par ce handler     
				TypeMontant typeMontant = TypeMontant.Debit;
                 if (e.CurrentColumn == this.xMouvementDebit)  
					typeMontant = TypeMontant.Debit;    
				 else     
					typeMontant = TypeMontant.Credit;  
				 // On the first line there is no previous item, so nothing is copied and the
				 // grid's own copy runs.
				 if (e.PreviousItem != null) 
					{   
						 // Dans ce cas on essaie de copier les montants dans l'écriture au
                        // niveau des monnaies des comptes   
						 BusinessResult<bool> result = this.Module.RecopieMtDebitCredit(typeMontant);
                         // Si recopie impossible, seul la valeur du champ est recopiée   
						 if (result.Value == true || !result.IsSuccess)      
						 {			
							 // Si la tabulation n'est pas automatique on simule la tabulation manuellement      
							 e.Handled = true;			
							 // Tabulation is simulated only on success, so after a failure the
							 // focus stays on the amount cell.
							 if (result.IsSuccess)     
							 {      
								 SaisieEcritureFormHelper.SimulerTabulation();			
							 }        
					 }      
				 }
			}
			else if (e.CurrentColumn == this.xMouvementNumero)
				{
					// Si before est renseigné, on copie la valeur de before dans this    
					 if (e.PreviousItem != null)
					{  
						 // Here e.Handled is left unset, so the grid's own copy may still run
						 // after the number is copied.
						 this.Module.RecopieNumeroMvtPrecedent((MouvementUIView)e.PreviousItem);     
						 SaisieEcritureFormHelper.SimulerTabulation();
						}
					}   
			else if (e.CurrentColumn == this.xMouvementActivite)  
				{   
					// Si before est renseigné, on copie la valeur de before dans this 
					if (e.PreviousItem != null)  
						{    
							 this.Module.RecopierAffectationAnalytiquePrecedent((MouvementUIView)e.PreviousItem);     
							 SaisieEcritureFormHelper.SimulerTabulation();
							 e.Handled = true;
						}   
					}      
		}
		private void xMouvementNumeroPiece_Increment(object sender, IncrementRoutedEventArgs e)
		{
			// The edited value is pushed to the source first; if that fails the current document
			// number is neither incremented nor decremented.
			if (BindingHelper.UpdateSourceFromFocusedElement() == true)
			{
				this.Module.ActionSurNoPieceCourante(e.Action == GradualAction.Increment);
			}
		}

		/// <summary>
		/// All three calls run in this order on every click, each with false.
		/// </summary>
		private void ExtendedTextBox_ComplementButtonClick(object sender, System.Windows.RoutedEventArgs e)
		{
			this.Module.AppelSaisieEmprunt(false);
			this.Module.AppelRemboursementEmprunt(false);
			this.Module.AppelRemboursementContrat(false);
		}
	}
}
