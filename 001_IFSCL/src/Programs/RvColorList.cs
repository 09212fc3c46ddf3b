/*
 * Holds the list of colour references in a ScriptableObject loaded on demand into the static
 * listeLoaded. GetREF and GetRandom both load the list first when needed; GetREF scans it in order
 * and returns the first entry with the requested colour.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using EvdevoTools;
using IFSCL.Save;
using IFSCL.Cutscenes;
using IFSCL.UI;



namespace IFSCL.Programs
{
[System.Serializable]
[ExecuteInEditMode]
[CreateAssetMenu(fileName="RvColorList", menuName="Evdevo/RvColor List")]
public class RvColorList : ScriptableObject
{
	public static RvColorList listeLoaded;
	
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
	static void RegisterProgramsBridge()
	{
		ProgramsBridge.rvColorListPreLoad = () => PRE_LOAD();
	}

	public static void PRE_LOAD()
	{
		if(Application.isEditor) EvdevoTools.DirectEditorLoading.Log("PRE_LOAD - List RvColorList");
		
		listeLoaded = GameSceneData.ResourcesLoadReplacement_DB("RvColorList_DB") as RvColorList;
		
		if(listeLoaded == null) Debug.LogError("list RvColors scriptableObject not found");
	}
	
	[SerializeField]
	public List<RvColorREF> content = new List<RvColorREF>();

	/// <summary>
	/// canBeNull only decides whether a missing colour is logged as an error; null is returned
	/// either way, and with duplicate entries the first one wins.
	/// </summary>
	public static RvColorREF GetREF(RvColorType _obj, bool canBeNull)
	{
		if(listeLoaded == null) PRE_LOAD();
			
		foreach (var item in listeLoaded.content)
		{
			if(item.rvColor == _obj) return item;
		}
		
		if(!canBeNull) Debug.LogError("cannot find REF " + _obj);
		return null;
	}
	
	public static RvColorREF GetRandom()
	{
		if(listeLoaded == null) PRE_LOAD();

		return listeLoaded.content[Random.Range(0, listeLoaded.content.Count-1)];
	}
	
	
	[SerializeField]
	public static List<RvColorType> currentGameListe = new List<RvColorType>();
}

}
