/*
 * Seeds the saved player data in PlayerPrefs when the scene starts, and offers a static touch
 * check. Start first gives chero and the three ch keys their starting values when chero is zero or
 * below. It then walks through the unlock, mute, lifetime-stat, cash, hero, purchase-count and
 * record keys, resetting any negative value to zero and saving right away. The hero and bought
 * keys it seeds are the same ones ShopSetup.updateShop reads to draw prices and buttons. mute is
 * the flag that Sounds checks before playing anything.
 */
using UnityEngine;

public class Prefs : MonoBehaviour
{
	public ShopSetup shopSetup;

    /// <summary>
    /// Returns true when at least one finger touched down this frame. Held or moving touches don't
    /// count, so a press held across frames reports true only on its first frame. With no touches
    /// it returns false without looping.
    /// </summary>
    public static bool tapto()
    {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    return true;
                }
            }
            return false;
        }
        else
        {
            return false;
        }

    }
    void Start()
    {
        // GetInt yields 0 for a key that was never saved, so on a first run this block sets chero
        // to 1, which ShopSetup shows as slot 6 in use. It also fills ch1 to ch3 with 0, 1 and 2.
        // A stored chero of 2 to 4 is kept as it is.
        if (PlayerPrefs.GetInt("chero") <= 0)
        {
            PlayerPrefs.SetInt("chero", 1);
            PlayerPrefs.SetInt("ch1", 0);
            PlayerPrefs.SetInt("ch2", 1);
            PlayerPrefs.SetInt("ch3", 2);
            PlayerPrefs.Save();
        }
        // A missing int key already reads as 0, so this block and each one like it below only
        // rewrite a value that was stored as negative. A fresh install passes them all without
        // writing. Each block calls Save on its own, so every reset is written at once rather than
        // at the end.
        if (PlayerPrefs.GetInt("unlocked0") < 0)
        {
            PlayerPrefs.SetInt("unlocked0", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked1") < 0)
        {
            PlayerPrefs.SetInt("unlocked1", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked2") < 0)
        {
            PlayerPrefs.SetInt("unlocked2", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked3") < 0)
        {
            PlayerPrefs.SetInt("unlocked3", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked4") < 0)
        {
            PlayerPrefs.SetInt("unlocked4", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked5") < 0)
        {
            PlayerPrefs.SetInt("unlocked5", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked6") < 0)
        {
            PlayerPrefs.SetInt("unlocked6", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked7") < 0)
        {
            PlayerPrefs.SetInt("unlocked7", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("unlocked8") < 0)
        {
            PlayerPrefs.SetInt("unlocked8", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("mute") < 0)
        {
            PlayerPrefs.SetInt("mute", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("tgames") < 0)
        {
            PlayerPrefs.SetInt("tgames", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("tfflips") < 0)
        {
            PlayerPrefs.SetInt("tfflips", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("tbflips") < 0)
        {
            PlayerPrefs.SetInt("tbflips", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("sumd") < 0)
        {
            PlayerPrefs.SetInt("sumd", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("tcoins") < 0)
        {
            PlayerPrefs.SetInt("tcoins", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("trims") < 0)
        {
            PlayerPrefs.SetInt("trims", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("thits") < 0)
        {
            PlayerPrefs.SetInt("thits", 0);
            PlayerPrefs.Save();
        }
        // cash is the balance ShopSetup compares with item costs, so clamping it here keeps a
        // negative balance from reaching the shop.
        if (PlayerPrefs.GetInt("cash") < 0)
        {
            PlayerPrefs.SetInt("cash", 0);
            PlayerPrefs.Save();
        }
        // ShopSetup counts hero2 to hero4 as owned when they are 1 or more; they pair with chero
        // values 2 to 4.
        if (PlayerPrefs.GetInt("hero2") < 0)
        {
            PlayerPrefs.SetInt("hero2", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("hero3") < 0)
        {
            PlayerPrefs.SetInt("hero3", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("hero4") < 0)
        {
            PlayerPrefs.SetInt("hero4", 0);
            PlayerPrefs.Save();
        }
        // bought1 to bought6 hold the purchase counts that ShopSetup compares with each item's
        // limit.
        if (PlayerPrefs.GetInt("bought1") < 0)
        {
            PlayerPrefs.SetInt("bought1", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("bought2") < 0)
        {
            PlayerPrefs.SetInt("bought2", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("bought3") < 0)
        {
            PlayerPrefs.SetInt("bought3", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("bought4") < 0)
        {
            PlayerPrefs.SetInt("bought4", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("bought5") < 0)
        {
            PlayerPrefs.SetInt("bought5", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("bought6") < 0)
        {
            PlayerPrefs.SetInt("bought6", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("rlongest") < 0)
        {
            PlayerPrefs.SetInt("rlongest", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("rcoins") < 0)
        {
            PlayerPrefs.SetInt("rcoins", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("rfront") < 0)
        {
            PlayerPrefs.SetInt("rfront", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("rback") < 0)
        {
            PlayerPrefs.SetInt("rback", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("rhits") < 0)
        {
            PlayerPrefs.SetInt("rhits", 0);
            PlayerPrefs.Save();
        }
        // ralt and rair are floats, read with GetFloat, which returns 0.0 for a missing key in the
        // same way.
        if (PlayerPrefs.GetFloat("ralt") < 0)
        {
            PlayerPrefs.SetFloat("ralt", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetFloat("rair") < 0)
        {
            PlayerPrefs.SetFloat("rair", 0);
            PlayerPrefs.Save();
        }
    }
}
