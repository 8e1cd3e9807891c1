/*
 * Carries an Id, a Type string and a Url, with no logic.
 */
namespace EvdeVik.ApiService.Dto
{
    public class ResourceDTO
    {
        public long Id { get; set; }

        public string Type { get; set; }

        public string Url { get; set; }
    }
}
