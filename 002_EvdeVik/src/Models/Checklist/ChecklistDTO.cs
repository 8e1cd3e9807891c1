/*
 * Identifier, name and description of a checklist, without its questions.
 */
namespace EvdeVik.Models.Checklist
{
	public class ChecklistDTO
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
	}
}
