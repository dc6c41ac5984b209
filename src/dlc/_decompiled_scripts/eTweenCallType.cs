/*
 * One tween call kind, OnFinishFade_Window_FadeScreen at 1, besides None at zero.
 */
namespace GameLogic
{
	public enum eTweenCallType
	{
		None = 0,
		OnFinishFade_Window_FadeScreen = 1
	}
}
