using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns, selects and activates gems and items across every object tagged "Cell". The lists are
/// static, so all instances share one board state.
/// </summary>
public class cells : MonoBehaviour
{
	public GameObject[] gems;
	public Material gemsMaterial;
	public Color[] gemsColors;
	
    public GameObject[] items;
    public Material itemsMaterial;

    public GameObject chest;
    public GameObject stone;
    public GameObject ice;
    
    public static GameObject[] cellsObjects;
    /// <summary>
    /// Filled in the order of cellsObjects during Load; CombinationsExists assumes index i of these
    /// lists belongs to cellsObjects[i].
    /// </summary>
    public static UnityScript.Lang.Array cellsComponents = new UnityScript.Lang.Array();
    public static UnityScript.Lang.Array cellsTransforms = new UnityScript.Lang.Array();
    
    // selected cells list
    public static UnityScript.Lang.Array selectedCells = new UnityScript.Lang.Array();
    
    /// <summary>
    /// Frozen neighbours reached during selection; they are unfrozen only if the gem group is large
    /// enough.
    /// </summary>
    public static UnityScript.Lang.Array selectedFrozenCells = new UnityScript.Lang.Array();
    
    /// <summary>
    /// While true, gems come from a reduced colour range and no items spawn; the first
    /// SpawnNewItems clears it.
    /// </summary>
    public static bool spawnFirstTime = true;
	
	/// <summary>
	/// Cells closer than this distance count as neighbours.
	/// </summary>
	public static float selectDistance = 1.2f;

    public IEnumerator Load ()
    {
        // get all available cells
        cellsObjects = GameObject.FindGameObjectsWithTag("Cell");
        
        // update cells components and transforms
        for (int a = 0; a < cellsObjects.Length; a++)
        {
            // Caching avoids GetComponent calls in the nested loop of CombinationsExists. Load
            // only adds to these lists, so running it twice would put cellsObjects and the lists out
            // of step.
            cellsComponents.Add(cellsObjects[a].GetComponent<cell>());
            cellsTransforms.Add(cellsObjects[a].transform);
        }
        
        yield return null;

        // load all gems
        for (int i = 0; i < gems.Length; i ++)
        {
            // Each prefab is instantiated once and destroyed, so its first creation cost is paid
            // during loading rather than during play. Only gems yield a frame between instances.
            GameObject newgem = (GameObject)Instantiate(gems[i]);

            yield return null;

            Destroy(newgem);
        }

        // load all items
        for (int i2 = 0; i2 < items.Length; i2 ++)
        {
            GameObject newitem = (GameObject)Instantiate(items[i2]);

            Destroy(newitem);
        }

        // prepare chest
        GameObject newchest = (GameObject)Instantiate(chest);

        Destroy(newchest);

        // prepare stone
        GameObject newstone = (GameObject)Instantiate(stone);
    
        Destroy(newstone);
        
        // prepare ice
        GameObject newice = (GameObject)Instantiate(ice);
        
        Destroy(newice);
    }

    public void Reset ()
    {
		spawnFirstTime = true;
        // reset all cells
        foreach (GameObject x in cellsObjects)
        {
            x.GetComponent<cell>().Reset();
        }
                
    }

    public void SpawnNewItems ()
    {
        foreach (GameObject x in cellsObjects)
        {
			var c = x.GetComponent<cell>();
            // Only cells that are not walls and are empty receive something new.
            if (!c.CheckWall() && !c.item)
            { 
                bool itemchance = GetItemChance();
                // A preview chosen earlier by SetNextItemID decides between item and gem,
                // overriding the fresh roll.
                if (c.next_item_id != -1)
                    itemchance = c.next_is_item;
                // On the first fill every cell gets a gem, even if an item was rolled.
                if (itemchance && !spawnFirstTime)
                    SpawnItemAtCell(x);
                else
                    SpawnGemAtCell(x);
                SetNextItemID(x);
            }
        }
        spawnFirstTime = false;
    }
    
    public bool GetItemChance ()
    {
		return core.RandomChance(parameters.GAME_ITEM_CHANCE, 4);
    }
    
    public void SpawnNewGems ()
    {
        foreach (GameObject x in cellsObjects)
        {
            var c = x.GetComponent<cell>();
            if (!c.CheckWall() && !c.item)
            {
                SpawnGemAtCell(x);
                SetNextItemID(x);
            }
        }
    }

