/*
 * Gives keyboard focus to the InputView the trigger fires on.
 */
namespace EvdeVik.Helpers.Effects
{
    public class FocusTriggerAction : TriggerAction<InputView>
    {
        protected override void Invoke(InputView sender)
        {
            sender.Focus();
        }
    }
}
