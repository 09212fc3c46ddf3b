using UnityEngine;
using TMPro;
using IFSCL.VirtualWorld;
using System.Linq;
using UnityEngine.UI.Extensions;

namespace IFSCL.Programs
{
    /// <summary>
    /// Card for one linked tower of a sector: index 0 of the sector's tower list when primary,
    /// index 9 otherwise. Hidden unless that tower is unlocked.
    /// </summary>
    public class WayTowerInfoCard : MonoBehaviour
    {
        // ------------ GO DI ------------
        public UnityEngine.UI.Image sigle;
        public UnityEngine.UI.Image sigleAdd;
        public TMPro.TextMeshProUGUI towerNum;

        /// <summary> Le 'primaire' a_t_il la position '0' dans son territoire's towerlist ? [InspectorV] </summary>
        public bool isFirstTowerOfSector = false;

        public UILineRenderer lineRenderer;

		// ------------ References ------------ 
		public Tour t;
        Territoire chosenSector;
        
        /// <summary>
        /// Needs a sector with at least ten towers, since index 9 is read when not primary. The
        /// line renderer is moved up to the grandparent and put first so it draws behind the cards
        /// and is not laid out with them.
        /// </summary>
        public void SetupWayTower(Territoire _t, bool _isFirstTowerOfSector = false)
        {
            chosenSector = _t;

            if (_isFirstTowerOfSector) t = _t.towerList[0];
            else t = _t.towerList[9];
            
            isFirstTowerOfSector = _isFirstTowerOfSector;

            // After this reparenting, the line points are anchored positions in the grandparent's
            // space, so cards and line must share that frame.
            lineRenderer.transform.SetParent(transform.parent.parent.transform);
            lineRenderer.gameObject.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
            lineRenderer.transform.SetAsFirstSibling();
        }

        /// <summary>
        /// Call whenever tower or sector status changes. Every exit path ends by refreshing all
        /// lines, because this card's visibility decides other cards' lines too.
        /// </summary>
        public void OnTowerStatusChanged()
        {
            // Si pas de territoire associé
            //   ou que le secteur n'est pas déployé
            //   ou que le territoire n'est pas un village
            if (chosenSector == null || chosenSector.GetStatus() == VirtualBuildStatus.unknow || chosenSector.tType != TerritoireType.VILLAGE)
            {
                this.gameObject.SetActive(false);
                UpdateAll_Lines();
                return; // Masque et stop
            }

            // Si pas de passage associé à la tour traitée
            if (t.GetPassage() == null && t.status != VirtualBuildStatus.displayOnly)
            {
				// A tower with no passage that is not unlocked gets no card. Hide also refreshes lines.
				Hide();
            }
            else
            {
                // Rétablie la 'visibilité' de l'image bidimensionnelle
                sigle.enabled = true;
                sigleAdd.enabled = true;

				// (ré)afficher
				gameObject.SetActive(true);

                // Récupère le logo du secteur associé au monde digital actuel (et charge ses paramètres graphiques)
                sigle.sprite = chosenSector.GetLogoSprite();

                // Si primaire
                if (isFirstTowerOfSector)
                {
					// Si la première tour (numéro 1 ou numéro 0) du secteur 'chosen' est déjà débloqué...
                    if (chosenSector.towerList[0].status == VirtualBuildStatus.displayOnly)
                    {
						// ...mais pas son passage...
						if (chosenSector.towerList[0].GetPassage() == null)
						{
							// ...c'est qu'il s'agit de la dernière tour à débloquer pour atteindre la progression maximale dans ce secteur
							SetAsLastTower(chosenSector.towerList[0]);
						}
						else // ...elle est déjà débloquée.
						{
							// Both tower and passage are unlocked, so the fixed number is shown.
							towerNum.text = "01";
						}
                    }
                    else // Si pas débloqué
                    {
                        Hide();
                    }
                }
                // Si secondaire
                else
                {
					// "On tente la dernière, desfois qu'elle a été débloquée."
                    if (chosenSector.towerList[9].status == VirtualBuildStatus.displayOnly)
                    {
                        // si pas de Passage
                        if (chosenSector.towerList[9].GetPassage() == null)
                        {
                            // Unlocked tower without a passage shows its own per-sector number,
                            // formatted to two digits.
                            SetAsLastTower(chosenSector.towerList[9]);
                        }
                        else
                        {
                            towerNum.text = "10"; // sinon, parle de 10 tout de suite
                        }
                    }
                    else // Si tour non débloquée
                    {
                        Hide();
                    }
                }
            }

            // Reflète les visibilités
            sigleAdd.enabled = sigle.enabled;
            // The extra image copies the main one, including disabled after Hide.
            sigleAdd.sprite = sigle.sprite;

            UpdateAll_Lines();
        }

        /// <summary>
        /// Redraws every card's line, not just this one's, because a line ends on another card that
        /// may have moved or hidden.
        /// </summary>
        public static void UpdateAll_Lines()
        {
            foreach (var iwfgcard in IFSCL.Programs.ProgramsF.GetA_SC<PrgWayTowerInfo>(false).graph.infoCards)
                iwfgcard.UpdateLine();
        }

        void UpdateLine()
        {
            // Only secondary, visible cards in a deployed sector whose tower has a passage draw a
            // line. Primary cards are endpoints only.
            bool ah = (!isFirstTowerOfSector && gameObject.activeSelf && chosenSector != null && chosenSector.GetStatus() != VirtualBuildStatus.unknow && t != null && t.GetPassage() != null);
            
            lineRenderer.gameObject.SetActive(ah);

            // ya pas besoin de continuer
            if (!ah) return;

            Debug.Log("UpdateLine", gameObject);

            // Changer les position par défaut de la ligne, affectées par ses [points[]]
            lineRenderer.m_points[0] = GetComponent<RectTransform>().anchoredPosition;

            bool found = false;
            // Looks for the card whose tower's passage leads to this card's tower. The first match
            // wins. With no match the line stays hidden instead of keeping stale points.
            foreach (var iwfgcard in IFSCL.Programs.ProgramsF.GetA_SC<PrgWayTowerInfo>(false).graph.infoCards)
            {
                // Reads t on every card, so a card whose t is still null here would throw.
                if (iwfgcard.t.GetPassage() == t)
                {
                    lineRenderer.m_points[1] = iwfgcard.GetComponent<RectTransform>().anchoredPosition;
                    found = true;
                    break;
                }
            }

            if (found)
            {
                lineRenderer.SetVerticesDirty();
                lineRenderer.SetMaterialDirty();
                lineRenderer.SetAllDirty();
            }
            else
            {
                lineRenderer.gameObject.SetActive(false);
            }
        }

        // Facilite l'appel de cette fonction...
        public void Hide()
        {   // ...en rendant impossible de forget ces éléments un jour
			// Only the main image is disabled. The extra image follows it through the copy at the
			// end of OnTowerStatusChanged.
			sigle.enabled = false;            

			towerNum.text = "--";
            // Rendre l'objet "parent" invisible afin qu'il ne soit pas pris en compte dans les LayeredGrids
            this.gameObject.SetActive(false);
            UpdateAll_Lines();
        }

        void SetAsLastTower(Tour _t)
        {
            Debug.Log("SetAsLastTower " + _t.GetDisplayableID_perSector() + " from " + _t.GetTerritoire().GetTranslatedName());

            // Met le bon numéro
            towerNum.text = string.Format("{0:00}", _t.GetDisplayableID_perSector());
        }
    }
}
