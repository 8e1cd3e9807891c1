/*
 * A checklist's identifier, name and description together with its full list of questions.
 */
using System.Collections.Generic;

namespace EvdeVik.Models.Checklist
{
	public class ChecklistExtendedDTO
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public List<ChecklistQuestionDTO> Questions { get; set; }
	}
}
