/*
 * Runs the 3D global map as a scene singleton: it owns the palette CityObject reads, the RTS
 * camera, and the materials and containers that mission monitors switch. Awake publishes the
 * instance, gathers every CityObject under the container, adds FollowOnClick to each child, hides
 * the mission overlays and resets the shared materials. OnDestroy resets the materials again.
 * Selection is one static GmapObject toggled by SetSelectedObject; when the camera stops following
 * a transform, EndCenter clears that selection and deselects the object. Delegates registered on
 * ProgramsBridge before any scene loads expose the autobus path, the bus marker and deselection.
 */
using IFSCL;
using IFSCL.Programs.Web;
using RTSCam;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using PathCreation;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
	public class GlobalMap3D : MonoBehaviour
    {
		/// <summary>
		/// Set in Awake; the bridge delegates check it for null.
		/// </summary>
		public static GlobalMap3D instance;

		public Vector3 offsetCamLock = new Vector3(0f, 1.2f, 0.7f);

		
		public Camera rtCam;
		public Color backgroundColorBase;
		public Color backgroundColorMeteor;
		public Material bgBoxMat;

		public Transform camPosMeteor;
		public Transform camPosDistrict;
		public Transform camPosNuclearPowerPlant;

		public RtsCamera rtsCam;

		public GameObject outlineKadic;
		public GameObject outlineFactory;
		public GameObject outlineWoods;
		/// <summary>
		/// Lets scene data saved under either listed name load into this field.
		/// </summary>
		[FormerlySerializedAs("outlineHouse")]
		[FormerlySerializedAs("outlineYumiHouse")]
		public GameObject outlineIshiHouse;

		public GameObject cityObjectsContainer;

		public CityObject kadic;
		public CityObject factory;
		public CityObject woods;
		public CityObject hermitage;
		public CityObject ishiHouse;
		public CityObject nuclearPowerPlant;
		public CityObject petroChemicalPlant;

		/// <summary>
		/// CityObject picks from these six colours: the Base set normally and the Issue set in red
		/// mode, each with a resting, hover and selected variant.
		/// </summary>
		public Color32 BaseColor;
		public Color32 BaseHoverColor;
		public Color32 BaseSelectedColor;
		public Color32 IssueColor;
		public Color32 IssueHoverColor;
		public Color32 IssueSelectedColor;
		
		public Material waterMat;
		public Color waterBase;
		public Color waterTransparent;
		public GameObject water;

		public Material detailsMat;
		public Color detailsBaseColor;
		public Color detailsTransparentColor;

		public Material mainRoadsMat;
		public Color mainRoadsBaseColor;
		public Color mainRoadsMeteorColor;

		public Material hoverMat;
		public Color hoverColorBase;

		public GameObject monitorTrain3D;
		public GameObject monitorMeteorToFactory3D;

		public Material powerLinePulseBase;
		public Material powerLinePulseRed;
		public MeshRenderer[] powerLinesAttackableRenderers;

		public GameObject powerLinesContainer;

		public Volume ppVolume_fighterAircraft;

		/// <summary>
		/// Filled in Awake and read by CityObject.DeselectAllOthers and SelectFromCommand.
		/// </summary>
		public CityObject[] allObjects;

		public static GmapObject selectedGameObject;

		public Transform phonesContainer;

		public LineRenderer autobusLineRenderer;
		public Vector3[] autobusLocalPositions;

		// PHONES

		public GameObject trainItem;
		public GameObject aircraftItem;
		public GameObject autobusItem;
		public GameObject autobusContainer;

		public PathCreator pathAutobus;

		public GameObject nKillerFeedback;
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		static void RegisterProgramsBridge()
		{
			// Without a live instance, length falls back to 1 and the point to Vector3.zero, so
			// callers still get usable numbers.
			ProgramsBridge.gmapAutobusPathLength = () => instance != null ? instance.pathAutobus.path.length : 1f;
			ProgramsBridge.gmapAutobusPointAtDistance = d => instance != null ? instance.pathAutobus.path.GetPointAtDistance(d) : Vector3.zero;
			ProgramsBridge.gmapSetAutobusItemPosition = pos => { if (instance != null) instance.autobusItem.transform.position = pos; };
			// Does nothing when the object carries no GmapObject.
			ProgramsBridge.gmapObjectTryDeselect = go => { var c = go.GetComponent<GmapObject>(); if (c != null) c.OnDeselect(); };
		}

		void Awake()
		{
			UI.LoadingScreen.SetTextFromGameScene("awake gmap objects");
			instance = this;
			// Passing true includes inactive children, so hidden buildings still take part in
			// deselection and command selection.
			allObjects = cityObjectsContainer.GetComponentsInChildren<CityObject>(true);

			Transform[] children = cityObjectsContainer.GetComponentsInChildren<Transform>(true);
			// Every descendant transform gets a FollowOnClick bound to the RTS camera, not only
			// the ones holding a CityObject.
			foreach (var child in children)
			{
				if (child != cityObjectsContainer.transform)
				{
					FollowOnClick f = child.gameObject.AddComponent<FollowOnClick>();
					f.SetRtsCamera(rtsCam);
				}
			}

			// With all flags false, every outline starts hidden.
			UpdateOutlines(false, false, false, false, false);

			EnableRtsCamera(false);

			UI.LoadingScreen.SetTextFromGameSceneOk("awake gmap objects");

			ResetMaterials();

			ppVolume_fighterAircraft.gameObject.SetActive(false);

			powerLinesContainer.SetActive(false);
			autobusContainer.SetActive(false);
			phonesContainer.gameObject.SetActive(false);

			// When the camera ends a follow, EndCenter drops the selection that matches the
			// followed transform.
			instance.rtsCam.OnEndFollow = (t) => instance.EndCenter(t);
			SetNetControlFeedback(false);
		}

		/// <summary>
		/// Affiche le petit cercle dans la map
		/// quand le joueur a le contrôle du réseau de caméra
		/// pour bien lui faire voir qu'ils sont connectés entre eux
		/// </summary>
		/// <param name="_onOff"></param>
		public void SetNetControlFeedback(bool _onOff)
		{
			nKillerFeedback.SetActive(_onOff);
		}

		/// <summary>
		/// Permet d'avoir un tracé souple et non en ligne droite
		/// pour le bus
		/// </summary>
		public void BakeAutobusPositions() 
		{
			// Copies the line renderer's points in order into autobusLocalPositions and builds a
			// Bézier path through them for pathAutobus.
			List<Vector3> _positions = new List<Vector3>();
			for (int i = 0; i < autobusLineRenderer.positionCount; i++)
            {
                _positions.Add(autobusLineRenderer.GetPosition(i));
            }


			autobusLocalPositions = _positions.ToArray();

			// The bridge delegates sample pathAutobus, so the autobus marker uses the baked path
			// afterwards.
			BezierPath bezierPath= new BezierPath(autobusLocalPositions.ToList());
			bezierPath.AutoControlLength = 0; // 3 is for super smooth
			pathAutobus.bezierPath = bezierPath;
		}

		public void OnDestroy()
		{
			ResetMaterials();
		}

		/// <summary>
		/// Sets at once the same shared properties that SetMeteorMode tweens; note that water
		/// returns to waterTransparent, not waterBase.
		/// </summary>
		public void ResetMaterials()
		{
			waterMat.SetColor("_TintColor", waterTransparent);
			detailsMat.SetColor("_TintColor", detailsBaseColor);
			mainRoadsMat.SetColor("_TintColor", mainRoadsBaseColor);
			rtCam.backgroundColor = backgroundColorBase;
			bgBoxMat.color = backgroundColorBase;
			hoverMat.SetColor("_TintColor", hoverColorBase);
		}

		/// <summary>
		/// Toggle the currently selected game object
		/// WARNING MOSTLY an internal method
		/// IF YOU MESS, REBOOT GAME PLEASE
		/// </summary>
		/// <param name="_gb">The object we want to toggle</param>
		public static void SetSelectedObject(GmapObject _gb)
		{
			// Deselect when nothing is given or when the given object is already the selected one
			if (_gb == null || (selectedGameObject != null && selectedGameObject == _gb))
			{
				if (selectedGameObject != null)
				{
					selectedGameObject.SelectionFeedbackUpdate(false);
				}
				selectedGameObject = null;
			}
			else
			{
				// A different object replaces the selection; only the new object refreshes its
				// feedback here. Calling twice with the same object selects it and then clears it.
				selectedGameObject = _gb;
				_gb.SelectionFeedbackUpdate();
			}

            #region DEBUG
			if (Application.isEditor)
				Debug.Log("NEW selectedCityObject: " + selectedGameObject);
			#endregion


		}

		/// <summary>
		/// Called through rtsCam.OnEndFollow. The selection is cleared only when it is the followed
		/// transform, but any GmapObject on that transform is deselected in either case.
		/// </summary>
		public void EndCenter(Transform followTransform)
		{
			if (selectedGameObject != null && selectedGameObject.transform == followTransform)
			{
				SetSelectedObject(null);
			}
			if (followTransform.TryGetComponent(out GmapObject _go))
			{
				_go.OnDeselect();
			}
		}

		/// <summary>
		/// Switches one mission type's 3D overlay on or off; types without a case here, such as
		/// Train, do nothing.
		/// </summary>
		public void SetMonitorMode(RealMapItemType _type, bool onOff)
		{

			#region logic for showing 3D mission stuff
			switch (_type)
			{
				case RealMapItemType.Telecom:
					phonesContainer.gameObject.SetActive(onOff);
					break;

				case RealMapItemType.Tower:
					powerLinesContainer.SetActive(onOff);
					break;

				case RealMapItemType.Autobus:
					autobusContainer.SetActive(onOff);
					break;

				case RealMapItemType.Meteor:
					SetMeteorMode(onOff);
					break;

				case RealMapItemType.Plane:
					if(onOff)
					{
						// Fades the fighter post-process volume in or out over about a second
						// through Weighting.
						StartCoroutine(Weighting(ppVolume_fighterAircraft, true));
					}
					else
					{
						StartCoroutine(Weighting(ppVolume_fighterAircraft, false));
					}
					break;
			}
			#endregion
		}

		void SetMeteorMode(bool onOff)
		{
			// Leaving meteor mode turns the RTS camera back on without moving it back from
			// camPosMeteor.
			rtsCam.enabled = !onOff;

			var targetBgColor = onOff ? backgroundColorMeteor : backgroundColorBase;
			if(onOff)
			{
				rtsCam.transform.DOMove(camPosMeteor.position, 1f);
				rtsCam.transform.DORotate(camPosMeteor.rotation.eulerAngles, 1f);
			}



			waterMat.DOColor(onOff ? waterBase : waterTransparent, "_TintColor", 1f);

			detailsMat.DOColor(onOff ? detailsTransparentColor : detailsBaseColor, "_TintColor", 1f);

			mainRoadsMat.DOColor(onOff ? mainRoadsMeteorColor : mainRoadsBaseColor, "_TintColor", 1f);

			rtCam.DOColor(targetBgColor, 1f);
			// The background box changes at once, while the other colours tween over 1 s.
			bgBoxMat.color = targetBgColor;
			hoverMat.DOColor(onOff ? backgroundColorMeteor : hoverColorBase, "_TintColor", 1f);

		}

		public void SetPowerLinesRed(bool attacked)
		{
			// Swaps the material on each attackable power-line renderer to the red or the base
			// pulse.
			var targetMat = attacked ? powerLinePulseRed : powerLinePulseBase;

			foreach (var item in powerLinesAttackableRenderers)
			{
				item.material = targetMat;
			}

		}

		public void EndFollowBasic()
		{
			rtsCam.EndFollow();
		}

		/// <summary>
		/// Drops any follow, then sets a fixed pose around the district point;
		/// CenterToNuclearPowerPlant uses the same values around its own point.
		/// </summary>
		public void CenterBackToDistrict()
		{
			rtsCam.EndFollow();

			rtsCam.LookAt = camPosDistrict.position;
			rtsCam.Rotation = 725f;
			rtsCam.Distance = 70f;
			rtsCam.Tilt = 60f;

		}

		public void CenterToNuclearPowerPlant()
		{
			rtsCam.EndFollow();

			rtsCam.LookAt = camPosNuclearPowerPlant.position;
			rtsCam.Rotation = 725f;
			rtsCam.Distance = 70f;
			rtsCam.Tilt = 60f;
		}

		/// <summary>
		/// Toggles the camera to center to a target.
		/// Was created to be able to use the targeting in the maps
		/// located attract MissionsLocTarget.cs
		/// </summary>
		/// <param name="_mapItem"></param>
		public void CenterToAttackTarget(GameObject _mapItem)
		{
			rtsCam.Follow(_mapItem);
		}

		/// <summary>
		/// Steps the weight by 0.1 every 0.1 s. Fading in first forces the weight to 0 and
		/// activates the object; fading out deactivates it once the weight is 0 or less.
		/// </summary>
		public IEnumerator Weighting( Volume ppVolume, bool onOff)
		{
			if(onOff)
			{
				ppVolume.weight = 0f;
			ppVolume.gameObject.SetActive(true);

			
				while (ppVolume.weight < 1f)
				{
					ppVolume.weight += 0.1f;
					yield return new WaitForSeconds(0.1f);
				}
			}
			else
			{
				while (ppVolume.weight > 0f)
				{
					ppVolume.weight -= 0.1f;
					yield return new WaitForSeconds(0.1f);
				}

				ppVolume.gameObject.SetActive(false);
			}

			
		}

		/// <summary>
		/// Each outline is active only when its flag is true, so any omitted argument switches that
		/// outline off.
		/// </summary>
		public void UpdateOutlines(bool kadic = false, bool factory = false, bool woods = false, bool ishiHouse = false, bool hermitage = false)
		{
			outlineKadic.SetActive(kadic);
			outlineFactory.SetActive(factory);
			outlineWoods.SetActive(woods);
			outlineIshiHouse.SetActive(ishiHouse);
		}

		/// <summary>
		/// Simulates a left click on the first object whose gType matches, which runs the whole
		/// click path; nothing happens when none matches.
		/// </summary>
		public void SelectFromCommand(GlobalMapViewType _cityObjectTypeType)
		{
			Debug.Log("SelectFromCommand " + _cityObjectTypeType.ToString());
			foreach(var _cityObject in allObjects)
			{
				if(_cityObject.gType == _cityObjectTypeType)
				{
					Debug.Log("found object to center " + _cityObject.name);
					_cityObject.OnMouseDownRaycast(false, false, true);
					break;
				}
			}
		}

		public void UnSelect()
		{
			CityObject.DeselectAllOthers();
		}

		/// <summary>
		/// The Camera component is made to match the RtsCamera enabled flag; on enabling, the phone
		/// guide is pointed at this camera first.
		/// </summary>
		public void EnableRtsCamera(bool onOff)
		{
			if (onOff)
			{
				UI.PhoneGuide.SetFacingCam(rtsCam.GetComponent<Camera>());
				rtsCam.enabled = true;
			}
			else
			{
				rtsCam.enabled = false;
			}
			rtsCam.GetComponent<Camera>().enabled = rtsCam.enabled;
			Debug.Log("EnableRtsCamera STATUS = " + rtsCam.enabled.ToString());
		}

		private void Start()
		{
			OnMonitorHide();
		}

		public void OnMonitorDisplay(WebItemData webItemData)
		{
		}

		public void OnMonitorHide()
		{
		}

		/// <summary>
		/// Shortcut to locate mission targets for certain missions
		/// called by files such as MissionsLocBus and MissionsLocFighter
		/// </summary>
		/// <param name="item"></param>
		public void LocateMonitorTarget(RealMapItemType item)
		{
			switch (item)
			{
				case RealMapItemType.Autobus:
					CenterToAttackTarget(autobusItem);
					break;

				case RealMapItemType.Plane:
					CenterToAttackTarget(aircraftItem);
					break;

				case RealMapItemType.Train:
					CenterToAttackTarget(trainItem);
					break;

				// Towers do not start a follow; the camera is moved to the power-plant view
				// instead. Types not listed here are ignored.
				case RealMapItemType.Tower:
					CenterToNuclearPowerPlant();
					break;

			}
		}
		/// <summary>
		/// Applies the saved pose straight to the RTS camera, while the field of view goes to
		/// rtCam.
		/// </summary>
		public void LoadFromGameSave(Save.GameCamData data)
		{
			rtsCam.LookAt = data.lookAt;
			rtsCam.lookHeight = data.lookHeight;
			rtsCam.LookAtHeightOffset = data.lookHeightOffset;
			rtsCam.Rotation = data.rotation;
			rtsCam.Distance = data.distance;
			rtsCam.Tilt = data.tilt;
			rtsCam.Smoothing = data.smoothing;

			rtCam.fieldOfView = data.fov;
		}
    }
}
