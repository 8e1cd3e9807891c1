/*
 * Holds an employee's name parts, email, personnel number and Gender value, plus a linked
 * ResourceDTO, with no logic.
 */
namespace EvdeVik.ApiService.Dto
{
    public class EmployeeDTO
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string FullName { get; set; }

        public string Initials { get; set; }

        public string FamilyNamePrefix { get; set; }

        public string FirstName { get; set; }

        public string EmailAddress { get; set; }

        public string PersonelNumber { get; set; }

        public Gender Gender { get; set; }

        /// <summary>
        /// A nested ResourceDTO with only an Id, a Type and a Url, not a full user object.
        /// </summary>
        public ResourceDTO User { get; set; }
    }
}
