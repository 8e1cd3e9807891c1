/*
 * Entry that raises BackPressed whenever its platform handler calls OnBackPressed for a delete
 * key.
 */
namespace EvdeVik.Helpers.CustomControls
{
    public class DetectBackPressEntry : Entry, IDetectBackPressEntry
    {
        public event EventHandler BackPressed;
        public void OnBackPressed()
        {
            BackPressed?.Invoke(this, EventArgs.Empty);
        }
    }
}
