/*
 * Recursively finds a child named Image, puts SplashImage2 on it when set, and scales it by 96
 * over the screen DPI.
 */
using UnityEngine;
using UnityEngine.UI;

public class BRASAREL_SplashImage : MonoBehaviour
{
    public Sprite SplashImage2;

    public Canvas canvas;

    private Image aBMP;

    private void Start()
    {
    }

    private void FindAllGOs(Transform tr)
    {
        GameObject gameObject = tr.gameObject;
        if (gameObject.name.Equals("Image"))
        {
            aBMP = gameObject.GetComponent<Image>();
            if (SplashImage2 != null)
            {
                aBMP.sprite = SplashImage2;
            }

            // At 192 dpi the scale is 0.5; at 96 dpi it is 1.
            aBMP.transform.localScale = new Vector3(96f / Screen.dpi, 96f / Screen.dpi, 96f / Screen.dpi);
        }

        for (int i = 0; i < tr.transform.childCount; i++)
        {
            Transform tr2 = tr.transform.GetChild(i);
            FindAllGOs(tr2);
        }
    }

    private void Update()
    {
    }
}
