public static class Scene_Common_Variables
{
	public static bool auj;
}
