/*
 * Drives single game scripts (drag helpers, buttons, tool effects, blinking, tweens, the shared
 * sound, utilities, preferences and the SDK bridge) through the host. Most tests start with Empty,
 * add scripts to named objects, then advance with Host.Frame and Host.Wait or feed pointer input
 * with Drag. They then assert on positions, colours, renderer and audio state, or native call
 * counts. Waits are chosen just before and just after the moments when a script changes state.
 */
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

/// <summary>
/// Target of EffectingTool's message: done is private, so it is reached only by SendMessage by
/// name, and it keeps its argument so the test can check which tool arrived.
/// </summary>
public class Receiver : MonoBehaviour
{
	public GameObject received;
	void done(GameObject tool) { received = tool; }
}

public class ComponentTests
{
	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Resets the host and turns off the console echo, so Debug.Log lines go only to Host.log; it
	/// makes a test's first object, and any later ones come from Make.
	/// </summary>
	static GameObject Empty(string name, float x = 0, float y = 0)
	{
		Host.Reset();
		Host.echo = false;
		return Make(name, x, y);
	}

	/// <summary>
	/// Presses on the object, moves through each point in order, then releases; with no points the
	/// release comes where the press was, which acts as a tap.
	/// </summary>
	static void Drag(GameObject go, params Vector3[] points)
	{
		Host.Press(go);
		foreach (Vector3 p in points) Host.MoveTo(p);
		Host.Release();
	}

	/// <summary>
	/// Read before and after the TestingSDK calls; only the difference is asserted, so its starting
	/// value does not matter.
	/// </summary>
	[DllImport("__Internal")]
	static extern int stand_in_calls();

	[Fact]
	public void DragHelpersDrawMoveAlongYAndLeaveMasks()
	{
		GameObject pen = Empty("pen");
		LineRenderer line = pen.AddComponent<DragLine>().GetComponent<LineRenderer>();
		Drag(pen, new Vector3(1, 1), new Vector3(2, 1));
		Assert.Equal(2, line.points.Count);
		Assert.Equal(2f, line.points[1].x, 3);
		Assert.Equal(Color.black, line.material.color);
		// The pen ends at x 2.19, not at the pointer's last x of 2.
		Assert.Equal(2.19f, pen.transform.position.x, 3);

		GameObject handle = Make("handle", 0, -2);
		handle.AddComponent<DragHandle>();
		Drag(handle, new Vector3(3, -2.5f), new Vector3(3, -3.5f));
		// The pointer ends at (3, -3.5), yet the handle stops at y -2.5 and its x stays near 0.1.
		Assert.Equal(0.09928334f, handle.transform.position.x, 5);
		Assert.Equal(-2.5f, handle.transform.position.y, 3);

		GameObject clones = Make("MaskClone");
		Make("DepthMask");
		GameObject brush = Make("brush");
		brush.AddComponent<DragColor>();
		Drag(brush, new Vector3(1, 0), new Vector3(2, 0));
		// Two drag points leave two DepthMask copies, both parented under MaskClone.
		Assert.Equal(2, Host.objects.Count(o => o.name == "DepthMask(Clone)" && o.transform.parent == clones.transform));
	}

