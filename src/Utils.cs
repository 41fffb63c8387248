/*
 * Static helpers shared by scenes. They scale positions from a 480 by 800 design layout to the
 * current screen, start looping scale tweens, tint tk2d sprites from a numbered palette, and clear
 * the saved lock flags that LockInApps seeds.
 */
using UnityEngine;

public class Utils
{
    public static float getX(float valX)
    {
        // The percent step cancels out, so the result is valX / 480 * Screen.width. For example,
        // 240 on a 1080-pixel-wide screen gives 0.5 * 1080 = 540.
        float tempX = ((valX / 480) * 100);
        return ((tempX / 100) * Screen.width);
    }

    public static float getY(float valY)
    {
        // The same scaling against an 800-unit height. For example, 400 on a 1920-pixel-high
        // screen gives 0.5 * 1920 = 960.
        float tempY = ((valY / 800) * 100);
        return ((tempY / 100) * Screen.height);
    }

    /// <summary>
    /// This is an instance method, unlike the other helpers, so callers need a Utils object. It is
    /// true only in the frame the Escape key goes down, and Unity also reports the Android back
    /// button as Escape.
    /// </summary>
    public bool isBackKeyPressed()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            return true;
        return false;
    }

    public static float percX(float valX)
    {
        // Gives the same result as getX for every input.
        float tempX = ((valX / 480) * 100);
        return ((tempX / 100) * Screen.width);

    }

    public static float percY(float valY)
    {
        float tempY = ((valY / 800) * 100);
        return ((tempY / 100) * Screen.height);
    }

    public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
    {
        // With the pingPong loop type, the object scales to the given x, y and z and back again,
        // each leg taking pTime. It repeats until the tween is stopped.
        iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX, "y", pScaleValueY, "z", pScaleValueZ, "time", pTime, "loopType", iTween.LoopType.pingPong));
    }

    /// <summary>
    /// colorNum picks one of 15 RGB triples, from 0 to 14. Any other value, including a negative
    /// one, matches no branch and leaves the sprite's color unchanged.
    /// </summary>
    public static void setSpriteColor(tk2dSprite sprite, int colorNum)
    {
        if (colorNum == 0)
        {
            changeSpriteColor(sprite, 238.0F, 150.0F, 37.0F);
        }
        else if (colorNum == 1)
        {
            changeSpriteColor(sprite, 125.0F, 143.0F, 57.0F);
        }
        else if (colorNum == 2)
        {
            changeSpriteColor(sprite, 98.0F, 36.0F, 71.0F);
        }
        else if (colorNum == 3)
        {
            changeSpriteColor(sprite, 189.0F, 0.0F, 6.0F);
        }
        else if (colorNum == 4)
        {
            changeSpriteColor(sprite, 212.0F, 41.0F, 35.0F);
        }
        else if (colorNum == 5)
        {
            changeSpriteColor(sprite, 174.0F, 0.0F, 0.0F);
        }
        else if (colorNum == 6)
        {
            changeSpriteColor(sprite, 172.0F, 208.0F, 86.0F);
        }
        else if (colorNum == 7)
        {
            changeSpriteColor(sprite, 125.0F, 187.0F, 70.0F);
        }
        else if (colorNum == 8)
        {
            changeSpriteColor(sprite, 251.0F, 230.0F, 181.0F);
        }
        else if (colorNum == 9)
        {
            changeSpriteColor(sprite, 227.0F, 55.0F, 36.0F);
        }
        else if (colorNum == 10)
        {
            changeSpriteColor(sprite, 235.0F, 170.0F, 45.0F);
        }
        else if (colorNum == 11)
        {
            changeSpriteColor(sprite, 252.0F, 149.0F, 31.0F);
        }
        else if (colorNum == 12)
        {
            changeSpriteColor(sprite, 149.0F, 37.0F, 46.0F);
        }
        else if (colorNum == 13)
        {
            changeSpriteColor(sprite, 255.0F, 244.0F, 134.0F);
        }
        else if (colorNum == 14)
        {
            changeSpriteColor(sprite, 140.0F, 48.0F, 53.0F);
        }
    }

    public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
    {
        // Channels given on a 0 to 255 scale are mapped to Unity's 0 to 1 range. For example, 238
        // becomes 238 / 255 ≈ 0.933. The three-argument Color constructor sets alpha to 1.
        float r = rValue / 255.0F;
        float g = gValue / 255.0F;
        float b = bValue / 255.0F;

        sprite.color = new Color(r, g, b);
    }

    public static void unlockJuice()
    {
        // Only items 10 to 15 are cleared, the ones LockInApps seeds as locked. Items 1 to 9 are
        // left as they are.
        PlayerPrefsX.SetBool("JUICE_10_LOCKED", false);
        PlayerPrefsX.SetBool("JUICE_11_LOCKED", false);
        PlayerPrefsX.SetBool("JUICE_12_LOCKED", false);
        PlayerPrefsX.SetBool("JUICE_13_LOCKED", false);
        PlayerPrefsX.SetBool("JUICE_14_LOCKED", false);
        PlayerPrefsX.SetBool("JUICE_15_LOCKED", false);
    }

    public static void unlockSalad()
    {
        PlayerPrefsX.SetBool("SALAD_10_LOCKED", false);
        PlayerPrefsX.SetBool("SALAD_11_LOCKED", false);
        PlayerPrefsX.SetBool("SALAD_12_LOCKED", false);
        PlayerPrefsX.SetBool("SALAD_13_LOCKED", false);
        PlayerPrefsX.SetBool("SALAD_14_LOCKED", false);
        PlayerPrefsX.SetBool("SALAD_15_LOCKED", false);
    }

    public static void unlockSauce()
    {
        PlayerPrefsX.SetBool("SAUCE_10_LOCKED", false);
        PlayerPrefsX.SetBool("SAUCE_11_LOCKED", false);
        PlayerPrefsX.SetBool("SAUCE_12_LOCKED", false);
        PlayerPrefsX.SetBool("SAUCE_13_LOCKED", false);
        PlayerPrefsX.SetBool("SAUCE_14_LOCKED", false);
        PlayerPrefsX.SetBool("SAUCE_15_LOCKED", false);
    }

    public static void unlockPlate()
    {
        PlayerPrefsX.SetBool("PLATE_10_LOCKED", false);
        PlayerPrefsX.SetBool("PLATE_11_LOCKED", false);
        PlayerPrefsX.SetBool("PLATE_12_LOCKED", false);
        PlayerPrefsX.SetBool("PLATE_13_LOCKED", false);
        PlayerPrefsX.SetBool("PLATE_14_LOCKED", false);
        PlayerPrefsX.SetBool("PLATE_15_LOCKED", false);
    }

    public static void removeAds()
    {
        // Hides the ad through AdsHandler first, then stores remove_ads as false. LockInApps seeds
        // that key as true.
        AdsHandler.Instance.HideAdmob();
        PlayerPrefsX.SetBool("remove_ads", false);
    }

    public static void unlockAll()
    {
        // Clears all 24 locked flags, six in each of the four categories. Call order does not
        // matter because the key sets do not overlap.
        unlockJuice();
        unlockPlate();
        unlockSalad();
        unlockSauce();
    }
}
