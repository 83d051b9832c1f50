//This script is about extending the DecalProjectorComponent. It is attached to a decalprojector-gameobject.
	
using UnityEngine;
using Edelweiss.DecalSystem;

/// <summary>
/// Projector subclass with no overrides; behaviour comes from DecalProjectorComponent.
/// </summary>
public class DS_DecalProjector : DecalProjectorComponent {

	//You can add your own overrides or settings here.
}
