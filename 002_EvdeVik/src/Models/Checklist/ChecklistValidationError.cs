/*
 * Validation results for a checklist item; None is the default 0.
 */
namespace EvdeVik.Models.Checklist
{
    public enum ChecklistValidationError
    {
        None,
        PhotoRequired,
        CommentRequired,
        QuestionSpecificError
    }
}
