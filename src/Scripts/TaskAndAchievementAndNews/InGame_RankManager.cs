/*
 * Provides init and load hooks, of which GameUpdater calls OnGameLoaded, and every method body
 * here is empty.
 */
using UnityEngine;

namespace GameLogic
{
    public class InGame_RankManager : MonoBehaviour
    {
		public InGame_RankManager()
		{
		}

		public void OnGameInit()
		{

		}

		public void OnGameLoaded()
		{
		}

		void Awake()
		{

		}

		void Start()
		{

		}

		void Update()
		{

		}
    }
} // end of namespace
