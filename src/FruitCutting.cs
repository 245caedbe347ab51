/*
 * Holds data only: a list of cuttingBoard entries, editable in the inspector, each with start,
 * end, y and orientation values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class cuttingBoard{
	public float startPos;
	public float EndPos;
	public bool isVertical;
	public float yPos;
}

public class FruitCutting : MonoBehaviour {
	public List<cuttingBoard> arrObject;
}
