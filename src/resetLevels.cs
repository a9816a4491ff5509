using UnityEngine;

public class resetLevels : MonoBehaviour
{
    //simpele class waarmee je je voortgang kan resetten via het resetbutton in de main menu met je a-key.
   
    private void Update()
    {
        // Pressing A clears all saved prefs, so levelAt falls back to its default.
        if(Input.GetKeyDown(KeyCode.A))
        PlayerPrefs.DeleteAll();
    }
}
