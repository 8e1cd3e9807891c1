/*
 * Lets subclasses check by reflection whether every public property except the one named Id is
 * null.
 */
using System.Linq;

namespace EvdeVik.ApiService.Dto
{
    public abstract class Dto
    {
        public bool isEmpty()
        {
            // A value-type property boxes to a non-null value, so any such property makes this
            // false. With no other properties, All returns true.
            return this.GetType().GetProperties().Where(prop => prop.Name != "Id")
                                                 .Select(prop => prop.GetValue(this))
                                                 .All(value => value == null); 
        }
    }
}
