//This script is about extending the SkinnedDecalProjectorGroup. It is attached to a gameobject containing a number of SkinnedDecalProjectorcomponents.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Skinned group subclass with no overrides; behaviour comes from SkinnedDecalProjectorGroup.
/// </summary>
public class DS_SkinnedDecalProjectorGroup : SkinnedDecalProjectorGroup {

	//You can add your own overrides or settings here.
}
