/*
 * Hosts a view that places a CarteGraph under the annexe's moving object, and turns the shared UHD
 * directional light to match the current territory. Each frame while the window is open, the light
 * is tilted differently when the linked guide's territory name contains "foret".
 */
using System;
using IFSCL.VirtualWorld;
using PathCreation;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;


namespace IFSCL.Programs
{
    public class FVisuelAelitaPrefab : FContentPrefab<PrgVisuelAelita>
    {
        public RectTransform rawImageContainer;
        public Image maskComplet;
        public Animator scanLineJitterAnm;
        public Annexe annexe;
        public CarteGraph carteanim;


		public GameObject unstableBox;
		public Text unstableBoxTXT;
		public Text unstableBoxTXT2;
		public Text unstableBoxTXT3;

		public bool lightUHD_forestMode;

		public LayerMask territoireUHD;
		public LayerMask towerInteriorUHD;
		public LayerMask nothing;

		public UHD_CamControl camControl;

		public Image transitionFader;

		
		public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
        }

        /// <summary>
        /// Each call instantiates a new CarteGraph and overwrites carteanim. The returned instance
        /// sits at the local origin of annexe.objectMove, after the annexe origins are set from
        /// this window.
        /// </summary>
        public CarteGraph AddCG()
        {
			carteanim = Instantiate(GameSceneData.instance.cgPrefabLoad, new Vector3(), Quaternion.identity);

            annexe.SetOrigins(logicAction, transform);
            carteanim.transform.SetParent(annexe.objectMove.transform);
            carteanim.transform.localPosition = new Vector2(0, 0f);
            return carteanim;
            
        }

		public void Update()
		{

			if(this.logicAction != null && logicAction.IsOpen(false))
			{
				if(logicAction.linkedGuide != null)
				{
					// ToLower makes the match case-insensitive. lightUHD_forestMode remembers the
					// mode last applied, so the rotation is written only when it changes: entering
					// a forest territory sets X to 20, and leaving it sets X back to 85.
					if(logicAction.linkedGuide.GetTerritoire().nom.ToLower().Contains("foret"))
					{
						if(this.lightUHD_forestMode == false)
						{
						this.lightUHD_forestMode = true;
						AbstractVirtualWorld.instance.directionalLightUHD.transform.localEulerAngles = new Vector3(20, -25, -50);
					
						}
					}
					else
					{
						if(this.lightUHD_forestMode == true)
						{
						this.lightUHD_forestMode = false;
						AbstractVirtualWorld.instance.directionalLightUHD.transform.localEulerAngles = new Vector3(85, -25, -50);
						}
					}
				}
			}

		}
    }
}
