using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Indique si l'un des mouvements est référencé comme mouvement d'origine d'un à-nouveau
    /// </summary>
    /// <param name="dossierId">Id du dossier</param>
    /// <param name="listeMouvementId">La liste des mouvements</param>
    /// <param name="contexteModification">Indique si le contexte est en modification</param>
    /// <returns>Vrai si au moins un mouvement est lié à un à-nouveau</returns>
    public delegate BusinessResult<bool> MouvementReferenceDansMvtOrigine(Guid dossierId, List<Guid> listeMouvementId, bool contexteModification);
}
