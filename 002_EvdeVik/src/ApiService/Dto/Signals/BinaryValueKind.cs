/*
 * Kinds of two-state value: on/off, open/closed or high/low; OnOff is 0.
 */
namespace EvdeVik.ApiService.Dto.Signals
{
    public enum BinaryValueKind
    {
        OnOff,
        OpenClosed,
        HighLow
    }
}
