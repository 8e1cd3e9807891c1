/*
 * Adds nothing to Editor, so it behaves as the base multi-line editor.
 */
namespace EvdeVik.Helpers.CustomControls
{
    public class NoLineEditor : Editor
    {
        public NoLineEditor()
        {
        }
    }
}
