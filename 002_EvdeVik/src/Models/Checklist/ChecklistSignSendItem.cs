/*
 * Sign-and-send checklist item that only passes its question through to the base comment item.
 */
using EvdeVik.Models.VehicleInspection;

namespace EvdeVik.Models.Checklist
{
	public class ChecklistSignSendItem : VehicleInspectionCommentItem
	{
		public ChecklistSignSendItem(ChecklistQuestionDTO questionDto) : base(questionDto)
		{

		}
	}
}
