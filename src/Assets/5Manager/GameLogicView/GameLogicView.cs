using UnityEngine;

namespace GameLogic
{
	public class GameLogicView : MonoBehaviour
	{
		// Use this for initialization
        void Start()
        {
			
		}

		// Update is called once per frame
        void Update()
        {
			
		}
    }
}
