// The build's scene list and what each scene holds: the objects that carry project scripts with their inspector
// values, the positions that must meet or stay apart, and the tk2dButtons. The rest comes as placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static readonly string[] PurchaseIds = { "milkshake.backgrounds", "milkshake.toppings", "milkshake.removeads" };

	public static void Register()
	{
		// Clearing first keeps a second Register from doubling the list; the order of the Add
		// calls fixes the level indices, Splash 0 through StoreScene 6, so reordering changes
		// which scene a number loads.
		Host.scenes.Clear();
		Add("Splash", Splash);
		Add("MainMenu", MainMenu);
		Add("SceneSelection", SceneSelection);
		Add("game", Game);
		Add("ShakeMaking", ShakeMaking);
		Add("FinalScene", FinalScene);
		Add("StoreScene", StoreScene);
	}

	static void Add(string name, Action build) { Host.scenes.Add(new KeyValuePair<string, Action>(name, build)); }

	/// <summary>
	/// The parent is set before the position, so x and y are world coordinates; the parent setter
	/// keeps the world position, and the position setter stores it relative to the parent.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static void Button(string name, GameObject target, string message, GameObject parent = null)
	{
		// Every button is an empty object at the origin; a tap finds it by name, the first active
		// match winning, and sends message to target.
		Wire(Make(name, 0, 0, parent), target, message);
	}

	static void Wire(GameObject go, GameObject target, string message)
	{
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
	}

	static void Splash()
	{
		Make("Splash").AddComponent<Splash>();
		GameObject store = Make("Store");
		store.AddComponent<SoomlaFoo>().purchaseIDs = PurchaseIds;
		store.AddComponent<LockInApps>();
		Make("bgSound").AddComponent<BgSoundController>();
	}

	static void MainMenu()
	{
		GameObject menu = Make("MainMenu");
		menu.AddComponent<MainMenu>();
		GameObject rating = Make("RatingDialog", -14, 0);
		rating.AddComponent<Rating>();
		Button("playBtn", menu, "playBtnPressed");
		Button("storeBtn", menu, "storeButtonPressed");
		Button("restoreBtn", menu, "restoreButtonPressed");
		Button("removeAdsBtn", menu, "removeAdsButtonPressed");
		Button("moreFun", menu, "moreGamesButtonPressed");
		Button("yesBtn", menu, "exitYesButtonPressed");
		Button("noBtn", menu, "exitNoButtonPressed");
		// The rating buttons target the dialog object, not the menu, so their messages reach the
		// Rating script.
		RatingButtons(rating);
	}

	static void RatingButtons(GameObject rating)
	{
		Button("rateBtn", rating, "rateUs");
		Button("feedbackBtn", rating, "SendEmail");
		Button("closeRatingBtn", rating, "destroyDialog");
	}

	// Fruits on a grid 1.5 apart and the slots on a row above them, so that only a drag makes them meet.
	static void SceneSelection()
	{
		GameObject scene = Make("SceneSelection");
		scene.AddComponent<SceneSelection>();
		Button("twoFruitBtn", scene, "twoFruitsSelected");
		Button("mixFruitBtn", scene, "mixFruitSelected");
		Button("backBtn", scene, "backBtnPressed");
		string[] fruits = { "Stawbery1", "Stawbery2", "Stawbery3", "Stawbery4", "Peach1", "Peach2", "Peach3", "Apple1",
			"Apple2", "Apple3", "Grapes1", "Grapes2", "Banana1", "Banana2", "Mango1", "Mango2" };
		// Column is i % 7 and row is i / 7: Stawbery1 (i 0) stands at (-4.5, -2.4), Apple1 (i 7)
		// at (-4.5, -1.0) and Mango2 (i 15) at (-3.0, 0.4), so the top fruit row stays 1.8 below
		// the slots.
		for (int i = 0; i < fruits.Length; i++) Make(fruits[i], -4.5f + 1.5f * (i % 7), -2.4f + 1.4f * (i / 7));
		string[] slots = { "stawberyRect", "PeachRect", "AppleRect", "Peach2Rect", "BananaRect", "MangoRect" };
		// The six slots run along y 2.2 from x -4.5 to 3.0 in steps of 1.5, over the first six
		// fruit columns.
		for (int i = 0; i < slots.Length; i++) Make(slots[i], -4.5f + 1.5f * i, 2.2f);
	}

	static void Game()
	{
		GameObject scene = Make("game");
		scene.AddComponent<FruitCuttingScene>();
		cuttingBoard vertical = new cuttingBoard { startPos = 1, EndPos = -1, isVertical = true, yPos = 0 };
		cuttingBoard horizontal = new cuttingBoard { startPos = -2, EndPos = 1, isVertical = false, yPos = 0 };
		// Fruits stand on y 0 from x 5 to 11 in steps of 1.5; each gets its cuts in the order
		// given, from two for Stawbery and Peach to five for Banana.
		Fruit("Stawbery", 5, vertical, horizontal);
		Fruit("Peach", 6.5f, vertical, horizontal);
		Fruit("Apple", 8, vertical, horizontal, horizontal);
		Fruit("Mango", 9.5f, vertical, horizontal, horizontal, horizontal);
		Fruit("Banana", 11, horizontal, horizontal, horizontal, horizontal, horizontal);
		Make("knife", -1.536485f, 0.8f);
		Button("backBtn", scene, "backBtnPressed");
	}

	static void Fruit(string name, float x, params cuttingBoard[] cuts)
	{
		// The params array is copied into a new list, so each fruit holds its own list.
		Make(name, x, 0).AddComponent<FruitCutting>().arrObject = new List<cuttingBoard>(cuts);
	}

	// The ingredients stand apart from the jug; each pours when dragged onto it, then hands Drag to the next.
	static void ShakeMaking()
	{
		GameObject scene = Make("ShakeMaking");
		scene.AddComponent<ShakeMaking>();
		GameObject jug = Make("blenderJug", 0, 0.5f);
		GameObject iceCream = Make("IceCreambowl", -2.5f, -2.2f);
		GameObject milk = Make("milkBottle", 2.5f, -2.2f);
		GameObject sugar = Make("sugarBowl", 4, -2);
		GameObject ice = Make("icePlate", 4, 1);
		// Both fruit bowls sit at (-4, -2) and start draggable; either one pours and hands the
		// drag to the ice cream, then milk, sugar and ice follow, and ice, with no next tool, ends
		// the chain.
		Ingredient(Make("fruitBowl1", -4, -2), jug, iceCream).AddComponent<Drag>();
		Ingredient(Make("fruitBowl", -4, -2), jug, iceCream).AddComponent<Drag>();
		Ingredient(iceCream, jug, milk);
		Ingredient(milk, jug, sugar);
		Ingredient(sugar, jug, ice);
		Ingredient(ice, jug, null);
		Button("jugCap", scene, "jugCapPressed");
		Button("blenderBtn", scene, "blenderBtnPressed");
		Button("nextBtn", scene, "nextBtnPressed");
		Button("backBtn", scene, "backbtnPressed");
	}

	static GameObject Ingredient(GameObject tool, GameObject jug, GameObject next)
	{
		UltrasoundTool pour = tool.AddComponent<UltrasoundTool>();
		// The tool, its collider object and its script object are all the ingredient itself, and
		// the jug is the area it must reach.
		pour.tool = pour.toolCollider = pour.objScript = tool;
		pour.EffectedAreaCollider = jug;
		pour.pos = new Vector2(1.5f, 1.5f);
		pour.MessageName = "playAnimation";
		UltrasoundAnimation animation = tool.AddComponent<UltrasoundAnimation>();
		// The pouring object is a separate placeholder named after the tool, such as
		// milkBottlePouring, at (1, 1).
		animation.animTool = Make(tool.name + "Pouring", 1, 1);
		animation.tool = tool;
		animation.nextToolToEnableDrag = next;
		return tool;
	}

	static void FinalScene()
	{
		GameObject scene = Make("FinalScene");
		scene.AddComponent<FinalScene>();
		scene.AddComponent<FSCMainScript>();
		GameObject rating = Make("RatingDialog", -14, 0);
		rating.AddComponent<Rating>();
		RatingButtons(rating);
		for (int i = 1; i <= 6; i++)
		{
			GameObject topping = Make("Topping" + i);
			topping.AddComponent<ToppingSelection>();
			// Each topping's button targets its own object, so toppingSelected reaches that
			// topping's ToppingSelection and not the scene.
			Wire(topping, topping, "toppingSelected");
		}
		// The bar stands at y -1.23 and its buttons are made at world (0, 0), so each keeps local
		// position (0, 1.23) and moves with the bar.
		GameObject bar = Make("buttons", 0, -1.23f);
		Button("Btn_Home", scene, "homeBtnPressed", bar);
		Button("Btn_replay", scene, "replayBtnPressed", bar);
		Button("Btn_camera", scene, "CaptureButtonUp", bar);
		Button("Btn_facebook", scene, "FacebookButtonUp", bar);
		Button("bgBtn", scene, "backGroundBtnPressed", bar);
		Button("toppingsBtn", scene, "ToppingsBtnPressed", bar);
		Button("yesBtn", scene, "replayYes");
		Button("noBtn", scene, "replayNo");
	}

	static void StoreScene()
	{
		GameObject scene = Make("StoreScene");
		scene.AddComponent<StoreScene>();
		scene.AddComponent<SSTouchScript>();
		Button("buyBackgroundsBtn", scene, "Buy_Backgrounds_ButtonClick");
		Button("buyToppingsBtn", scene, "Buy_Toppings_ButtonClick");
		Button("buyAllBtn", scene, "Buy_All_ButtonClick");
		Button("buyRemoveAdsBtn", scene, "Buy_RemoveAds_ButtonClick");
		Button("backBtn", scene, "backButton");
	}
}
