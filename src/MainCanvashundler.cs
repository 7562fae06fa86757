using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MainCanvashundler : MonoBehaviour
{

    public Canvas MainCanvas;

    // Use this for initialization
    void Start()
    {
       
        // Overwrites any Inspector value; needs an active object named "Canvas" with a Canvas
        // component, or this throws.
        MainCanvas = GameObject.Find("Canvas").GetComponent<Canvas>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ClickOnPlayerProfile()
    {
       
    }
}
