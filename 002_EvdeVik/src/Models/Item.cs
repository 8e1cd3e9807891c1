namespace EvdeVik.Models
{
    /// <summary>
    /// A generic item in an mobile app
    /// </summary>
    public class Item
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
