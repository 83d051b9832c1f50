//This script is about extending the SkinnedDecalProjectorComponent. It is attached to a decalprojector-gameobject.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Skinned projector subclass with no overrides; behaviour comes from
/// SkinnedDecalProjectorComponent.
/// </summary>
public class DS_SkinnedDecalProjector : SkinnedDecalProjectorComponent {

	//You can add your own overrides or settings here.
}
