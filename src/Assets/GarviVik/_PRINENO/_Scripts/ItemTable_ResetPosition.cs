using UnityEngine;

public class    ItemTable_ResetPosition    :   MonoBehaviour {
    //-----------------------------------------------------------
    //  Functions
    //-----------------------------------------------------------
	public	void	ResetPosition()
	{
        GetComponent<UITable>().Reposition();
	}
	//-----------------------------------------------------------
    /// <summary>
    /// This function is called when the object becomes enabled and active.
    /// </summary>
    void OnEnable()
    {
        ResetPosition();
    }
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
