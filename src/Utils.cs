/*
 * Static helpers that scale positions from a 480 by 800 reference layout to the current screen,
 * tint tk2d sprites from a numbered palette, start a looping iTween scale and clear saved lock
 * flags through PlayerPrefsX. The class holds no state of its own. setSpriteColor picks channel
 * values and passes them to changeSpriteColor. The unlock methods only write flags, and
 * unlockRemoveAds may also hide the banner, so they can be called in any order.
 */
using UnityEngine;

/// <summary>
/// Utils. A handy bunch of functions.
/// </summary>
public class Utils
{
    /// <summary>
    /// Gets the x.
    /// </summary>
    public static float getX(float valX)
    {
        // A reference x of 480 maps to full width. For valX 240 this gives 50, then 0.5 times
        // Screen.width. The multiply and divide by 100 cancel out.
        float xPercNum = (valX * 100f)/480f;
        return (xPercNum/ 100)* Screen.width;
    }
    /// <summary>
    /// Gets the y.
    /// </summary>
    public static float getY(float valY)
    {
        // Scales the same way against a height of 800: valY 200 gives 25, so a quarter of
        // Screen.height.
        float yPercNum = (valY * 100f)/800f;
        return (yPercNum / 100) * Screen.height;
    }

    /// <summary>
    /// Checks if back key is pressed.
    /// </summary>
    /// <returns><c>true</c>, if back key is pressed has been pressed, <c>false</c> otherwise.</returns>
    public bool isBackKeyPressed()
    {
        // GetKeyDown is true only during the frame the key goes down, so this must be polled every
        // frame. Unlike the other helpers it is an instance method.
        return Input.GetKeyDown(KeyCode.Escape);
    }

    /// <summary>
    /// Gives the same result as getX.
    /// </summary>
    public static float percX(float valX)
    {
        float xPercNum = (valX * 100f)/480f;
        return (xPercNum/ 100)* Screen.width;
    }

    /// <summary>
    /// Gives the same result as getY.
    /// </summary>
    public static float percY(float valY)
    {
        float yPercNum = (valY * 100f)/800f;
        return (yPercNum / 100) * Screen.height;
    }

    public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
    {
        // With pingPong the object scales to the target and back again repeatedly, each leg taking
        // pTime seconds.
        iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX,
                                                                                        "y", pScaleValueY,
                                                                                        "z", pScaleValueZ,
                                                                                        "time", pTime,
                                                                                        "loopType", iTween.LoopType.pingPong));
    }

    public static void setSpriteColor(tk2dSprite sprite, int colorNum)
    {
        // A colorNum outside 0 to 14 matches no branch and leaves the sprite's color unchanged.
        if (colorNum == 0)
        {
            changeSpriteColor(sprite, 238, 150, 37);
        }
        else if (colorNum == 1)
        { 
            changeSpriteColor(sprite, 125, 143, 57);
        }
        else if (colorNum == 2)
        {
            changeSpriteColor(sprite, 98, 36, 71);
        }
        else if (colorNum == 3)
        {
            changeSpriteColor(sprite, 189, 0, 6);
        }
        else if (colorNum == 4)
        {
            changeSpriteColor(sprite, 212, 41, 35);
        }
        else if (colorNum == 5)
        { 
            changeSpriteColor(sprite, 174, 0, 0);
        }
        else if (colorNum == 6)
        {
            changeSpriteColor(sprite, 172, 208, 86);
        }
        else if (colorNum == 7)
        {
            changeSpriteColor(sprite, 125, 187, 70);
        }
        else if (colorNum == 8)
        {
            changeSpriteColor(sprite, 251, 230, 181);
        }
        else if (colorNum == 9)
        {
            changeSpriteColor(sprite, 227, 55, 36);
        }
        else if (colorNum == 10)
        {
            changeSpriteColor(sprite, 235, 170, 45);
        }
        else if (colorNum == 11)
        {
            changeSpriteColor(sprite, 252, 149, 31);
        }
        else if (colorNum == 12)
        {
            changeSpriteColor(sprite, 149, 37, 46);
        }
        else if (colorNum == 13)
        {
            changeSpriteColor(sprite, 255, 244, 134);
        }
        else if (colorNum == 14)
        {
            changeSpriteColor(sprite, 140, 48, 53);
        }
    }

    public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
    {
        // Channels come in 0 to 255 and are divided into Unity's 0 to 1 range, so 255 becomes 1.
        // The three-argument Color sets alpha to 1.
        float rValColor = rValue / 255;
        float gValColor = gValue / 255;
        float bValColor = bValue / 255;
        sprite.color = new Color(rValColor, gValColor, bValColor);
    }

    public static void unlockRemoveAds()
    {
        PlayerPrefsX.SetBool("REMOVEADS_LOCKED", false);
        // The banner is hidden only when admobBanner is true. The flag above is saved either way.
        if (GSSdk.Instance.admobBanner)
        {
            GSSdk.Instance.HideBanner();
        }
    }

    public static void unlockToppings()
    {
        Debug.Log("toppings Purchased Successfully");
        PlayerPrefsX.SetBool("TOPPINGS_LOCKED", false);
    }

    public static void unlockBackgrounds()
    {
        Debug.Log("Backgrounds Purchased Successfully");
        PlayerPrefsX.SetBool("BACKGROUNDS_LOCKED", false);
    }

    public static void unlockEverything()
    {
        Debug.Log("Everything Purchased Successfully");
        // Clears the same two flags as unlockToppings and unlockBackgrounds together but leaves
        // REMOVEADS_LOCKED as it is.
        PlayerPrefsX.SetBool("TOPPINGS_LOCKED", false);
        PlayerPrefsX.SetBool("BACKGROUNDS_LOCKED", false);
    }
}
