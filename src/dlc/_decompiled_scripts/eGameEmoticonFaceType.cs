/*
 * Emoticon faces numbered 1 to 9 from Skull to Laugh, with None at zero.
 */
namespace GameLogic
{
	public enum eGameEmoticonFaceType
	{
		None = 0,
		Skull = 1,
		Dead = 2,
		Frown = 3,
		Angry = 4,
		Rambo = 5,
		Annoyed = 6,
		Smirk = 7,
		Smile = 8,
		Laugh = 9
	}
}
