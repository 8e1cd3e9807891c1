/*
 * Answer values for yes/no items. Note that Yes is 0 and No is 1.
 */
namespace EvdeVik.Models.Checklist
{
    public enum YesNo
    {
        Yes = 0, No = 1
    }
}
