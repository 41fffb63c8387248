/*
 * Builds and removes the item picker dialog for the table-setting scene. Start publishes the
 * button bar as GameManager.Instance.buttonsDressup and finds the toppings script; Update polls
 * b_IsDialogClicked, clears it and calls loadDialog once per request. loadDialog creates a
 * background and a close button, then 15 item sprites named after the current category, marks
 * locked items with a lock sprite, and lays the items out in a grid. Clicking a locked item leads
 * to scene 5, while an unlocked item's number goes to toppings.addSelectedItem. The close button
 * and the unlocked path call destroyChilds, which removes every child and shows the buttons again.
 */
using UnityEngine;
using System.Collections;

public class toppingsDialogScene : MonoBehaviour
{
	
	
		
    // Reference to the main Sprite Collection

    public tk2dSpriteCollectionData collection;
    // The name of the sprite we're creating
    private tk2dSprite bgSprite;
   
    private tk2dSprite crossSprite;
  
    private string gameObjName;
    private GameObject dialogBgGO;
    private GameObject dialogCrossGO;
    private GameObject smile;
	
    // Sorting Order
	
    public int sortOrder = 0;
	
    /// <summary>
    /// Layout parameters chosen per category in loadDialog: the position of the first item, the
    /// gaps between items, and the grid size.
    /// </summary>
    float startX, startY;
    float horPad, verPad;
    int rows = 0;
    int cols = 0;
    ArrayList ItemList;
    /// <summary>
    /// Counts items created by loadDialog and serves as the limit when the grid is placed.
    /// </summary>
    int numberofElements = 0;
    bool itemsFinished = false;
    float xIncrement = 0.0f;
    private GameObject mParentGm;
    /// <summary>
    /// Found in Start; clickOnItem forwards unlocked choices to it.
    /// </summary>
    public toppings mainScript;
    private GameObject buttonClickSoundObject;
    
	private GameObject Btnplate;
	private GameObject Btnketchup;
	private GameObject Btndrink;
	private GameObject BtnSalad;
	
	private GameObject Sparkle;
	private ParticleSystem SparkelParticalSystem;

    void Start ()
    {
		Btnplate = GameObject.Find("Plates");
		Btnketchup = GameObject.Find("Ketchup");
		Btndrink = GameObject.Find("Drinks");
		BtnSalad = GameObject.Find("Salad");
		
        // Publishes the button bar through GameManager so toppings can hide it and EnableButtons
        // can show it again.
        GameManager.Instance.buttonsDressup = GameObject.Find ("buttons");
		Sparkle = GameObject.Find ("Nugget");
		SparkelParticalSystem = Sparkle.GetComponent<ParticleSystem> ();
		SparkelParticalSystem.transform.renderer.sortingOrder = 45;
		mainScript = (toppings) FindObjectOfType (typeof(toppings));
    }

	
    /// <summary>
    /// num is the 1-based index the item button was created with. Each category checks its own
    /// PlayerPrefsX key; for example, Drink item 3 reads JUICE_3_LOCKED. A key that was never
    /// stored counts as locked because of the true default.
    /// </summary>
    private void clickOnItem(int num)
    {
        {
            if (GameManager.Instance.s_DialogObjectName.Equals("Plate"))
            {
				if(PlayerPrefsX.GetBool ("PLATE_"+num+"_LOCKED", true))
				{
					// Locked: the vegetable objects and the dialog are destroyed, then scene 5 is
					// loaded. Unlocked: the choice is applied first, then the dialog is closed so
					// the buttons return.
					DestroyMainObject();

					destroyChilds();
					Application.LoadLevel(5);
				}
				else
				{			
					mainScript.addSelectedItem(num);
					destroyChilds();
				}
            } else if (GameManager.Instance.s_DialogObjectName.Equals("Ketchup"))
            {
				if(PlayerPrefsX.GetBool ("SAUCE_"+num+"_LOCKED", true))
				{
					DestroyMainObject();

					destroyChilds();
					Application.LoadLevel(5);
				}
				else
				{				
					mainScript.addSelectedItem(num);
					destroyChilds();
				}
            } else if (GameManager.Instance.s_DialogObjectName.Equals("Drink"))
            {
				if(PlayerPrefsX.GetBool ("JUICE_"+num+"_LOCKED", true))
				{
					DestroyMainObject();

					destroyChilds();
					Application.LoadLevel(5);
				}
				else
				{		
					mainScript.addSelectedItem(num);
					destroyChilds();
				}
			} else if (GameManager.Instance.s_DialogObjectName.Equals("Salad")) {
				if(PlayerPrefsX.GetBool ("SALAD_"+num+"_LOCKED", true))
				{
					DestroyMainObject();
					destroyChilds();
					Application.LoadLevel(5);
				}
				else
				{	
					mainScript.addSelectedItem(num);
					destroyChilds();
				}
			}
        }
    }
    private void crossButtonClicked()
    {
        destroyChilds();
        EnableButtons();
    }
		

