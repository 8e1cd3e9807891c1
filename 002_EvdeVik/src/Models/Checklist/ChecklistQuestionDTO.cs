/*
 * One checklist question: its order, text, hint, answer type, optional next-question id,
 * attachment and comment requirements, answer options, and a valid range held as text.
 */
using System.Collections.Generic;

namespace EvdeVik.Models.Checklist
{
	public class ChecklistQuestionDTO
	{
		public long Id { get; set; }
		public int Order { get; set; }
		public string Question { get; set; }
		public string Hint { get; set; }
		public ChecklistType Type { get; set; }
		public long? NextQuestion { get; set; }
		public bool AttachmentRequired { get; set; }
		public bool CommentRequired { get; set; }
		public IList<ChecklistQuestionOptionDTO> Options { get; set; }
		public string ValidRange { get; set; }
	}
}
