// Stand-in for the six Unity scenes, whose files are not here: loading by name, and each scene's
// objects with the components the scripts use, at places a player can reach. Art is blank.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>The build order: Application.loadedLevel is the index in it.</summary>
	static readonly string[] build = { "Scene1", "Scene2", "Scene3", "Scene4", "Scene5", "Scene6" };

	/// <summary>Builds the scene; a name without a stand-in loads only the objects every scene has.</summary>
	internal static void Load(string name)
	{
		Console.WriteLine(name);
		Application.loadedLevel = Array.IndexOf(build, name);
		add("tk2dCamera").AddComponent<Camera>();
		for (int i = 1; i <= 14; i++) add("random" + i).AddComponent<AudioSource>();
		foreach (string sound in new[] { "task4", "task5", "btndownsound" }) add(sound).AddComponent<AudioSource>();
		particles("subpar", 2);
		button("next", 0, 10, "next");
		GameObject controller = null;
		if (name == "Scene1") controller = scene1();
		if (name == "Scene2") controller = scene2();
		if (name == "Scene3") controller = scene3();
		if (name == "Scene4") controller = scene4();
		if (name == "Scene5") controller = scene5();
		if (name == "Scene6") controller = scene6();
		// Every button sends its message to the scene's controller.
		foreach (var o in Engine.objects)
			if (o.GetComponent<tk2dButton>() is tk2dButton b) b.targetObject = controller;
	}

	static GameObject scene1()
	{
		add("LogoObject", 100, 100).AddComponent<Logo>();
		sprite("niddle3", -3, 2);
		sprite("hand", 3, 2);
		sprite("name", 0, 3);
		button("play", -0.29f, -8, "play");
		button("rateus", -0.29f, -8, "rateus");
		add("bgsound").AddComponent<AudioSource>();
		var menu = sprite("MainMenu", 0, 12);
		menu.AddComponent<MainMenuController>();
		return menu;
	}

	static GameObject scene2()
	{
		// The claw: the machine move carries the arm move2, whose tip mov33 meets dana1 and dana2
		// when the arm is turned to 18.56.
		var machine = button("move", -7.26f, 2, "movement");
		add("mov33", 0, -1, add("move2", 0, 0, machine));
		sprite("dana1", -6.942f, 1.052f);
		sprite("dana2", -6.942f, 1.052f);
		sprite("bowl", -3.2f, -1.3f);
		var backbox = sprite("backbox", -14, -1.15f);
		for (int i = 1; i <= 3; i++) sprite("item" + i, -1.2f + 0.6f * i, 0.6f, backbox);
		animators("beltani1", "beltani6");
		sprite("liver1", -10, -3);
		sprite("liver2", -6, -3);
		foreach (string arrow in new[] { "Arrow1", "Arrow2", "Arrow3", "Arrow3 (1)", "Arrow6", "arrowhead1", "arrowhead2" })
			sprite(arrow, 2, 4, null, arrow == "Arrow2" ? 1 : 0);
		// The wheel turns its segments clr1 to clr4, in that order, past the pipe at its top; it stands
		// above the box's way to its drop place, so no segment touches the box.
		var wheel = add("wheel", 4.41f, 2.5f);
		for (int i = 1; i <= 4; i++)
		{
			double angle = (135 + 90 * (i - 1)) * Math.PI / 180;
			var segment = add("clr" + i, 1.5f * (float)Math.Cos(angle), 1.5f * (float)Math.Sin(angle), wheel);
			segment.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			segment.AddComponent<CollisionScript>();
			segment.AddComponent<BoxCollider>();
		}
		var pipe = sprite("pipe", 4.41f, 4);
		pipe.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		pipe.AddComponent<BoxCollider>();
		button("colorshow", 7, 3, "colorshow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.5f);
		button("liverbtn", 7, 1.5f, "liverbtn");
		fills(sprite("box", 3, -2.2f), 1, 0, 1);
		particles("clrpar", 4);
		foreach (string part in new[] { "pipe (9)", "pipe (10)", "pipe (11)" }) sprite(part, 8, 3);
		return controller<Scene2Controller>("Scene2");
	}

	static GameObject scene3()
	{
		fills(sprite("box", -14, 0.5f), 1, 1, 0);
		animators("beltani6");
		levers("liver", 3);
		button("machinecap", -2.8f, 2.5f, "machinecap");
		sprite("dr1", -2.8f, 3.5f);
		sprite("dr2", -2.8f, -1.5f, null, 0);
		particles("clrpar", 4);
		particles("btlpar", 4);
		for (int i = 1; i <= 3; i++)
		{
			button("wall" + i, -4 + 3 * i, 4, "wall", i);
			sprite("wr" + i, -4 + 3 * i, 3.2f, null, 0);
		}
		for (int i = 1; i <= 4; i++)
		{
			button("bottlesel" + i, 2 + 1.2f * i, 2, "bottlesel", i);
			sprite("btr" + i, 2 + 1.2f * i, 3, null, 0);
		}
		for (int i = 1; i <= 2; i++) sprite("pipeclr" + i, 3 + 2 * i, 1).transform.localScale = new Vector3(1, 0, 1);
		sprite("heater", 4.7f, 8).AddComponent<CollisionScript>();
		foreach (string hint in new[] { "flr1", "flr2", "flame" }) sprite(hint, 4.7f, -4, null, 0);
		// Each fire's first child is its flame, found by that child's name.
		for (int i = 1; i <= 2; i++)
		{
			var fire = sprite("fire" + i, -2.5f + 5 * i, -2);
			fire.tag = "firetag";
			fire.AddComponent<BoxCollider>();
			sprite("flame" + i, 0, 0.6f, fire);
		}
		var countdown = add("coundownshow", -2.8f, 1.5f).AddComponent<tk2dTextMesh>();
		var scene = controller<Scene3Controller>("Scene3");
		scene.GetComponent<Scene3Controller>().countershow = countdown;
		return scene;
	}

	static GameObject scene4()
	{
		// item1 and item6 ride in on the belt; the others wait beside it. Each hint is its item's shadow.
		for (int i = 1; i <= 10; i++)
		{
			sprite("item" + i, i == 1 || i == 6 ? -14 : -7.5f + 1.2f * ((i - 2) % 5), i < 7 ? -3 : -4.2f);
			sprite("hint" + i, -6 + 1.5f * ((i - 1) % 5), i < 6 ? 1 : 2.6f, null, 0);
		}
		string[] names = { "New Path 1", "New Path 2", "New Path 3 ", "New Path 4 " };
		float[] ys = { 5, 6, -5, -5 };
		for (int i = 0; i < 4; i++)
		{
			var path = add("path" + (i + 1)).AddComponent<iTweenPath>();
			path.pathName = names[i];
			path.nodes = new[] { new Vector3(i < 2 ? -9 : 8, ys[i], 0), new Vector3(i < 2 ? -14 : 16, ys[i] + 3, 0) };
		}
		animators("beltani6");
		levers("liver", 3);
		// The frames fmain1 and fmain2 each hold three places for pieces; fmain2 waits off screen.
		for (int i = 1; i <= 6; i++)
		{
			sprite("piece" + i, i < 4 ? 0.5f : 1.7f, 1.5f - 1.5f * ((i - 1) % 3));
			if (i % 3 == 1) sprite("fmain" + (i / 3 + 1), i < 4 ? 4.745f : 15, -2.274f);
			sprite("f" + i, -1.2f + 1.2f * ((i - 1) % 3), 2.2f, GameObject.Find(i < 4 ? "fmain1" : "fmain2"), 0);
		}
		sprite("Arrow1", 3, 3, null, 0);
		sprite("tool1", 10.55f, -2.246912f);
		add("drillsound").AddComponent<AudioSource>();
		return controller<BeltSceneController>("Scene4");
	}

	static GameObject scene5()
	{
		button("laser", 0, 3, "laser");
		button("machine", 3.42f, 1.947494f, "machine");
		sprite("laserline", -0.7236195f, -3.081534f, null, 0);
		for (int i = 1; i <= 3; i++)
		{
			button("liver" + i, -5 + i, -3, "liver", i);
			sprite("dr" + i, -5 + i, -2);
		}
		foreach (string hint in new[] { "lr1", "lr2" }) sprite(hint, 1, 4, null, 0);
		button("back", -4, 4, "back");
		// Here next is the clock faces' scroll arrow, on screen beside back.
		GameObject.Find("next").transform.position = new Vector3(4, 4, 0);
		button("nextbtn", 5.088184f, 10, "nextbtn");
		levers("gear", 19);
		// The clock faces scroll with objectsparent; the boxes ride in with boxparent.
		var faces = add("objectsparent", 0, 2);
		for (int i = 1; i <= 12; i++) button("clock" + i, -1.5f * (i - 1), 0, "clock", i).transform.parent = faces.transform;
		var boxes = add("boxparent", -10, 0);
		for (int i = 1; i <= 3; i++) sprite("cover" + i, 0, 0.3f, sprite("boxlayer" + i, -5 + 2.1f * i, -1.758184f, boxes));
		animators("beltani8");
		particles("apar", 4);
		particles("bpar", 4);
		particles("cpar", 4);
		return controller<LaserSceneController>("Scene5");
	}

	static GameObject scene6()
	{
		for (int i = 1; i <= 3; i++)
		{
			sprite("item" + i, -9, -1.59563f);
			sprite("hint" + i, -3 + 1.5f * i, 1.5f, null, 0);
		}
		button("boxclose1", 3, -2.5f, "boxclose");
		sprite("boxhint1", 3.5f, 1.2f, null, 0);
		sprite("boxhint2", 5.5f, 1.2f, null, 0);
		sprite("box", -0.29f, -1.33f);
		sprite("dr1", 3, -1, null, 0);
		sprite("dr2", 3.5f, 2.2f, null, 0);
		animators("beltani6");
		levers("liver", 3);
		sprite("t1", 0.5f, -0.5f, sprite("van", -2, 3));
		add("trucksound").AddComponent<AudioSource>();
		button("home", -1.307489f, 10, "home");
		button("retry", 0.59f, 10, "retry");
		button("rateus", 2.53f, 10, "rateus");
		return controller<ItemPlacementScene>("Scene6");
	}

	/// <summary>The controller comes last, so that the other objects' Start runs before its own.</summary>
	static GameObject controller<T>(string name) where T : Component
	{
		var o = add(name);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>colorfill1 to colorfill4 in the box, all at one scale and alpha.</summary>
	static void fills(GameObject box, float width, float height, float alpha)
	{
		for (int i = 1; i <= 4; i++) sprite("colorfill" + i, 0, 0, box, alpha).transform.localScale = new Vector3(width, height, 1);
	}

	static void levers(string name, int count)
	{
		for (int i = 1; i <= count; i++) sprite(name + i, -10 + 1.1f * i, -4).AddComponent<LoopRotate>();
	}

	static void animators(params string[] names)
	{
		foreach (string name in names) add(name).AddComponent<tk2dSpriteAnimator>();
	}

	static GameObject add(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static GameObject sprite(string name, float x, float y, GameObject parent = null, float alpha = 1)
	{
		var o = add(name, x, y, parent);
		o.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return o;
	}

	static GameObject button(string name, float x, float y, string message, object number = null)
	{
		var o = sprite(name, x, y);
		var b = o.AddComponent<tk2dButton>();
		b.messageName = message;
		b.number = number;
		return o;
	}

	static void particles(string name, int count)
	{
		for (int i = 1; i <= count; i++) add(name + i).AddComponent<ParticleSystem>();
	}
}
