using UnityEngine;

/// <summary>
/// Swaps to a random background pattern whenever the colour group changes.
/// </summary>
public class UIpattern : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    public Sprite[] pattern = new Sprite[10];
    private int colornum;
    private int oldcolornum;
    private int patternran;

    // Start is called before the first frame update
    void Start()
    {
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        colornum = GlobalMember.Global.colornum;
        // oldcolornum starts at 0, so group 0 at start picks no pattern until the group changes.
        if (colornum != oldcolornum)
        {
            patternselect();
        }
        oldcolornum = colornum;
    }

    void patternselect()
    {
        // Picks only from the first eight of the ten sprite slots.
        patternran = Random.Range(0, 8);
        spriteRenderer.sprite = pattern[patternran];

    }
}
