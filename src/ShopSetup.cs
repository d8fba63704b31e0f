/*
 * Draws the shop from saved PlayerPrefs values each time the panel is enabled. OnEnable writes the
 * ten prices, the bank and the ad button's default sprite, then calls updateShop. updateShop picks
 * buy, use and disabled sprites and red or yellow price colours from the saved cash, hero
 * ownership, chero and purchase counts. Slots 0 to 5 are items capped by limits and counted in
 * bought1 to bought6. Slot 6 is the hero in use when chero is 1, and slots 7 to 9 are heroes owned
 * through hero2 to hero4. updateShop is public, so other code can redraw the shop without
 * re-enabling it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopSetup : MonoBehaviour
{
	public Text bank;
	public List<int> costs;
	public List<int> limits;
	public List<Text> costTexts;
	public List<Text> bought;
	public List<GameObject> coins;
	public List<Button> buttons;
	public Sprite buy;
	public Sprite buy_disabled;
	public Sprite use;
	public Sprite use_disabled;
	public Sprite rhino;
	public Sprite rhino_disabled;
	public Sprite pug;
	public Sprite pug_disabled;
	public Sprite croco;
	public Sprite croco_disabled;
	public Image rhinoI;
	public Image pugI;
	public Image crocoI;
	public Sprite ad;
	public Sprite noad;
	public Image adsBtn;
	public ScrollRect scrollRect;
	private Color32 redC;
	private Color32 yellowC;

	void Awake()
	{
		// The colours are built here because Awake runs before OnEnable on activation, and
		// updateShop paints prices with them.
		redC = new Color32(235, 86, 56, 255);
		yellowC = new Color32(255, 213, 0, 255);
	}
	void OnEnable()
	{
		adsBtn.sprite = noad;
		coins[0].SetActive(false);

		// Assumes costs and costTexts hold at least ten entries. The slot 6 price written here is
		// blanked again just below.
		for (int i = 0; i < 10; i++)
		{
			costTexts[i].text = costs[i] + "";
		}
		bank.text = PlayerPrefs.GetInt("cash") + "";
		if (ScoreManager.multi == 0) //not multiplayer
		{
			costTexts[6].text = "";
			updateShop();
		}
		else
		{
			costTexts[6].text = "";
			// In two-player mode the first six children under child 0 of child 4 are hidden. The
			// hierarchy must match this path or GetChild throws.
			GameObject heroesGO = transform.GetChild(4).GetChild(0).gameObject;
			for (int i = 0; i < 6; i++)
			{
				heroesGO.transform.GetChild(i).gameObject.SetActive(false);
				updateShop();
			}
		}
	}
	public void updateShop()
	{
		if (PlayerPrefs.GetInt("chero") == 1)
		{
			buttons[6].GetComponent<Image>().sprite = use_disabled;
		}
		else
		{
			buttons[6].GetComponent<Image>().sprite = use;
		}
		if (PlayerPrefs.GetInt("hero2") < 1)
		{
			rhinoI.sprite = rhino_disabled;
			// A hero not yet owned gets a yellow price and the buy sprite only when cash covers
			// its cost, e.g. 300 cash against a cost of 250. Once owned, its price and coin icon
			// are cleared and the button shows use, disabled if that hero is the current chero.
			if (PlayerPrefs.GetInt("cash") >= costs[7])
			{
				costTexts[7].color = yellowC;
				buttons[7].GetComponent<Image>().sprite = buy;
			}
			else
			{
				buttons[7].GetComponent<Image>().sprite = buy_disabled;
				costTexts[7].color = redC;
			}
		}
		else
		{
			rhinoI.sprite = rhino;
			costTexts[7].text = "";
			coins[1].SetActive(false);
			if (PlayerPrefs.GetInt("chero") == 2)
			{
				buttons[7].GetComponent<Image>().sprite = use_disabled;
			}
			else
			{
				buttons[7].GetComponent<Image>().sprite = use;
			}
		}
		if (PlayerPrefs.GetInt("hero3") < 1)
		{
			pugI.sprite = pug_disabled;
			if (PlayerPrefs.GetInt("cash") >= costs[8])
			{
				costTexts[8].color = yellowC;
				buttons[8].GetComponent<Image>().sprite = buy;
			}
			else
			{
				buttons[8].GetComponent<Image>().sprite = buy_disabled;
				costTexts[8].color = redC;
			}
		}
		else
		{
			pugI.sprite = pug;
			coins[2].SetActive(false);
			costTexts[8].text = "";
			if (PlayerPrefs.GetInt("chero") == 3)
			{
				buttons[8].GetComponent<Image>().sprite = use_disabled;
			}
			else
			{
				buttons[8].GetComponent<Image>().sprite = use;
			}
		}
		if (PlayerPrefs.GetInt("hero4") < 1)
		{
			crocoI.sprite = croco_disabled;
			if (PlayerPrefs.GetInt("cash") >= costs[9])
			{
				costTexts[9].color = yellowC;
				buttons[9].GetComponent<Image>().sprite = buy;
			}
			else
			{
				buttons[9].GetComponent<Image>().sprite = buy_disabled;
				costTexts[9].color = redC;
			}
		}
		else
		{
			crocoI.sprite = croco;
			coins[3].SetActive(false);
			costTexts[9].text = "";
			if (PlayerPrefs.GetInt("chero") == 4)
			{
				buttons[9].GetComponent<Image>().sprite = use_disabled;
			}
			else
			{
				buttons[9].GetComponent<Image>().sprite = use;
			}
		}
		for (int i = 0; i < 6; i++)
		{
			if (PlayerPrefs.GetInt("cash") >= costs[i])
			{
				costTexts[i].color = yellowC;
				// Being able to afford an item doesn't enable buying by itself. Once the saved
				// count reaches limits[i], the button stays disabled with a yellow price, e.g.
				// limit 3 with bought3 at 3. With a limit of 0 the button is disabled whenever the
				// item is affordable, and no BOUGHT label is written.
				if (limits[i] <= PlayerPrefs.GetInt("bought" + (i + 1)))
				{
					buttons[i].GetComponent<Image>().sprite = buy_disabled;
				}
				else
				{
					buttons[i].GetComponent<Image>().sprite = buy;
				}
			}
			else
			{
				buttons[i].GetComponent<Image>().sprite = buy_disabled;
				costTexts[i].color = redC;
			}
			if (limits[i] > 0)
			{
				bought[i].text = ("BOUGHT " + PlayerPrefs.GetInt("bought" + (i + 1)) + " OF " + limits[i]);
			}
		}
		bank.text = PlayerPrefs.GetInt("cash") + "";
		// The ad button switches to its available sprite only when an incentivized ad is ready.
		// Otherwise it keeps the noad sprite set in OnEnable.
		if (Heyzap.HZIncentivizedAd.IsAvailable())
		{
			adsBtn.sprite = ad;
		}
	}
}
