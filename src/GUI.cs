/*
 * Builds the inventory column. Start makes the container's Image transparent. addItemToInventory
 * spawns a prefab row for each known name, stacks it below the existing rows and gives it that
 * name's sprite. Unknown names, and names whose sprite field is unassigned, end with no row.
 */
using UnityEngine;

public class GUI : MonoBehaviour {
    public GameObject itemContainer;
    public GameObject itemPrefab;
    public int itemWidth;
    public int itemHeight;
    public int itemSpacing;

    public Sprite cordSprite;
    public Sprite matchSprite;
    public Sprite candleOffSprite;
    public Sprite candleOnSprite;
    public Sprite bathSaltSprite;
    public Sprite wrenchSprite;
    public Sprite microWaveSprite;
    public Sprite pigeonAliveSprite;
    public Sprite pigeonDeadSprite;
    public Sprite gasCylinderSprite;
    public Sprite keyDungeonSprite;

    /// <summary>
    /// These are the names existsItem accepts, compared case-sensitively.
    /// </summary>
    private readonly string[] nameItems = {
        "cord", "match", "candleOff", "candleOn", "bathSalt",
        "wrench", "microWave", "pigeonAlive", "pigeonDead",
        "gasCylinder", "keyDungeon"
    };

    // Use this for initialization
    void Start () {
        initUI();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void initUI()
    {
        UnityEngine.UI.Image image = itemContainer.GetComponent<UnityEngine.UI.Image>();
        if (image != null)
        {
            // Alpha 0 hides the container's own background while its child rows stay visible.
            image.color = new Color(0, 0, 0, 0);
        }
    }

    public void addItemToInventory(string name)
    {
        if (!existsItem(name))
        {
            return;
        }
        // This is counted before the new row is parented, so it is the new row's zero-based slot.
        int position = itemContainer.transform.childCount;
        GameObject itemObject = (GameObject)Instantiate(itemPrefab);

        ItemUI item = itemObject.GetComponent<ItemUI>();
        if (item != null)
        {
            item.tagname = name;
        }
        // False keeps the local layout, so the anchored position below is relative to the
        // container.
        itemObject.transform.SetParent(itemContainer.transform, false);

        RectTransform rectTransform = itemObject.GetComponent(typeof(RectTransform)) as RectTransform;
        rectTransform.sizeDelta = new Vector2(itemWidth, itemHeight);
        // Rows run downward: itemHeight 50, itemSpacing 10 and position 2 give -25 - 100 - 20 =
        // -145. Integer division truncates, so a height of 51 gives -25 for the half.
        rectTransform.anchoredPosition = new Vector2(0, -1 * itemHeight / 2 - position * itemHeight - position * itemSpacing);

        // A Sprite used as a condition is false when it is unassigned, so that name falls through
        // to the final else.
        if (name.Equals("cord") && cordSprite)
        {
            item.setImage(cordSprite);

        }else if (name.Equals("match") && matchSprite)
        {
            item.setImage(matchSprite);

        }else if (name.Equals("candleOff")  && candleOffSprite)
        {
            item.setImage(candleOffSprite);

        }else if (name.Equals("candleOn") && candleOnSprite)
        {
            item.setImage(candleOnSprite);

        }else if (name.Equals("bathSalt") && bathSaltSprite)
        {
            item.setImage(bathSaltSprite);

        }else if (name.Equals("wrench") && wrenchSprite)
        {
            item.setImage(wrenchSprite);

        }else if (name.Equals("microWave") && microWaveSprite)
        {
            item.setImage(microWaveSprite);

        }else if (name.Equals("pigeonAlive") && pigeonAliveSprite)
        {
            item.setImage(pigeonAliveSprite);

        }else if (name.Equals("pigeonDead") && pigeonDeadSprite)
        {
            item.setImage(pigeonDeadSprite);

        }else if (name.Equals("gasCylinder") && gasCylinderSprite)
        {
            item.setImage(gasCylinderSprite);

        }else if (name.Equals("keyDungeon") && keyDungeonSprite)
        {
            item.setImage(keyDungeonSprite);

        }
        else
        {
            // No sprite matched, so the new row is removed instead of being left blank.
            Destroy(itemObject);
        }
    }

    /// <summary>
    /// This linear search runs before any object is created.
    /// </summary>
    private bool existsItem(string name)
    {
        for (int i = 0; i<nameItems.Length; i++)
        {
            if (name.Equals(nameItems[i]))
            {
                return true;
            }
        }
        return false;
    }
}
