using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does what Unity does for the menu scene, and no more: builds the scene's objects from MenuPage's
/// own fields, starts its behaviours, clicks a button by name and says what is on screen.
/// </summary>
public static class MenuScene
{
	static readonly string[] pages = { "menu", "lvlselection", "settings", "about", "upgrade", "store" };
	static readonly string[] prefixes = { "menu", "lvl", "set", "about", "ug", "stor" };
	static int placed;

	/// <summary>The scene: MenuPage with its pages, and beside it the objects that its scripts find.</summary>
	public static MenuPage Build()
	{
		placed = 0;
		GameObject root = new GameObject("MenuPage");
		root.AddComponent<AudioSource>();
		MenuPage menuPage = root.AddComponent<MenuPage>();
		Dictionary<string, Transform> page = new Dictionary<string, Transform>();
		foreach (string name in pages)
		{
			page[name] = child(name, root.transform).transform;
			typeof(MenuPage).GetField(name).SetValue(menuPage, page[name].gameObject);
		}
		foreach (FieldInfo field in typeof(MenuPage).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (pages.Contains(field.Name)) continue;
			// A field goes under the page its name starts with. The store's packs and free-coin
			// buttons have no prefix, the showroom's texts neither; other objects stand beside
			// the pages.
			int p = Array.FindIndex(prefixes, prefix => field.Name.StartsWith(prefix));
			Transform parent = p >= 0 ? page[pages[p]] : field.FieldType == typeof(GUITexture) ? page["store"] : root.transform;
			if (field.FieldType == typeof(GUITexture)) field.SetValue(menuPage, texture(field.Name, parent));
			else if (field.FieldType == typeof(GameObject)) field.SetValue(menuPage, child(field.Name, parent));
			else if (field.FieldType == typeof(GUIText)) field.SetValue(menuPage, child(field.Name, parent).AddComponent<GUIText>());
			else if (field.FieldType == typeof(TextMesh)) field.SetValue(menuPage, child(field.Name, page["upgrade"]).AddComponent<TextMesh>());
			else if (field.FieldType == typeof(AudioSource)) field.SetValue(menuPage, child(field.Name, parent).AddComponent<AudioSource>());
			else if (field.FieldType == typeof(AudioClip)) field.SetValue(menuPage, new AudioClip { name = field.Name });
		}
		// Each level's button stands under its label, which the level select fades in.
		menuPage.LevelNames = new GUITexture[10];
		menuPage.lvlunlocks = new GUITexture[10];
		for (int i = 0; i < 10; i++)
		{
			menuPage.LevelNames[i] = texture("level" + (i + 1) + "label", page["lvlselection"]);
			menuPage.lvlunlocks[i] = texture("level" + (i + 1), menuPage.LevelNames[i].transform);
		}
		menuPage.ugallcars = new GameObject[8];
		menuPage.carDetails = new Texture2D[8];
		for (int i = 0; i < 8; i++)
		{
			menuPage.ugallcars[i] = child("car" + (i + 1), page["upgrade"]);
			menuPage.carDetails[i] = new Texture2D { name = "details" + (i + 1) };
		}
		texture("BG", root.transform).tag = "bg";
		foreach (string name in new[] { "DarknessFlashbk", "DarknessFlash", "DarknessPurpleDots", "DarknessSmoke", "FireExplosionBlurred", "LightningArrowSparksExplosion" })
			new GameObject(name).AddComponent<ParticleEmitter>();
		foreach (GUITexture button in new[] { menuPage.lvlmorebtn, menuPage.ugmorebtn, menuPage.setmorebtn })
			button.gameObject.AddComponent<moregamesBtn>();
		new GameObject("GSConfig").AddComponent<GSConfig>();
		GameObject decals = new GameObject("DecalSystem");
		decals.AddComponent<DS_Decals>();
		decals.AddComponent<DS_SkinnedDecals>();
		return menuPage;
	}

	/// <summary>A new object under parent, at its own place on a grid of 64x40 pixel cells.</summary>
	static GameObject child(string name, Transform parent)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.position = new Vector3((placed % 20 + 0.5f) / 20, 1 - (placed / 20 + 0.5f) / 18, 0);
		placed++;
		return o;
	}

	/// <summary>A 56x32 pixel texture, fully transparent.</summary>
	static GUITexture texture(string name, Transform parent)
	{
		GUITexture texture = child(name, parent).AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0, 0, 56, 32);
		texture.color = new Color(0.5f, 0.5f, 0.5f, 0);
		return texture;
	}

	/// <summary>Calls the named method on every behaviour of the scene's active objects.</summary>
	public static void Send(string message)
	{
		foreach (GameObject o in Host.objects.ToArray())
			if (Host.objects.Contains(o) && o.activeInHierarchy) o.SendMessage(message);
	}

	/// <summary>Awake, then OnEnable, then Start, as the engine calls them.</summary>
	public static void Start()
	{
		Send("Awake");
		Send("OnEnable");
		Send("Start");
	}

	/// <summary>
	/// The mouse goes down at the centre of the named button for one frame: Update on every
	/// behaviour, then OnMouseDown on the behaviours of each texture under the mouse. False when
	/// the scene has no texture of that name.
	/// </summary>
	public static bool Click(string name)
	{
		GameObject button = Host.objects.Find(o => o.name == name && o.guiTexture != null);
		if (button == null) return false;
		Rect rect = button.guiTexture.GetScreenRect();
		Input.mousePosition = new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
		Input.mouseDown = true;
		Send("Update");
		foreach (GUITexture under in visible(false).Where(t => t.GetScreenRect().Contains(Input.mousePosition)))
			under.gameObject.SendMessage("OnMouseDown");
		Input.mouseDown = false;
		return true;
	}

	/// <summary>The enabled textures of active objects; with seen, only those whose alpha is above 0.</summary>
	static IEnumerable<GUITexture> visible(bool seen)
	{
		return Host.objects.Where(o => o.activeInHierarchy && o.guiTexture != null && o.guiTexture.enabled && (!seen || o.guiTexture.color.a > 0))
			.Select(o => o.guiTexture).ToArray();
	}

	/// <summary>The visible textures, each with the image it shows, if any.</summary>
	public static string Shown()
	{
		return "screen: " + string.Join(" ", visible(true).Select(t => t.name + (t.texture != null ? "[" + t.texture.name + "]" : "")));
	}

	/// <summary>The active non-empty texts.</summary>
	public static string Texts()
	{
		IEnumerable<string> texts = Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<GUIText>() != null ? o.GetComponent<GUIText>().text : o.GetComponent<TextMesh>() != null ? o.GetComponent<TextMesh>().text : "");
		return "text: " + string.Join(" | ", texts.Where(t => t != ""));
	}
}