    public void SpawnGemAtCell (GameObject cell)
    {
        var cellComponent = cell.GetComponent<cell>();

        int value = gems.Length;
        if (spawnFirstTime)
        {
        	value = parameters.GAME_MAXGEMS_ATSTART;
        	// Example: with 8 gem prefabs the first fill uses at least 4 colours, even if
        	// GAME_MAXGEMS_ATSTART is lower.
        	if (value < gems.Length/2)
        		value = gems.Length/2;        	
        }
        
        int id = core.RandomRange(value);
        
        // A gem preview id replaces the random one. It was drawn from all gem colours, so it can
        // fall outside the reduced first-fill range.
        if (cellComponent.next_item_id != -1 && !cellComponent.next_is_item)
            id = cellComponent.next_item_id;
        
        // On the first fill the gems appear in place; on later spawns they fall.
        cellComponent.Spawn(gems[id], id, !spawnFirstTime);
    }

    public void SpawnItemAtCell (GameObject cell)
    {
        var cellComponent = cell.GetComponent<cell>();

        int id = core.RandomRange(items.Length);

        if (cellComponent.next_item_id != -1)
            id = cellComponent.next_item_id;
            
        if (idol.canUse)
        {
            // if idol can use - spawn chest
            if (items[id].tag == "Energy") id = 1;
        }

        cellComponent.Spawn(items[id], -1, true);
        cellComponent.FrozenChance(ice);
    }

    public void SetNextItemID (GameObject cell)
    {
        var cellComponent = cell.GetComponent<cell>();

        // Rolls what this cell will spawn next, so it can be previewed through UpdateColor.
        cellComponent.next_is_item = GetItemChance();
        if (cellComponent.next_is_item)
        {
            cellComponent.next_item_id = core.RandomRange(items.Length);
        }
        else
        {
            cellComponent.next_item_id = core.RandomRange(gems.Length);
        }

        cellComponent.UpdateColor();
    }

    /// <summary>
    /// A negative id means a non-gem item. Frozen items and stones each offer a paid dialog; any
    /// other item is selected by itself.
    /// </summary>
    public IEnumerator CheckCells (GameObject cell)
    {
        var cellComponent = cell.GetComponent<cell>();

        if (GetCellItemId(cell) < 0)
        {
            // if item is frozen
            if (cellComponent.frozen)
            {
				if(core.premium.CanUseTorch())
			    {
					yield return StartCoroutine(core.gui.Dialog(language.use_torch, language.use_torch_title, true, core.gui.texturePremiumItem[1]));				
					// The answer is read only after the dialog coroutine has finished.
					if(core.gui.dialogs.answer)
						core.premium.UseTorch(cell);    
			    }
            }
            // if item is stone
            else
            if (cellComponent.IsStone())
            {
				if(core.premium.CanUseHammer())
			    {
					yield return StartCoroutine(core.gui.Dialog(language.use_hammer, language.use_hammer_title, true, core.gui.texturePremiumItem[5]));
					if(core.gui.dialogs.answer)
						StartCoroutine(core.premium.UseHammer(cell));
			    }
            }
            // if item is chest or barrel
            else
            {
                // update selected cells
                selectedCells.Add(cell);
                cellComponent.Select();
            }
        }
        // if item is gem
        else
        {
            SelectNearCells(cell);

            // Cells are highlighted only when the group reaches GAME_MINGEMS; smaller groups stay
            // in the list but are not highlighted.
            if (selectedCells.length >= parameters.GAME_MINGEMS)
                foreach (GameObject selectedCell in selectedCells)
                {
                    selectedCell.GetComponent<cell>().Select();
                }
        }
    }

    // select near cells
    public void SelectNearCells (GameObject cell)
    {
        selectedCells.Add(cell);

        int itemId = GetCellItemId(cell);

        // Recursion stops at cells with no gem id.
        if (itemId == -1) return;

        Vector3 v = cell.transform.position;

        // get next cells
        foreach (GameObject x in cellsObjects)
        {
            var c = x.GetComponent<cell>();

            // if cell have item and items of cell and cell are same
            if (GetCellItemId(x) == itemId || c.IsSemiGem() || c.frozen)
            {
                // unselected
                if (!IsCellSelected(x))
                {
                    // check the distance
                    if (Vector3.Distance(v, x.transform.position) < selectDistance)
                    {
                        if (c.frozen)
                        {
                            selectedFrozenCells.Add(x);
                        }
                        else
                        {
                        	if (c.IsSemiGem())
                        		c.item_id = itemId;
                            // select near cells
                            SelectNearCells(x);
                        }
                    }
                }
            }
        }
    }

    // unselect all cells
    public void UnselectCells ()
    {
        foreach (GameObject cell in selectedCells)
        {
            cell.GetComponent<cell>().Unselect();
        }

        selectedCells.Clear();
        selectedFrozenCells.Clear();
    }

