namespace EvdeVik.ApiService.Dto
{
    public class ResourceDTO
    {
        public long Id { get; set; }

        public string Type { private get; set; }

        public string Url { private get; set; }
    }
}
