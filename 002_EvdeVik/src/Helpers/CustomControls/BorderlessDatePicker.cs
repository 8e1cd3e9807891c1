/*
 * DatePicker drawn without the platform's underline/border. The page draws its own frame around it;
 * the border is a native-handler detail, so on this target it behaves as the base DatePicker.
 */
namespace EvdeVik.Helpers.CustomControls
{
    public class BorderlessDatePicker : DatePicker
    {
    }
}