	[Fact]
	public void SSButtonFiresOnReleaseInsideItsSpriteOnly()
	{
		SSButton button = Empty("buy").AddComponent<SSButton>();
		int clicks = 0;
		button.TouchDown_Click_Event += () => clicks++;
		Host.Frame();
		Drag(button.gameObject);
		Assert.Equal(1, clicks);
		// This press starts on the button but is released at (4, 2), outside its sprite, so the
		// count stays 1.
		Drag(button.gameObject, new Vector3(4, 2));
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void EffectingToolFadesOverlappedInjuriesThenSendsItsMessage()
	{
		GameObject tool = Empty("tool");
		EffectingTool effect = tool.AddComponent<EffectingTool>();
		effect.tool = effect.toolTrans = tool;
		effect.injuries = new[] { Make("cut1", 0.2f), Make("cut2", -0.2f) };
		effect.objScript = Make("machine");
		Receiver receiver = effect.objScript.AddComponent<Receiver>();
		effect.MessageName = "done";
		// After 0.2 s the first injury's alpha is 0.91 and no message has gone out; by 2.2 s the
		// tool itself has arrived as the argument.
		Host.Wait(0.2f);
		Assert.Equal(0.91f, effect.injuries[0].GetComponent<tk2dSprite>().color.a, 3);
		Assert.Null(receiver.received);
		Host.Wait(2);
		Assert.Same(tool, receiver.received);
	}

	[Fact]
	public void ToolTogglesSwapButtonAndToolAndThePump()
	{
		Empty("BPCheckerTool").AddComponent<ButtonToolToggle>();
		Host.Frame();
		// After one frame the button is hidden and the pump shown; ToolBtnToggle then hides the
		// pump again.
		Assert.False(Host.Find("BPCheckerBtn").renderer.enabled);
		Assert.True(Host.Find("BPCheckerPump").renderer.enabled);
		Host.Find("BPCheckerTool").AddComponent<ToolBtnToggle>();
		Host.Frame();
		Assert.False(Host.Find("BPCheckerPump").renderer.enabled);
	}

	[Fact]
	public void UltrasoundAnimationPunchesAndPlaysParticlesForFourSeconds()
	{
		GameObject stetho = Empty("StethoTool");
		UltrasoundAnimation anim = stetho.AddComponent<UltrasoundAnimation>();
		anim.tool = stetho;
		anim.animTool = Make("pulse");
		anim.sound = Make("beep").AddComponent<AudioSource>();
		stetho.SendMessage("playItween");
		stetho.SendMessage("playSound");
		Host.Frame();
		Assert.True(anim.animTool.renderer.enabled);
		Assert.True(anim.sound.isPlaying);
		Host.Wait(0.2f);
		AudioSource scope = Host.Find("STETHO SCOPE").audio;
		Assert.True(scope.isPlaying);
		// Stopping both sounds does not end the scope sound: it is playing again 0.2 s later.
		scope.Stop();
		anim.sound.Stop();
		Host.Wait(0.2f);
		Assert.True(scope.isPlaying);
		Host.Wait(3.6f);
		// About 4 s in, the pulse is hidden, the flag is set and ToolBtnToggle has been added.
		Assert.False(anim.animTool.renderer.enabled);
		Assert.True(GameManager.Instance.isStethoUsed);
		Assert.NotNull(stetho.GetComponent<ToolBtnToggle>());
		anim.sound.Stop();
		Host.Frame();
		Assert.False(anim.sound.isPlaying);

		GameObject oxygen = Empty("OxygenTool");
		UltrasoundAnimation particles = oxygen.AddComponent<UltrasoundAnimation>();
		particles.tool = oxygen;
		oxygen.SendMessage("playParticles");
		// The oxygen flag turns on between 3.9 s and 4.1 s.
		Host.Wait(3.9f);
		Assert.False(GameManager.Instance.isOxygenUsed);
		Host.Wait(0.2f);
		Assert.True(GameManager.Instance.isOxygenUsed);
	}

	[Fact]
	public void BlinkEffectsAlternateTransparentAndOpaque()
	{
		tk2dSprite blink = Empty("blink").AddComponent<BlinkEffect>().GetComponent<tk2dSprite>();
		tk2dSprite eye = Make("eye").AddComponent<Blinkeye>().GetComponent<tk2dSprite>();
		Host.Frame();
		// BlinkEffect starts transparent and flips every 0.5 s; Blinkeye is opaque by 2.02 s and
		// transparent again by 2.08 s.
		Assert.Equal(0f, blink.color.a);
		Host.Wait(0.5f);
		Assert.Equal(1f, blink.color.a);
		Host.Wait(0.5f);
		Assert.Equal(0f, blink.color.a);
		Assert.Equal(0f, eye.color.a);
		Host.Wait(1.02f);
		Assert.Equal(1f, eye.color.a);
		Host.Wait(0.06f);
		Assert.Equal(0f, eye.color.a);
	}

	[Fact]
	public void CloudGoesOutAndBackThenRemovesItself()
	{
		GameObject cloud = Empty("cloud", 0.1683205f, -5.829978f);
		cloud.AddComponent<CloudEffect>();
		Host.Wait(1.52f);
		// Near -0.41 at 1.52 s, back at the start y by 3.04 s, with the component gone.
		Assert.Equal(-0.41f, cloud.transform.position.y, 3);
		Host.Wait(1.52f);
		Assert.Equal(-5.829978f, cloud.transform.position.y, 3);
		Assert.Null(cloud.GetComponent<CloudEffect>());
	}

	[Fact]
	public void ButtonEffectSwingsBetweenFiveAndMinusFiveDegrees()
	{
		GameObject button = Empty("btn");
		button.AddComponent<ButtonEffect>();
		Host.Frame();
		// Within one frame z passes 4.5; it reaches -5 at 0.24 s and 5 at 0.48 s.
		Assert.True(button.transform.eulerAngles.z > 4.5f);
		Host.Wait(0.24f);
		Assert.Equal(-5f, button.transform.eulerAngles.z, 3);
		Host.Wait(0.24f);
		Assert.Equal(5f, button.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void ToolCompletionHidingEffectStartsTheAnimator()
	{
		GameObject tool = Empty("tool");
		tool.GetComponent<Animator>().enabled = false;
		tool.AddComponent<toolCompletionHidingEffect>();
		Host.Frame();
		Assert.True(tool.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void OneBackgroundSoundSurvivesSceneLoads()
	{
		Game.Start("wait 0.1");
		GameObject first = Game.Get("bgSound");
		Application.LoadLevel(0);
		Game.Play("wait 0.1");
		Assert.Same(first, Host.objects.Single(o => o.name == "bgSound"));
		Assert.Same(first.GetComponent<BgSoundController>(), BgSoundController.Instance);
	}

	[Fact]
	public void UtilsScaleToTheReferenceLayoutAndColourSprites()
	{
		// getX scales by 5/3 (240 to 400), getY by 0.6 (200 to 120).
		Assert.Equal(400f, Utils.getX(240), 3);
		Assert.Equal(120f, Utils.getY(200), 3);
		Assert.Equal(Utils.getX(100), Utils.percX(100));
		Assert.Equal(Utils.getY(100), Utils.percY(100));
		tk2dSprite sprite = Empty("glass").AddComponent<tk2dSprite>();
		Utils.setSpriteColor(sprite, 14);
		Assert.Equal(new Color(140 / 255f, 48 / 255f, 53 / 255f), sprite.color);
		// Index 15 gives the same colour as 14.
		Utils.setSpriteColor(sprite, 15);
		Assert.Equal(new Color(140 / 255f, 48 / 255f, 53 / 255f), sprite.color);
		Utils.ZoomInOutModifier(sprite.gameObject, 1, 1.2f, 1.2f, 1);
		Host.Wait(1);
		Assert.Equal(1.2f, sprite.transform.localScale.x, 3);
		Host.Wait(1);
		Assert.Equal(1f, sprite.transform.localScale.x, 3);
	}

	[Fact]
	public void PlayerPrefsXStoresBoolsAndFallsBackOnlyWhenMissing()
	{
		Host.Reset();
		// A missing key gives the default, false unless one is passed; a stored false wins over a
		// default of true.
		Assert.False(PlayerPrefsX.GetBool("flag"));
		Assert.True(PlayerPrefsX.GetBool("flag", true));
		PlayerPrefsX.SetBool("flag", false);
		Assert.False(PlayerPrefsX.GetBool("flag", true));
		PlayerPrefsX.SetBool("flag", true);
		Assert.True(PlayerPrefsX.GetBool("flag"));
	}

	[Fact]
	public void TestingSDKReachesTheIosPluginOnDevicesOnly()
	{
		Host.Reset();
		// On IPhonePlayer the six calls plus NetworkConnected make seven native calls; on
		// OSXEditor none do and NetworkConnected is false.
		Application.platform = RuntimePlatform.IPhonePlayer;
		int before = stand_in_calls();
		TestingSDK.showProgressDialog();
		TestingSDK.hideProgressDialog();
		TestingSDK.showLeadBoltInter();
		TestingSDK.showMessageDialog("hi");
		TestingSDK.savePhotoToGallery();
		TestingSDK.showAlert();
		Assert.True(TestingSDK.NetworkConnected());
		Assert.Equal(before + 7, stand_in_calls());
		Application.platform = RuntimePlatform.OSXEditor;
		TestingSDK.showAlert();
		Assert.False(TestingSDK.NetworkConnected());
		Assert.Equal(before + 7, stand_in_calls());
	}
}
