using UnityEngine;
using UnityEngine.UI;

public class SliderScript : MonoBehaviour
{

    public Slider slider;

    private float level;

	// Use this for initialization
	void Start ()
    {

        // Starts at the midpoint and caches it, so the first frame logs no change.
        slider.value = 0.5f;
        level = slider.value;
    }
	
	// Update is called once per frame
	void Update ()
    {
		// Exact float comparison is fine here: it only detects that the value was reassigned.
		if( slider.value != level)
        {
            level = slider.value;
            Debug.Log("lever" + slider.value);
        }
	}

}
