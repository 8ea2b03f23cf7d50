// Does the engine's part for the scripts in src/: loads one scene in code, then reads input lines,
// runs a frame after each and prints what shows.
using UnityEngine;

// Static lists and the clock outlive a run, and the tests call this entry point many times in one
// process, so they are reset first.
GameObject.all.Clear();
Time.time = 0;
Input.axes.Clear();

// Scripts that face the camera copy this x tilt, which is why the weapon prints as (30, 0, 0).
Camera.main = new GameObject("Camera", typeof(Camera)).GetComponent<Camera>();
Camera.main.transform.eulerAngles = new(30, 0, 0);

var pages = new GameObject("Pages", typeof(Pages)).GetComponent<Pages>();
foreach (var page in new[] { "Page 1", "Page 2", "Page 3" })
	new GameObject(page).transform.SetParent(pages.transform);
// The labels are GameObjects of their own, so they print after the three pages, in creation order.
pages.prevPageLabel = new("<");
pages.nextPageLabel = new(">");

var hero = new GameObject("Hero", typeof(Renderer), typeof(UvSetup), typeof(UvAnimator));
hero.GetComponent<UvSetup>().Tiling = new(0.25f, 0.25f);
var animator = hero.GetComponent<UvAnimator>();
animator.LeftOffset = 0.25f;
animator.RightOffset = 0.5f;
animator.UpOffset = 0.75f;
animator.Animations = new[] {
	new UvAnimation { Name = "Walk", Offsets = new[] { 0, 0.25f, 0.5f, 0.75f }, Fps = 4, Loop = true },
	new UvAnimation { Name = "Attack", Offsets = new[] { 0, 0.5f } },
};

var floor = new GameObject("Floor", typeof(Renderer), typeof(UvSetup));
floor.GetComponent<UvSetup>().AutoTilingOnScale = true;
floor.transform.localScale = new(4, 2, 1);

var ghost = new GameObject("Ghost", typeof(Renderer), typeof(Ghost));
ghost.transform.position = new(3, 0, 0);
// Starts hidden, to be shown later through the reference the wave gets below.
ghost.SetActive(false);

var wave = new GameObject("Wave", typeof(Renderer), typeof(Wave)).GetComponent<Wave>();
wave.Ghost = ghost.GetComponent<Ghost>();
wave.Sprite = wave.transform;
wave.gameObject.SetActive(false);

var weapon = new GameObject("Weapon", typeof(Renderer), typeof(Weapon));
weapon.GetComponent<Weapon>().Sprite = weapon.transform;
weapon.SetActive(false);

// A zero-length frame wakes and starts the scripts of active objects before any input, without
// moving the clock.
GameObject.Frame(0);

// Loops until input ends; a line whose first word matches no case, such as an empty line, only
// runs a frame.
while (Console.ReadLine() is string line)
{
	var words = line.Split(' ');
	switch (words[0])
	{
		case "h": Input.axes["Horizontal"] = float.Parse(words[1]); break;
		case "dir": animator.SetDirection(new(float.Parse(words[1]), float.Parse(words[2]))); break;
		case "anim": animator.SetAnimation(words[1]); break;
		case "wave": wave.gameObject.SetActive(true); break;
		case "weapon": weapon.SetActive(true); break;
	}
	// Each line advances the clock by 0.1 s, so after n lines it reads n tenths; the time and then
	// each active object's state are printed.
	GameObject.Frame(0.1f);
	Console.WriteLine($"{Time.time:0.0}s");
	foreach (var shown in GameObject.all.Where(o => o.activeSelf))
	{
		var material = shown.GetComponent<Renderer>()?.material;
		Console.WriteLine($"  {shown.name} {shown.transform.eulerAngles} {shown.transform.localScale}" +
			(material == null ? "" : $" {material.mainTextureOffset} {material.mainTextureScale} {material.GetFloat("_Alpha")}"));
	}
}
