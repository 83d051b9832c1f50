// Stand-in for the decal system (Edelweiss.DecalSystem): its eight base types, with no meshes and
// no projection. Decals and SkinnedDecals keep the one step that the DS_ scripts take part in:
// asked for a new renderer, they make a child object and hand it to the protected virtual method
// that adds the renderer component.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour {}
	public class DecalProjectorGroup : MonoBehaviour {}
	public class SkinnedDecalProjectorComponent : MonoBehaviour {}
	public class SkinnedDecalProjectorGroup : MonoBehaviour {}
	public class DecalsMeshRenderer : MonoBehaviour {}
	public class SkinnedDecalsMeshRenderer : MonoBehaviour {}

	public class Decals : MonoBehaviour
	{
		public DecalsMeshRenderer AddDecalsMeshRenderer()
		{
			GameObject child = new GameObject("DecalsMeshRenderer");
			child.transform.parent = transform;
			return AddDecalsMeshRendererComponentToGameObject(child);
		}

		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}
	}

	public class SkinnedDecals : MonoBehaviour
	{
		public SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRenderer()
		{
			GameObject child = new GameObject("SkinnedDecalsMeshRenderer");
			child.transform.parent = transform;
			return AddSkinnedDecalsMeshRendererComponentToGameObject(child);
		}

		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}
	}
}
