//This script is about extending the DecalProjectorGroup. It is attached to a gameobject containing a number of DecalProjectorcomponents.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Group subclass with no overrides; behaviour comes from DecalProjectorGroup.
/// </summary>
public class DS_DecalProjectorGroup : DecalProjectorGroup {

	//You can add your own overrides or settings here.
}
