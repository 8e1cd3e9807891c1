/*
 * Chooses the view template for an inspection list row by the item's runtime type: subitem groups,
 * administration items and sign-and-send items each get the template property set from the view.
 * The subitems check runs first, and any other item, including a plain
 * VehicleInspectionCommentItem, gets null.
 */
using EvdeVik.Models.Checklist;

namespace EvdeVik.Models.VehicleInspection
{
    public class VehicleInspectionTemplateSelector : DataTemplateSelector
    {
        #region -----Public members-----
        /// <summary>
        /// public members
        /// </summary>
        public DataTemplate ChecklistAdministrationTemplate { get; set; }
        public DataTemplate SignSendTemplate { get; set; }
        public DataTemplate VehicleInspectionSubitemsTemplate { get; set; }

        #endregion

        #region -----Overrides-----

        /// <summary>
        /// overrides
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is VehicleInspectionSubitemsItem)
            {
                return VehicleInspectionSubitemsTemplate;
            }

            if (item is ChecklistAdministrationItem)
            {
                return ChecklistAdministrationTemplate;
            }

            if (item is ChecklistSignSendItem)
            {
                return SignSendTemplate;
            }
            
            return null;
        }

        #endregion
    }
}
