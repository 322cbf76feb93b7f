/*
 * Each test starts the Motion scene, adds one motion component to a sprite object and samples its
 * transform, colour or texture after set waits of game time.
 */
using UnityEngine;
using Xunit;

/// <summary>The bobbing arrows, the pulses, the turns, the blink and the scrolls.</summary>
public class MotionTests
{
	static GameObject make()
	{
		Play.start("Motion");
		var o = new GameObject("thing");
		o.AddComponent<tk2dSprite>();
		return o;
	}

	[Fact]
	public void arrow_effect_bobs_a_fifth_to_the_right_and_back()
	{
		var o = make();
		o.transform.position = new Vector3(1, 2, 0);
		o.AddComponent<LeftArrowEffect>();
		// At 0.52 s the bob is at its far end, 0.2 right of the start; by 1.02 s it is back.
		Play.run("wait 0.52");
		Play.near(1.2f, 2, o.transform.position);
		Play.run("wait 0.5");
		Play.near(1, 2, o.transform.position);
	}

	[Fact]
	public void loop_rotate_keeps_turning_past_its_three_turns()
	{
		var o = make();
		o.AddComponent<LoopRotate>();
		Play.run("wait 1.02");
		// The turn is 45 degrees a second clockwise, so 25 s gives 1125 degrees, three full turns
		// plus 45, and the same reading shows the turning has not stopped.
		Assert.Equal(-45, o.transform.rotation.eulerAngles.z, 1);
		Play.run("wait 24");
		Assert.Equal(-45, o.transform.rotation.eulerAngles.z, 1);
	}

	[Fact]
	public void rotat_turns_until_it_is_destroyed()
	{
		var o = make();
		o.AddComponent<Rotat>();
		Play.run("wait 1");
		float turn = o.transform.rotation.eulerAngles.z;
		Assert.Equal(-60, turn, 1);
		Object.Destroy(o.GetComponent<Rotat>());
		Play.run("wait 1");
		Assert.Equal(turn, o.transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void pulses_take_their_second_step_and_hold_still_while_their_tweens_are_paused()
	{
		// ButtonEffect is checked only for pausing and resuming; jellyeffect and scale2 also have
		// their scale sampled at 1 s and 2 s.
		pulse<ButtonEffect>();
		pulse<jellyeffect>();
		second_step<jellyeffect>(0.99f, 0.91f, 0.92f, 0.99f);
		second_step<scale2>(0.89f, 0.96f, 0.92f, 0.93f);
	}

	/// <summary>Once the first squeeze ends, the pulse squeezes the other way: its scale at 1 s and at 2 s.</summary>
	static void second_step<T>(float x1, float y1, float x2, float y2) where T : Component
	{
		var o = make();
		o.AddComponent<T>();
		Play.run("wait 1");
		Play.near(x1, y1, o.transform.localScale, 0.02);
		Play.run("wait 1");
		Play.near(x2, y2, o.transform.localScale, 0.02);
	}

	static void pulse<T>() where T : Component
	{
		var o = make();
		o.AddComponent<T>();
		Play.run("wait 0.2");
		float scale = o.transform.localScale.x;
		// By 0.2 s the scale has left 1; pausing the object's tweens must freeze it exactly, and
		// 0.05 s after Resume it moves again.
		Assert.NotEqual(1, scale);
		iTween.Pause(o);
		Play.run("wait 0.2");
		Assert.Equal(scale, o.transform.localScale.x);
		iTween.Resume(o);
		Play.run("wait 0.05");
		Assert.NotEqual(scale, o.transform.localScale.x);
	}

	[Fact]
	public void blink_turns_the_alpha_off_and_on()
	{
		var o = make();
		o.AddComponent<BlinkEffect>();
		// Exact equality means the alpha is expected to be 0 outright at 0.32 s and 1 outright at
		// 0.62 s.
		Play.run("wait 0.32");
		Assert.Equal(0, o.GetComponent<tk2dSprite>().color.a);
		Play.run("wait 0.3");
		Assert.Equal(1, o.GetComponent<tk2dSprite>().color.a);
	}

	[Fact]
	public void scroll_moves_three_units_left_a_second()
	{
		var o = make();
		o.AddComponent<ScrollScript>();
		Play.run("wait 1");
		Play.near(-3, 0, o.transform.position);
	}

	[Fact]
	public void background_scroll_moves_the_texture_and_puts_it_back_when_disabled()
	{
		var o = make();
		// Both particle objects are made before bgScrollling is added, and the test expects both
		// to be emitting 0.5 s later.
		foreach (string name in new[] { "collision", "partical1" })
		{
			new GameObject(name).AddComponent<ParticleSystem>();
			GameObject.Find(name).AddComponent<Renderer>();
		}
		var material = o.AddComponent<Renderer>().sharedMaterial;
		material.SetTextureOffset("_MainTex", new Vector2(0.5f, 0));
		o.AddComponent<bgScrollling>().speed = 0.1f;
		Play.run("wait 0.5");
		Assert.True(Play.emitting("collision") && Play.emitting("partical1"));
		// The offset is Time.time times speed, wrapped into 0 to 1, replacing the 0.5 set before;
		// disabling the component puts 0.5 back.
		Assert.Equal(Mathf.Repeat(Time.time * 0.1f, 1), material.GetTextureOffset("_MainTex").x, 4);
		o.GetComponent<bgScrollling>().enabled = false;
		Assert.Equal(0.5f, material.GetTextureOffset("_MainTex").x);
	}

	/// <summary>
	/// Counts the oncomplete messages it receives by name, so the test can see when the call
	/// arrives and that it comes once.
	/// </summary>
	class Arrival : MonoBehaviour
	{
		internal int calls;
		void arrived() { calls++; }
	}

	[Fact]
	public void a_delayed_tween_sends_its_oncomplete_by_name_to_its_target()
	{
		var o = make();
		var target = new GameObject("target").AddComponent<Arrival>();
		iTween.MoveTo(o, iTween.Hash("x", 2f, "time", 0.5f, "delay", 0.5f, "oncomplete", "arrived", "oncompletetarget", target.gameObject));
		Play.run("wait 0.5");
		// The 0.5 s delay holds x at 0; the 0.5 s move then ends at 1.0 s, so at 0.9 s there is no
		// call and at 1.1 s exactly one, with x exactly 2.
		Assert.Equal(0, o.transform.position.x);
		Play.run("wait 0.4");
		Assert.Equal(0, target.calls);
		Play.run("wait 0.2");
		Assert.Equal(1, target.calls);
		Assert.Equal(2, o.transform.position.x);
	}
}
