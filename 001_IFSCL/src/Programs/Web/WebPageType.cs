/*
 * home, HOME and homePage are one value; LOADING follows home, so it is 2. Value 0, none, is what
 * ResearchSubject treats as no lead page.
 */
namespace IFSCL.Programs.Web
{
	public enum WebPageType
	{
		none,
		home,
		HOME = home,
		homePage = home,
		LOADING,
		DISCONNECTED,
		article,
		browserLog,
		selectionWikisig,
		warriorPrincess2,
		plans,
		cityMap,
		trains,
		supports,
		transportStations,
		volcaniques,
		url_searchOBJ,
		url_searchV,
		url_searchP,
		url_exchangeShopOBJ,
		url_exchangeShopV,
		url_exchangeShopP,
		TRANSF_I,
		TRANSF_II,
		TRANSF_III,
		GLN_MEMORY_1,
		GLN_MEMORY_2,
		GLN_MEMORY_3,
	}
}
