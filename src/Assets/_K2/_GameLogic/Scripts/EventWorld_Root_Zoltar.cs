/*
 * Shows or hides the two child effect objects named Effect_Eyes and Effect_Wish. Start hides them,
 * so a new instance begins without effects.
 */
using UnityEngine;
using GameLogic;

public class EventWorld_Root_Zoltar : MonoBehaviour {

    public GameObject m_EventWorld = null;

    public void Set_Success()
    {
        transform.FindChild("Effect_Eyes").gameObject.SetActive(true);
        transform.FindChild("Effect_Wish").gameObject.SetActive(true);
    }

    public void Set_Init()
    {
        transform.FindChild("Effect_Eyes").gameObject.SetActive(false);
        transform.FindChild("Effect_Wish").gameObject.SetActive(false);
    }


    private void Start ()
    {
        Set_Init();
	}
	
	private void Update ()
    {
    }
}
