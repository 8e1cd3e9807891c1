/*
 * Equipment kinds, each with a large value and a second value numbered 1 to 8. The long base type
 * is needed because trailer and bike are above the int range.
 */
namespace EvdeVik.ApiService.Dto
{
    public enum EquipmentType : long
    {
        car = 1748769795,
        car2 = 1,
        truck = 1752163295,
        truck2 = 2,
        asset = 1752668975,
        asset2 = 3,
        bus = 1752668976,
        bus2 = 4,
        boat = 1752668977,
        boat2 = 5,
        equipment = 1759279935,
        equipment2 = 6,
        trailer = 3316302612,
        trailer2 = 7,
        bike = 3354747593,
        bike2 = 8
    }
}
