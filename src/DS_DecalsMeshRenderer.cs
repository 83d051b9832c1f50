//This script is about extending the DecalsMeshRenderer. It is attached to the single meshes holding decals.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Renderer subclass with no overrides; DS_Decals attaches it to each decal mesh.
/// </summary>
public class DS_DecalsMeshRenderer : DecalsMeshRenderer {

	//You can add your own overrides or settings here.
}
