//This script is about extending the SkinnedDecalsMeshRenderer. It is attached to the single meshes holding decals.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Skinned renderer subclass with no overrides; DS_SkinnedDecals attaches it to each mesh.
/// </summary>
public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer {

	//You can add your own overrides or settings here.
}
