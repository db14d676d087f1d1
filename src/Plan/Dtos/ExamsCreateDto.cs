/*
 * Carries what a caller supplies to create an exam: the plan item it belongs to, title, code, icon
 * and thumbnail strings, synopsis, description, status and sort order.
 */
using System;
using System.ComponentModel;
using QuaviNia.XTime;

namespace QuaviNia.XTime.MCN.Plan.Dtos
{

    [Serializable]
    public class ExamsCreateDto
    {
        /// <summary>
        /// Only the create input has this field, so the update input gives no way to move an exam
        /// to another plan item.
        /// </summary>
        [DisplayName("ExamsPlanItemId")]
        public Guid PlanItemId { get; set; }
        public string Title { get; set; }
        [DisplayName("ExamsCode")]
        public string Code { get; set; }
        [DisplayName("ExamsICO")]
        public string ICO { get; set; }
        [DisplayName("ExamsThumb")]
        public string Thumb { get; set; }
        [DisplayName("ExamsSynopsis")]
        public string Synopsis { get; set; }
        [DisplayName("ExamsDescription")]
        public string Description { get; set; }
        [DisplayName("ExamsStatus")]
        public Enum.Status Status { get; set; }
        [DisplayName("ExamsSort")]
        public int Sort { get; set; }
    }
}
