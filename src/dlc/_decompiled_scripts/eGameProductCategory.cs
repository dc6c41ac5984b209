/*
 * Product categories bracketed by ProductCategory_BEGIN and ProductCategory_END, so the range from
 * BEGIN up to but not including END covers Animal through Character.
 */
namespace GameLogic
{
	public enum eGameProductCategory
	{
		None = 0,
		/// <summary>
		/// ProductCategory_BEGIN and Animal both equal 1, and the following members count on from
		/// there.
		/// </summary>
		ProductCategory_BEGIN = 1,
		Animal = 1,
		Jewelry,
		Etc,
		Region,
		Parody,
		Landmark_euro1,
		Landmark_euro2,
		Landmark_Africa_Mideast,
		Landmark_Asia_Oceania,
		Landmark_Northeast_Asia,
		Landmark_America,
		Fruit,
		Aromatic,
		Sweet,
		Ice,
		Elegant,
		Luxury,
		Art,
		Special,
		Character,
		/// <summary>
		/// ProductCategory_END is 21, one past Character at 20, and End is an alias for it.
		/// </summary>
		ProductCategory_END,
		End = ProductCategory_END
	}
}
