using UnityEngine;

/// <summary>
/// The hint order of a stage: numeroitavat lists the objects in the order they are to be handled,
/// and the indicator stands over the next one while help is on.
/// </summary>
public class PointsScript : MonoBehaviour {

    public static PointsScript instance;
    public GameObject[] numeroitavat;
    public int nextLaskuri;
    public GameObject nextKerattava;
    public bool HelpIsOn;
    public GameObject indicator;

    void Awake () {
        instance = this;
    }

    // The first object in the list is the first one to handle.
    void Start () {
        nextLaskuri = 0;
        nextKerattava = numeroitavat[0];
    }

    GameObject osoitettu;

    // The indicator comes on when help comes on or the next object changes, so once erased it
    // stays hidden until then; it follows the next object.
    void Update () {
        if (HelpIsOn && nextKerattava) {
            if (nextKerattava != osoitettu)
                indicator.SetActive(true);
            indicator.transform.position = nextKerattava.transform.position;
        }
        osoitettu = HelpIsOn ? nextKerattava : null;
    }

    /// <summary>
    /// Moves to the following object; past the last one nothing is next and the indicator goes.
    /// </summary>
    public void LaskeUudet () {
        nextLaskuri++;
        if (nextLaskuri < numeroitavat.Length) {
            nextKerattava = numeroitavat[nextLaskuri];
        } else {
            nextKerattava = null;
            IndicatorErase();
        }
    }

    public void IndicatorErase () {
        indicator.SetActive(false);
    }
}
