/*
 * Adds nothing to CollectionView, so it behaves as the base list view.
 */
namespace EvdeVik.Helpers.CustomControls
{
    public class InfiniteScrollCollectionView : CollectionView
    {
        public InfiniteScrollCollectionView()
        {
        }
    }
}
