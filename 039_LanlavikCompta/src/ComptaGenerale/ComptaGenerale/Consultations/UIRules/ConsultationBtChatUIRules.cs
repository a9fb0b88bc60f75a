using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Windows.Host;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	/// <summary>
	/// CI005 - Déplace le container du bouton de chat.
	/// </summary>
	public static class ConsultationBtChatUIRules
	{
		/// <summary>
		/// [Pour la cinématique] Déplacer le container du bouton de chat par défaut de GOL en accessible depuis la classe <see cref="COApplication"/>.
		/// </summary>
		/// <param name="distance">Nouvelle distance où placer le container du bouton de chat par rapport au bas de l'écran.</param>
		public static void DeplacerBoutonChatParReflexion(double distance)
		{
			// The chat container is reached by reflection on non-public members, so renaming
			// "ChatBotOnTheApp" or "ChatOnTheApp_InvisibleContainer" breaks this at run time, not
			// at compile time.
			PropertyInfo propertyInfo = null;
			// Récupérer la structure (ChatOnTheApp) contenant dans le membre "ChatOnTheApp_InvisibleContainer" contenant l'objet "Grid" servant de Container du bouton de chat.
			propertyInfo = typeof(COApplication).GetProperty("ChatBotOnTheApp", BindingFlags.NonPublic | BindingFlags.Instance);

			// Récupère la valeur & le type.
			var memberValue = propertyInfo.GetValue(COApplication.Current);
			// The chat bot member may be unset; in that case nothing is moved.
			if (memberValue != null)
			{
				// Récupère son container.
				var container = (Grid)propertyInfo.PropertyType.GetField("ChatOnTheApp_InvisibleContainer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(memberValue);
				if (container != null)
				{
					// Thickness is a struct, so it is copied, changed and assigned back; setting
					// Bottom on container.Margin directly would not compile.
					var containerMargin = container.Margin;
					containerMargin.Bottom = distance;
					container.Margin = containerMargin;
				}
			}
		}

		/// <summary>
		/// Obtenir le nombre de déplacement du bouton de chat par rapport au bas de l'application si l'une des formes affichant le bouton de chat en bas à -droite est ouverte sinon 0.
		/// </summary>
		/// <returns>Nombre du déplacement du bouton de chat par rapport au bas de l'application si l'une des formes affichant le bouton de chat en bas à -droite est ouverte sinon 0.</returns>
		public static int ObtenirNbDeplacementBtChatFormOuverte()
		{
			// Each open consultation form counts once, so the result ranges from 0 to 4.
			var presenter = UIManager.DefaultPresenter;
			var nbMove = 0;

			if ((presenter.GetUserControlOpen<ConsultationBalanceForm>()) != null)
			{
				nbMove++;
			}
			if ((presenter.GetUserControlOpen<ConsultationGLForm>()) != null)
			{
				nbMove++;
			}
			if ((presenter.GetUserControlOpen<ConsultationGLAnalytiqueForm>()) != null)
			{
				nbMove++;
			}
			if ((presenter.GetUserControlOpen<ConsultationBalanceAnaForm>()) != null)
			{
				nbMove++;
			}

			// With none of the four forms open this returns 0.
			return nbMove;
		}

	}
}
