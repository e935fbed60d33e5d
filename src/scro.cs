using UnityEngine;

public class scro : MonoBehaviour {
    public float speed;
    public static scro  current;
    float pos = 0f;

	// Use this for initialization
	void Start () {
        current = this;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Speed is added every frame, so the scroll rate follows the frame rate.
        pos += speed;
        if (pos> 1)
        {
            pos = pos - 1;
        }
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(pos, 0);
	}
}
