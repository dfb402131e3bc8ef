/*
 * Level-select button: every frame it hides lockMap, and OnClick1 loads the scene named Level
 * followed by the given number, for example Level3 for 3.
 */
using UnityEngine;

public class Button1 : MonoBehaviour {

    public static Button1 Instance;
    public GameObject lockMap;
    public GameObject nonBtnStar;
    public GameObject BtnStar1;
    public GameObject BtnStar2;
    public GameObject BtnStar3;
    public int idLevel = 1;
	// Use this for initialization
	void Start () {

        Instance = this;

    }
	
	// Update is called once per frame
	void Update () {
        _checUnlock();
	}

    void _checUnlock()
    {
		lockMap.SetActive(false);  

    }

    public void OnClick1(int i)
    {
        Application.LoadLevel("Level" + i);
    }
}
