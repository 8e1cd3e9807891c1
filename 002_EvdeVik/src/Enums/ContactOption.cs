// The contact choices of the settings page's "contact us" sheet; the values match the view model's option list.
namespace EvdeVik.Enums;

public enum ContactOption
{
    Email = 0,
    Telephone = 1,
    LinkedIn = 2,
    Facebook = 3,
    Website = 4,
}