    public int GetCellItemId (GameObject cell)
    {
        return cell.GetComponent<cell>().item_id;
    }

    public bool IsCellSelected (GameObject cell)
    {
        foreach (GameObject x in selectedCells)
        {
            if (x == cell) return true;
        }
        return false;
    }

    public IEnumerator ActivateSelectedCells ()
    {
        if(selectedCells.length < 1) yield break;

        // Input stays blocked from here until the new items have spawned and settled.
        control.enabled = false;
        
        // if near enough gems - activate all near gems
        if (ActivateSelectedGems())
            ActivateFrozenCells();
            
        // if selected one chest or barrel
        if (selectedCells.length == 1 && GetCellItemId((GameObject)selectedCells[0]) < 0)
        {
            GameObject selectedCell = (GameObject)selectedCells[0];

            selectedCell.GetComponent<cell>().Activate(false);
        }

        // reset selected cells
        UnselectCells();
 
       // wait a little
        yield return new WaitForSeconds(0.1f);

        // spawn new items
        SpawnNewItems();

        // wait a little
        yield return new WaitForSeconds(0.5f);

        control.enabled = true;

        yield return null;

        // Checks for game over only after the board has refilled.
        StartCoroutine(core.game.IsOver());
    }

    public bool ActivateSelectedGems ()
    {
        if (selectedCells.length >= parameters.GAME_MINGEMS)
        {
            // increase scores and idol energy by gems count
            core.scores.IncreaseByGems(selectedCells.length, GetCellItemId((GameObject)selectedCells[0]));
			
			// Example: 5 gems with GAME_IDOL_GEMSENERGY at 2 gives 10 energy, but it is added only
			// while scores_bonus is above 1.
			int val = selectedCells.length * parameters.GAME_IDOL_GEMSENERGY;
            if (scores.scores_bonus > 1)
                core.idol.AddEnergy(val);

            // activate and create effect on selected cell
            foreach (GameObject selectedCell in selectedCells)
            {
                selectedCell.GetComponent<cell>().Activate(false);
            }

            return true;
        }
        return false;
    }

    public bool ActivateFrozenCells ()
    {
        if (selectedFrozenCells.length > 0)
        {
            foreach (GameObject selectedCell in selectedFrozenCells)
            {
                selectedCell.GetComponent<cell>().Unfroze();
            }
            
            return true;
        }
        return false;
    }
    
	/// <summary>
	/// Returns the item of the first cell that has a same-id or semi-gem neighbour within
	/// selectDistance, or null when no move is left. Frozen partners are skipped, but the first
	/// cell of each pair is not checked for frozen.
	/// </summary>
	public GameObject CombinationsExists()
	{
		Vector3 x;

        int val;
        
        for (int i = 0; i < cellsObjects.Length; i ++)
        {
            cell comp = (cell)cellsComponents[i];
            Transform transf = (Transform)cellsTransforms[i];

            val = comp.item_id;
            // skip if item id is not set
            if (val == -1) continue;
            
            x = transf.position;
            // Starting at i+1 checks each pair once.
            for (int i2 = i+1; i2 < cellsObjects.Length; i2 ++)
            {
                cell comp2 = (cell)cellsComponents[i2];
                Transform transf2 = (Transform)cellsTransforms[i2];
                
                if (comp2.frozen) continue;
                
                // if item id is equal or cell holds a semi gem
                if (comp2.item_id == val || comp2.IsSemiGem())
                    // if distance is smaller than minimal
                    if (Vector3.Distance(x, transf2.position) < selectDistance)
                    {
                        // return combination check result true
                        return comp.item;
                    }
            }
        }
        
        // return combination check result false
        return null;
	}
	
	/// <summary>
	/// Returns the first unfrozen cell holding a clickable non-gem item, or null when there is
	/// none.
	/// </summary>
	public GameObject ItemsExists()
	{
        foreach (GameObject x in cellsObjects)
        {
            cell c = x.GetComponent<cell>();

			if (c.frozen) continue;
			
            // if item is gems
            if (c.IsSemiGem())
            {
                return c.item;
            }

            // if item is chest
            if (c.IsChest())
            {
                return c.item;
            }

            // if item is box
            if (c.IsBox())
            {
                return c.item;
            }

            // if item is barrel
            if (c.IsBarrel())
            {
                return c.item;
            }

            // if item is energy
            if (c.IsEnergy())
            {
                return c.item;
            }

            // if item is rune
            if (c.IsRune())
            {
                return c.item;
            }
        }
        
        return null;
	}
    public void Main(){}

}