    // Update is called once per frame
    void Update() {
		
        // Clearing the flag before loading ensures that each button press builds exactly one
        // dialog.
        if (GameManager.Instance.b_IsDialogClicked) {
			
            GameManager.Instance.b_IsDialogClicked = false;
            loadDialog();
        }
		
    }

    /// <summary>
    /// Creates every dialog object as a child of this object, which lets destroyChilds remove them
    /// all in one pass.
    /// </summary>
    public void loadDialog() {
        dialogBgGO = new GameObject("bgDialog");
        dialogCrossGO = new GameObject("crossDialog");
        
        dialogBgGO.transform.parent = this.gameObject.transform;
        dialogCrossGO.transform.parent = this.gameObject.transform;
        
        bgSprite = dialogBgGO.AddComponent<tk2dSprite>();
        
        crossSprite = dialogCrossGO.AddComponent<tk2dSprite>();
       
		
		
		
        bgSprite.Collection = collection;
    
		crossSprite.Collection = collection;
        crossSprite.spriteId = 25;
        
        bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName("dlg box"));
       
		
		
		
        crossSprite.SetSprite(crossSprite.Collection.GetSpriteIdByName("cross"));
       
		
		
		
        Dialogbtn btn6 = (Dialogbtn) dialogCrossGO.AddComponent("Dialogbtn");
		
        btn6.TouchDown_Click_Event += crossButtonClicked;
		
        // The background is scaled to 1.1 and centred at the origin; the cross sits 2.9 units
        // above it.
        bgSprite.scale = new Vector3(1.1f,1.1f,1.1f);
	
        bgSprite.SortingOrder = sortOrder - 2;
		
        crossSprite.SortingOrder = sortOrder - 1;
		
        // Place the two sprites at different positions
	
        bgSprite.transform.position = new Vector3(0, 0);
		
        crossSprite.transform.position = new Vector3(0, 2.9f);
		
        if (GameManager.Instance.b_IsDialogClicked)
        {

        }
        // Only the vertical start and the vertical gap differ by category. Every category uses a 5
        // by 3 grid starting at x -1.3 with a horizontal gap of 0.5, and the sprite prefix is
        // plated_, ketchupd_, drinkd_ or saladd_. If no category matches, the values from the
        // previous call remain.
        if (GameManager.Instance.s_DialogObjectName.Equals("Plate"))
        {
			gameObjName = "plated_";
		
			startX = -1.3f;
			startY = 2.233227f;
			horPad = .5f;
			verPad = .3f;
		
			rows = 5;
			cols = 3;
		} else if (GameManager.Instance.s_DialogObjectName.Equals("Ketchup")) {
			gameObjName = "ketchupd_";
			
			startX = -1.3f;
			startY = 2;
			horPad = .5f;
			verPad = .6f;
			
			rows = 5;
			cols = 3;
		} else if (GameManager.Instance.s_DialogObjectName.Equals("Drink")) {
			gameObjName = "drinkd_";
			
			startX = -1.3f;
			startY = 2;
			horPad = .5f;
			verPad = .3f;
			
			rows = 5;
			cols = 3;
		} else if (GameManager.Instance.s_DialogObjectName.Equals("Salad")) {
			gameObjName = "saladd_";
			
			startX = -1.3f;
			startY = 2;
			horPad = .5f;
			verPad = .5f;
			
			rows = 5;
			cols = 3;
		}
		
        ItemList = new ArrayList();
	
