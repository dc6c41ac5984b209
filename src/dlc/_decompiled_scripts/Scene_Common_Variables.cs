/// <summary>
/// Holds a single static flag, auj, which both properties read and write, so the two properties
/// always return the same value.
/// </summary>
public static class Scene_Common_Variables
{
	/// <summary>
	/// The field is public, so code can also change it directly without going through either
	/// property.
	/// </summary>
	public static bool auj;
	public static bool is_language_traditional { get { return auj; } set { auj = value; } }
	public static bool isUseTraditionalChinese { get { return auj; } set { auj = value; } }
}
