/*
 * Pairs a selected item's identifier text with its RealMapItemType; WebPage stores it as
 * selectedWebItem.
 */
namespace IFSCL.Programs.Web
{
    public class WebItemData
    {
        public WebItemData(string _identifiant, RealMapItemType _itemType)
        {
            identifiant = _identifiant;
            itemType = _itemType;
        }

        public string identifiant;
        public RealMapItemType itemType;
    }

}