        // Starts loading
        for (int i = 1; i <= rows * cols; i++) {
            GameObject smile = new GameObject(gameObjName + i);
			
            smile.transform.parent = this.gameObject.transform;
            tk2dSprite smileSprite = smile.AddComponent<tk2dSprite>();
			
            Dialogbtn btn1 = (Dialogbtn) smile.AddComponent("Dialogbtn");
            btn1.nameOfParent = i;
            // Each item's button is wired to clickOnItem and carries its index in nameOfParent.
            btn1.TouchDown_Click_Event_with_int_params += clickOnItem;
			
            // Pick sprite
            smileSprite.Collection = collection;
			
            smileSprite.spriteId = i;
            smileSprite.SetSprite(smileSprite.Collection.GetSpriteIdByName(gameObjName + i));
            
            smileSprite.SortingOrder = sortOrder;
            // Add it to the array
            ItemList.Add(smileSprite);
            
            if (GameManager.Instance.s_DialogObjectName.Equals ("Plate")) {
				// Locked items, judged with the same keys and defaults as clickOnItem, get a
				// half-size lock child. The item is still at the origin at this point, so the lock
				// stays centred on it when the grid moves the item. Plate locks draw at order 100
				// and the others at 40.
				if(PlayerPrefsX.GetBool ("PLATE_"+i+"_LOCKED", true))
				{
					GameObject lockGo = new GameObject("lock");
					lockGo.transform.parent = smile.transform;
					tk2dSprite lockSprite = lockGo.AddComponent<tk2dSprite>();
					lockSprite.Collection = collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new UnityEngine.Vector3(0,0,0);
					lockSprite.transform.localScale = new UnityEngine.Vector3(0.5f,0.5f,0);
					lockSprite.SortingOrder = 100;
				}
			} else if(GameManager.Instance.s_DialogObjectName.Equals ("Salad")){
				if(PlayerPrefsX.GetBool ("SALAD_"+i+"_LOCKED", true))
				{
					GameObject lockGo = new GameObject("lock");
					lockGo.transform.parent = smile.transform;
					tk2dSprite lockSprite = lockGo.AddComponent<tk2dSprite>();
					lockSprite.Collection = collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new UnityEngine.Vector3(0,0,0);
					lockSprite.transform.localScale = new UnityEngine.Vector3(0.5f,0.5f,0);
					lockSprite.SortingOrder = 40;
				}
			} else if(GameManager.Instance.s_DialogObjectName.Equals ("Drink")){
				if(PlayerPrefsX.GetBool ("JUICE_"+i+"_LOCKED", true))
				{
					GameObject lockGo = new GameObject("lock");
					lockGo.transform.parent = smile.transform;
					tk2dSprite lockSprite = lockGo.AddComponent<tk2dSprite>();
					lockSprite.Collection = collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new UnityEngine.Vector3(0,0,0);
					lockSprite.transform.localScale = new UnityEngine.Vector3(0.5f,0.5f,0);
					lockSprite.SortingOrder = 40;
				}
			} else if(GameManager.Instance.s_DialogObjectName.Equals ("Ketchup")){
				if(PlayerPrefsX.GetBool ("SAUCE_"+i+"_LOCKED", true))
				{
					GameObject lockGo = new GameObject("lock");
					lockGo.transform.parent = smile.transform;
					tk2dSprite lockSprite = lockGo.AddComponent<tk2dSprite>();
					lockSprite.Collection = collection;
					lockSprite.SetSprite(lockSprite.Collection.GetSpriteIdByName("lock"));
					lockSprite.transform.position = new UnityEngine.Vector3(0,0,0);
					lockSprite.transform.localScale = new UnityEngine.Vector3(0.5f,0.5f,0);
					lockSprite.SortingOrder = 40;
				}
			}
            numberofElements++;
        }
        // Every cell is sized from the first item's bounds, so all items sit on one uniform pitch.
        float itemwidth = ((tk2dSprite)ItemList[0]).GetBounds().size.x;
        float itemheight = ((tk2dSprite)ItemList[0]).GetBounds().size.y;
        // Placement is row-major: item index i*cols+j goes to column j of row i. With item width
        // w, the columns sit at -1.3, -0.8+w and -0.3+2w; for example, index 5 (plated_6) lands in
        // row 1, column 2.
        for (int i = 0; i < rows; i++) {
            xIncrement = startX;
            for (int j = 0; j < cols; j++) {
                if (i * cols + j < numberofElements) {
                    ((tk2dSprite)ItemList[i * cols + j]).transform.position = new Vector3(xIncrement, startY);
                    xIncrement += itemwidth + horPad;
                } else {
                    itemsFinished = true;
                    break;
                }
            }
			
            if (itemsFinished) {
                break;
            }
            // Each row moves down by the item height plus the category's vertical gap.
            startY = startY - (itemheight + verPad);
        }
        this.gameObject.transform.Translate(new Vector3(0f, 0f, 0f));
    }

    /// <summary>
    /// Destroys every child of this object, which covers the background, the cross, the items and
    /// their locks. It then empties ItemList and shows the button bar again. Unity defers Destroy
    /// to the end of the frame, so GetChild(i) stays valid while looping over the cached count.
    /// </summary>
    public void destroyChilds()
    {
        int childCount = this.gameObject.transform.childCount;
        if (childCount != 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                Destroy(this.gameObject.transform.GetChild(i).gameObject);
                if (ItemList != null)
                {
                    ItemList.Clear();
                }
            }
        }
        EnableButtons();
    }
	
    private void EnableButtons()
    {
        GameManager.Instance.buttonsDressup.SetActive(true);
    }
	
	/// <summary>
	/// Does the same as toppings.destroyChilds: removes the shared vegetable objects before scene 5
	/// is loaded.
	/// </summary>
	private void DestroyMainObject()
	{
		if (GameManager.Instance.vegetableList != null)
		{
			for (int i = 0; i < GameManager.Instance.vegetableList.Count; i++)
			{
				Destroy (GameManager.Instance.vegetableList[i]);
			}
		}
	}
}
