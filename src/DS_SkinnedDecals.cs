//This script is about extending the DecalSystem Editorserver. It is attached to the GameObject "DecalSystem" of the DecalSystem prefab.
//The Editorserver is the central decal management script and is used in Edit Mode as well as in Play Mode.
	
using UnityEngine;
using Edelweiss.DecalSystem;

public class DS_SkinnedDecals : SkinnedDecals {

	//You can add your own overrides or settings here.
	
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
	{
		//If the number of decals per mesh is limited the Editorserver tells the DecalSystem Manager to attach a new SkinnedDecalsMeshRenderer
		//Change this if you want to use one of your own derived DecalSystem Renderer components for example.
		return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();		
	}
}
