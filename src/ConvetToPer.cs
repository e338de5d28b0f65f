/*
 * Hides t1 and mirrors its text into t2 through Fa.faConvert every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConvetToPer : MonoBehaviour
{
    public Text t1;
    public Text t2;


    private void Start()
    {
        t1.gameObject.SetActive(false);
    }
    void Update()
    {
        t2.text = Fa.faConvert(t1.text);
    }
}
