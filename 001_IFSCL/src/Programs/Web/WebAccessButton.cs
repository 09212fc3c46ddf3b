/*
 * Opens a web page when clicked. GLN_MEMORY_3 only shows the future-only popup. Otherwise a sound
 * plays, and then either the password prompt opens on fw, or, while the WEB_SKIPPASS story
 * constant is on, the browser for fw's OS navigates straight to the page.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.Database;

namespace IFSCL.Programs.Web
{
    public class WebAccessButton : MonoBehaviour
    {
        public FWebBrowserPrefab fw;
        public WebPageType _wpt;

        public void OnClick()
        {
            if (_wpt == WebPageType.GLN_MEMORY_3)
            { 
                UI.PopupManager.DisplayFutureOnlyPopup();
            }
            else
            {
                BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.transfBarBtn, fw.logicAction.osTarget);

                if (Database.StoryConstantList.GetREF(StoryConstantType.WEB_SKIPPASS, null).IsOn())
                {
                    // The browser is looked up through ProgramsF by fw's OS, not through fw
                    // itself. passwordDestination is set on that browser and then used as the
                    // target without the loading page.
                    ProgramsF.GetAByOS<PrgWebBrowser>(fw.logicAction.osTarget, false).graph.passwordDestination = _wpt;
                    ProgramsF.GetAByOS<PrgWebBrowser>(fw.logicAction.osTarget, false).graph.CallWebPage(ProgramsF.GetAByOS<PrgWebBrowser>(fw.logicAction.osTarget, false).graph.passwordDestination, false);
                }
                else
                {
                    fw.DisplayPasswordPrompt(_wpt);
                }
            }
        }
    }
}
