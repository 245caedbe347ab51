using UnityEngine;

/// <summary>
/// Holds the state of a play across scenes. resetValues clears one play's progress but keeps the chosen
/// flavor and character and where the store was opened from.
/// </summary>
public class GameManager
{
	private static GameManager instance;

	public bool isRatingDialog;
	public bool isMainMenu;
	public bool isReturningFromStore;
	public int selectedFlavor;
	public int selectedCharacter;

	public int fruitNum;
	public int cutNum;
	public bool isStawbery;
	public bool isCuttingVertical;
	public bool isFruitCutted;
	public bool isStawberyFullyCutted;
	public bool isPeachFullyCutted;
	public bool isAppleFullyCutted;

	public bool isFruitPoured;
	public bool isIcePoured;
	public bool isMilkPoured;
	public bool isSugarPoured;
	public bool isIceCreamPoured;

	public bool isOxygenUsed;
	public bool isStethoUsed;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return GameManager.instance;
		}
	}

	public void resetValues(){
		isRatingDialog = false;

		fruitNum = 0;
		cutNum = 0;
		isStawbery = false;
		isCuttingVertical = false;
		isFruitCutted = false;
		isStawberyFullyCutted = false;
		isPeachFullyCutted = false;
		isAppleFullyCutted = false;

		isFruitPoured = false;
		isIcePoured = false;
		isMilkPoured = false;
		isSugarPoured = false;
		isIceCreamPoured = false;

		isOxygenUsed = false;
		isStethoUsed = false;
	}
}
