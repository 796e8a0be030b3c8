/*
 * Keeps the player's name in PlayerPrefs and places it in a three-slot name table for the current
 * level. Start loads any saved name into the input field and hooks its end-of-edit event, which
 * saves non-empty text through SaveName. The public NameSave inserts the last saved name at the
 * rank read from whereNameSave and shifts lower names down. The rank it records makes later
 * SaveName calls overwrite that same slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputFieldManager : MonoBehaviour
{

	public InputField playerName;
	protected string prevPlayerName;
    /// <summary>
    /// level is read once in Start, so a later change to Level is not seen here.
    /// </summary>
    private int level;
    /// <summary>
    /// Scratch holders for the names being moved down during NameSave.
    /// </summary>
    private string temp1;
    private string temp2;
    /// <summary>
    /// 0 means no slot is chosen yet; NameSave sets it to 1, 2 or 3.
    /// </summary>
    private int rank;

	void LockInput (InputField input)
	{
		if(input.text.Length > 0)
		{
			Debug.Log("Text has been entered");
			SaveName();
		}
		else if(input.text.Length == 0)
			Debug.Log ("Main Input Empty");
	}

	// Use this for initialization
	void Start ()
    {
        rank = 0;
        // GetInt gives 0 when Level is missing, and any level other than 1 or 2 uses the HS_3x
        // keys in both SaveName and NameSave.
        level = PlayerPrefs.GetInt("Level");
        if(PlayerPrefs.HasKey("playName"))
        {
        prevPlayerName = PlayerPrefs.GetString ("playName");
        playerName.text = prevPlayerName;
        }
        else
            prevPlayerName = string.Empty;

        // The event also fires when editing ends with empty text, which LockInput filters out
        // before anything is saved.
        playerName.onEndEdit.AddListener(delegate{LockInput(playerName);});

	}
	
	void SaveName ()
	{
		prevPlayerName = playerName.text;
        PlayerPrefs.SetString ("playName",prevPlayerName);
        Debug.Log ("Text saved");

        // rank stays 0 until NameSave runs, so until then only playName is updated and no
        // slot changes.
        if(level == 1)
        {
            // Example: at level 2 with rank 2 set by an earlier NameSave, entering a new name
            // rewrites HS_22 only; nothing shifts again.
            if(rank == 1)
                PlayerPrefs.SetString("HS_11",prevPlayerName);
            else if(rank == 2)
                PlayerPrefs.SetString("HS_12",prevPlayerName);
            else if(rank == 3)
                PlayerPrefs.SetString("HS_13",prevPlayerName);
        }
        else if(level == 2)
        {
            if(rank == 1)
                PlayerPrefs.SetString("HS_21",prevPlayerName);
            else if(rank == 2)
                PlayerPrefs.SetString("HS_22",prevPlayerName);
            else if(rank == 3)
                PlayerPrefs.SetString("HS_23",prevPlayerName);
        }
        else
        {
            if(rank == 1)
                PlayerPrefs.SetString("HS_31",prevPlayerName);
            else if(rank == 2)
                PlayerPrefs.SetString("HS_32",prevPlayerName);
            else if(rank == 3)
                PlayerPrefs.SetString("HS_33",prevPlayerName);
        }

        
	}
	
    /// <summary>
    /// Picks the rank from whereNameSave, where anything other than 1 or 2 means rank 3. It sets
    /// rank so later saves go to that slot, and shifts lower entries down.
    /// </summary>
    public void NameSave()
    {
        Debug.Log("Name Save Called");
        if(level == 1)
        {
            // GetInt gives 0 when whereNameSave is missing, which falls through to rank 3. Example
            // for rank 1: HS_11 A, HS_12 B, HS_13 C and name D give HS_11 D, HS_12 A, HS_13 B, and
            // C is dropped. With only HS_11 set, A moves to HS_12 and HS_13 stays unset.
            if(PlayerPrefs.GetInt("whereNameSave") == 1)
            {
                rank = 1;
                if(PlayerPrefs.HasKey("HS_11"))
                {
                    temp1 = PlayerPrefs.GetString("HS_11");
                    // prevPlayerName is the last saved name. A name edited afterwards replaces it
                    // through SaveName, since rank now points at this slot.
                    PlayerPrefs.SetString("HS_11",prevPlayerName);
					if(PlayerPrefs.HasKey("HS_12"))
					{
                    	temp2 = PlayerPrefs.GetString("HS_12");
                    	PlayerPrefs.SetString("HS_12",temp1);
                    	PlayerPrefs.SetString("HS_13",temp2);
                    }
                    else
                    	PlayerPrefs.SetString("HS_12",temp1);
                    temp2 = PlayerPrefs.GetString("HS_11");
                }
                else
                    PlayerPrefs.SetString("HS_11",prevPlayerName);
            }
            else if(PlayerPrefs.GetInt("whereNameSave") == 2)
            {
                rank = 2;
                // Rank 2 pushes only the old second name into the third slot, so the old third
                // name is lost.
                if(PlayerPrefs.HasKey("HS_12"))
                {
                    temp2 = PlayerPrefs.GetString("HS_12");
                    PlayerPrefs.SetString("HS_12",prevPlayerName);
                    PlayerPrefs.SetString("HS_13",temp2);
                }
                else
                    PlayerPrefs.SetString("HS_12",prevPlayerName);
            }
            else
            {
            	// Rank 3 overwrites the third slot with no shift.
            	rank = 3;
                PlayerPrefs.SetString("HS_13",prevPlayerName);
            }
        }
        else if(level == 2)
        {
            // Same insertion and shifting as level 1, on the HS_2x keys.
            if(PlayerPrefs.GetInt("whereNameSave") == 1)
            {
                rank = 1;
                if(PlayerPrefs.HasKey("HS_21"))
                {
                    temp1 = PlayerPrefs.GetString("HS_21");
                    PlayerPrefs.SetString("HS_21",prevPlayerName);
					if(PlayerPrefs.HasKey("HS_22"))
					{
                    	temp2 = PlayerPrefs.GetString("HS_22");
                    	PlayerPrefs.SetString("HS_22",temp1);
                    	PlayerPrefs.SetString("HS_23",temp2);
                    }
                    else
                    	PlayerPrefs.SetString("HS_22",temp1);
                    temp2 = PlayerPrefs.GetString("HS_21");
                }
                else
                    PlayerPrefs.SetString("HS_21",prevPlayerName);
            }
            else if(PlayerPrefs.GetInt("whereNameSave") == 2)
            {
                rank = 2;
                if(PlayerPrefs.HasKey("HS_22"))
                {
                    temp2 = PlayerPrefs.GetString("HS_22");
                    PlayerPrefs.SetString("HS_22",prevPlayerName);
                    PlayerPrefs.SetString("HS_23",temp2);
                }
                else
                    PlayerPrefs.SetString("HS_22",prevPlayerName);
            }
            else
            {
                rank = 3;
            	PlayerPrefs.SetString("HS_23",prevPlayerName);
            }
        }
        else
        {
            // Reached for every level other than 1 and 2, including a missing Level read as 0; it
            // uses the HS_3x keys.
            if(PlayerPrefs.GetInt("whereNameSave") == 1)
            {
                rank = 1;
                if(PlayerPrefs.HasKey("HS_31"))
                {
                    temp1 = PlayerPrefs.GetString("HS_31");
                    PlayerPrefs.SetString("HS_31",prevPlayerName);
					if(PlayerPrefs.HasKey("HS_32"))
					{
                    	temp2 = PlayerPrefs.GetString("HS_32");
                    	PlayerPrefs.SetString("HS_32",temp1);
                    	PlayerPrefs.SetString("HS_33",temp2);
                    }
                    else
                    	PlayerPrefs.SetString("HS_32",temp1);
                    temp2 = PlayerPrefs.GetString("HS_31");
                }
                else
                    PlayerPrefs.SetString("HS_31",prevPlayerName);
            }
            else if(PlayerPrefs.GetInt("whereNameSave") == 2)
            {
                rank = 2;
                if(PlayerPrefs.HasKey("HS_32"))
                {
                    temp2 = PlayerPrefs.GetString("HS_32");
                    PlayerPrefs.SetString("HS_32",prevPlayerName);
                    PlayerPrefs.SetString("HS_33",temp2);
                }
                else
                    PlayerPrefs.SetString("HS_32",prevPlayerName);
            }
            else
            {
                rank = 3;
            	PlayerPrefs.SetString("HS_33",prevPlayerName);
            }
        }
    }
}
